/*
 * Converts and formats dates, times and durations of the WD types (WDDate, WDHeure, WDDateHeure,
 * WDDuree) through static methods that keep no state of their own. The current-time helpers and
 * the UTC/local conversions go through WDConvertisseur and System.DateTime. The two date
 * formatters and FormaterDuree expand runs of placeholder letters in a format string. Month and
 * weekday names come from the ';'-separated lists held by WDInfoProjet.GEN_Instance, falling back
 * to the GARRIRO.MSG.UtilDateHeure resource strings, and the short names are cut from those full
 * names. The 1–7 code returned by s_WDDateVersJourDeLaSemaine links a date to its weekday name.
 */
using System;
using System.Text;
using GARRIRO.Interne.Core.Types;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.MSG;

namespace GARRIRO.Interne.Util.UtilDateHeure
{
	public class UtilDateHeure
	{
		/// <summary>
		/// Weekday codes run from LUNDI = 1 to DIMANCHE = 7, with 0 for a date that fails
		/// validation; s_JourEnLettre reads entry nJour − 1 of the project's day list, so that list
		/// is read in Monday-first order.
		/// </summary>
		public const byte JOURINVALIDE = 0;
		public const byte LUNDI = 1;
		public const byte MARDI = 2;
		public const byte MERCREDI = 3;
		public const byte JEUDI = 4;
		public const byte VENDREDI = 5;
		public const byte SAMEDI = 6;
		public const byte DIMANCHE = 7;

		/// <summary>
		/// Month codes 1 to 12 line up with DateTime.Month; s_MoisEnLettre reads entry nMois − 1 of
		/// the project's month list.
		/// </summary>
		public const byte JANVIER = 1;
		public const byte FEVRIER = 2;
		public const byte MARS = 3;
		public const byte AVRIL = 4;
		public const byte MAI = 5;
		public const byte JUIN = 6;
		public const byte JUILLET = 7;
		public const byte AOUT = 8;
		public const byte SEPTEMBRE = 9;
		public const byte OCTOBRE = 10;
		public const byte NOVEMBRE = 11;
		public const byte DECEMBRE = 12;

		public static string GetDateDuJour()
		{
			DateTime dt = DateTime.Now;
			return WDConvertisseur.s_DateTimeVersWDDate(dt);
		}

		public static string getHeureActuelle()
		{
			DateTime dt = DateTime.Now;
			return WDConvertisseur.s_DateTimeVersWDHeureCenti(dt);
		}

		public static string GetDateHeureMaintenant()
		{
			// One DateTime feeds both halves, so the date and the time text come from the same
			// instant; two separate Now reads could straddle midnight and pair one day's date with
			// the next day's time.
			DateTime dt = DateTime.Now;
			return WDConvertisseur.s_DateTimeVersWDDate(dt) + WDConvertisseur.s_DateTimeVersWDHeureMilli(dt);
		}

		public static int GetDateDifference(WDDate dateDebut, WDDate dateFin)
		{
			// Subtracts the integers that GetInt gives for the two dates, so the result is
			// positive when dateFin's value is the larger and zero when they are equal.
			return ((WDObjet)dateFin).GetInt() - ((WDObjet)dateDebut).GetInt();
		}

		public static bool IsDateValide(WDDate date)
		{
			// The string form must be exactly 8 characters before EstValide is consulted at all;
			// any other length is rejected at once.
			String dateString = ((WDObjet)date).GetString();
			if (dateString.Length != 8)
				return false;
			return date.EstValide();
		}

		public static string GetDateHeureDifference(WDDateHeure dateHeureDebut, WDDateHeure dateHeureFin)
		{

			// End minus start through OpMoins; the as cast yields null if that result is not a
			// WDDuree.
			WDDuree dt = ((WDObjet)dateHeureFin).OpMoins((WDObjet)dateHeureDebut) as WDDuree;
			return WDConvertisseur.s_WDDureeVersChaineBrute(dt, true);
		}

		public static int GetHeureDifference(WDHeure heureDebut, WDHeure heureFin)
		{
			// Same subtraction as GetDateDifference but through GetValeur, so the sign follows
			// heureFin minus heureDebut.
			return ((WDObjet)heureFin).GetValeur().GetInt() - ((WDObjet)heureDebut).GetValeur().GetInt();
		}

		public static String FormaterHeure(WDHeure heure, String strFormat)
		{
			// A null or empty format gives an empty string rather than an exception.
			if (strFormat == null || strFormat.Equals(""))
				return "";

			bool bAvecAP = false;
			String sAP = "AM";
			// AP is searched anywhere in the format, ignoring case, and is handled before HH
			// because it sets bAvecAP, which is passed to GetChaineHeure; it becomes AM when
			// heure.Heure is below 12 and PM otherwise.
			if (UtilChaine.Position(strFormat, "AP", 0, UtilChaine.OptionPosition.CaseInsensitive) != -1)
			{
				bAvecAP = true;
				if (heure.Heure >= 12)
					sAP = "PM";

				strFormat = UtilChaine.RemplacerOccurrenceMot(strFormat, "AP", sAP, UtilChaine.OptionPosition.CaseInsensitive);
			}

			// Remplacement du sVar_Heure
			strFormat = UtilChaine.RemplacerOccurrenceMot(strFormat, "HH", heure.GetChaineHeure(bAvecAP), UtilChaine.OptionPosition.CaseInsensitive);

			// Remplacement du sVar_Minute
			strFormat = UtilChaine.RemplacerOccurrenceMot(strFormat, "MM", heure.GetChaineMinute(), UtilChaine.OptionPosition.CaseInsensitive);

			// Remplacement du sVar_Seconde
			strFormat = UtilChaine.RemplacerOccurrenceMot(strFormat, "SS", heure.GetChaineSeconde(), UtilChaine.OptionPosition.CaseInsensitive);

			// Remplacement du sVar_Millisecondes
			strFormat = UtilChaine.RemplacerOccurrenceMot(strFormat, "CC", heure.GetChaineMilliseconde().Substring(0, 2), UtilChaine.OptionPosition.CaseInsensitive);

			// Every placeholder was replaced ignoring case, so hh, mm, ss and cc work as well as
			// upper case; CC took only the first two characters of the millisecond string.
			return strFormat;
		}

		public static String FormaterDate(WDDate date, String strFormat)
		{
			date.VerifDateAndThrow(true);

			StringBuilder sbResultat = new StringBuilder("");

			char[] tabMot = new char[4];
			// Runs are matched on this upper-cased copy, so runs of two or more letters are found
			// in either case, while literal characters are copied from strFormat with their own
			// case.
			String sFormatMaj = strFormat.ToUpper();
			int nLongFormat = strFormat.Length;

			int nIndex = 0;
			// Each pass consumes the longest placeholder run starting at nIndex, or one literal
			// character, so nIndex always advances and the loop ends.
			while (nIndex < nLongFormat)
			{
				char cTmp = sFormatMaj[nIndex];
				switch (cTmp)
				{
					case 'D':
					case 'J':	// Pour les jours
						// The first 4, 3, 2 or 1 characters of tabMot, filled with the current
						// letter, are the runs tested longest first: 4 gives the full weekday
						// name, 3 the short name with a point, 2 GetChaineJour and 1 the bare day
						// number.
						UtilChaine.Fill(tabMot, cTmp, 0, -1);
						// IndexOf from nIndex returning nIndex means the run starts exactly here;
						// a match further along the format does not count.
						if ((sFormatMaj.IndexOf(new String(tabMot, 0, 4), nIndex) == nIndex))
						{
							sbResultat.Append(s_JourEnLettre(s_WDDateVersJourDeLaSemaine(date)));
							nIndex += 4;
						}
						else if (sFormatMaj.IndexOf(new String(tabMot, 0, 3), nIndex) == nIndex)
						{
							sbResultat.Append(s_JourEnLettreSur3(s_WDDateVersJourDeLaSemaine(date), true));
							nIndex += 3;
						}
						else if (sFormatMaj.IndexOf(new String(tabMot, 0, 2), nIndex) == nIndex)
						{
							sbResultat.Append(date.GetChaineJour());
							nIndex += 2;
						}
						else if (strFormat.IndexOf(new String(tabMot, 0, 1), nIndex) == nIndex)
						{
							sbResultat.Append(date.Jour);
							nIndex++;
						}
						else
						{
							sbResultat.Append(strFormat[nIndex]);
							nIndex++;
						}
						break;
					case 'M':	// Pour les mois, on peut utiliser M/MM/MMM/MMMM
						// Same longest-first order for months: MMMM the full name, MMM the short
						// name with a point, MM GetChaineMois, M the bare month number.
						if (sFormatMaj.IndexOf("MMMM", nIndex) == nIndex)
						{
							sbResultat.Append(s_MoisEnLettre(date.Mois));
							nIndex += 4;
						}
						else if (sFormatMaj.IndexOf("MMM", nIndex) == nIndex)
						{
							sbResultat.Append(s_MoisEnLettreSur3(date.Mois, true));
							nIndex += 3;
						}
						else if (sFormatMaj.IndexOf("MM", nIndex) == nIndex)
						{
							sbResultat.Append(date.GetChaineMois());
							nIndex += 2;
						}
						else if (strFormat.IndexOf("M", nIndex) == nIndex)
						{
							sbResultat.Append(date.Mois);
							nIndex++;
						}
						else
						{
							sbResultat.Append(strFormat[nIndex]);
							nIndex++;
						}
						break;
					case 'A':	// Pour YYYY, YY, YYY
					case 'Y':	// Pour YYYY, YY, YYY
						// Years only know runs of 4 and 2, so in AAA the first two letters become
						// two year digits and the third A is copied as a literal.
						UtilChaine.Fill(tabMot, cTmp, 0, -1);
						if (sFormatMaj.IndexOf(new String(tabMot, 0, 4), nIndex) == nIndex)
						{
							sbResultat.Append(date.GetChaineAnnee());
							nIndex += 4;
						}
						else if (sFormatMaj.IndexOf(new String(tabMot, 0, 2), nIndex) == nIndex)
						{
							// Substring(2, 2) keeps the third and fourth characters of the year
							// string, e.g. 2024 gives 24.
							sbResultat.Append(date.GetChaineAnnee().Substring(2, 2));
							nIndex += 2;
						}
						else
						{
							sbResultat.Append(strFormat[nIndex]);
							nIndex++;
						}
						break;
					default:
						sbResultat.Append(strFormat[nIndex]);
						nIndex++;
						break;
				}
			}
			return sbResultat.ToString();
		}

		/// <summary>
		/// Utilitaire de recup du mois en lettre. A eviter car lent vu que le détail des mois est
		/// stocké dans une propriété du projet.
		/// </summary>
		public static String s_MoisEnLettre(int nMois)
		{
			// The project instance is read on every call; a null or short list falls back entry by
			// entry, so a list of 6 names serves January to June from the project and the rest
			// from resources.
			WDInfoProjet infoProjet = WDInfoProjet.GEN_Instance;
			Throw.IfNull(infoProjet);
			String sMoisAnnee = infoProjet.GEN_MoisAnnee;
			// Split(';') keeps empty entries, so ';;' in the project list yields an empty name
			// rather than the resource fallback.
			String[] tabMois = (sMoisAnnee == null ? null : sMoisAnnee.Split(';'));
			switch (nMois)
			{
				case JANVIER:	if (tabMois != null && tabMois.Length > 0) return tabMois[0]; return GARRIRO.MSG.UtilDateHeure.IDS_JANVIER;
				case FEVRIER:	if (tabMois != null && tabMois.Length > 1) return tabMois[1]; return GARRIRO.MSG.UtilDateHeure.IDS_FEVRIER;
				case MARS:		if (tabMois != null && tabMois.Length > 2) return tabMois[2]; return GARRIRO.MSG.UtilDateHeure.IDS_MARS;
				case AVRIL:		if (tabMois != null && tabMois.Length > 3) return tabMois[3]; return GARRIRO.MSG.UtilDateHeure.IDS_AVRIL;
				case MAI:		if (tabMois != null && tabMois.Length > 4) return tabMois[4]; return GARRIRO.MSG.UtilDateHeure.IDS_MAI;
				case JUIN:		if (tabMois != null && tabMois.Length > 5) return tabMois[5]; return GARRIRO.MSG.UtilDateHeure.IDS_JUIN;
				case JUILLET:	if (tabMois != null && tabMois.Length > 6) return tabMois[6]; return GARRIRO.MSG.UtilDateHeure.IDS_JUILLET;
				case AOUT:		if (tabMois != null && tabMois.Length > 7) return tabMois[7]; return GARRIRO.MSG.UtilDateHeure.IDS_AOUT;
				case SEPTEMBRE: if (tabMois != null && tabMois.Length > 8) return tabMois[8]; return GARRIRO.MSG.UtilDateHeure.IDS_SEPTEMBRE;
				case OCTOBRE:	if (tabMois != null && tabMois.Length > 9) return tabMois[9]; return GARRIRO.MSG.UtilDateHeure.IDS_OCTOBRE;
				case NOVEMBRE:	if (tabMois != null && tabMois.Length > 10) return tabMois[10]; return GARRIRO.MSG.UtilDateHeure.IDS_NOVEMBRE;
				case DECEMBRE:
				// DECEMBRE shares the default label, so any code outside 1–11, including 0 or 13,
				// returns the December name.
				default:		if (tabMois != null && tabMois.Length > 11) return tabMois[11]; return GARRIRO.MSG.UtilDateHeure.IDS_DECEMBRE;
			}
		}

		public static String s_MoisEnLettreSur3(int nMois, bool bAvecPoint)
		{
			// The short form is cut from the full name, and the point is added only when
			// characters were removed: a 9-letter name gives its first 3 letters plus '.', while a
			// 3-letter name comes back unchanged.
			String sLettre = s_MoisEnLettre(nMois);
			if (nMois == JUIN || nMois == JUILLET)
			{
				// On ne coupe juin et juillet qu'a 4 caractères
				if (bAvecPoint)
					sLettre = (sLettre.Length > 4 ? (sLettre.Substring(0, 4) + ".") : sLettre);
				else
					sLettre = (sLettre.Length > 4 ? (sLettre.Substring(0, 4)) : sLettre);
			}
			else
			{
				if (bAvecPoint)
					sLettre = (sLettre.Length > 3 ? (sLettre.Substring(0, 3) + ".") : sLettre);
				else
					sLettre = (sLettre.Length > 3 ? (sLettre.Substring(0, 3)) : sLettre);
			}
			return sLettre;
		}

		/// <summary>
		/// Utilitaire de recup du jour en lettre. A eviter car lent vu que le détail des jours est
		/// stocké dans une propriété du projet.
		/// </summary>
		public static String s_JourEnLettre(int nJour)
		{
			WDInfoProjet infoProjet = WDInfoProjet.GEN_Instance;
			Throw.IfNull(infoProjet);
			String sJourSemaine = infoProjet.GEN_JourSemaine;
			String[] tabJours = (sJourSemaine == null ? null : sJourSemaine.Split(';'));
			switch (nJour)
			{
				case LUNDI:		if (tabJours != null && tabJours.Length > 0) return tabJours[0]; return GARRIRO.MSG.UtilDateHeure.IDS_LUNDI;
				case MARDI:		if (tabJours != null && tabJours.Length > 1) return tabJours[1]; return GARRIRO.MSG.UtilDateHeure.IDS_MARDI;
				case MERCREDI:	if (tabJours != null && tabJours.Length > 2) return tabJours[2]; return GARRIRO.MSG.UtilDateHeure.IDS_MERCREDI;
				case JEUDI:		if (tabJours != null && tabJours.Length > 3) return tabJours[3]; return GARRIRO.MSG.UtilDateHeure.IDS_JEUDI;
				case VENDREDI:	if (tabJours != null && tabJours.Length > 4) return tabJours[4]; return GARRIRO.MSG.UtilDateHeure.IDS_VENDREDI;
				case SAMEDI:	if (tabJours != null && tabJours.Length > 5) return tabJours[5]; return GARRIRO.MSG.UtilDateHeure.IDS_SAMEDI;
				case DIMANCHE:	if (tabJours != null && tabJours.Length > 6) return tabJours[6]; return GARRIRO.MSG.UtilDateHeure.IDS_DIMANCHE;
				// Unlike months, an out-of-range code gives an empty string, so JOURINVALIDE
				// yields empty text here and in the two short-name helpers below.
				default: return "";
			}
		}

		public static String s_JourEnLettreSur3(int nJour, bool bAvecPoint)
		{
			String sLettre = s_JourEnLettre(nJour);
			// Same rule as for months but always at 3 characters, with the point only when the
			// name was longer than 3.
			if (bAvecPoint)
			{
				return (sLettre.Length > 3 ? (sLettre.Substring(0, 3) + ".") : sLettre);
			}
            return (sLettre.Length > 3 ? (sLettre.Substring(0, 3)) : sLettre);
		}

		public static String s_JourEnLettreSur1(int nJour)
		{
			String sLettre = s_JourEnLettre(nJour);
			// First letter only; an empty name stays empty.
			return (sLettre.Length > 1 ? (sLettre.Substring(0, 1)) : sLettre);
		}

		public static String s_WDDateVersChaineFormatee(WDDate date, String sFormat = "JJ/MM/AAAA")
		{
			// Unlike FormaterDate, this uses case-sensitive Replace calls in a fixed order, so
			// only upper-case placeholders are recognised and each longer run must be replaced
			// before the shorter runs it contains.
			String sFormatResult = sFormat;
			//
			// Etape 1 on remplace l'annee
			//
			String sAnnee = String.Format("{0:D}", date.Annee);
			sFormatResult = sFormatResult.Replace("AAAA", sAnnee);
			sFormatResult = sFormatResult.Replace("YYYY", sAnnee);
			sFormatResult = sFormatResult.Replace("AA", sAnnee.Substring(2, 2));
			sFormatResult = sFormatResult.Replace("YY", sAnnee.Substring(2, 2));
			//
			// Etape 2 on remplace le mois
			//
			// The month and day names are first left as marks and put in at the end, so the M and J
			// replacements below never touch the letters of a name.
			sFormatResult = sFormatResult.Replace("MMMM", "\u0001");
			sFormatResult = sFormatResult.Replace("MMM", "\u0002");
			// D2 pads to two digits, so March gives 03 for MM and 3 for M.
			sFormatResult = sFormatResult.Replace("MM", String.Format("{0:D2}", date.Mois));
			sFormatResult = sFormatResult.Replace("M", String.Format("{0:D}", date.Mois));
			//
			// Etape 3 on remplace le jour
			//
			sFormatResult = sFormatResult.Replace("JJJJ", "\u0003");
			sFormatResult = sFormatResult.Replace("JJJ", "\u0004");
			sFormatResult = sFormatResult.Replace("JJ", String.Format("{0:D2}", date.Jour));
			sFormatResult = sFormatResult.Replace("J", String.Format("{0:D}", date.Jour));
			// With the default format and 5 March 2024 the result is 05/03/2024.
			sFormatResult = sFormatResult.Replace("\u0001", s_MoisEnLettre(date.Mois)).Replace("\u0002", s_MoisEnLettreSur3(date.Mois, true))
				.Replace("\u0003", s_JourEnLettre(s_WDDateVersJourDeLaSemaine(date))).Replace("\u0004", s_JourEnLettreSur3(s_WDDateVersJourDeLaSemaine(date), true));

			return sFormatResult;
		}

		public static String s_WDDateHeureVersChaineFormatee(WDDateHeure dateHeure, String sFormat)
		{
			WDDate date = dateHeure.PartieDate as WDDate;
			WDHeure heure = dateHeure.PartieHeure as WDHeure;
			String sResul = s_WDDateVersChaineFormatee(date, sFormat);
			// The date pass replaces only upper-case M, so a lower-case mm survives it and is
			// turned into MM here, just before the time formatter sees the string.
			sResul = sResul.Replace("mm", "MM");
			sResul = WDConvertisseur.s_WDHeureVersChaineFormatee(heure, sResul);
			return sResul;

		}

		public static byte s_WDDateVersJourDeLaSemaine(WDDate wddate)
		{
			// An invalid date returns 0 without reaching the converter.
			if (!wddate.EstValide())
				return JOURINVALIDE;

			System.DateTime dt = WDConvertisseur.s_WDDateVersDateTime(wddate);
			return s_DateTimeVersJourDeLaSemaine(ref dt);
		}

		public static byte s_DateTimeVersJourDeLaSemaine(ref DateTime date)
		{
			// A switch is needed because System.DayOfWeek numbers Sunday as 0, while these codes
			// put Monday at 1 and Sunday at 7.
			switch (date.DayOfWeek)
			{
				case System.DayOfWeek.Monday:
					return LUNDI;
				case System.DayOfWeek.Tuesday:
					return MARDI;
				case System.DayOfWeek.Wednesday:
					return MERCREDI;
				case System.DayOfWeek.Thursday:
					return JEUDI;
				case System.DayOfWeek.Friday:
					return VENDREDI;
				case System.DayOfWeek.Saturday:
					return SAMEDI;
				case System.DayOfWeek.Sunday:
					return DIMANCHE;
				default:
					return JOURINVALIDE;
			}
		}

		public static String s_DateHeureLocalVersUTC(WDDateHeure dateHeure)
		{
			DateTime dt = WDConvertisseur.s_WDDateHeureVersDateTime(dateHeure);
			// ToUniversalTime treats a Local or Unspecified value as local time and returns a Utc
			// value unchanged, so the result depends on the Kind that the converter gives dt.
			DateTime dtUTC = dt.ToUniversalTime();
			return WDConvertisseur.s_DateTimeVersWDDateHeureMilli(dtUTC);
		}

		public static String s_DateHeureUTCVersLocal(WDDateHeure dateHeure)
		{
			DateTime dt = WDConvertisseur.s_WDDateHeureVersDateTime(dateHeure);
			// ToLocalTime treats an Unspecified value as UTC, so a plain stored date-time is read
			// as UTC here.
			DateTime dtDateTime = dt.ToLocalTime();
			return WDConvertisseur.s_DateTimeVersWDDateHeureMilli(dtDateTime);
		}

		public static bool s_bGetJourDePaques(int nAnnee, ref DateTime dateDePaques)
		{
			// Only years 1583 to 9999 are computed; outside that range the method returns false
			// and leaves dateDePaques untouched.
			if (nAnnee < 1583 || nAnnee > 9999) return false;

			// Gregorian Easter: nA is the place in the 19-year lunar cycle, nC and nD are century
			// corrections, nF is the epact and nH is the March day of the following Sunday. For
			// 2024: nA = 11, nB = 21, nC = 3, nD = 1, nE = 2517, nF = 19, nG = 25, nH = 32 − 2542
			// % 7 = 31, giving 31 March.
			int nA = nAnnee % 19 + 1;
			int nB = nAnnee / 100 + 1;
			int nC = (3 * nB) / 4 - 12;
			int nD = (8 * nB + 5) / 25 - 5;
			int nE = 5 * nAnnee / 4 - nC - 10;
			int nF = (11 * nA + 20 + nD - nC) % 30;
			if ((nF == 25 && nA > 11 || nF == 24)) nF++;
			int nG = 44 - nF;
			if (nG < 21) nG += 30;
			int nH = nG + 7 - (nE + nG) % 7;
			int nMois = 3;
			// Days past 31 roll into April, e.g. nH = 35 becomes 4 April.
			if (nH > 31)
			{
				nMois = 4;
				nH -= 31;
			}

			dateDePaques = WDConvertisseur.s_NewDateTime(nAnnee, nMois, nH, 0, 0, 0, 0);
			return true;
		}

		/// <summary>
		/// Utilitaire calcul age à la date du dateCalcul.
		/// </summary>
		public static String GetAge(WDDate dateNaissanceWL, WDDate dateCalculWL)
		{
			// If either date is invalid, or the calculation date is before the birth date, the
			// result is an empty string.
			if ((!dateNaissanceWL.EstValide()) || (!dateCalculWL.EstValide()))
				return "";

			if (((WDObjet)dateCalculWL).OpInf((WDObjet)dateNaissanceWL))
				return "";

			System.DateTime dtC = WDConvertisseur.s_WDDateVersDateTime(dateNaissanceWL);
			System.DateTime dtD = WDConvertisseur.s_WDDateVersDateTime(dateCalculWL);

			// Borrowing works as in subtraction: a month not yet reached takes one year, and a day
			// not yet reached takes one month and adds the days left in the previous month. Born
			// 15 March 2000, on 10 February 2024: 23 years, 10 months, (31 − 15) + 10 = 26 days,
			// giving 00231026.
			int nAge = dtD.Year - dtC.Year;
			int nMois;
			int nJour;
			if (dtD.Month >= dtC.Month)
			{
				nMois = dtD.Month - dtC.Month;
			}
			else
			{
				nAge--;
				nMois = (12 - dtC.Month) + dtD.Month;
			}
			// Attention jour sans unité (vraiment pas compréhensible : pour l'age, c'est évident, mais pour la différence des années, c'est incohérent)
			if (dtD.Day >= dtC.Day)
			{
				nJour = dtD.Day - dtC.Day;
			}
			else
			{
				int nAnneeMois = dtD.Year;
				int nMoisMoinsUn = dtD.Month - 1;
				if (nMoisMoinsUn == 0)
				{
					nMoisMoinsUn = 12;
					nAnneeMois--;
				}
				int nMoisNbJour = System.DateTime.DaysInMonth(nAnneeMois, nMoisMoinsUn);
				int nNbJourDansMoisPrecedentLaNaissance = nMoisNbJour - dtC.Day;
				// When the birth day does not exist in the previous month, the day count is the
				// current day minus one, e.g. 10 May after a birth on 31 January gives 9 days.
				if (nNbJourDansMoisPrecedentLaNaissance < 0)
				{
					nJour = (dtD.Day - 1); // On prend comme valeur le jour anniversaire
				}
				else
				{
					nJour = nNbJourDansMoisPrecedentLaNaissance + dtD.Day;
				}

				if (nMois != 0)
					nMois--;
				else
				{
					nAge--;
					nMois = 11;
				}
			}
			// The result is four digits of years, two of months and two of days; values that would
			// not fit that layout give an empty string.
			if (nAge > 9999 || nMois >= 12 || nJour >= 31)
				return "";
			return String.Format("{0:D4}{1:D2}{2:D2}", nAge, nMois, nJour);
		}

		/// <summary>
		/// Ready-made patterns for FormaterDuree: 1 day 2 h 3 min 4 s 5 ms gives 1020304005 with
		/// the first and 102030400 with the second.
		/// </summary>
		public static readonly string FORMAT_DUREE_MILLIEME = "+JHHMMSSLLL";
		public static readonly string FORMAT_DUREE_CENTIEME = "+JHHMMSSLL";

		public static String FormaterDuree(WDDuree duree, String strFormat)
		{
			StringBuilder sbResultat = new StringBuilder("");
			int length = strFormat.Length;
			int nIndex = 0;
			int nSigne = 1; // +ou - 1
			// nSigne is -1 for a negative duration; every component written below is multiplied by
			// it, and only '+' writes a minus sign of its own.
			if (((WDObjet)duree).GetDuree() < 0)
				nSigne = -1;
			while (nIndex < length)
			{
				char cTmp = strFormat[nIndex];
				switch (cTmp)
				{
					case '+': // Signe + ou - selon que la durée est négative ou non
						if (nSigne == -1)
							sbResultat.Append('-');
						nIndex++;
						break;

					// A lone J writes the whole day count unpadded, so JJ writes it twice.
					case 'J': // Pour les jours
						sbResultat.Append(duree.Jour * nSigne);
						nIndex++;
						break;

					case 'H':// Pour HH
						if (strFormat.IndexOf("HH", nIndex) == nIndex)
						{
							sbResultat.AppendFormat("{0:D2}", duree.Heure * nSigne, 2);
							nIndex += 2;
						}
						else
						{
							sbResultat.Append(cTmp);
							nIndex++;
						}
						break;

					case 'M':// Pour MM
						if (strFormat.IndexOf("MM", nIndex) == nIndex)
						{
							sbResultat.AppendFormat("{0:D2}", duree.Minute * nSigne, 2);
							nIndex += 2;
						}
						else
						{
							sbResultat.Append(cTmp);
							nIndex++;
						}
						break;

					case 'S':// Pour SS
						if (strFormat.IndexOf("SS", nIndex) == nIndex)
						{
							sbResultat.AppendFormat("{0:D2}", duree.Seconde * nSigne, 2);
							nIndex += 2;
						}
						else
						{
							sbResultat.Append(cTmp);
							nIndex++;
						}
						break;

					case 'L': // Pour LLL
						// LLL writes milliseconds on three digits, LL writes hundredths
						// (milliseconds / 10, truncated) on two, and a lone L writes them
						// unpadded: 456 ms gives 456, 45 and 45, and 5 ms gives 005, 00 and 0.
						if (strFormat.IndexOf("LLL", nIndex) == nIndex)
						{
							sbResultat.AppendFormat("{0:D3}", duree.MilliSeconde * nSigne, 3);
							nIndex += 3;
						}
						else if (strFormat.IndexOf("LL", nIndex) == nIndex)
						{
							sbResultat.AppendFormat("{0:D2}", (duree.MilliSeconde / 10) * nSigne, 2);
							nIndex += 2;
						}
						else
						{
							sbResultat.Append((duree.MilliSeconde / 10) * nSigne);
							nIndex++;
						}
						break;
					default:
						sbResultat.Append(cTmp);
						nIndex++;
						break;
				}
			}
			return sbResultat.ToString();
		}
	}
}
