using System.Collections.Generic;
using System;

namespace GARRIRO.Public.Core.Types
{
    /// <summary>
    /// Type Windev Durée.
    /// </summary>
	public class WDDuree : WDTypeSimple
	{
        /// <summary>
        /// Durée en millisecondes
        /// </summary>
        private long m_nDuree;

        /// <summary>
        /// Contructeur par défaut
        /// </summary>
        public WDDuree()
        {
        }

        /// <summary>
        /// Constructeur à partir d'un entier.
        /// </summary>
        /// <param name="nDuree">millisecondes</param>
        public WDDuree(int nDuree)
        {
            SetValeur(nDuree);
        }

        /// <summary>
        /// Constructeur à partir d'un long.
        /// </summary>
        /// <param name="lDuree">millisecondes</param>
        public WDDuree(long lDuree)
        {
            SetValeur(lDuree);
        }

        /// <summary>
        /// Constructeur à partir d'un double.
        /// </summary>
        /// <param name="dDuree">millisecondes</param>
        public WDDuree(double dDuree)
        {
            SetValeur(dDuree);
        }

        /// <summary>
        /// Constructeur à partir d'un string.
        /// </summary>
        /// <remarks>
        /// Format ISO 8601 : PA-4INHA5DTV6H9M8SN
        /// </remarks>
        /// <param name="sValeur">ISO 8601</param>
        public WDDuree(string sValeur)
        {
            SetValeur(sValeur);
        }

        /// <summary>
        /// Constructeur à partir de toute classe WDObjet.
        /// </summary>
        public WDDuree(WDObjet obj)
        {
            SetValeur(obj);
        }

        /// <summary>
        /// Constructeur avec initialisation explicite. En toute cohérence, le signe moins porte sur l'intégralité de la durée.
        /// </summary>
        /// <param name="nNbJours">Nombre de jours</param>
        /// <param name="nNbHeures">Nombre d'heures</param>
        /// <param name="nNbMinutes">Nombre de minutes</param>
        /// <param name="nNbSecondes">Nombre de secondes</param>
        /// <param name="nNbMillisecondes">Nombre de millisecondes</param>
        /// <param name="bNegatif">Durée négative (le signe concerne toute la durée)</param>
        public WDDuree(int nNbJours, int nNbHeures, int nNbMinutes, int nNbSecondes, int nNbMillisecondes, bool bNegatif)
        {
            // Each part is widened to long before it is added, so large day counts cannot overflow
            // int. Example: 1 day, 2 h, 3 min, 4 s, 5 ms gives 86400000 + 7200000 + 180000 + 4000
            // + 5 = 93784005.
            m_nDuree = nNbJours * (long)NB_MILLISEC_PAR_JOUR + nNbHeures * (long)NB_MILLISEC_PAR_HEURE + nNbMinutes * (long)NB_MILLISEC_PAR_MINUTE + nNbSecondes * (long)NB_MILLISEC_PAR_SECONDE + nNbMillisecondes;
            // The sign is applied once, to the whole sum, so the parts are meant to be passed as
            // positive values.
            if (bNegatif)
            {
                m_nDuree = -m_nDuree;
            }
        }

        /// <summary>
        /// Propriété Jour d'une durée.
        /// </summary>
        public int Jour
        {
            get
            {
                // Division truncates toward zero, so a negative duration gives a negative or zero
                // day count. Example: -90000000 ms gives -1 day.
                return (int)(m_nDuree / NB_MILLISEC_PAR_JOUR);
            }
            protected set
            {
                // The part below one day is kept and only the whole days are replaced. Example: 1
                // day 2 h (93600000) set to 3 days gives 259200000 + 7200000 = 266400000.
                m_nDuree = (value * (long)NB_MILLISEC_PAR_JOUR) + (m_nDuree % NB_MILLISEC_PAR_JOUR);
            }
        }

        /// <summary>
        /// Propriété Heure d'une durée.
        /// </summary>
        public int Heure
        {
            get
            {
                // This is the remainder within the current day, so the result stays between -23
                // and 23 and keeps the sign of the duration.
                return ((int)(m_nDuree % NB_MILLISEC_PAR_JOUR) / NB_MILLISEC_PAR_HEURE);
            }
            protected set
            {
                // The days and the part below one hour are kept. The incoming hour count is not
                // limited, so a value of 24 or more carries into the day count.
                m_nDuree = (value * (long)NB_MILLISEC_PAR_HEURE) + (m_nDuree % NB_MILLISEC_PAR_HEURE) + (m_nDuree / NB_MILLISEC_PAR_JOUR * NB_MILLISEC_PAR_JOUR);
            }
        }

        /// <summary>
        /// Propriété Minute d'une durée.
        /// </summary>
        public int Minute
        {
            get
            {
                // This is the remainder within the current hour, so the result stays between -59
                // and 59.
                return ((int)(m_nDuree % NB_MILLISEC_PAR_HEURE) / NB_MILLISEC_PAR_MINUTE);
            }
            protected set
            {
                // The whole hours and the part below one minute are kept. The new minute count
                // replaces only the minutes.
                m_nDuree = (value * (long)NB_MILLISEC_PAR_MINUTE) + (m_nDuree % NB_MILLISEC_PAR_MINUTE) + (m_nDuree / NB_MILLISEC_PAR_HEURE * NB_MILLISEC_PAR_HEURE);
            }
        }

        /// <summary>
        /// Propriété Seconde d'une durée.
        /// </summary>
        public int Seconde
        {
            get
            {
                // This is the remainder within the current minute, so the result stays between -59
                // and 59.
                return ((int)(m_nDuree % NB_MILLISEC_PAR_MINUTE) / NB_MILLISEC_PAR_SECONDE);
            }
            protected set
            {
                // The whole minutes and the milliseconds are kept. The new second count replaces
                // only the seconds.
                m_nDuree = (value * (long)NB_MILLISEC_PAR_SECONDE) + (m_nDuree % NB_MILLISEC_PAR_SECONDE) + (m_nDuree / NB_MILLISEC_PAR_MINUTE * NB_MILLISEC_PAR_MINUTE);
            }
        }

        /// <summary>
        /// Propriété MilliSeconde d'une durée.
        /// </summary>
        public int MilliSeconde
        {
            get
            {
                // The sign follows the duration, so the value stays between -999 and 999.
                return (int)(m_nDuree % NB_MILLISEC_PAR_SECONDE);
            }
            protected set
            {
                // Only the milliseconds below one second are replaced. Example: 5250 ms set to 100
                // gives 5100.
                m_nDuree = value + ((m_nDuree / NB_MILLISEC_PAR_SECONDE) * NB_MILLISEC_PAR_SECONDE);
            }
        }

        /// <summary>
        /// Propriété EnJours d'une durée.
        /// </summary>
        public double EnJours
        {
            get
            {
                return ((double)m_nDuree) / NB_MILLISEC_PAR_JOUR;
            }
            protected set
            {
                // The cast to long truncates toward zero. Example: 1.5 days gives 129600000 ms,
                // and fractions below one millisecond are dropped.
                m_nDuree = (long)(value * NB_MILLISEC_PAR_JOUR);
            }
        }

        /// <summary>
        /// Propriété EnHeures d'une durée.
        /// </summary>
        public double EnHeures
        {
            get
            {
                return ((double)m_nDuree) / NB_MILLISEC_PAR_HEURE;
            }
            protected set
            {
                // The cast truncates toward zero, so the fraction below one millisecond is lost.
                m_nDuree = (long)(value * NB_MILLISEC_PAR_HEURE);
            }
        }

        /// <summary>
        /// Propriété EnMinutes d'une durée.
        /// </summary>
        public double EnMinutes
        {
            get
            {
                return ((double)m_nDuree) / NB_MILLISEC_PAR_MINUTE;
            }
            protected set
            {
                // The cast truncates toward zero, so the fraction below one millisecond is lost.
                m_nDuree = (long)(value * NB_MILLISEC_PAR_MINUTE);
            }
        }

        /// <summary>
        /// Propriété EnSecondes d'une durée.
        /// </summary>
        public double EnSecondes
        {
            get
            {
                return ((double)m_nDuree) / NB_MILLISEC_PAR_SECONDE;
            }
            protected set
            {
                // The cast truncates toward zero. Example: 1.0005 s gives 1000 ms.
                m_nDuree = (long)(value * NB_MILLISEC_PAR_SECONDE);
            }
        }

        /// <summary>
        /// Propriété EnMillisecondes d'une durée.
        /// </summary>
        public long EnMilliSecondes
        {
            get
            {
                return m_nDuree;
            }
            protected set
            {
                m_nDuree = value;
            }
        }

        /// <summary>
        /// Valeur de la variable.
        /// </summary>
        public override WDObjet Valeur
        {
            set
            {
                // GetValeur() is resolved first, and then the value is read as milliseconds
                // through GetDuree.
                long duree = value.GetValeur().GetDuree();
                SetValeur(duree);
            }
        }

        /// <summary>
        /// Affecter une valeur.
        /// </summary>
        public override void SetValeur(int nDuree)
        {
            SetValeur((long)nDuree);
        }

        /// <summary>
        /// Affecter une valeur.
        /// </summary>
        public override void SetValeur(long lDuree)
        {
            m_nDuree = lDuree;
        }

        /// <summary>
        /// Mettre à la valeur par défaut.
        /// </summary>
        public override void RazVariable()
        {
            m_nDuree = 0;
        }

        /// <summary>
        /// Nom du type WLangage de l'objet.
        /// </summary>
        public override string GetNomType()
		{
            return GARRIRO.MSG.Core.IDS_WLT_DUREE;
		}

        /// <summary>
        /// Type de la classe.
        /// </summary>
        /// <returns></returns>
        public override WLTYPE GetTypeVar()
        {
            return WLTYPE.WLT_DUREE;
        }

        /// <summary>
        /// GetString.
        /// </summary>
        public override string GetString()
        {
            // The text form is produced by the converter, and the false argument selects its raw
            // layout.
            return GARRIRO.Interne.Core.Types.WDConvertisseur.s_WDDureeVersChaineBrute(this, false);
        }

        /// <summary>
        /// Ramener la durée en millisecondes en int.
        /// </summary>
        public override int GetInt()
        {
            // The cast keeps only the low 32 bits, so a duration longer than about 24.8 days wraps
            // around.
            return (int)GetDuree();
        }

        /// <summary>
        /// Ramener la durée en millisecondes en long.
        /// </summary>
        public override long GetLong()
        {
            return GetDuree();
        }

        /// <summary>
        /// Ramener la durée en millisecondes en double.
        /// </summary>
        public override double GetDouble()
        {
            return GetDuree();
        }

        /// <summary>
        /// Ramener la durée en millisecondes en long.
        /// </summary>
        public override long GetDuree()
        {
            return m_nDuree;
        }

        /// <summary>
        /// Retourne la valeur d'une propriété sur un objet.
        /// </summary>
        public override GARRIRO.Public.Core.Types.WDObjet GetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp)
        {
            switch (eProp)
            {
                // The "En..." properties return real totals of the whole duration. The singular
                // properties return integer components.
                case WDObjet.EPROPRIETE.PropEnJours:
                    return new WDReel(EnJours);
                case WDObjet.EPROPRIETE.PropEnHeures:
                    return new WDReel(EnHeures);
                case WDObjet.EPROPRIETE.PropEnMinutes:
                    return new WDReel(EnMinutes);
                case WDObjet.EPROPRIETE.PropEnSecondes:
                    return new WDReel(EnSecondes);
                case WDObjet.EPROPRIETE.PropEnMillisecondes:
                    return new WDEntier(EnMilliSecondes);
                case WDObjet.EPROPRIETE.PropJour:
                    return new WDEntier(Jour);
                case WDObjet.EPROPRIETE.PropHeure:
                    return new WDEntier(Heure);
                case WDObjet.EPROPRIETE.PropMinute:
                    return new WDEntier(Minute);
                case WDObjet.EPROPRIETE.PropSeconde:
                    return new WDEntier(Seconde);
                case WDObjet.EPROPRIETE.PropMilliseconde:
                    return new WDEntier(MilliSeconde);
                default:
                    return base.GetPropriete(eProp);
            }
        }

        /// <summary>
        /// Modifier un propriété.
        /// </summary>
        /// <param name="eProp"></param>
        /// <param name="increment"></param>
        public override void vOpIncPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, GARRIRO.Public.Core.Types.WDObjet increment = null)
        {
            switch (eProp)
            {
                case WDObjet.EPROPRIETE.PropJour:
                    // A missing increment counts as 1. The increment is read as int, so it is
                    // truncated like GetInt.
                    __IncJour(increment == null ? 1 : increment.GetInt());
                    break;
                case WDObjet.EPROPRIETE.PropHeure:
                    __IncHeure(increment == null ? 1 : increment.GetInt());
                    break;
                case WDObjet.EPROPRIETE.PropMinute:
                    __IncMinute(increment == null ? 1 : increment.GetInt());
                    break;
                case WDObjet.EPROPRIETE.PropSeconde:
                    __IncSeconde(increment == null ? 1 : increment.GetInt());
                    break;
                case WDObjet.EPROPRIETE.PropMilliseconde:
                    __IncMilliSeconde(increment == null ? 1 : increment.GetInt());
                    break;
                default:
                    base.vOpIncPropriete(eProp, increment);
                    return;
            }
        }

        /// <summary>
        /// Décrémenter une propriété.
        /// </summary>
        /// <param name="eProp"></param>
        /// <param name="decrement"></param>
        public override void vOpDecPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, GARRIRO.Public.Core.Types.WDObjet decrement = null)
        {
            switch (eProp)
            {
                case WDObjet.EPROPRIETE.PropJour:
                    // A decrement is an increment by the negated amount. A missing decrement
                    // counts as 1.
                    __IncJour(-(decrement == null ? 1 : decrement.GetInt()));
                    break;
                case WDObjet.EPROPRIETE.PropHeure:
                    __IncHeure(-(decrement == null ? 1 : decrement.GetInt()));
                    break;
                case WDObjet.EPROPRIETE.PropMinute:
                    __IncMinute(-(decrement == null ? 1 : decrement.GetInt()));
                    break;
                case WDObjet.EPROPRIETE.PropSeconde:
                    __IncSeconde(-(decrement == null ? 1 : decrement.GetInt()));
                    break;
                case WDObjet.EPROPRIETE.PropMilliseconde:
                    __IncMilliSeconde(-(decrement == null ? 1 : decrement.GetInt()));
                    break;
                default:
                    base.vOpDecPropriete(eProp, decrement);
                    return;
            }
        }

        /// <summary>
        /// Modifier une propriété.
        /// </summary>
        /// <param name="eProp"></param>
        /// <param name="newValue"></param>
        public override void SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, GARRIRO.Public.Core.Types.WDObjet newValue)
        {
            switch (eProp)
            {
                case WDObjet.EPROPRIETE.PropEnJours:
                    // The "En..." setters replace the whole duration. The component setters below
                    // replace only their own unit.
                    EnJours = newValue.GetDouble();
                    break;
                case WDObjet.EPROPRIETE.PropEnHeures:
                    EnHeures = newValue.GetDouble();
                    break;
                case WDObjet.EPROPRIETE.PropEnMinutes:
                    EnMinutes = newValue.GetDouble();
                    break;
                case WDObjet.EPROPRIETE.PropEnSecondes:
                    EnSecondes = newValue.GetDouble();
                    break;
                case WDObjet.EPROPRIETE.PropEnMillisecondes:
                    EnMilliSecondes = newValue.GetLong();
                    break;
                case WDObjet.EPROPRIETE.PropJour:
                    Jour = newValue.GetInt();
                    break;
                case WDObjet.EPROPRIETE.PropHeure:
                    Heure = newValue.GetInt();
                    break;
                case WDObjet.EPROPRIETE.PropMinute:
                    Minute = newValue.GetInt();
                    break;
                case WDObjet.EPROPRIETE.PropSeconde:
                    Seconde = newValue.GetInt();
                    break;
                case WDObjet.EPROPRIETE.PropMilliseconde:
                    MilliSeconde = newValue.GetInt();
                    break;
                default:
                    base.SetPropriete(eProp, newValue);
                    return;
            }
        }

        /// <summary>
        /// Incrémenter le nombre de jours.
        /// </summary>
        /// <param name="nNbJour"></param>
        private void __IncJour(int nNbJour)
        {
            // The int count is multiplied by the class constant, so the result can carry into
            // larger units or cross zero.
            m_nDuree += nNbJour * NB_MILLISEC_PAR_JOUR;
        }

        /// <summary>
        /// Incrémenter le nombre d'heures.
        /// </summary>
        /// <param name="nNbHeure"></param>
        private void __IncHeure(int nNbHeure)
        {
            m_nDuree += nNbHeure * NB_MILLISEC_PAR_HEURE;
        }

        /// <summary>
        /// Incrémenter le nombre de minutes.
        /// </summary>
        /// <param name="nNbMinute"></param>
        private void __IncMinute(int nNbMinute)
        {
            m_nDuree += nNbMinute * NB_MILLISEC_PAR_MINUTE;
        }

        /// <summary>
        /// Incrémenter le nombre de secondes.
        /// </summary>
        /// <param name="nNbSeconde"></param>
        private void __IncSeconde(int nNbSeconde)
        {
            m_nDuree += nNbSeconde * NB_MILLISEC_PAR_SECONDE;
        }

        /// <summary>
        /// Incrémenter le nombre de millisecondes.
        /// </summary>
        /// <param name="nNbMilliSeconde"></param>
        private void __IncMilliSeconde(int nNbMilliSeconde)
        {
            m_nDuree += nNbMilliSeconde;
        }

        #region Serialisation
        /// <summary>
        /// Sérialisation de l'objet courant
        /// </summary>
        /// <param name="file"></param>
        protected override void _vSerialise(Queue<object> file)
        {
            base._vSerialise(file);
            // Exactly one long value is written after the base data. _vDeserialise must read it
            // back in the same position.
            file.Enqueue(m_nDuree);
        }

        /// <summary>
        /// Déséralisation des données dans l'ordre FIFO par rapport à  _vSerialise.
        /// Les variables locales doivent être désérialisées dans l'ordre où elles ont été ajoutées dans le SPY sinon la mécanique tombera en zone d'erreur.
        /// </summary>
        /// <param name="file">Fil des données à désérialiser</param>
        protected override void _vDeserialise(Queue<object> file)
        {
            base._vDeserialise(file);
            // The unboxing cast requires the dequeued object to be a long. Any other boxed type
            // throws InvalidCastException.
            m_nDuree = (long)file.Dequeue();
        }

        #endregion

        
    }
}
