using GARRIRO.Interne.Core;
using System;
using static GARRIRO.Public.Core.Contexte.ContexteExecution;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Core.Types;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Util.UtilDateHeure;

namespace GARRIRO.Public.WL.DateHeure
{
    /// <summary>Commandes WLanguage du module Date et Heure</summary>
    public static class APIDateHeure
    {
        /// <summary>Retourne la date système en cours au format AAAAMMJJ</summary>
        /// <returns>Chaine</returns>
        public static WDChaine GEN_DateDuJour()
        {
            // Every command opens a notification scope that is disposed when the command returns,
            // including on an early return or an exception.
            using (new AutoNotifieFonctionWL(MSG.WL.DateDuJour))
                return new WDChaine(UtilDateHeure.GetDateDuJour());
        }

        /// <summary>Retourne l'heure système en cours au format HHMMSSCC</summary>
        /// <returns>Chaine</returns>
        public static WDChaine GEN_Maintenant()
        {
            using (new AutoNotifieFonctionWL(MSG.WL.Maintenant))
                return new WDChaine(UtilDateHeure.getHeureActuelle());
        }

        /// <summary>Retourne la date et l'heure système actuelles</summary>
        /// <returns>Chaine</returns>
        public static WDChaine GEN_DateHeureSys()
        {
            using (new AutoNotifieFonctionWL(MSG.WL.DateHeureSys))
                return new WDChaine(UtilDateHeure.GetDateHeureMaintenant());
        }

        /// <summary>Convertit une chaîne (au format AAAAMMJJ par défaut) en date.</summary>
        /// <param name="strDate">La chaîne à convertir</param>
        /// <param name="strFormat">Optionnel. La chaîne représentant le format de date pour créer la chaîne source. La chaîne peut contenir "MM", "JJ" ou "AAAA". Par défaut, "JJ/MM/AAAA" est utilisé.</param>
        /// <returns></returns>
        public static WDChaine GEN_ChaineVersDate(string strDate, string strFormat = "JJ/MM/AAAA")
        {
            // The default mask applies only when no format is given. The string is parsed
            // according to that mask.
            using (new AutoNotifieFonctionWL(MSG.WL.ChaineVersDate))
                return new WDChaine(WDConvertisseur.s_ChaineVersWDDate(strDate, strFormat));
        }

        /// <summary>calcule le nombre de jours entre deux dates</summary>
        /// <param name="dateDebut">date de début</param>
        /// <param name="dateFin">date de fin</param>
        /// <returns>Entier</returns>
        public static WDEntier GEN_DateDifference(WDObjet dateDebut, WDObjet dateFin)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.DateDifference))
            {
                // Both ends are converted with the same flags, so the start and end dates are read
                // the same way.
                WDDate dtDebut = WDConvertisseur.s_WDObjet2WDDate(dateDebut, true, false);
                WDDate dtFin = WDConvertisseur.s_WDObjet2WDDate(dateFin, true, false);
                // The start date is passed first, so the sign of the day count follows the order
                // of the arguments.
                return new WDEntier(UtilDateHeure.GetDateDifference(dtDebut, dtFin));
            }
        }

        /// <summary>vérifie la validité d'une date au format AAAAMMJJ</summary>
        /// <param name="date">date à vérifier</param>
        /// <returns>Booléen</returns>
        public static WDBooleen GEN_DateValide(WDObjet date)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.DateValide))
            {
                // The value is unwrapped first so that the string test below sees the underlying
                // value rather than its container.
                date = date.GetValeur();
                // A string must be exactly eight characters (AAAAMMJJ) to be checked at all. For
                // example, "2024011" or "20240101120000" returns false here without reaching the
                // converter. Non-string values skip this length test.
                if (date.EstTypeChaine() && date.GetString().Length != 8)
                    return WDBooleen.False;
                WDDate dateTraitee = WDConvertisseur.s_WDObjet2WDDate(date, false, false);
                return new WDBooleen(UtilDateHeure.IsDateValide(dateTraitee));
            }
        }

        /// <summary>vérifie la validité d'une heure au format HHMMSSCC</summary>
        /// <param name="param">heure à vérifier sous le format HHMMSSCC</param>
        /// <returns>Booléen</returns>
        public static WDBooleen GEN_HeureValide(WDObjet param)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.HeureValide))
            {
                // The value is unwrapped before conversion. Validity is then judged on the
                // converted hour, not on the raw input.
                param = param.GetValeur();
                WDHeure heureTraitee = WDConvertisseur.s_WDObjetVersWDHeure(param, false);
                return new WDBooleen(heureTraitee.EstValide());
            }
        }

        /// <summary>retourne une chaine représentant la différence en heure, jours, mois, année de deux dates/heures au format AAAAMMJJHHMMSSCC</summary>
        /// <param name="param1">Date/heure de début , au format AAAAMMJJHHMMSSCC</param>
        /// <param name="param2">Date/heure de fin , au format AAAAMMJJHHMMSSCC</param>
        /// <returns>Chaine</returns>
        public static WDChaine GEN_DateHeureDifference(WDObjet param1, WDObjet param2)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.DateHeureDifference))
            {
                // Both date/times are converted with identical flags before the difference is
                // taken.
                WDDateHeure dtpDebut = WDConvertisseur.s_WDObjetVersWDDateHeure(param1, true, true);
                WDDateHeure dtpFin = WDConvertisseur.s_WDObjetVersWDDateHeure(param2, true, true);
                // The difference is returned as a string, not a number, because it spans days and
                // time parts in the AAAAMMJJHHMMSSCC layout.
                return new WDChaine(UtilDateHeure.GetDateHeureDifference(dtpDebut, dtpFin));
            }
        }

        /// <summary>retourne une chaîne de caractères à partir d'une heure (au format HHMMSSCC) et d'un masque de formatage </summary>
        /// <param name="param">heure à convertir (sous le format HHMMSSCC) </param>
        /// <param name="strFormat">Optionnel. Masque de formatage de l'heure, doit contenir HH, MM, SS et/ou CC </param>
        /// <returns>Chaine</returns>
        public static WDChaine GEN_HeureVersChaine(WDObjet param, string strFormat = null)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.HeureVersChaine))
            {
                // The value is unwrapped before conversion so that the formatting step works on
                // the underlying value.
                param = param.GetValeur();
                WDHeure heureTraitee = WDConvertisseur.s_WDObjetVersWDHeure(param, true);
                // Without a mask, the hour is rendered as "HH:MM:SS:CC". For example, 14302510
                // becomes "14:30:25:10".
                if (strFormat == null)
                    return new WDChaine(WDConvertisseur.s_WDHeureVersChaineFormatee(heureTraitee, "HH:MM:SS:CC"));
                return new WDChaine(UtilDateHeure.FormaterHeure(heureTraitee, strFormat));
            }
        }

        /// <summary>retourne la différence en centième de secondes entre deux heures</summary>
        /// <param name="heureDebut">heure de début (au format HHMMSSCC)</param>
        /// <param name="heureFin">heure de fin (au format HHMMSSCC)</param>
        /// <returns>Entier</returns>
        public static WDEntier GEN_HeureDifference(WDObjet heureDebut, WDObjet heureFin)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.HeureDifference))
            {
                WDHeure dtHeureDebut = WDConvertisseur.s_WDObjetVersWDHeure(heureDebut, true);
                WDHeure dtHeureFin = WDConvertisseur.s_WDObjetVersWDHeure(heureFin, true);
                // The result is in hundredths of a second between the two hours, with the start
                // hour as the first operand.
                return new WDEntier(UtilDateHeure.GetHeureDifference(dtHeureDebut, dtHeureFin));
            }
        }

        /// <summary>retourne une chaîne de caractères à partir d'une date (au format AAAAMMJJ) et d'un masque de formatage </summary>
        /// <param name="param">date à convertir (au format AAAAMMJJ) </param>
        /// <param name="strFormat">Optionnel. masque de formatage de la date, doit contenir AA ou AAAA, MM, JJ</param>
        /// <returns>Chaine</returns>
        public static WDChaine GEN_DateVersChaine(WDObjet param, string strFormat = null)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.DateVersChaine))
            {
                // The value is unwrapped before the empty-string test, so an empty string held in
                // a variable is also caught.
                param = param.GetValeur();
                // An empty string returns an empty result instead of being converted, so a blank
                // date field formats to "" rather than raising a conversion error.
                if (param.EstTypeChaine() && String.IsNullOrEmpty(param.GetString()))
                    return new WDChaine();
                WDDate dateTraitee = WDConvertisseur.s_WDObjet2WDDate(param, true, true);
                // Without a mask, the date is rendered as "JJ/MM/AAAA". For example, 20240315
                // becomes "15/03/2024".
                if (strFormat == null)
                    return new WDChaine(UtilDateHeure.s_WDDateVersChaineFormatee(dateTraitee, "JJ/MM/AAAA"));
                return new WDChaine(UtilDateHeure.FormaterDate(dateTraitee, strFormat));
            }
        }

        /// <summary>retourne un entier à partir d'une date (au format AAAAMMJJ) </summary>
        /// <param name="param">date à convertir (au format AAAAMMJJ) </param>
        /// <param name="bDebutAnnee">Optionnel, si ce paramètre est vrai, lorsque l'année de la date passée en paramètre est entièrement défini, le nombre de jours à partir de 1° janvier de cette année sera retourné. </param>
        /// <returns>Entier</returns>
        public static WDEntier GEN_DateVersEntier(WDObjet param, bool bDebutAnnee = false)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.DateVersEntier))
            {
                WDDate dateTraitee = WDConvertisseur.s_WDObjet2WDDate(param, true, true);
                // When bDebutAnnee is true, the count runs from 1 January of the date's year
                // instead of the absolute day count.
                return new WDEntier(WDConvertisseur.s_WDDateVersEntier(dateTraitee, bDebutAnnee));
            }
        }

        /// <summary>retourne le jour de la semaine (de 1 à 7) à partir d'une date (au format AAAAMMJJ) </summary>
        /// <param name="param">date à convertir  (au format AAAAMMJJ)</param>
        /// <returns>Entier</returns>
        public static WDEntier GEN_DateVersJour(WDObjet param)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.DateVersEntier))
            {
                WDDate dateTraitee = WDConvertisseur.s_WDObjet2WDDate(param, true, true);
                // The day-of-week value is cast to an integer in the range 1 to 7.
                return new WDEntier((int)UtilDateHeure.s_WDDateVersJourDeLaSemaine(dateTraitee));
            }
        }

        /// <summary>retourne le jour de la semaine en lettre à partir d'une date (au format AAAAMMJJ) </summary>
        /// <param name="param">date à convertir  (au format AAAAMMJJ)</param>
        /// <returns>Chaine</returns>
        public static WDChaine GEN_DateVersJourEnLettre(WDObjet param)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.DateVersJourEnLettre))
            {
                WDDate dateTraitee = WDConvertisseur.s_WDObjet2WDDate(param, true, true);
                // The weekday number from the date is used as the index into the weekday names.
                return new WDChaine(UtilDateHeure.s_JourEnLettre((int)UtilDateHeure.s_WDDateVersJourDeLaSemaine(dateTraitee)));
            }
        }

        /// <summary>retourne le mois en lettres à partir d'une date (au format AAAAMMJJ) </summary>
        /// <param name="param">date à convertir (au format AAAAMMJJ)</param>
        /// <returns>Chaine</returns>
        public static WDChaine GEN_DateVersMoisEnLettre(WDObjet param)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.DateVersMoisEnLettre))
            {
                WDDate dateTraitee = WDConvertisseur.s_WDObjet2WDDate(param, false, false);
                // Only the month part of the converted date is used to choose the name.
                return new WDChaine(UtilDateHeure.s_MoisEnLettre(dateTraitee.Mois));
            }
        }

        /// <summary>retourne le numéro de semaine associé à la date </summary>
        /// <param name="param">date à convertir</param>
        /// <returns>Entier</returns>
        public static WDEntier GEN_DateVersNumeroDeSemaine(WDObjet param)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.DateVersNumeroDeSemaine))
            {
                WDDate dateTraitee = WDConvertisseur.s_WDObjet2WDDate(param, true, true);
                // The week number is computed from the fully converted date.
                return new WDEntier(WDConvertisseur.s_GetNumeroSemaine(dateTraitee));
            }
        }

        /// <summary>retourne un nombre de centième de secondes pour l'heure donnée </summary>
        /// <param name="param">heure à convertir</param>
        /// <returns>Entier</returns>
        public static WDEntier GEN_HeureVersEntier(WDObjet param)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.HeureVersEntier))
            {
                WDHeure dtHeure = WDConvertisseur.s_WDObjetVersWDHeure(param, true);
                // The cast to WDObjet gives the hour's integer value in hundredths of a second
                // since midnight. For example, 01:00:00:00 gives 3600 × 100 = 360000.
                return new WDEntier(((WDObjet)dtHeure).GetInt());
            }
        }

        /// <summary>retourne une date/heure au format UTC à partir d'une heure locale (au format AAAAMMJJHHmmSSCC)</summary>
        /// <param name="param">date/heure à convertir (au format AAAAMMJJHHmmSSCC)</param>
        /// <returns>Chaine</returns>
        public static WDChaine GEN_DateHeureLocaleVersUTC(WDObjet param)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.DateHeureLocaleVersUTC))
            {
                // The local value is converted to a UTC date/time string in the AAAAMMJJHHmmSSCC
                // layout.
                WDDateHeure dtp = WDConvertisseur.s_WDObjetVersWDDateHeure(param, true, true);
                return new WDChaine(UtilDateHeure.s_DateHeureLocalVersUTC(dtp));
            }
        }

        /// <summary>retourne une date/heure au format locale à partir d'une heure UTC (au format AAAAMMJJHHmmSSCC)</summary>
        /// <param name="param">date/heure à convertir (au format AAAAMMJJHHmmSSCC)</param>
        /// <returns>Chaine</returns>
        public static WDChaine GEN_DateHeureUTCVersLocale(WDObjet param)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.DateHeureUTCVersLocale))
            {
                // The UTC value is converted to a local date/time string in the same layout.
                WDDateHeure dtp = WDConvertisseur.s_WDObjetVersWDDateHeure(param, true, true);
                return new WDChaine(UtilDateHeure.s_DateHeureUTCVersLocal(dtp));
            }
        }

        /// <summary>retourne le numéro de semaine associé à la date</summary>
        /// <param name="param">date à convertir (au format AAAAMMJJ) </param>
        /// <returns>Entier</returns>
        public static WDEntier GEN_NumeroDeSemaine(WDObjet param)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.NumeroDeSemaine))
            {
                WDDate dateTraitee = WDConvertisseur.s_WDObjet2WDDate(param, false, false);
                // This conversion uses different flags from the DateVersNumeroDeSemaine command,
                // so the same input may be read differently by the two commands.
                return new WDEntier(WDConvertisseur.s_GetNumeroSemaine(dateTraitee));
            }
        }

        /// <summary>retourne une date (ou une de ses parties) à partir d'un entier</summary>
        /// <param name="nDate">date à convertir</param>
        /// <param name="strFormat">Optionnel. Modifie le format de la date résultat</param>
        /// <returns>Chaine</returns>
        public static WDChaine GEN_EntierVersDate(int nDate, string strFormat = "")
        {
            using (new AutoNotifieFonctionWL(MSG.WL.EntierVersDate))
            {
                // The integer is first turned into a DateTime and then into an AAAAMMJJ string,
                // which the format switch below may narrow to one part.
                string strResultat = WDConvertisseur.s_DateTimeVersWDDate(
                    WDConvertisseur.s_EntierVersDateTime(nDate));
                // A null or empty format keeps the full AAAAMMJJ string. Only the first character
                // of the format is inspected, so "MM/JJ" returns just the month. A first character
                // not listed below also leaves the full date unchanged.
                if (strFormat != null && strFormat.Length > 0)
                {
                    // The full date string is re-parsed so that its year, month or day part can be
                    // extracted.
                    WDDate dtDate = new WDDate(strResultat);
                    // Upper and lower case map alike. Year accepts both the French A and the
                    // English Y, and day accepts both J and D, so French and English masks give
                    // the same part.
                    switch (strFormat[0])
                    {
                        case 'A'://AA ou AAAA
                        case 'Y'://YY ou YYYY
                        case 'a'://aa ou aaaa
                        case 'y'://yy ou yyyy
                            strResultat = dtDate.GetChaineAnnee();
                            break;
                        case 'M'://MM
                        case 'm'://mm
                            strResultat = dtDate.GetChaineMois();
                            break;
                        case 'D'://DD
                        case 'J'://JJ. Même symbole en Anglais et en Français
                        case 'd'://dd
                        case 'j'://jj. Même symbole en Anglais et en Français
                            strResultat = dtDate.GetChaineJour();
                            break;
                    }
                }
                return new WDChaine(strResultat);
            }
        }

        /// <summary>retourne le jour de la semaine (de 1 à 7) à partir d'une date (au format nDate)</summary>
        /// <param name="nDate">date à convertir  (au format nDate)</param>
        /// <returns>Entier</returns>
        public static WDEntier GEN_EntierVersJour(int nDate)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.EntierVersJour))
            {
                // The integer is interpreted directly by the WDDate constructor, with no
                // intermediate string.
                WDDate dateTraitee = new WDDate(nDate);
                return new WDEntier((int)UtilDateHeure.s_WDDateVersJourDeLaSemaine(dateTraitee));
            }
        }

        /// <summary>retourne le jour de la semaine en lettre à partir d'une date sous forme d'entier (au format nDate)</summary>
        /// <param name="nDate">date à convertir  (au format nDate)</param>
        /// <returns>Chaine</returns>
        public static WDChaine GEN_EntierVersJourEnLettre(int nDate)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.EntierVersJourEnLettre))
            {
                WDDate dateTraitee = new WDDate(nDate);
                return new WDChaine(UtilDateHeure.s_JourEnLettre((int)UtilDateHeure.s_WDDateVersJourDeLaSemaine(dateTraitee)));
            }
        }

        /// <summary>retourne le mois en lettres à partir d'une date sous forme d'entier (au format nDate)</summary>
        /// <param name="nDate">date à convertir (au format nDate)</param>
        /// <returns>Chaine</returns>
        public static WDChaine GEN_EntierVersMoisEnLettre(int nDate)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.EntierVersMoisEnLettre))
            {
                // Only the month part of the date built from the integer is used to choose the
                // name.
                WDDate dateTraitee = new WDDate(nDate);
                return new WDChaine(UtilDateHeure.s_MoisEnLettre(dateTraitee.Mois));
            }
        }

        /// <summary>retourne le numéro de semaine associé à la date (au format nDate)</summary>
        /// <param name="nDate">date à convertir (au format nDate)</param>
        /// <returns>Entier</returns>
        public static WDEntier GEN_EntierVersNumeroDeSemaine(int nDate)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.EntierVersNumeroDeSemaine))
            {
                WDDate dateTraitee = new WDDate(nDate);
                return new WDEntier(WDConvertisseur.s_GetNumeroSemaine(dateTraitee));
            }
        }

        /// <summary>retourne une chaîne de caractères correspondant à une heure donnée en nombre de centièmes de secondes (depuis minuit)</summary>
        /// <param name="nHeure">Heure à convertir (nombre de centièmes de secondes depuis minuit). Il pourra contenir un nombre supérieur au nombre de centièmes de secondes d'une journée ; l'heure restant toutefois incohérente.</param>
        /// <returns>Chaine</returns>
        public static WDChaine GEN_EntierVersHeure(int nHeure)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.EntierVersHeure))
            {

                // Negative hundredths are rejected with a fatal error before any conversion. Zero
                // is accepted and is midnight. Values above one day's worth (8640000) still pass,
                // as the summary allows.
                if (nHeure < 0)
                    Erreur.ThrowFatal(GARRIRO.Interne.WL.DateHeure.ErreurDateHeure.ERREUR_DATE_PARAMNEGATIF);
                // The hundredths count is converted to a time and then back to an HHMMSSCC string.
                // For example, 360000 gives one hour.
                return new WDChaine(WDConvertisseur.s_DateTimeVersWDHeureCenti(
                        WDConvertisseur.s_EntierVersHeure(nHeure, false)));
            }
        }

        /// <summary>retourne la date de pâques pour l'année donnée</summary>
        /// <param name="param">Année ou date à convertir</param>
        /// <returns>Chaine</returns>
        public static WDChaine GEN_Paques(WDObjet param)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.Paques))
            {
                int nAnnee = 0;
                // A numeric argument is taken directly as the year, so 2024 means the year 2024,
                // not a date integer. Any other value is converted to a date and only its year is
                // kept.
                if (param.EstTypeNumerique())
                {
                    nAnnee = param.GetInt();
                }
                else
                {
                    WDDate dateTmp = WDConvertisseur.s_WDObjet2WDDate(param, false, false);
                    nAnnee = dateTmp.Annee;
                }
                System.DateTime dtDate = new System.DateTime();
                // The result date is filled through the ref argument, and it is valid only when
                // the call returns true.
                if (UtilDateHeure.s_bGetJourDePaques(nAnnee, ref dtDate))
                {
                    return new WDChaine(WDConvertisseur.s_DateTimeVersWDDate(dtDate));
                }
                // When the Easter date cannot be computed for the year, an empty string is
                // returned rather than an error.
                return new WDChaine(); //Ce ne devrait pas arriver
            }
        }

        /// <summary>
        /// Définit la date et heure utilisée par défaut par les lignes de commandes sur les appels de commandes dates & heures.
        /// </summary>
        /// <param name="sDate">Si elle est omise, les lignes de commandes utiliseront la date système actuelle</param>
        /// <param name="sHeure">Si elle est omise, les lignes de commandes utiliseront l'heure système actuelle</param>
        public static void GEN_DateHeureParDefaut(String sDate = null, String sHeure = null)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.DateHeureParDefaut))
            {
                // The defaults live in a single shared context instance, so they affect every
                // later date and time command, not only this call.
                ContexteDateHeure contexte = ContexteDateHeure.Instance;
                // Passing null for either argument clears that default, so commands fall back to
                // the current system date or time. Both values are assigned on every call, so
                // omitting one clears any previous value.
                contexte.DateDefaut = sDate;
                // After assignment, a non-null hour is padded with '0' up to nine characters by
                // the next statement. A null hour is left null so the system-time fallback still
                // applies.
                contexte.HeureDefaut = sHeure;
                //On complète l'heure si besoin
                if (contexte.HeureDefaut != null)
                    contexte.HeureDefaut = UtilChaine.CompleterChaine(contexte.HeureDefaut, 9, '0');
            }
        }
        /// <summary>retourne l'age à partit de deux dates</summary>
        /// <param name="param1">date de départ</param>
        /// <param name="param2">Optionnel. date de fin. (par défaut : la date du jour)</param>
        /// <returns>Chaine</returns>
        public static WDChaine GEN_Age(WDObjet param1, WDObjet param2 = null)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.Age))
            {
                // Both dates are converted with the same flags, so the start and end are
                // interpreted consistently.
                WDDate dateDepart = WDConvertisseur.s_WDObjet2WDDate(param1, false, false);
                WDDate dateFin = null;
                // When the end date is omitted, a default-constructed date is used as the end of
                // the age computation.
                if (param2 != null)
                    dateFin = WDConvertisseur.s_WDObjet2WDDate(param2, false, false);
                else
                    dateFin = new WDDate();
                return new WDChaine(UtilDateHeure.GetAge(dateDepart, dateFin));
            }
        }

        /// <summary>
        /// formate la durée passée en paramètre
        /// </summary>
        /// <param name="param1">valeur à formater</param>
        /// <param name="param2">0 (millième de secondes) ou 1 (centième de secondes) ou une chaine définissant le masque de formatage de la durée (voir l'aide de la fonction WLanguage HFormat)</param>
        /// <returns></returns>
        public static WDChaine GEN_DureeVersChaine(WDObjet param1, WDObjet param2)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.DureeVersChaine))
            {
                // The duration is converted before the mask is chosen, so invalid input fails
                // whatever the mask.
                WDDuree dureeParam1 = WDConvertisseur.s_WDObjetVersWDDuree(param1);

                String strFormat = "";
                if (param2.EstTypeNumerique())
                {
                    // A numeric 0 selects the milliseconds format. Any other number uses the
                    // hundredths format.
                    if (param2.GetInt() == 0)
                        strFormat = UtilDateHeure.FORMAT_DUREE_MILLIEME;
                    else
                        strFormat = UtilDateHeure.FORMAT_DUREE_CENTIEME;
                }
                else
                {
                    strFormat = param2.GetString();
                }
                return new WDChaine(UtilDateHeure.FormaterDuree(dureeParam1, strFormat));
            }
        }

        /// <summary>convertit une chaine décrivant une durée en objet Durée</summary>
        /// <param name="strChaine">Chaine à convertir</param>
        /// <param name="param">mask de la chaine</param>
        /// <returns>Durée</returns>
        public static WDDuree GEN_ChaineVersDuree(String strChaine, WDObjet param)
        {
            using (new AutoNotifieFonctionWL(MSG.WL.ChaineVersDuree))
            {
                String strFormat = "";
                if (param.EstTypeNumerique())
                {
                    // A numeric mask of 0 selects the milliseconds format. Every nonzero number
                    // selects hundredths, not only 1.
                    if (param.GetInt() == 0)
                        strFormat = UtilDateHeure.FORMAT_DUREE_MILLIEME;
                    else
                        strFormat = UtilDateHeure.FORMAT_DUREE_CENTIEME;
                }
                else
                {
                    // Any non-numeric mask is used as the literal format string.
                    strFormat = param.GetString();
                }
                return WDConvertisseur.s_ChaineVersWDDuree(strChaine, strFormat);
            }
        }
    }
}
