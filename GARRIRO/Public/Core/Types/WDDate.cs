using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Types;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Public.Core;
using GARRIRO.Interne.Util;

namespace GARRIRO.Public.Core.Types
{
    /// <summary>
    /// Variable utilisée pour représenter l'année, le mois et le jour du temps.
    /// </summary>
    public class WDDate : WDTypeSimple
    {
        private int m_nAnnee;
        private int m_nMois;
        private int m_nJour;
        private string m_sDateChaine;
        private WDObjet.VALIDITE_DATEHEURE m_eEtatValidite;

        /// <summary>
        /// Année de la date (de 1 à 9999).
        /// </summary>
        public int Annee
        {
            get { return m_nAnnee; }
            set
            {
                m_nAnnee = value;
                __TestValidite();
            }
        }

        /// <summary>
        /// Mois de la date.
        /// </summary>
        public int Mois
        {
            get { return m_nMois; }
            set
            {
                m_nMois = value;
                __TestValidite();
            }
        }

        /// <summary>
        /// Jour de la date.
        /// </summary>
        public int Jour
        {
            get { return m_nJour; }
            set
            {
                m_nJour = value;
                __TestValidite();
            }
        }

        public override WDObjet Valeur
        {
            set
            {
                WDObjet valeurLue = value.GetValeur();
                string sDate = valeurLue.GetDate();
                SetValeur(sDate);
                // Only a numeric source turns an invalid result into a fatal error; an invalid
                // string source is stored with its invalid state so it can be reported later.
                if (valeurLue.EstTypeNumerique())
                {
                    if (!EstValide())
                    {
                        Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                    }
                }
            }
        }

        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut.<br/>
        /// La date est initialisée à la date par défaut (date du jour si non positionnée).
        /// </summary>
        public WDDate()
        {
            __InitDate();
        }

        /// <summary>
        /// Constructeur pour un entier de n'importe quel "type numérique"
        /// </summary>
        /// <param name="nEntier"></param>
        public WDDate(int nEntier)
        {
            SetValeur(nEntier);
        }

        /// <summary>
        /// Constructeur pour un entier de n'importe quel "type numérique"
        /// </summary>
        /// <param name="lLong"></param>
        public WDDate(long lLong)
        {
            SetValeur(lLong);
        }

        /// <summary>
        /// Constructeur pour une chaîne numérique
        /// </summary>
        /// <param name="sHeure"></param>
        public WDDate(string sHeure)
        {
            SetValeur(sHeure);
        }

        /// <summary>
        /// Constructeur pour un réel (non utilisé, conversion implicite en entier par le compilo)
        /// </summary>
        /// <param name="dEntier"></param>
        public WDDate(double dEntier)
        {
            SetValeur(dEntier);
        }

        /// <summary>
        /// Constructeur pour un booléen (non utilisé, conversion implicite en entier par le compilo)
        /// </summary>
        /// <param name="bEntier"></param>
        public WDDate(bool bEntier)
        {
            SetValeur(bEntier);
        }

        /// <summary>
        /// Constructeur pour un WDObjet
        /// </summary>
        /// <param name="obj"></param>
        public WDDate(WDObjet obj)
        {
            SetValeur(obj);
        }
        #endregion Constructeurs

        #region WDObjet - Méthodes publiques

        /// <summary>
        /// Initialisation de l'objet à partir d'un entier ou d'un type numérique
        /// </summary>
        /// <param name="nEntier"></param>
        public override void SetValeur(int nEntier)
        {
            __InitDate(nEntier);
        }

        public override void SetValeur(long lEntier)
        {
            // The long is cast to int, so values beyond the int range wrap around before being
            // read as a day count.
            SetValeur((int)lEntier);
        }

        /// <summary>
        /// Initialisation de l'objet à partir d'une chaîne contenant les 4 chiffres de l'année,
        /// suivi des deux chiffres du mois, suivi des deux chiffres du jour.<br/>
        /// La date est tronquée si la chaîne est plus longue.<br/>
        /// La date est complétée avec des 0 si la chaîne est plus courte.<br/>
        /// </summary>
        /// <param name="sChaine"></param>
        public override void SetValeur(string sChaine)
        {
            // At most 8 characters are kept, so "202401159" becomes "20240115". The length then
            // chooses which fields are parsed and the others are set to 0, which leaves the date
            // invalid.
            m_sDateChaine = sChaine.Substring(0, Math.Min(8, sChaine.Length));
            switch (m_sDateChaine.Length)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    m_nAnnee = 0;
                    m_nMois = 0;
                    m_nJour = 0;
                    break;

                case 4:
                case 5:
                    m_nAnnee = WDConvertisseur.s_ChaineVersEntier(m_sDateChaine.Substring(0, 4));
                    m_nMois = 0;
                    m_nJour = 0;
                    break;

                case 6:
                case 7:
                    m_nAnnee = WDConvertisseur.s_ChaineVersEntier(m_sDateChaine.Substring(0, 4));
                    m_nMois = WDConvertisseur.s_ChaineVersEntier(m_sDateChaine.Substring(4, 2));
                    m_nJour = 0;
                    break;

                case 8:
                // Strings longer than 8 were cut at 175, so default only catches length 8 again.
                default:
                    m_nAnnee = WDConvertisseur.s_ChaineVersEntier(m_sDateChaine.Substring(0, 4));
                    m_nMois = WDConvertisseur.s_ChaineVersEntier(m_sDateChaine.Substring(4, 2));
                    m_nJour = WDConvertisseur.s_ChaineVersEntier(m_sDateChaine.Substring(6, 2));
                    break;
            }
            // Runs after the fields are set, so a short or non-digit string is kept in
            // m_sDateChaine and marked as a format error.
            __TestValidite();
        }

        /// <summary>
        /// Met la variable à sa valeur par défaut
        /// </summary>
        public override void RazVariable()
        {
            __InitDate();
        }

        /// <summary>
        /// Libère les ressources allouées par la variable.
        /// </summary>
        public override void Release()
        {
            // Only the raw string is released; the numeric fields and the cached state stay as
            // they were.
            m_sDateChaine = null;
        }

        /// <summary>
        /// Obtient le nom du type de la variable.
        /// </summary>
        /// <remarks>Le nom du type est retourné dans la langue de la rôle courant.</remarks>
        /// <returns>Nom du type de la variable.</returns>
        public override string GetNomType()
        {
            return MSG.Core.IDS_WLT_DATE;
        }

        /// <summary>
        /// Obtient le type d'une variable.
        /// </summary>
        /// <returns>Type de la variable.</returns>
        public override WDObjet.WLTYPE GetTypeVar()
        {
            return WDObjet.WLTYPE.WLT_DATE;
        }

        /// <summary>
        /// Obtient la chaîne de la date (chaîne d'origine si elle n'a pas été validée).
        /// </summary>
        /// <returns>Chaîne de la date.</returns>
        public override string GetString()
        {
            if (m_sDateChaine != null)
            {
                return m_sDateChaine;
            }
            return WDConvertisseur.s_WDDateVersChaineBrute(this);
        }

        // **************
        // Conversions implicites non utilisées (mais doivent rester)
        // => compatibilité d'API: code Windev Mobile 12, 14 ou généré avant 18.4
        // *****
        public override int GetInt()
        {
            // An invalid date cannot be turned into a day count, so it fails here instead of
            // giving a wrong number.
            if( GetEtatValidite() != VALIDITE_DATEHEURE.ETAT_OK )
                Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
            return WDConvertisseur.s_GetNbJourDepuisOrigine(m_nAnnee, m_nMois, m_nJour);
        }

        public override long GetLong()
        {
            return GetInt();
        }
        // *****

        /// <summary>
        /// Obtient une chaîne contenant la date dans le format du pays de la variable.
        /// </summary>
        /// <returns>Chaîne de la donnée contenue dans la variable.</returns>
        public override string GetDateHeure()
        {
            // Formatting goes through WDDateHeure so the text follows the same date-time rules as
            // that type.
            return new WDDateHeure() { PartieDate = this }.GetString();
        }

        /// <summary>
        /// Obtient la date en cours.
        /// </summary>
        /// <returns>Date de la variable.</returns>
        public override string GetDate()
        {
            return GetString();
        }

        /// <summary>
        /// Retourne la donnée binaire de la variable.
        /// </summary>
        /// <returns>Donnée binaire.</returns>
        public override byte[] GetDonneeBinaire()
        {
            return WDConvertisseur.s_ChaineVersByteArray(GetString());
        }

        /// <summary>
        /// Obtient la valeur d'une propriété d'une date.
        /// </summary>
        /// <param name="eProp"></param>
        /// <returns>Valeur de la propriété.</returns>
        public override WDObjet GetPropriete(EPROPRIETE eProp)
        {
            switch (eProp)
            {
                case EPROPRIETE.PropAnnee:
                    return new WDEntier(m_nAnnee);

                case EPROPRIETE.PropMois:
                    return new WDEntier(m_nMois);

                case EPROPRIETE.PropJour:
                    return new WDEntier(m_nJour);

                default:
                    return base.GetPropriete(eProp);
            }
        }

        /// <summary>
        /// Modifie la valeur d'une propriété d'une date.
        /// </summary>
        /// <param name="eProp"></param>
        /// <param name="newValue"></param>
        public override void SetPropriete(EPROPRIETE eProp, WDObjet newValue)
        {
            switch (eProp)
            {
                case EPROPRIETE.PropAnnee:
                    __SetAnnee(newValue.GetInt());
                    break;

                case EPROPRIETE.PropMois:
                    __SetMois(newValue.GetInt());
                    break;

                case EPROPRIETE.PropJour:
                    __SetJour(newValue.GetInt());
                    break;

                default:
                    base.SetPropriete(eProp, newValue);
                    break;
            }
        }

        
        /// <summary>
        /// Incrémente une propriété d'une date
        /// Si le paramètre n'est pas précisé : l'incrément est de 1
        /// </summary>
        /// <param name="eProp">Nom de la propriété à incrémenter</param>
        /// <param name="increment"></param>
        public override void vOpIncPropriete(EPROPRIETE eProp, WDObjet increment = null)
        {
            switch (eProp)
            {
                case EPROPRIETE.PropAnnee:
                    __IncAnnee(increment != null ? increment.GetInt() : 1);
                    break;

                case EPROPRIETE.PropMois:
                    __IncMois(increment != null ? increment.GetInt() : 1);
                    break;

                case EPROPRIETE.PropJour:
                    __IncJour(increment != null ? increment.GetInt() : 1);
                    break;

                default:
                    base.vOpIncPropriete(eProp, increment);
                    break;
            }
        }

        /// <summary>
        /// Décrémente une propriété d'une date
        /// Si le paramètre n'est pas précisé : le décrément est de 1
        /// </summary>
        /// <param name="eProp">Nom de la propriété à décrémenter</param>
        /// <param name="decrement"></param>
        public override void vOpDecPropriete(EPROPRIETE eProp, WDObjet decrement = null)
        {
            switch (eProp)
            {
                case EPROPRIETE.PropAnnee:
                    __DecAnnee(decrement != null ? decrement.GetInt() : 1);
                    break;

                case EPROPRIETE.PropMois:
                    __DecMois(decrement != null ? decrement.GetInt() : 1);
                    break;

                case EPROPRIETE.PropJour:
                    __DecJour(decrement != null ? decrement.GetInt() : 1);
                    break;

                default:
                    base.vOpDecPropriete(eProp, decrement);
                    break;
            }
        }
        #endregion WdObjet - Méthodes publiques

        /// <summary>
        /// Obtient la chaîne du jour.
        /// </summary>
        /// <returns></returns>
        public string GetChaineJour()
        {
            return m_nJour.ToString("D2");
        }

        /// <summary>
        /// Obtient la chaîne du mois.
        /// </summary>
        /// <returns>Chaîne du mois.</returns>
        public string GetChaineMois()
        {
            return m_nMois.ToString("D2");
        }

        /// <summary>
        /// Obtient la chaîne de l'année.
        /// </summary>
        /// <returns>Chaîne de l'année.</returns>
        public string GetChaineAnnee()
        {
            return m_nAnnee.ToString("D4");
        }

        /// <summary>
        /// Opérateur d'incrémentation (+ 1 jour).
        /// </summary>
        public override void vOpInc()
        {
            OpIncJour(1);
        }

        /// <summary>
        /// Opérateur de décrémentation (- 1 jour).
        /// </summary>
        public override void vOpDec()
        {
            OpDecJour(1);
        }

        /// <summary>
        /// Opérateur d'incrémentation jour.
        /// </summary>
        /// <param name="nNbJour">Nombre de jour.</param>
        public void OpIncJour(int nNbJour)
        {
            // The arithmetic needs a valid starting date, since converting invalid fields to a
            // DateTime would fail; an invalid date stops here with the short message.
            VerifDateAndThrow(false);
            int nJourSuivant = m_nJour + nNbJour;
            // Below 29 the sum stays within every month, so the day can be set directly; from 29
            // on the month length matters and DateTime.AddDays carries into the next month or
            // year. For example 2024-01-20 + 10 goes through DateTime and gives 2024-01-30.
            if (nJourSuivant > 28)
            {
                try {
                    DateTime date = WDConvertisseur.s_WDDateVersDateTime(this);
                    date = date.AddDays(nNbJour);
                    __InitDate(ref date);
                } catch (ArgumentOutOfRangeException ) {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
            {
                m_nJour = nJourSuivant;
            }
        }

        /// <summary>
        /// Opérateur de décrémentation jour.
        /// </summary>
        /// <param name="nNbJour">Nombre de jour.</param>
        public void OpDecJour(int nNbJour)
        {
            VerifDateAndThrow(false);
            int nJourPrecedent = m_nJour - nNbJour;
            // A result of at least 1 stays in the same month; below 1 the subtraction borrows from
            // the previous month through DateTime, so 2024-03-01 - 1 gives 2024-02-29.
            if (nJourPrecedent < 1)
            {
                try {
                    DateTime date = WDConvertisseur.s_WDDateVersDateTime(this);
                    date = date.AddDays(-nNbJour);
                    __InitDate(ref date);
                } catch (ArgumentOutOfRangeException ) {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
            {
                m_nJour = nJourPrecedent;
            }
        }

        /// <summary>
        /// Compare deux dates.
        /// </summary>
        /// <param name="sValeur1">La première valeur à vérifier.</param>
        /// <param name="sValeur2">La deuxième valeur à vérifier.</param>
        /// <returns>Retourne -1 si la première date est inférieur à la deuxième date, +1 si la première date est supérieur
        /// à la deuxième date ou 0 si les deux dates sont égales.</returns>
        public static int s_nCompare(string sValeur1, string sValeur2)
        {
            // This is an ordinal comparison of the strings, so it gives date order only for
            // equal-length YYYYMMDD strings.
            return string.Compare(sValeur1, sValeur2, StringComparison.Ordinal);
        }

        /// <summary>
        /// Teste la validité de la date.
        /// </summary>
        /// <returns>Retourne <c>true</c> si la date est valide, sinon <c>false</c>.</returns>
        public bool EstValide()
        {
            bool bOk = GetEtatValidite() == VALIDITE_DATEHEURE.ETAT_OK;
            // The days 5 to 14 October 1582 are rejected here even though DateTime accepts them;
            // only EstValide applies this rule, GetEtatValidite and the arithmetic do not.
            if( bOk && m_nAnnee == 1582 && m_nMois == 10 && m_nJour >= 5 && m_nJour <= 14 )
            {
                bOk = false;
            }
            return bOk;
        }

        /// <summary>
        /// Vérification de la validité d'une variable de type date et affichage d'un message d'erreur sur une variable invalide.
        /// </summary>
        /// <param name="bDetail">Fournit le détail de l'erreur survenue (si un valeur invalide a été détecté).</param>
        public void VerifDateAndThrow(bool bDetail)
        {
            if (GetEtatValidite() != VALIDITE_DATEHEURE.ETAT_OK)
            {
                if (!bDetail)
                {
                    Erreur.ThrowFatal(ErreurCore.ERR_DAT_DATECHAINEINVALIDE);
                }
                else
                {
                    switch (m_eEtatValidite)
                    {
                        case VALIDITE_DATEHEURE.ETAT_FORMAT_INVALIDE:
                            Erreur.ThrowFatal(ErreurCore.ERR_DAT_DATELONG8);
                            break;
                        case VALIDITE_DATEHEURE.ETAT_ANNEE_INVALIDE:
                            Erreur.ThrowFatal(ErreurCore.ERR_DAT_PASAN0);
                            break;
                        case VALIDITE_DATEHEURE.ETAT_MOIS_INVALIDE:
                            Erreur.ThrowFatal(ErreurCore.ERR_DAT_MOISINVALIDE);
                            break;
                        case VALIDITE_DATEHEURE.ETAT_JOUR_INVALIDE:
                            // The message shows the real number of days in the month; year and
                            // month are valid here, since a day error is only set after they pass.
                            int nNbJours = DateTime.DaysInMonth(m_nAnnee, m_nMois);
                            Erreur.ThrowFatal(ErreurCore.ERR_DAT_JOURINVALIDE, nNbJours.ToString());
                            break;
                    }
                }
            }
        }

        #region Methodes/Propriétés privées
        /// <summary>
        /// ETAT_NONDEFINI means validity has not been computed yet; it is computed on first use and
        /// then cached.
        /// </summary>
        private WDObjet.VALIDITE_DATEHEURE GetEtatValidite()
        {
            if (m_eEtatValidite == VALIDITE_DATEHEURE.ETAT_NONDEFINI)
                __TestValidite();
            return m_eEtatValidite;
        }

        private void __InitDate()
        {
            // A default date set in the context takes priority over today's date; it is parsed as
            // a compact string, so an invalid default leaves this date invalid.
            string sDateDefaut = ContexteDateHeure.Instance.DateDefaut;
            if (sDateDefaut != null)
            {
                SetValeur(sDateDefaut);
            }
            else
            {
                DateTime date = DateTime.Now;
                __InitDate(ref date);
            }
        }

        private void __InitDate(int nNbJours)
        {
            DateTime date = WDConvertisseur.s_EntierVersDateTime(nNbJours);
            __InitDate(ref date);
        }

        /// <summary>
        /// Test de la validité de la date.
        /// </summary>
        private void __TestValidite()
        {
            // A non-null string means the value came from SetValeur(string); its length and digit
            // check run before the field ranges, so "2024011" reports a format error rather than a
            // day error even though its fields parse.
            if (m_sDateChaine != null)// On a fait un SetValeur( string ) donc compter le nb de caractères
            {
                int nbChar = Math.Min(m_sDateChaine.Length, 8);
                if (nbChar < 8 || !UtilChaine.ChaineComposeeDeChiffres(m_sDateChaine))
                {
                    m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_FORMAT_INVALIDE;
                    return;
                }
            }

            // The year range is checked before the month so DaysInMonth below is never called with
            // a year or month outside 1..9999 and 1..12, which would throw instead of setting a
            // state.
            if (m_nAnnee < 1 || m_nAnnee > 9999)
            {
                m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_ANNEE_INVALIDE;
                return;
            }

            if (m_nMois < 1 || m_nMois > 12)
            {
                m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_MOIS_INVALIDE;
                return;
            }
            // The day limit depends on the month and leap year: 2023-02-29 fails here while
            // 2024-02-29 passes, because DaysInMonth returns 28 and 29 for those years.
            if (m_nJour < 1 || m_nJour > DateTime.DaysInMonth(m_nAnnee, m_nMois))
            {
                m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_JOUR_INVALIDE;
                return;
            }
            // Validation drops the raw string once the date passes, so GetString then rebuilds
            // text from the fields instead of echoing the input; a failing date keeps its original
            // string so GetString can return it unchanged.
            m_sDateChaine = null;
            m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_OK;
        }

        /// <summary>
        /// Initialisation des attributs à partir d'un DateTime.
        /// </summary>
        /// <param name="dateHeure">DateTime valide.</param>
        private void __InitDate(ref DateTime dateHeure)
        {
            m_nAnnee = dateHeure.Year;
            m_nMois = dateHeure.Month;
            m_nJour = dateHeure.Day;
            m_sDateChaine = null;
            m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_OK;
        }

        private void __SetAnnee(int nAnnee)
        {
            if( nAnnee < 1 || nAnnee > 9999 )
            {
                // (PROP {1}) Valeur {2} fausse. La valeur doit être comprise entre {3} et {4}.
                Erreur.ThrowFatal(ErreurCore.VALEUR_PROPRIETE, WDObjet.s_GetNomPropriete(EPROPRIETE.PropAnnee),
                                    nAnnee, 1, 9999);
            }
            else if (GetEtatValidite() != VALIDITE_DATEHEURE.ETAT_OK)
            {
                // Incrémentation d'une date invalide.
                __FormateDate(nAnnee, m_nMois, m_nJour);
            }
            else if (m_nMois == 2 && m_nJour == 29)
            {
                // On vérifie si on est de passage sur une année non bissextile.
                __FormateDate(nAnnee, m_nMois, m_nJour);
            }
            else
            {
                m_nAnnee = nAnnee;
            }
        }

        private void __SetMois(int nMois)
        {
            if (nMois < 1 || nMois > 12)
            {
                // (PROP {1}) Valeur {2} fausse. La valeur doit être comprise entre {3} et {4}.
                Erreur.ThrowFatal(ErreurCore.VALEUR_PROPRIETE, WDObjet.s_GetNomPropriete(EPROPRIETE.PropMois), nMois, 1, 12);
            }
            else if (GetEtatValidite() != VALIDITE_DATEHEURE.ETAT_OK)
            {
                // Incrémentation d'une date invalide.
                __FormateDate(m_nAnnee, nMois, m_nJour);
            }
            else
            {
                __FormateDate(m_nAnnee, nMois, m_nJour);
            }
        }

        private void __SetJour(int nJour)
        {
            // The bound here is 31 for every month; the actual month length is applied later by
            // __FormateDate.
            if (nJour < 1 || nJour > 31)
            {
                Erreur.ThrowFatal(ErreurCore.VALEUR_PROPRIETE, WDObjet.s_GetNomPropriete(EPROPRIETE.PropJour), nJour, 1, 31);
            }
            else if (GetEtatValidite() != VALIDITE_DATEHEURE.ETAT_OK)
            {
                // Incrémentation d'une date invalide.
                __FormateDate(m_nAnnee, m_nMois, nJour);
            }
            else if (nJour > 28)
            {
                __FormateDate(m_nAnnee, m_nMois, nJour);
            }
            else
            {
                m_nJour = nJour;
            }
        }

        /// <summary>
        /// The day is clamped to the month length before the DateTime is built. A year or month
        /// out of range raises a date error before DaysInMonth is called.
        /// </summary>
        private void __FormateDate(int nAnnee, int nMois, int nJour)
        {
            if (nAnnee < 1 || nAnnee > 9999 || nMois < 1 || nMois > 12)
            {
                Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                return;
            }
            int nNbJours = DateTime.DaysInMonth(nAnnee, nMois);
            if (nJour > nNbJours)
                nJour = nNbJours;

            DateTime date = WDConvertisseur.s_NewDateTime(nAnnee, nMois, nJour, 0, 0, 0, 0);
            __InitDate(ref date);

            // Même si la date incrémentée est invalide, il est nécessaire de la mettre valide pour permettre
            // une prochaine incrémentation.
            m_sDateChaine = null;
            // The state is set to OK even when the date came from invalid fields, so later
            // increments do not fail on VerifDateAndThrow.
            m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_OK;
        }
        /// <summary>
        /// Formate une date.
        /// </summary>
        /// <param name="dateHeure"></param>
        private void __FormateDate(ref DateTime dateHeure)
        {
            __InitDate(ref dateHeure);

            // Même si la date incrémentée est invalide, il est nécessaire de la mettre valide pour permettre
            // une prochaine incrémentation.
            m_sDateChaine = null;
            m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_OK;
        }

        private void __IncAnnee(int nNbAnnee)
        {
            VerifDateAndThrow(false);
            int nAnneeSuivante = m_nAnnee + nNbAnnee;
            // Only a result above 9999 goes through DateTime.AddYears, whose out-of-range
            // exception becomes DATE_INVALIDE; in-range years use __SetAnnee so 29 February is
            // clamped.
            if (nAnneeSuivante > 9999)
            {
                try {
                    DateTime date = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, 0, 0, 0, 0);
                    date = date.AddYears(nNbAnnee);
                    __FormateDate(ref date);
                } catch (ArgumentOutOfRangeException ) {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
            {
                // On vérifie que l'on est pas au 29 février 
                //  et que l'on est de passage sur une année non bissextile
                __SetAnnee(nAnneeSuivante);
            }
        }

        private void __DecAnnee(int nNbAnnee)
        {
            VerifDateAndThrow(false);
            int nAnneePrecedente = m_nAnnee - nNbAnnee;
            // A result below 1 goes through DateTime so that AddYears raises the range error;
            // other results go through __SetAnnee.
            if (nAnneePrecedente < 1)
            {
                try {
                    DateTime date = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, 0, 0, 0, 0);
                    date = date.AddYears(-nNbAnnee);
                    __FormateDate(ref date);
                } catch (ArgumentOutOfRangeException ) {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
            {
                // On vérifie que l'on est pas au 29 février 
                //  et que l'on est de passage sur une année non bissextile
                __SetAnnee(nAnneePrecedente);
            }
        }

        private void __IncMois(int nNbMois)
        {
            VerifDateAndThrow(false);
            int nMoisSuivant = m_nMois + nNbMois;
            // Month overflow is carried into the year by AddMonths, which also clamps the day. For
            // example 2024-01-31 + 1 month gives 2024-02-29.
            if (nMoisSuivant > 12)
            {
                try {
                    DateTime date = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, 0, 0, 0, 0);
                    date = date.AddMonths(nNbMois);
                    __FormateDate(ref date);
                } catch (ArgumentOutOfRangeException ) {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
            {
                // This path replaces only the month, and __SetMois clamps the day, so
                // 2024-01-31 + 1 month through here gives 2024-02-29.
                __SetMois(nMoisSuivant);
            }
        }

        private void __DecMois(int nNbMois)
        {
            VerifDateAndThrow(false);
            int nMoisPrecedent = m_nMois - nNbMois;
            if (nMoisPrecedent < 1)
            {
                try {
                    DateTime date = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, 0, 0, 0, 0);
                    date = date.AddMonths(-nNbMois);
                    __FormateDate(ref date);
                } catch (ArgumentOutOfRangeException ) {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
            {
                __SetMois(nMoisPrecedent);
            }
        }

        private void __IncJour(int nNbJour)
        {
            VerifDateAndThrow(false);
            int nJourSuivant = m_nJour + nNbJour;
            // The threshold 28 matches OpIncJour; at or below it the day is set directly through
            // __SetJour.
            if (nJourSuivant > 28)
            {
                try {
                    DateTime date = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, 0, 0, 0, 0);
                    date = date.AddDays(nNbJour);
                    __FormateDate(ref date);
                } catch (ArgumentOutOfRangeException ) {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
            {
                __SetJour(nJourSuivant);
            }
        }

        private void __DecJour(int nNbJour)
        {
            VerifDateAndThrow(false);
            int nJourPrecedent = m_nJour - nNbJour;
            if (nJourPrecedent < 1)
            {
                try {
                    DateTime date = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, 0, 0, 0, 0);
                    date = date.AddDays(-nNbJour);
                    __FormateDate(ref date);
                } catch (ArgumentOutOfRangeException ) {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
            {
                __SetJour(nJourPrecedent);
            }
        }
        #endregion Methodes/Propriétés privées

        #region Sérialisation / désérialisation

        /// <summary>
        /// Fields are written in a fixed order, including the raw string and the cached state, so
        /// an invalid date and its original text survive a round trip. _vDeserialise must read them
        /// back in the same order.
        /// </summary>
        protected override void _vSerialise(Queue<object> file)
        {
            base._vSerialise(file);
            file.Enqueue(m_nAnnee);
            file.Enqueue(m_nMois);
            file.Enqueue(m_nJour);
            file.Enqueue(m_sDateChaine);
            file.Enqueue(m_eEtatValidite);
        }

        protected override void _vDeserialise(Queue<object> file)
        {
            base._vDeserialise(file);
            // These unboxing casts require the exact types that _vSerialise wrote; any other type
            // throws InvalidCastException.
            m_nAnnee = (int)file.Dequeue();
            m_nMois = (int)file.Dequeue();
            m_nJour = (int)file.Dequeue();
            m_sDateChaine = (string)file.Dequeue();
            m_eEtatValidite = (VALIDITE_DATEHEURE)file.Dequeue();
        }
        #endregion

    }
}
