using System.Collections.Generic;
using System;
using GARRIRO.Interne.Core.Types;

namespace GARRIRO.Public.Core.Types
{
    /// <summary>
    /// Classe WDEntier, représente le type "Entier" de WLangage
    /// </summary>
	public class WDEntier : WDTypeSimple
	{
		/// <summary>
		/// The default value of 0 is what an uninitialised or reset integer holds.
		/// </summary>
		private int m_nEntier = 0;

        /// <summary>
        /// constructeur par défaut
        /// </summary>
        public WDEntier() { }

		/// <summary>
		/// constructeur d'un entier windev
		/// </summary>
		/// <param name="nEntier">un int</param>
		public WDEntier(int nEntier) 
		{
            m_nEntier = nEntier;
        }
		
		/// <summary>
		/// constructeur d'un entier windev
		/// </summary>
		/// <param name="lLong">un long</param>
		public WDEntier(long lLong) 
		{
            SetValeur(lLong);
        }
		
		/// <summary>
		/// constructeur à partir d'un string
		/// </summary>
		/// <param name="sEntier">un string</param>
		public WDEntier(string sEntier) 
		{
            SetValeur(sEntier);
        }

        /// <summary>
        /// constructeur d'un entier windev
        /// </summary>
        /// <param name="dEntier">un double</param>
        public WDEntier(double dEntier)
        {
            SetValeur(dEntier);
        }
	
		/// <summary>
		/// constructeur d'un entier windev
		/// </summary>
		/// <param name="bEntier">un bool</param>
		public WDEntier(bool bEntier) 
		{
            SetValeur(bEntier);
        }

        /// <summary>
        /// constructeur d'un entier windev
        /// </summary>
        /// <param name="obj">un objet</param>
        public WDEntier(WDObjet obj) 
		{
            SetValeur(obj);
        }

        /// <summary>
        /// Valeur de la variable.
        /// </summary>
        /// <exception cref="Exception">Une erreur est levée si le type de la valeur n'est pas un type simple (strictement) ou une base de données</exception>
        public override WDObjet Valeur
        {
            set
            {
                // The source value is read as int, so it follows the GetInt conversion rules of
                // the source type.
                this.m_nEntier = value.GetValeur().GetInt();
            }
        }

        /// <summary>
        /// surcharge du setValeur
        /// </summary>
        /// <param name="nEntier"></param>
        public override void SetValeur(int nEntier)
        {
            m_nEntier = nEntier;
        }

        /// <summary>
        /// surcharge du setValeur
        /// </summary>
        /// <param name="dDouble"></param>
        public override void SetValeur(double dDouble)
        {
            // The converter decides how the fraction and out-of-range values become a 32-bit
            // integer.
            m_nEntier = WDConvertisseur.s_DoubleVersEntier32(dDouble);
        }

        /// <summary>
        /// surcharge du setValeur
        /// </summary>
        /// <param name="lLong"></param>
        public override void SetValeur(long lLong)
        {
            // The cast keeps only the low 32 bits, so a value outside the int range wraps around
            // instead of saturating.
            m_nEntier = (int)lLong;
        }

        /// <summary>
        /// surcharge du setValeur
        /// </summary>
        /// <param name="bBooleen"></param>
        public override void SetValeur(bool bBooleen)
        {
            if (bBooleen)
            {
                m_nEntier = 1;
            }
            else
            {
                m_nEntier = 0;
            }
        }

        /// <summary>
        /// raz la variable.
        /// </summary>
        public override void RazVariable()
        {
            m_nEntier = 0;
        }

        /// <summary>
        /// donne le nom du type Windev de la classe
        /// </summary>
        /// <returns></returns>
        public override string GetNomType()
        {
            return GARRIRO.MSG.Core.IDS_WLT_I4;
        }

        /// <summary>
        /// donne le TYPE Windev de la classe
        /// </summary>
        /// <returns></returns>
        public override WLTYPE GetTypeVar()
        {
            return WLTYPE.WLT_I4;
        }

        /// <summary>
        /// donne le type string.
        /// </summary>
        public override string GetString()
		{
			return m_nEntier.ToString();
		}
		
		/// <summary>
		/// donne la valeur dans une variable de type int.
		/// </summary>
		public override int GetInt()
		{
			return m_nEntier;
		}

        /// <summary>
        /// Donne la valeur en int64 (cast implicite)
        /// </summary>
        public override long GetLong()
        {
            return m_nEntier;
        }

        /// <summary>
        /// Ramener la valeur en double.
        /// </summary>
        public override double GetDouble()
        {
            return m_nEntier;
        }

        /// <summary>
        /// Ramener une valeur booléenne. True si et seulement si la valeur de l'entier WinDev est différent de zéro.
        /// </summary>
        public override bool GetBool()
        {
            // Any non-zero value, including negative ones, is true.
            return (m_nEntier != 0);
        }

        /// <summary>
        /// Donne le montant monetaire.
        /// </summary>
        /// <returns>retourne le montant monetaire</returns>
        public override decimal GetMonetaire()
        {
            return (decimal)m_nEntier;
        }

        /// <summary>
        /// Ramener la durée.
        /// </summary>
        public override long GetDuree()
        {
            // The integer is taken directly as a number of milliseconds.
            return m_nEntier;
        }

        /// <summary>
        /// Ramener la date.
        /// </summary>
        /// <returns></returns>
        public override string GetDate()
        {
            // The integer is converted to a date by the converter, and the result is the date
            // string.
            return WDConvertisseur.s_DateTimeVersWDDate(WDConvertisseur.s_EntierVersDateTime(m_nEntier));
        }

        /// <summary>
        /// Ramener l'heure.
        /// </summary>
        public override string GetHeure()
        {
            // A negative value cannot be a time of day, so this raises a fatal error before
            // conversion.
            if (m_nEntier < 0)
            {
                GARRIRO.Interne.Core.Erreur.ThrowFatal(GARRIRO.Interne.Core.ErreurCore.ERR_DAT_HEURECHAINEINVALIDE);
            }
            return WDConvertisseur.s_DateTimeVersWDHeureCenti(WDConvertisseur.s_EntierVersHeure(m_nEntier, false));
        }

        /// <summary>
        /// Récupérer une donnée binaire.
        /// </summary>
        /// <returns></returns>
        public override byte[] GetDonneeBinaire()
        {
            // The converter produces the binary form of the 32-bit value.
            return WDConvertisseur.s_EntierVersByteArray(m_nEntier);
        }
         
        /// <summary>
        /// Opérateur ++
        /// </summary>
        public override void vOpInc()
        {
            // Interdit par le Langage, on ne peut pas appeller sur une expression
            m_nEntier++;
        }

        /// <summary>
        /// Opérateur --
        /// </summary>
        public override void vOpDec()
        {
            // Interdit par le Langage, on ne peut pas appeller sur une expression
            m_nEntier--;
        }

        #region Serialisation
        /// <summary>
        /// Sérialisation de l'objet courant
        /// </summary>
        /// <param name="file"></param>
        protected override void _vSerialise(Queue<Object> file)
        {
            base._vSerialise(file);
            // A boxed int is enqueued, so _vDeserialise must unbox it as int, not long.
            file.Enqueue(m_nEntier);
        }

        /// <summary>
        /// Déséralisation des données dans l'ordre FIFO par rapport à  _vSerialise.
        /// Les variables locales doivent être désérialisées dans l'ordre où elles ont été ajoutées dans le SPY sinon la mécanique tombera en zone d'erreur.
        /// </summary>
        /// <param name="file">Fil des données à désérialiser</param>
        protected override void _vDeserialise(Queue<Object> file)
        {
            base._vDeserialise(file);
            // The unboxing cast requires the dequeued object to be an int, matching what
            // _vSerialise wrote.
            m_nEntier = (int)file.Dequeue();
        }
        #endregion
 
    }
}
