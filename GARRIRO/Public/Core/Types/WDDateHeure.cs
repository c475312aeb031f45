/*
 * Holds a date and time of day as seven integer parts, from year down to millisecond, plus a
 * validity state. When text input fails validation, it also keeps the digit string that text came
 * from. Values enter through the constructors, through SetValeur on compact YYYYMMDDHHMMSSmmm
 * digits or a DateTime, through EnMilliSeconde, and through the part and component properties.
 * They leave as text built by WDConvertisseur, or as new WDEntier, WDDate and WDHeure objects.
 * Code that changes parts does one of three things: re-runs __TestValidite, copies every part from
 * a DateTime, or writes one in-range field while the value is already valid. The increment and
 * decrement operators demand a valid value and hand any move across a unit boundary to DateTime
 * arithmetic before copying the result back.
 */
#region Using
using System;
using System.Collections.Generic;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Types;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core.Types;
#endregion

namespace GARRIRO.Public.Core.Types
{
    /// <summary>
    /// Date-time runtime value. The seven int fields are the working state, and the string form is
    /// derived from them except when invalid text is being kept.
    /// </summary>
    public class WDDateHeure : WDTypeSimple
    {
        /// <summary>
        /// The components are stored as plain ints with no range enforced on assignment, so
        /// out-of-range values can sit here until __TestValidite records them in m_eEtatValidite.
        /// </summary>
        private int m_nAnnee;
        private int m_nMois;
        private int m_nJour;
        private int m_nHeure;
        private int m_nMinute;
        private int m_nSeconde;
        private int m_nMilliSeconde;
        /// <summary>
        /// Non-null only while text given to SetValeur(string) fails validation, and then padded to
        /// 17 characters. GetString returns it as-is instead of rebuilding text from the fields,
        /// and the two methods that set ETAT_OK both clear it.
        /// </summary>
        private string m_sDateHeureChaine = null;
        /// <summary>
        /// Result of the last check. ETAT_NONDEFINI makes GetEtatValidite run the check lazily, and
        /// any other value is trusted as-is.
        /// </summary>
        private VALIDITE_DATEHEURE m_eEtatValidite;

        #region Froid

        #region Constructeurs

        /// <summary>
        /// Starts from the context default date-time text when one is set, otherwise from the
        /// current local time (see __InitDateHeure).
        /// </summary>
        public WDDateHeure()
        {
            __InitDateHeure();
        }

        /// <summary>
        /// Each typed constructor delegates to the matching SetValeur overload, so construction and
        /// later assignment parse input the same way.
        /// </summary>
        public WDDateHeure(int nEntier)
        {
            SetValeur(nEntier);
        }

        public WDDateHeure(long lLong)
        {
            SetValeur(lLong);
        }

        /// <summary>
        /// Goes through the digit-string parser, so a malformed string produces an object in an
        /// invalid state rather than an exception.
        /// </summary>
        public WDDateHeure(string sHeure)
        {
            SetValeur(sHeure);
        }

        public WDDateHeure(double dEntier)
        {
            SetValeur(dEntier);
        }

        public WDDateHeure(bool bEntier)
        {
            SetValeur(bEntier);
        }

        public WDDateHeure(WDObjet obj)
        {
            SetValeur(obj);
        }

        #endregion // Constructeurs

        //-----------------------------------------------------

        #region Proprietes

        public int Annee => m_nAnnee;

        public int Mois => m_nMois;

        public int Jour => m_nJour;

        public int Heure => m_nHeure;

        public int Minute => m_nMinute;

        public int Seconde => m_nSeconde;

        public int MilliSeconde => m_nMilliSeconde;

        /// <summary>
        /// The getter returns a fresh WDDate built from the extracted date text, so changing the
        /// returned object does not change this one.
        /// </summary>
        public WDObjet PartieDate
        {
            get
            {
                return new WDDate(__GetPartieDate());
            }
            set
            {
                // Any other value is first converted by the WDDate constructor. __InitPartieDate
                // then copies only year, month and day and re-validates without clamping, so an
                // impossible day is recorded as invalid rather than rejected.
                WDDate oDate;
                if (value is WDDate)
                    oDate = (WDDate)value;
                else
                    oDate = new WDDate(value);

                __InitPartieDate(oDate);
            }
        }

        /// <summary>
        /// Mirrors PartieDate for hour, minute, second and millisecond, leaving the date fields
        /// untouched.
        /// </summary>
        public WDObjet PartieHeure
        {
            get
            {
                return new WDHeure(__GetPartieHeure());
            }
            set
            {
                WDHeure oHeure;
                if (value is WDHeure)
                    oHeure = (WDHeure)value;
                else
                    oHeure = new WDHeure(value);

                __InitPartieHeure(oHeure);
            }
        }

        /// <summary>
        /// Total milliseconds since the converter's day origin: whole days from
        /// s_GetNbJourDepuisOrigine times the per-day constant, plus the time fields scaled by
        /// their own constants. An invalid value raises the generic date error first.
        /// </summary>
        public long EnMilliSeconde
        {
            get
            {
                VerifDateHeureAndThrow(false);
                int i = WDConvertisseur.s_GetNbJourDepuisOrigine(m_nAnnee, m_nMois, m_nJour);

                // Each factor is cast to long before multiplying, because day counts times
                // milliseconds per day would overflow int.
                return i * (long)NB_MILLISEC_PAR_JOUR + m_nHeure * (long)NB_MILLISEC_PAR_HEURE + m_nMinute * (long)NB_MILLISEC_PAR_MINUTE + m_nSeconde * (long)NB_MILLISEC_PAR_SECONDE + m_nMilliSeconde;
            }
            set
            {
                // The check applies to the value being replaced, not to the incoming number. The
                // number is turned into a DateTime by the converter and then copied over all seven
                // parts.
                VerifDateHeureAndThrow(false);
                DateTime dt = WDConvertisseur.s_EntierVersHeure(value, true);

                __InitDateHeure(ref dt);
            }
        }

        #endregion // Proprietes

        #endregion // Froid

        //-----------------------------------------------------

        #region WDTypeSimple

        public override WDObjet Valeur
        {
            // Whatever object is assigned is read through its GetDateHeure text and reparsed by
            // SetValeur(string), so every assignment from another runtime value goes through the
            // same digit layout.
            set
            {
                // On recupere la valeur de obj
                WDObjet oVal = value.GetValeur();

                // on assigne la valeur de obj a this
                this.SetValeur(oVal.GetDateHeure());
            }
        }

        /// <summary>
        /// Parses positional digits YYYYMMDDHHMMSSmmm. Fields covered by the string are read, and
        /// fields beyond its end are set to zero.
        /// </summary>
        public override void SetValeur(string sChaine)
        {
            // Non-digits are replaced with '0', not removed, so separators shift nothing but end
            // up as digits. For example, "2024-03-15 12:30" becomes "2024003015012030" (16 chars),
            // whose month slice "00" reads as 0 and fails as ETAT_MOIS_INVALIDE.
            sChaine = UtilChaine.ReplaceAll(sChaine, @"[\D]", "0");

            // Anything after the 17th character is ignored, so extra precision is dropped.
            m_sDateHeureChaine = sChaine.Substring(0, Math.Min(17, sChaine.Length));

            // The length decides how many fields are read. A trailing half-filled field gets zeros
            // appended so the digit keeps its place value.
            switch (m_sDateHeureChaine.Length)
            {
                case 17:
                    m_nAnnee = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(0, 4));
                    m_nMois = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(4, 2));
                    m_nJour = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(6, 2));
                    m_nHeure = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(8, 2));
                    m_nMinute = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(10, 2));
                    m_nSeconde = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(12, 2));
                    m_nMilliSeconde = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(14, 3));
                    break;

                case 16:
                    m_nAnnee = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(0, 4));
                    m_nMois = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(4, 2));
                    m_nJour = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(6, 2));
                    m_nHeure = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(8, 2));
                    m_nMinute = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(10, 2));
                    m_nSeconde = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(12, 2));
                    // Two millisecond digits are tens and units of hundreds, e.g. "45" becomes
                    // "450", giving 450 ms.
                    m_nMilliSeconde = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(14, 2) + "0");
                    break;

                case 15:
                    m_nAnnee = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(0, 4));
                    m_nMois = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(4, 2));
                    m_nJour = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(6, 2));
                    m_nHeure = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(8, 2));
                    m_nMinute = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(10, 2));
                    m_nSeconde = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(12, 2));
                    // A single millisecond digit stands for hundreds: "5" becomes "500".
                    m_nMilliSeconde = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(14, 1) + "00");
                    break;

                case 14:
                    m_nAnnee = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(0, 4));
                    m_nMois = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(4, 2));
                    m_nJour = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(6, 2));
                    m_nHeure = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(8, 2));
                    m_nMinute = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(10, 2));
                    m_nSeconde = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(12, 2));
                    m_nMilliSeconde = 0;
                    break;

                case 13:
                    m_nAnnee = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(0, 4));
                    m_nMois = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(4, 2));
                    m_nJour = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(6, 2));
                    m_nHeure = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(8, 2));
                    m_nMinute = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(10, 2));
                    // A single second digit is the tens digit: "4" becomes "40", giving 40
                    // seconds. The same rule applies to minute and hour below.
                    m_nSeconde = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(12, 1) + "0");
                    m_nMilliSeconde = 0;
                    break;

                case 12:
                    m_nAnnee = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(0, 4));
                    m_nMois = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(4, 2));
                    m_nJour = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(6, 2));
                    m_nHeure = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(8, 2));
                    m_nMinute = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(10, 2));
                    m_nSeconde = 0;
                    m_nMilliSeconde = 0;
                    break;

                case 11:
                    m_nAnnee = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(0, 4));
                    m_nMois = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(4, 2));
                    m_nJour = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(6, 2));
                    m_nHeure = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(8, 2));
                    m_nMinute = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(10, 1) + "0");
                    m_nSeconde = 0;
                    m_nMilliSeconde = 0;
                    break;

                case 10:
                    m_nAnnee = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(0, 4));
                    m_nMois = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(4, 2));
                    m_nJour = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(6, 2));
                    m_nHeure = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(8, 2));
                    m_nMinute = 0;
                    m_nSeconde = 0;
                    m_nMilliSeconde = 0;
                    break;

                case 9:
                    m_nAnnee = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(0, 4));
                    m_nMois = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(4, 2));
                    m_nJour = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(6, 2));
                    m_nHeure = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(8, 1) + "0");
                    m_nMinute = 0;
                    m_nSeconde = 0;
                    m_nMilliSeconde = 0;
                    break;

                case 8:
                    m_nAnnee = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(0, 4));
                    m_nMois = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(4, 2));
                    m_nJour = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(6, 2));
                    m_nHeure = 0;
                    m_nMinute = 0;
                    m_nSeconde = 0;
                    m_nMilliSeconde = 0;
                    break;

                // Year and month only. The day is set to 0, which the later check cannot accept,
                // so these lengths always end invalid. The 7th character is dropped.
                case 7:
                case 6:
                    m_nAnnee = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(0, 4));
                    m_nMois = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(4, 2));
                    m_nJour = 0;
                    m_nHeure = 0;
                    m_nMinute = 0;
                    m_nSeconde = 0;
                    m_nMilliSeconde = 0;
                    break;

                case 5:
                // Year only, month 0. Any shorter string zeroes everything.
                case 4:
                    m_nAnnee = WDConvertisseur.s_ChaineVersEntier(m_sDateHeureChaine.Substring(0, 4));
                    m_nMois = 0;
                    m_nJour = 0;
                    m_nHeure = 0;
                    m_nMinute = 0;
                    m_nSeconde = 0;
                    m_nMilliSeconde = 0;
                    break;

                default:
                    m_nAnnee = 0;
                    m_nMois = 0;
                    m_nJour = 0;
                    m_nHeure = 0;
                    m_nMinute = 0;
                    m_nSeconde = 0;
                    m_nMilliSeconde = 0;
                    break;
            }

            // Since the kept string is non-null at this point, strings under 8 characters are
            // flagged ETAT_FORMAT_INVALIDE before any field is checked.
            __TestValidite();

            // On success __TestValidite has already nulled the kept string. On failure a short
            // string is padded to 17 with '0' so GetString and comparisons see a full-width value.
            if (m_eEtatValidite!=VALIDITE_DATEHEURE.ETAT_OK && m_sDateHeureChaine.Length < 17)
                m_sDateHeureChaine = UtilChaine.CompleterChaine(m_sDateHeureChaine, 17, '0');
        }

        /// <summary>
        /// A DateTime is always a valid calendar value, so it is copied straight in and marked OK
        /// without a check.
        /// </summary>
        public void SetValeur(DateTime dateHeure)
        {
            this.__InitDateHeure(ref dateHeure);
        }

        /// <summary>
        /// Dropping the kept string makes GetString rebuild text from the fields afterwards.
        /// </summary>
        public override void Release()
        {
            m_sDateHeureChaine = null;
        }

        /// <summary>
        /// Resets to the same start value as the default constructor.
        /// </summary>
        public override void RazVariable()
        {
            __InitDateHeure();
        }

        public override string GetNomType()
        {
            return GARRIRO.MSG.Core.IDS_WLT_DATETIME;
        }
        public override WLTYPE GetTypeVar()
        {
            return WLTYPE.WLT_DATETIME;
        }

        /// <summary>
        /// Kept invalid text wins over the field-built form, so an invalid value reads back as its
        /// padded input digits.
        /// </summary>
        public override string GetString()
        {
            if (m_sDateHeureChaine != null)
                return m_sDateHeureChaine;

            return WDConvertisseur.s_WDDateHeureVersChaineBrute(this);
        }

        public override string GetDateHeure()
        {
            return GetString();
        }

        public override string GetHeure()
        {
            return __GetPartieHeure();
        }

        public override string GetDate()
        {
            return __GetPartieDate();
        }

        /// <summary>
        /// Binary form is the byte conversion of the string form, so it follows the same
        /// kept-string rule.
        /// </summary>
        public override byte[] GetDonneeBinaire()
        {
            return WDConvertisseur.s_ChaineVersByteArray(GetString());
        }

        #endregion // WDTypeSimple

        //-----------------------------------------------------

        #region Propriete

        public override WDObjet GetPropriete(EPROPRIETE eProp)
        {
            // Component reads return new WDEntier copies, so callers cannot alter this value
            // through them. Unlisted properties go to the base type.
            switch (eProp)
            {
                case EPROPRIETE.PropPartieDate:
                    return PartieDate;

                case EPROPRIETE.PropPartieHeure:
                    return PartieHeure;

                case EPROPRIETE.PropAnnee:
                    return new WDEntier(m_nAnnee);

                case EPROPRIETE.PropMois:
                    return new WDEntier(m_nMois);

                case EPROPRIETE.PropJour:
                    return new WDEntier(m_nJour);

                case EPROPRIETE.PropHeure:
                    return new WDEntier(m_nHeure);

                case EPROPRIETE.PropMinute:
                    return new WDEntier(m_nMinute);

                case EPROPRIETE.PropSeconde:
                    return new WDEntier(m_nSeconde);

                case EPROPRIETE.PropMilliseconde:
                    return new WDEntier(m_nMilliSeconde);

                default:
                    return base.GetPropriete(eProp);
            }
        }

        public override void SetPropriete(EPROPRIETE eProp, WDObjet newValue)
        {
            // Component writes go through the __SetX methods, which range-check and may rebuild
            // the whole value to clamp the day.
            switch (eProp)
            {
                case EPROPRIETE.PropPartieDate:
                    PartieDate = newValue;
                    break;

                case EPROPRIETE.PropPartieHeure:
                    PartieHeure = newValue;
                    break;

                case EPROPRIETE.PropAnnee:
                    __SetAnnee(newValue.GetInt());
                    break;

                case EPROPRIETE.PropMois:
                    __SetMois(newValue.GetInt());
                    break;

                case EPROPRIETE.PropJour:
                    __SetJour(newValue.GetInt());
                    break;

                case EPROPRIETE.PropHeure:
                    __SetHeure(newValue.GetInt());
                    break;

                case EPROPRIETE.PropMinute:
                    __SetMinute(newValue.GetInt());
                    break;

                case EPROPRIETE.PropSeconde:
                    __SetSeconde(newValue.GetInt());
                    break;

                case EPROPRIETE.PropMilliseconde:
                    __SetMilliSeconde(newValue.GetInt());
                    break;

                default:
                    base.SetPropriete(eProp, newValue);
                    break;
            }
        }

        public override void vOpIncPropriete(EPROPRIETE eProp, WDObjet increment = null)
        {
            // A null increment means a step of 1.
            switch (eProp)
            {
                case EPROPRIETE.PropAnnee:
                    __IncAnnee((increment != null)? increment.GetInt() : 1);
                    break;

                case EPROPRIETE.PropMois:
                    __IncMois((increment != null) ? increment.GetInt() : 1);
                    break;

                case EPROPRIETE.PropJour:
                    __IncJour((increment != null) ? increment.GetInt() : 1);
                    break;

                case EPROPRIETE.PropHeure:
                    __IncHeure((increment != null) ? increment.GetInt() : 1);
                    break;

                case EPROPRIETE.PropMinute:
                    __IncMinute((increment != null) ? increment.GetInt() : 1);
                    break;

                case EPROPRIETE.PropSeconde:
                    __IncSeconde((increment != null) ? increment.GetInt() : 1);
                    break;

                case EPROPRIETE.PropMilliseconde:
                    __IncMilliSeconde((increment != null) ? increment.GetInt() : 1);
                    break;

                default:
                    base.vOpIncPropriete(eProp, increment);
                    break;
            }
        }

        public override void vOpDecPropriete(EPROPRIETE eProp, WDObjet decrement = null)
        {
            // A null decrement means a step of 1, as for increments.
            switch (eProp)
            {
                case EPROPRIETE.PropAnnee:
                    __DecAnnee((decrement != null) ? decrement.GetInt() : 1);
                    break;

                case EPROPRIETE.PropMois:
                    __DecMois((decrement != null) ? decrement.GetInt() : 1);
                    break;

                case EPROPRIETE.PropJour:
                    __DecJour((decrement != null) ? decrement.GetInt() : 1);
                    break;

                case EPROPRIETE.PropHeure:
                    __DecHeure((decrement != null) ? decrement.GetInt() : 1);
                    break;

                case EPROPRIETE.PropMinute:
                    __DecMinute((decrement != null) ? decrement.GetInt() : 1);
                    break;

                case EPROPRIETE.PropSeconde:
                    __DecSeconde((decrement != null) ? decrement.GetInt() : 1);
                    break;

                case EPROPRIETE.PropMilliseconde:
                    __DecMilliSeconde((decrement != null) ? decrement.GetInt() : 1);
                    break;

                default:
                    base.vOpDecPropriete(eProp, decrement);
                    break;
            }
        }

        #endregion // Propriete

        //-----------------------------------------------------

        #region Operations

        public static int s_nCompare(WDDateHeure Valeur1, WDDateHeure Valeur2)
        {
            // Plain ordinal comparison of the two string forms, including kept invalid text, so
            // order follows the digits character by character.
            return string.Compare(Valeur1.GetString(), Valeur2.GetString(), StringComparison.Ordinal);
        }

        public static int s_nCompare(WDDateHeure Valeur1, string sValeur2)
        {
            string s1 = Valeur1.GetString();

            // Empty text on both sides compares equal, and an empty side sorts first.
            if (string.IsNullOrEmpty(s1) && string.IsNullOrEmpty(sValeur2))
                return 0;

            if (string.IsNullOrEmpty(s1))
                return -1;

            if (string.IsNullOrEmpty(sValeur2))
                return 1;

            int n1 = s1.Length;
            int n2 = sValeur2.Length;

            // Only the shorter length is compared, so a prefix matches. "20240315" against
            // "20240315123000000" compares 8 characters and returns 0, so a date-only string
            // equals every time on that day.
            if (n1 > n2) n1 = n2;

            return string.Compare(s1, 0, sValeur2, 0, n1, StringComparison.Ordinal);
        } 

        public static int s_nCompare(string sValeur1, WDDateHeure Valeur2)
        {
            // Reversing the arguments negates the result of the other overload.
            return -s_nCompare(Valeur2, sValeur1);
        }

        /// <summary>
        /// Raises a date error if the value is not valid. Without detail, every failure gives the
        /// same generic error. With detail, format, year, month and day failures get their own
        /// codes, and time-field failures fall to the generic one.
        /// </summary>
        public void VerifDateHeureAndThrow(bool bDetail)
        {
            if (GetEtatValidite() != VALIDITE_DATEHEURE.ETAT_OK)
            {
                if (!bDetail)
                {
                    Erreur.ThrowFatal(ErreurCore.ERR_DAT_DATECHAINEINVALIDE);
                    return;
                }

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
                        {
                            // Safe to call here: this state is only reached after the year and
                            // month checks in __TestValidite passed, and the day count is passed
                            // to the message.
                            int nDays = DateTime.DaysInMonth(m_nAnnee, m_nMois);

                            Erreur.ThrowFatal(ErreurCore.ERR_DAT_JOURINVALIDE, nDays.ToString());
                            break;
                        }

                    default:
                        Erreur.ThrowFatal(ErreurCore.ERR_DAT_DATECHAINEINVALIDE);
                        break;
                }
            }
        }

        /// <summary>
        /// Runs the check only when no state has been recorded yet. Otherwise it returns the stored
        /// state without re-testing.
        /// </summary>
        private VALIDITE_DATEHEURE GetEtatValidite()
        {
            if (m_eEtatValidite == VALIDITE_DATEHEURE.ETAT_NONDEFINI)
                __TestValidite();

            return m_eEtatValidite;
        }

        #endregion // Operations

        //-----------------------------------------------------

        #region Methodes privees

        private string __GetPartieDate()
        {
            return WDConvertisseur.s_WDDateHeureExtraitDateBrute(this);
        }

        private string __GetPartieHeure()
        {
            return WDConvertisseur.s_WDDateHeureExtraitHeureBrute(this);
        }

        private void __InitDateHeure()
        {
            // A non-null context default is parsed as text and may leave the value invalid.
            // Without one, the current local time is used.
            string sDateHeure = ContexteDateHeure.Instance.DateHeureDefaut;
            if (sDateHeure != null)
            {
                SetValeur(sDateHeure);
                return;
            }

            DateTime dateHeure = DateTime.Now;
            __InitDateHeure(ref dateHeure);
        }

        /// <summary>
        /// Overwrites only the date fields and re-validates. The day is not clamped, and any kept
        /// invalid string stays until all checks pass.
        /// </summary>
        public void __InitPartieDate(WDDate date)
        {
            m_nAnnee = date.Annee;
            m_nMois = date.Mois;
            m_nJour = date.Jour;

            __TestValidite();
        }

        /// <summary>
        /// Same as __InitPartieDate but for the four time fields.
        /// </summary>
        public void __InitPartieHeure(WDHeure heure)
        {
            m_nHeure = heure.Heure;
            m_nMinute = heure.Minute;
            m_nSeconde = heure.Seconde;
            m_nMilliSeconde = heure.MilliSeconde;

            __TestValidite();
        }

        /// <summary>
        /// Checks in a fixed order and stops at the first failure, so the stored state names only
        /// the earliest bad part. Format comes first, then year, month, day, hour, minute, second
        /// and millisecond.
        /// </summary>
        private void __TestValidite()
        {
            if (m_sDateHeureChaine != null)
            {
                // The format test applies only when parsed text is kept. A kept string shorter
                // than 8 digits cannot hold a full date.
                int nTailleDate = Math.Min(m_sDateHeureChaine.Length, 8);

                if (nTailleDate < 8
                    || !UtilChaine.ChaineComposeeDeChiffres(m_sDateHeureChaine))
                {
                    m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_FORMAT_INVALIDE;
                    return;
                }
            }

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

            // The year and month checks above must pass first, because DaysInMonth throws for a
            // year outside 1..9999 or a month outside 1..12.
            if (m_nJour < 1 || m_nJour > DateTime.DaysInMonth(m_nAnnee, m_nMois))
            {
                m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_JOUR_INVALIDE;
                return;
            }

            if (m_nHeure < 0 || m_nHeure > 23)
            {
                m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_HEURE_INVALIDE;
                return;
            }

            if (m_nMinute < 0 || m_nMinute > 59)
            {
                m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_MINUTE_INVALIDE;
                return;
            }

            if (m_nSeconde < 0 || m_nSeconde > 59)
            {
                m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_SECONDE_INVALIDE;
                return;
            }

            if (m_nMilliSeconde < 0 || m_nMilliSeconde > 999)
            {
                m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_MILLISECONDE_INVALIDE;
                return;
            }

            //recalcul de la chaine
            m_sDateHeureChaine = null;

            // On success the kept string was just cleared, so later GetString calls rebuild from
            // the fields.
            m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_OK;
        }

        /// <summary>
        /// Copies every part from a DateTime and marks the value OK without testing, since DateTime
        /// already limits each part to a valid range.
        /// </summary>
        private void __InitDateHeure(ref DateTime dateHeure)
        {
            m_nAnnee = dateHeure.Year;
            m_nMois = dateHeure.Month;
            m_nJour = dateHeure.Day;
            m_nHeure = dateHeure.Hour;
            m_nMinute = dateHeure.Minute;
            m_nSeconde = dateHeure.Second;
            m_nMilliSeconde = dateHeure.Millisecond;
            m_sDateHeureChaine = null;
            m_eEtatValidite = VALIDITE_DATEHEURE.ETAT_OK;
        }

        /// <summary>
        /// Rebuilds the whole value from parts. A day past the end of the month is clamped to the
        /// last day first, so 2023-02-31 becomes 2023-02-28 instead of failing. A year or month
        /// out of range raises a date error before DaysInMonth is called.
        /// </summary>
        private void __FormateDateHeure(int nAnnee, int nMois, int nJour, int nHeure, int nMinute, int nSeconde, int nMilliseconde)
        {
            if (nAnnee < 1 || nAnnee > 9999 || nMois < 1 || nMois > 12)
            {
                Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                return;
            }
            int nJourMax = DateTime.DaysInMonth(nAnnee, nMois);
            if (nJour > nJourMax)
                nJour = nJourMax;

            DateTime dateHeure = WDConvertisseur.s_NewDateTime(nAnnee, nMois, nJour, nHeure, nMinute, nSeconde, nMilliseconde);

            __InitDateHeure(ref dateHeure);
        }

        /// <summary>
        /// Forwarding overload used by the increment and decrement paths after DateTime arithmetic.
        /// </summary>
        private void __FormateDateHeure(ref DateTime dateHeure)
        {
            __InitDateHeure(ref dateHeure);
        }

        /// <summary>
        /// Range-checks the year, then either rebuilds or writes the field. A rebuild happens when
        /// the value is currently invalid, and also for 29 February, since that day does not exist
        /// in every year.
        /// </summary>
        private void __SetAnnee(int nAnnee)
        {
            if (nAnnee < 1 || nAnnee > 9999)
            {
                Erreur.ThrowFatal(ErreurCore.VALEUR_PROPRIETE, WDObjet.s_GetNomPropriete(EPROPRIETE.PropAnnee), nAnnee, 1, 9999);
                return;
            }

            if (GetEtatValidite() != VALIDITE_DATEHEURE.ETAT_OK)
                __FormateDateHeure(nAnnee, m_nMois, m_nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
            else
            {
                // Example: 2024-02-29 with year 2023 is rebuilt and clamped to 2023-02-28. Any
                // other day exists in every year for the same month, so only the year field
                // changes.
                if (m_nMois == 2 && m_nJour == 29)
                    __FormateDateHeure(nAnnee, m_nMois, m_nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
                else
                    m_nAnnee = nAnnee;
            }
        }
        private void __SetMois(int nMois)
        {
            if (nMois < 1 || nMois > 12)
            {
                Erreur.ThrowFatal(ErreurCore.VALEUR_PROPRIETE, WDObjet.s_GetNomPropriete(EPROPRIETE.PropMois), nMois, 1, 12);
                return;
            }

            // Days above 28 may not exist in the target month, so they force a rebuild with
            // clamping. For example, 2024-01-31 set to month 4 becomes 2024-04-30.
            if (GetEtatValidite() != VALIDITE_DATEHEURE.ETAT_OK)
                __FormateDateHeure(m_nAnnee, nMois, m_nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
            else if (m_nJour > 28)
                __FormateDateHeure(m_nAnnee, nMois, m_nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
            else
                m_nMois = nMois;
        }

        private void __SetJour(int nJour)
        {
            // The day is only checked against 31 here. The real month length is applied by the
            // rebuild below.
            if (nJour < 1 || nJour > 31)
            {
                Erreur.ThrowFatal(ErreurCore.VALEUR_PROPRIETE, WDObjet.s_GetNomPropriete(EPROPRIETE.PropJour), nJour, 1, 31);
                return;
            }

            if (GetEtatValidite() != VALIDITE_DATEHEURE.ETAT_OK)
                __FormateDateHeure(m_nAnnee, m_nMois, nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
            else
            {
                // Days 29 to 31 are rebuilt so they clamp to the month's length. For example, day
                // 31 in February 2023 becomes 2023-02-28.
                if (nJour > 28)
                    __FormateDateHeure(m_nAnnee, m_nMois, nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
                else
                    m_nJour = nJour;
            }
        }

        /// <summary>
        /// Time-of-day fields have no dependency on the date, so on a valid value the new hour is
        /// written directly. Only an already invalid value goes through the rebuild.
        /// </summary>
        private void __SetHeure(int nHeure)
        {
            if (nHeure < 0 || nHeure > 23)
            {
                Erreur.ThrowFatal(ErreurCore.VALEUR_PROPRIETE, WDObjet.s_GetNomPropriete(EPROPRIETE.PropHeure), nHeure, 0, 23);
                return;
            }

            if (GetEtatValidite() != VALIDITE_DATEHEURE.ETAT_OK)
                __FormateDateHeure(m_nAnnee, m_nMois, m_nJour, nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
            else
                m_nHeure = nHeure;
        }

        /// <summary>
        /// Same pattern as __SetHeure for minutes 0..59.
        /// </summary>
        private void __SetMinute(int nMinute)
        {
            if (nMinute < 0 || nMinute > 59)
            {
                Erreur.ThrowFatal(ErreurCore.VALEUR_PROPRIETE, WDObjet.s_GetNomPropriete(EPROPRIETE.PropMinute), nMinute, 0, 59);
                return;
            }

            if (GetEtatValidite() != VALIDITE_DATEHEURE.ETAT_OK)
                __FormateDateHeure(m_nAnnee, m_nMois, m_nJour, m_nHeure, nMinute, m_nSeconde, m_nMilliSeconde);
            else
                m_nMinute = nMinute;
        }

        /// <summary>
        /// Same pattern as __SetHeure for seconds 0..59.
        /// </summary>
        private void __SetSeconde(int nSeconde)
        {
            if (nSeconde < 0 || nSeconde > 59)
            {
                Erreur.ThrowFatal(ErreurCore.VALEUR_PROPRIETE, WDObjet.s_GetNomPropriete(EPROPRIETE.PropSeconde), nSeconde, 0, 59);
                return;
            }

            if (GetEtatValidite() != VALIDITE_DATEHEURE.ETAT_OK)
                __FormateDateHeure(m_nAnnee, m_nMois, m_nJour, m_nHeure, m_nMinute, nSeconde, m_nMilliSeconde);
            else
                m_nSeconde = nSeconde;
        }

        /// <summary>
        /// Same pattern as __SetHeure for milliseconds 0..999.
        /// </summary>
        private void __SetMilliSeconde(int nMilliseconde)
        {
            if (nMilliseconde < 0 || nMilliseconde > 999)
            {
                Erreur.ThrowFatal(ErreurCore.VALEUR_PROPRIETE, WDObjet.s_GetNomPropriete(EPROPRIETE.PropMilliseconde), nMilliseconde, 0, 999);
                return;
            }

            if (GetEtatValidite() != VALIDITE_DATEHEURE.ETAT_OK)
                __FormateDateHeure(m_nAnnee, m_nMois, m_nJour, m_nHeure, m_nMinute, m_nSeconde, nMilliseconde);
            else
                m_nMilliSeconde = nMilliseconde;
        }

        /// <summary>
        /// Requires a valid value so the current fields can form a DateTime. Results within the
        /// year range go through __SetAnnee, which handles 29 February and rejects results below 1.
        /// </summary>
        private void __IncAnnee(int nNbAnnee)
        {
            VerifDateHeureAndThrow(false);

            int nAnneeNouvelle = m_nAnnee + nNbAnnee;
            if (nAnneeNouvelle > 9999)
            {
                try
                {
                    DateTime dateHeure = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
                    // AddYears throws ArgumentOutOfRangeException past year 9999, and that is
                    // turned into the runtime's DATE_INVALIDE error.
                    dateHeure = dateHeure.AddYears(nNbAnnee);
                    __FormateDateHeure(ref dateHeure);
                }
                catch (ArgumentOutOfRangeException)
                {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
                __SetAnnee(nAnneeNouvelle);
        }

        /// <summary>
        /// Mirror of __IncAnnee. Results below year 1 go through AddYears, whose range exception
        /// becomes DATE_INVALIDE.
        /// </summary>
        private void __DecAnnee(int nNbAnnee)
        {
            VerifDateHeureAndThrow(false);

            int nAnneeNouvelle = m_nAnnee - nNbAnnee;
            if (nAnneeNouvelle < 1)
            {
                try
                {
                    DateTime dateHeure = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
                    dateHeure = dateHeure.AddYears(-nNbAnnee);
                    __FormateDateHeure(ref dateHeure);
                }
                catch (ArgumentOutOfRangeException)
                {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
                __SetAnnee(nAnneeNouvelle);
        }

        private void __IncMois(int nNbMois)
        {
            VerifDateHeureAndThrow(false);

            int nMoisNouveau = m_nMois + nNbMois;
            // Within the same year, __SetMois is used and clamps the day. For example, 2024-01-31
            // plus 1 month gives month 2, then a rebuild to 2024-02-29. Past December, AddMonths
            // carries into the year and clamps too: 2024-11-30 plus 3 months gives 2025-02-28.
            if (nMoisNouveau > 12)
            {
                try
                {
                    DateTime dateHeure = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
                    dateHeure = dateHeure.AddMonths(nNbMois);
                    __FormateDateHeure(ref dateHeure);
                }
                catch (ArgumentOutOfRangeException)
                {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
                __SetMois(nMoisNouveau);
        }

        /// <summary>
        /// Results from 1 upward stay in __SetMois. Going below January uses AddMonths with a
        /// negated count, which moves the year back as well.
        /// </summary>
        private void __DecMois(int nNbMois)
        {
            VerifDateHeureAndThrow(false);

            int nMoisNouveau = m_nMois - nNbMois;
            if (nMoisNouveau < 1)
            {
                try
                {
                    DateTime dateHeure = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
                    dateHeure = dateHeure.AddMonths(-nNbMois);
                    __FormateDateHeure(ref dateHeure);
                }
                catch (ArgumentOutOfRangeException)
                {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
                __SetMois(nMoisNouveau);
        }

        private void __IncJour(int nNbJour)
        {
            VerifDateHeureAndThrow(false);

            int nJourNouveau = m_nJour + nNbJour;
            // 28 is the shortest month, so any result of 28 or less is a valid day in any month.
            // Anything higher is handed to AddDays to carry into later months. For example,
            // 2024-02-27 plus 3 days gives 2024-03-01.
            if (nJourNouveau > 28)
            {
                try
                {
                    DateTime dateHeure = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
                    dateHeure = dateHeure.AddDays(nNbJour);
                    __FormateDateHeure(ref dateHeure);
                }
                catch (ArgumentOutOfRangeException)
                {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
                __SetJour(nJourNouveau);
        }

        private void __DecJour(int nNbJour)
        {
            // Results of 1 or more stay in the current month through __SetJour. Lower results use
            // AddDays to borrow from earlier months.
            VerifDateHeureAndThrow(false);

            int nJourNouveau = m_nJour - nNbJour;
            if (nJourNouveau < 1)
            {
                try
                {
                    DateTime dateHeure = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
                    dateHeure = dateHeure.AddDays(-nNbJour);
                    __FormateDateHeure(ref dateHeure);
                }
                catch (ArgumentOutOfRangeException)
                {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
                __SetJour(nJourNouveau);
        }

        private void __IncHeure(int nNbHeure)
        {
            VerifDateHeureAndThrow(false);

            int nHeureNouvelle = m_nHeure + nNbHeure;
            // Past 23 the hours carry into the date through AddHours. For example, 23:00 plus 2
            // hours gives 01:00 on the next day.
            if (nHeureNouvelle > 23)
            {
                try
                {
                    DateTime dateHeure = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
                    dateHeure = dateHeure.AddHours(nNbHeure);
                    __FormateDateHeure(ref dateHeure);
                }
                catch (ArgumentOutOfRangeException)
                {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
                __SetHeure(nHeureNouvelle);
        }
        private void __DecHeure(int nNbHeure)
        {
            // Results below 0 borrow from the previous day through AddHours with a negated count.
            VerifDateHeureAndThrow(false);

            int nHeureNouvelle = m_nHeure - nNbHeure;
            if (nHeureNouvelle < 0)
            {
                try
                {
                    DateTime dateHeure = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
                    dateHeure = dateHeure.AddHours(-nNbHeure);
                    __FormateDateHeure(ref dateHeure);
                }
                catch (ArgumentOutOfRangeException)
                {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
                __SetHeure(nHeureNouvelle);
        }

        private void __IncMinute(int nNbMinute)
        {
            VerifDateHeureAndThrow(false);

            int nMinuteNouvelle = m_nMinute + nNbMinute;
            // Past 59 the minutes carry into hours, and possibly into the date, through
            // AddMinutes.
            if (nMinuteNouvelle > 59)
            {
                try
                {
                    DateTime dateHeure = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
                    dateHeure = dateHeure.AddMinutes(nNbMinute);
                    __FormateDateHeure(ref dateHeure);
                }
                catch (ArgumentOutOfRangeException)
                {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
                __SetMinute(nMinuteNouvelle);
        }

        private void __DecMinute(int nNbMinute)
        {
            VerifDateHeureAndThrow(false);

            // For example, 00:10 minus 15 minutes gives -5 here, so AddMinutes(-15) produces 23:55
            // on the previous day.
            int nMinuteNouvelle = m_nMinute - nNbMinute;
            if (nMinuteNouvelle < 0)
            {
                try
                {
                    DateTime dateHeure = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
                    dateHeure = dateHeure.AddMinutes(-nNbMinute);
                    __FormateDateHeure(ref dateHeure);
                }
                catch (ArgumentOutOfRangeException)
                {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
                __SetMinute(nMinuteNouvelle);
        }

        private void __IncSeconde(int nNbSeconde)
        {
            VerifDateHeureAndThrow(false);

            // Past 59 the seconds carry through AddSeconds. Results within range go through
            // __SetSeconde.
            int nSecondeNouvelle = m_nSeconde + nNbSeconde;
            if (nSecondeNouvelle > 59)
            {
                try
                {
                    DateTime dateHeure = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
                    dateHeure = dateHeure.AddSeconds(nNbSeconde);
                    __FormateDateHeure(ref dateHeure);
                }
                catch (ArgumentOutOfRangeException)
                {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
                __SetSeconde(nSecondeNouvelle);
        }
        private void __DecSeconde(int nNbSeconde)
        {
            VerifDateHeureAndThrow(false);

            // Below 0 the seconds borrow through AddSeconds with a negated count.
            int nSecondeNouvelle = m_nSeconde - nNbSeconde;
            if (nSecondeNouvelle < 0)
            {
                try
                {
                    DateTime dateHeure = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
                    dateHeure = dateHeure.AddSeconds(-nNbSeconde);
                    __FormateDateHeure(ref dateHeure);
                }
                catch (ArgumentOutOfRangeException)
                {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
                __SetSeconde(nSecondeNouvelle);
        }

        private void __IncMilliSeconde(int nNbMilliSeconde)
        {
            VerifDateHeureAndThrow(false);

            // Past 999 the milliseconds carry into seconds through AddMilliseconds. For example,
            // 950 ms plus 100 gives the next second at 50 ms.
            int nMilliSecondeNouvelle = m_nMilliSeconde + nNbMilliSeconde;
            if (nMilliSecondeNouvelle > 999)
            {
                try
                {
                    DateTime dateHeure = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
                    dateHeure = dateHeure.AddMilliseconds(nNbMilliSeconde);
                    __FormateDateHeure(ref dateHeure);
                }
                catch (ArgumentOutOfRangeException)
                {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
                __SetMilliSeconde(nMilliSecondeNouvelle);
        }

        private void __DecMilliSeconde(int nNbMilliSeconde)
        {
            VerifDateHeureAndThrow(false);

            // Below 0 the milliseconds borrow from the previous second through AddMilliseconds.
            int nMilliSecondeNouvelle = m_nMilliSeconde - nNbMilliSeconde;
            if (nMilliSecondeNouvelle < 0)
            {
                try
                {
                    DateTime dateHeure = WDConvertisseur.s_NewDateTime(m_nAnnee, m_nMois, m_nJour, m_nHeure, m_nMinute, m_nSeconde, m_nMilliSeconde);
                    dateHeure = dateHeure.AddMilliseconds(-nNbMilliSeconde);
                    __FormateDateHeure(ref dateHeure);
                }
                catch (ArgumentOutOfRangeException)
                {
                    Erreur.ThrowFatal(ErreurCore.DATE_INVALIDE);
                }
            }
            else
                __SetMilliSeconde(nMilliSecondeNouvelle);
        }


        #endregion // Methodes privees

        //-----------------------------------------------------

        #region Methodes protegees

        protected override void _vSerialise(Queue<object> file)
        {
            // Serialiser la base
            base._vSerialise(file);

            // Base data first, then the seven ints and the state. _vDeserialise must read them
            // back in exactly this order. The kept invalid string is not written.
            file.Enqueue(m_nAnnee);
            file.Enqueue(m_nMois);
            file.Enqueue(m_nJour);
            file.Enqueue(m_nHeure);
            file.Enqueue(m_nMinute);
            file.Enqueue(m_nSeconde);
            file.Enqueue(m_nMilliSeconde);
            file.Enqueue(m_eEtatValidite);
        }

        protected override void _vDeserialise(Queue<object> file)
        {
            // Deserialiser la base
            base._vDeserialise(file);

            // Unboxing with (int) needs each queued item to be a boxed int, matching what
            // _vSerialise enqueued.
            m_nAnnee = (int)file.Dequeue();
            m_nMois = (int)file.Dequeue();
            m_nJour = (int)file.Dequeue();
            m_nHeure = (int)file.Dequeue();
            m_nMinute = (int)file.Dequeue();
            m_nSeconde = (int)file.Dequeue();
            m_nMilliSeconde = (int)file.Dequeue();
            // The state is restored as stored rather than re-tested, so GetEtatValidite trusts it.
            m_eEtatValidite = (WDObjet.VALIDITE_DATEHEURE)file.Dequeue();
        }
        #endregion // Methodes protegees
    }
}
