using System.Collections.Generic;
using System;

namespace GARRIRO.Public.Core.Types
{
    /// <summary>
    /// Classe WDEntier8, représente le type "Entier64" de WLangage
    /// </summary>
	public class WDEntier8 : WDTypeSimple
	{
		/// <summary>
		/// The default value of 0 is what an uninitialised or reset 64-bit integer holds.
		/// </summary>
		private long m_lLong = 0;
		
        /// <summary>
        /// constructeur par défaut
        /// </summary>
        public WDEntier8() { }

        /// <summary>
		/// constructeur d'un entier windev
		/// </summary>
		/// <param name="nEntier">un int</param>
		public WDEntier8(int nEntier) 
		{
            SetValeur(nEntier);
        }
		
		/// <summary>
		/// constructeur d'un entier windev
		/// </summary>
		/// <param name="lLong">un long</param>
		public WDEntier8(long lLong) 
		{
            m_lLong = lLong;
        }
		
		/// <summary>
		/// constructeur d'un entier windev
		/// </summary>
		/// <param name="sEntier">un string</param>
		public WDEntier8(string sEntier) 
		{
            SetValeur(sEntier);
        }

        /// <summary>
        /// constructeur d'un entier windev
        /// </summary>
        /// <param name="dEntier">un double</param>
        public WDEntier8(double dEntier)
        {
            SetValeur(dEntier);
        }
	
		/// <summary>
		/// constructeur d'un entier windev
		/// </summary>
		/// <param name="bEntier">un bool</param>
		public WDEntier8(bool bEntier) 
		{
            SetValeur(bEntier);
        }
		
		/// <summary>
		/// constructeur d'un entier windev
		/// </summary>
		/// <param name="obj">un objet</param>
		public WDEntier8(WDObjet obj) 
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
                // The source value is read as long, so durations and other 64-bit sources keep
                // their full range.
                m_lLong = value.GetValeur().GetLong();
            }
        }
        /// <summary>
        /// surcharge du setValeur
        /// </summary>
        /// <param name="nEntier"></param>
        public override void SetValeur(int nEntier)
        {
            m_lLong = nEntier;
        }

        /// <summary>
        /// surcharge du setValeur
        /// </summary>
        /// <param name="dDouble"></param>
        public override void SetValeur(double dDouble)
        {
            // The cast truncates toward zero. Example: -2.7 becomes -2.
            m_lLong = (long)dDouble;
        }

        /// <summary>
        /// surcharge du setValeur
        /// </summary>
        /// <param name="lLong"></param>
        public override void SetValeur(long lLong)
        {
            m_lLong = lLong;
            
        }

        /// <summary>
        /// surcharge du setValeur
        /// </summary>
        /// <param name="bBooleen"></param>
        public override void SetValeur(bool bBooleen)
        {
            if (bBooleen) { m_lLong = 1; }
            else { m_lLong = 0; }
        }

        /// <summary>
        /// raz la variable.
        /// </summary>
        public override void RazVariable()
        {
            m_lLong = 0;
        }

        /// <summary>
        /// donne le nom du type Windev de la classe
        /// </summary>
        /// <returns></returns>
        public override string GetNomType()
        {
            return GARRIRO.MSG.Core.IDS_WLT_I8;
        }

        /// <summary>
        /// donne le TYPE Windev de la classe
        /// </summary>
        /// <returns></returns>
        public override WLTYPE GetTypeVar()
        {
            return WLTYPE.WLT_I8;
        }

        /// <summary>
        /// donne le type string.
        /// </summary>
        public override string GetString()
		{
			return m_lLong.ToString();
		}

        /// <summary>
        /// donne la valeur dans une variable de type int.
        /// </summary>
        public override int GetInt()
        {
            // The cast keeps only the low 32 bits, so a value outside the int range wraps around.
            return (int) m_lLong;
        }

        /// <summary>
        /// Donne la valeur en int64 (cast implicite)
        /// </summary>
        public override long GetLong()
        {
            return m_lLong;
        }

        /// <summary>
        /// Ramener la valeur en double.
        /// </summary>
        public override double GetDouble()
        {
            // Above 2^53 the double can no longer represent every long exactly, so precision is
            // lost.
            return m_lLong;
        }

        /// <summary>
        /// Ramener une valeur booléenne. True si et seulement si la valeur de l'entier WinDev est différent de zéro.
        /// </summary>
        public override bool GetBool()
        {
            // Any non-zero value, including negative ones, is true.
            return (m_lLong != 0);
        }

        /// <summary>
        /// donne le montant monetaire.
        /// </summary>
        public override decimal GetMonetaire()
        {
            return (decimal)m_lLong;
        }

        /// <summary>
        /// Ramener la durée.
        /// </summary>
        public override long GetDuree()
        {
            // The value is taken directly as a number of milliseconds.
            return m_lLong;
        }

        /// <summary>
        /// Récuperer une donnée binaire.
        /// </summary>
        /// <returns></returns>
        public override byte[] GetDonneeBinaire()
        {
            // The converter produces the binary form of the 64-bit value.
            return GARRIRO.Interne.Core.Types.WDConvertisseur.s_LongVersByteArray(m_lLong);
        }

        /// <summary>
        /// Opérateur ++
        /// </summary>
        public override void vOpInc()
        {
            // Interdit par le Langage, on ne peut pas appeller sur une expression.
            m_lLong++;
        }

        /// <summary>
        /// Opérateur --
        /// </summary>
        public override void vOpDec()
        {
            // Interdit par le Langage, on ne peut pas appeller sur une expression
            m_lLong--;
        }

        #region Serialisation
        /// <summary>
        /// Sérialisation de l'objet courant
        /// </summary>
        /// <param name="file"></param>
        protected override void _vSerialise(Queue<Object> file)
        {
            base._vSerialise(file);
            // A boxed long is enqueued. It must be unboxed as long on read, in the same position
            // after the base data.
            file.Enqueue(m_lLong);
        }

        /// <summary>
        /// Déséralisation des données dans l'ordre FIFO par rapport à  _vSerialise.
        /// Les variables locales doivent être désérialisées dans l'ordre où elles ont été ajoutées dans le SPY sinon la mécanique tombera en zone d'erreur.
        /// </summary>
        /// <param name="file">Fil des données à désérialiser</param>
        protected override void _vDeserialise(Queue<Object> file)
        {
            base._vDeserialise(file);
            // The unboxing cast requires the dequeued object to be a long. A boxed int would throw
            // InvalidCastException.
            m_lLong = (long)file.Dequeue();
        }
        #endregion

    }
}
