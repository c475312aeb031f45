/*
 * Converts values among strings, integers, reals, decimals, byte arrays, DateTime and the WD date,
 * time, duration and object types, using stateless static helpers. Date work goes through
 * __s_GetCalendar, which builds a new calendar on each call. Integer day counts take 1 January
 * 1800 as day 1, with an extra day shift for dates on or before 4 October 1582. The string parsers
 * read an optional sign and then digits, and stop at the first unexpected character instead of
 * failing, while the DateTime builders turn range errors into a fatal DATE_INVALIDE error. Reals
 * are written through s_FormaterReel, which passes invariant text to __s_FmtNum for exponent
 * expansion, rounding (carried by __s_FmtInc) and zero trimming.
 */
using GARRIRO.Interne.Core.Types;

namespace GARRIRO.Interne.Core.Types {
	/// <summary>
	///  classe de conversion de types
	/// </summary>
	public static class WDConvertisseur {
		/// <summary>
		///  interne
		/// </summary>
		public static System.Globalization.GregorianCalendar __s_GetCalendar() {
			// A fresh calendar is built for every call, so callers share no instance; the calendar
			// type only selects the language of names, and dates follow Gregorian rules for every
			// year, including years before 1582.
			return new System.Globalization.GregorianCalendar(System.Globalization.GregorianCalendarTypes.TransliteratedFrench);
		}

		/// <summary>
		///  retourne le numero de semaine correspondant à la date donnee (lundi comme premier jour de semaine)
		/// </summary>
		public static int s_GetNumeroSemaine(GARRIRO.Public.Core.Types.WDDate wddate) {
			// Validation comes first, with false passed as the same flag that s_WDObjet2WDDate
			// forwards as bErreurDetaillee; the DateTime conversion after it still raises
			// DATE_INVALIDE on its own for fields out of range.
			wddate.VerifDateAndThrow(false);
			System.Globalization.GregorianCalendar cal = WDConvertisseur.__s_GetCalendar();
			System.DateTime dt = WDConvertisseur.s_WDDateVersDateTime(wddate);
			// Weeks start on Monday and week 1 is the first week with at least four days in the
			// year, so a few days at either end of a year can fall in a neighbouring year's week.
			int numSemaine = cal.GetWeekOfYear(dt, System.Globalization.CalendarWeekRule.FirstFourDayWeek, System.DayOfWeek.Monday);
			// January days that the calendar places in the previous year's last week (52 or 53)
			// are reported as week 0, and a December day reported as week 1 becomes 53, so the
			// number stays within the date's own year; for example, when 1 January is a Friday its
			// week holds only three days of the new year, and if it comes back as 53 the result is
			// 0.
			if (dt.Month == 1) {
				if (numSemaine == 53 || numSemaine == 52) {
					numSemaine = 0;
				}
			} else if (dt.Month == 12) {
				if (numSemaine == 1) {
					numSemaine = 53;
				}
			}
			return numSemaine;
		}

		/// <summary>
		///  convertit une chaîne en entier 32 bits
		/// </summary>
		public static int s_ChaineVersEntier(string sChaine) {
			int nValeur = 0;
			int nSigne = 1;
			int nLen = 0;
			// Parsing is lenient: white space is trimmed, one leading '+' or '-' is read, then
			// digits are taken until the first other character and the rest is ignored. So "
			// -42kg" gives -42, "7.9" gives 7, and "", "abc" or a lone "-" give 0 without any
			// error. A null string fails on Trim.
			char[] szCarac = sChaine.Trim().ToCharArray();
			if (szCarac.Length != 0) {
				if (szCarac[nLen] == '+') {
					nLen = nLen + 1;
					nSigne = 1;
				} else if (szCarac[nLen] == '-') {
					nLen = nLen + 1;
					nSigne = -1;
				} else {
					nSigne = 1;
				}
				// char.IsDigit also accepts other Unicode decimal digits, and GetNumericValue
				// returns their digit value, so they are read like 0 to 9.
				while (nLen < szCarac.Length && char.IsDigit(szCarac[nLen])) {
					nValeur = nValeur * 10;
					nValeur = nValeur + (int) char.GetNumericValue(szCarac[nLen]);
					nLen = nLen + 1;
				}
			}
			// The sign is applied once, at the end, to the accumulated magnitude.
			return nValeur * nSigne;
		}

		/// <summary>
		///  convertit le format spécifié de la chaîne en valeur booléenne
		/// </summary>
		public static bool s_ChaineVersBooleen(string sChaine) {
			// Any text whose leading number is non-zero is true: "1" and "-3" are true, while "0",
			// "" and "yes" all parse to 0 and are false.
			return WDConvertisseur.s_ChaineVersEntier(sChaine) != 0;
		}

		/// <summary>
		///  convertit une chaîne en valeur décimale
		/// </summary>
		public static decimal s_ChaineVersDecimal(string sChaine) {
			decimal dValeur;
			try {
				try {
					// System.Convert.ToDecimal reads the string with the current culture's number
					// format; text it cannot parse is retried through WDChaine.GetDouble, and that
					// double is cast to decimal.
					dValeur = (decimal) System.Convert.ToDecimal(sChaine);
				} catch (System.FormatException) {
					dValeur = (decimal) new GARRIRO.Public.Core.Types.WDChaine(sChaine).GetDouble();
				}
			} catch (System.OverflowException) {
				// An overflow from either path, including a double too large for decimal, yields
				// the largest decimal value (all 96 bits set, scale 0, positive) instead of an
				// error.
				dValeur =  new decimal(-1, -1, -1, false, 0);
			}
			return dValeur;
		}

		/// <summary>
		///  converti un entier type WM_DATE en un DateTime
		/// </summary>
		public static System.DateTime s_EntierVersDateTime(int nDate) {
			// Day 1 is 1 January 1800, so nDate is reduced by one before adding: 1 gives 1 January
			// 1800, 366 gives 1 January 1801 and 0 gives 31 December 1799.
			System.DateTime dt = new System.DateTime(1800, 1, 1, WDConvertisseur.__s_GetCalendar());
			try {
				dt = dt.AddDays((double) (nDate - 1));
				int nDecalage = 0;
				// Results on or before 4 October 1582 are moved back further by a shift built from
				// the century offset from 1500, with C# integer division truncating toward zero:
				// year 1582 gives nSiecle 0 and 10 days, year 1400 gives nSiecle -1 and 11 days.
				// s_GetNbJourDepuisOrigine adds the same kind of shift on the way back.
				if (dt.Year < 1582 || dt.Year == 1582 && (dt.Month < 10 || dt.Month == 10 && dt.Day <= 4)) {
					int nSiecle = (dt.Year - 1500) / 100;
					nDecalage = 10 - (nSiecle - nSiecle / 4);
				}
				dt = dt.AddDays((double) ( -nDecalage));
			} catch (System.ArgumentOutOfRangeException) {
				// AddDays throws when the result leaves the range DateTime can hold (years 1 to
				// 9999), and that is reported as an invalid date.
				GARRIRO.Interne.Core.Erreur.ThrowFatal(GARRIRO.Interne.Core.ErreurCore.DATE_INVALIDE);
			}
			return dt;
		}

		/// <summary>
		///  convertit WDDate en DateTime
		/// </summary>
		public static System.DateTime s_WDDateVersDateTime(GARRIRO.Public.Core.Types.WDDate Date) {
			try {
				// DateTime rejects fields outside the calendar, such as month 13 or 30 February,
				// with ArgumentOutOfRangeException, which is turned into the DATE_INVALIDE fatal
				// error.
				return  new System.DateTime(Date.Annee, Date.Mois, Date.Jour, WDConvertisseur.__s_GetCalendar());
			} catch (System.ArgumentOutOfRangeException) {
				GARRIRO.Interne.Core.Erreur.ThrowFatal(GARRIRO.Interne.Core.ErreurCore.DATE_INVALIDE);
				return new System.DateTime();
			}
		}

		/// <summary>
		///  interne
		/// </summary>
		public static System.DateTime s_NewDateTime(int nAnnee, int nMois, int nJour, int nHeure = 0, int nMinute = 0, int nSeconde = 0, int nMilliseconde = 0) {
			try {
				// Same rule as s_WDDateVersDateTime, with the time fields defaulting to midnight;
				// an hour of 24 or a millisecond of 1000 is also reported as an invalid date.
				return new System.DateTime(nAnnee, nMois, nJour, nHeure, nMinute, nSeconde, nMilliseconde, WDConvertisseur.__s_GetCalendar());
			} catch (System.ArgumentOutOfRangeException) {
				GARRIRO.Interne.Core.Erreur.ThrowFatal(GARRIRO.Interne.Core.ErreurCore.DATE_INVALIDE);
				return new System.DateTime();
			}
		}

		/// <summary>
		///  convertit WDDateHeure en DateTime
		/// </summary>
		public static System.DateTime s_WDDateHeureVersDateTime(GARRIRO.Public.Core.Types.WDDateHeure Date) {
			try {
				// All seven WDDateHeure fields go to the DateTime constructor at once, so any
				// single out-of-range field gives DATE_INVALIDE.
				return new System.DateTime(Date.Annee, Date.Mois, Date.Jour, Date.Heure, Date.Minute, Date.Seconde, Date.MilliSeconde, WDConvertisseur.__s_GetCalendar());
			} catch (System.ArgumentOutOfRangeException) {
				GARRIRO.Interne.Core.Erreur.ThrowFatal(GARRIRO.Interne.Core.ErreurCore.DATE_INVALIDE);
				return new System.DateTime();
			}
		}

		/// <summary>
		///  converti WM_TIME  en DateTime
		/// </summary>
		public static System.DateTime s_EntierVersHeure(long lHeure, bool bMilliSeconde) {
			// The count is multiplied by 10 unless bMilliSeconde is set, so it is read as
			// hundredths of a second or as milliseconds, added to 1 January 1800; the day removed
			// at the end makes the base 31 December 1799.
			System.DateTime dt = new System.DateTime(1800, 1, 1, WDConvertisseur.__s_GetCalendar());
			long nTemp;
			do {
				// The count is added in pieces of at most int.MaxValue units, so larger longs take
				// several passes; a negative count is added in one pass and moves the time
				// backward.
				if (lHeure > int.MaxValue) {
					nTemp = int.MaxValue;
					lHeure = lHeure - int.MaxValue;
				} else {
					nTemp = lHeure;
					lHeure = 0;
				}
				if (!bMilliSeconde) {
					dt = dt.AddMilliseconds((double) (nTemp * 10));
				} else {
					dt = dt.AddMilliseconds((double) nTemp);
				}
			} while (lHeure > 0);
			// Example: 123456 hundredths is 1,234,560 ms, giving 00:20:34.560 on 31 December 1799.
			// A result past year 9999 makes AddMilliseconds throw, and that is not caught here.
			return dt.AddDays(-1);
		}

		/// <summary>
		///  convertit une chaîne en entier 64 bits
		/// </summary>
		public static long s_ChaineVersLong(string sChaine) {
			long lValeur = 0;
			int nSigne = 1;
			int nLen = 0;
			// Same lenient scan as s_ChaineVersEntier, accumulated in a long, so "-9000000000x"
			// gives -9000000000.
			char[] szCarac = sChaine.Trim().ToCharArray();
			if (szCarac.Length != 0) {
				if (szCarac[nLen] == '+') {
					nLen = nLen + 1;
					nSigne = 1;
				} else if (szCarac[nLen] == '-') {
					nLen = nLen + 1;
					nSigne = -1;
				} else {
					nSigne = 1;
				}
				while (nLen < szCarac.Length && char.IsDigit(szCarac[nLen])) {
					lValeur = lValeur * 10;
					lValeur = lValeur + (int) char.GetNumericValue(szCarac[nLen]);
					nLen = nLen + 1;
				}
			}
			return lValeur * nSigne;
		}

		/// <summary>
		///  convertit le format spécifié de la chaîne en valeur de type réel
		/// </summary>
		public static double s_ChaineVersDouble(string sChaine) {
			double dReel = 0;
			int nSigne = 1;
			int nNbDecimal = 0;
			int nPuissance = 0;
			int nSignePuissance = 1;
			int nCpt = 0;
			// The number is parsed by hand, without culture: every digit before and after a '.'
			// goes into one mantissa, nNbDecimal counts the digits after the point, and an
			// optional exponent after 'e', 'E', 'd' or 'D' is read with its own sign. The value is
			// mantissa × 10^(exponent − nNbDecimal), with the sign applied last.
			char[] szCarac = sChaine.Trim().ToCharArray();
			if (szCarac.Length != 0) {
				if (szCarac[nCpt] == '+') {
					nCpt = nCpt + 1;
					nSigne = 1;
				} else if (szCarac[nCpt] == '-') {
					nCpt = nCpt + 1;
					nSigne = -1;
				} else {
					nSigne = 1;
				}
				while (nCpt < szCarac.Length && char.IsDigit(szCarac[nCpt])) {
					dReel = dReel * 10.0;
					dReel = dReel + (int) char.GetNumericValue(szCarac[nCpt]);
					nCpt = nCpt + 1;
				}
				// Only '.' is taken as a decimal point; a ',' ends the number, so "3,5" gives 3.
				if (nCpt < szCarac.Length && szCarac[nCpt] == '.') {
					nCpt = nCpt + 1;
				}
				while (nCpt < szCarac.Length && char.IsDigit(szCarac[nCpt])) {
					dReel = dReel * 10.0;
					dReel = dReel + (int) char.GetNumericValue(szCarac[nCpt]);
					nNbDecimal = nNbDecimal + 1;
					nCpt = nCpt + 1;
				}
				// An exponent letter with no digits after it leaves the exponent at 0, so "2e"
				// gives 2.
				if (nCpt < szCarac.Length) {
					if (szCarac[nCpt] == 'e' || szCarac[nCpt] == 'E' || szCarac[nCpt] == 'd' || szCarac[nCpt] == 'D') {
						nCpt = nCpt + 1;
						if (nCpt < szCarac.Length && szCarac[nCpt] == '+') {
							nCpt = nCpt + 1;
							nSignePuissance = 1;
						} else if (nCpt < szCarac.Length && szCarac[nCpt] == '-') {
							nCpt = nCpt + 1;
							nSignePuissance = -1;
						} else {
							nSignePuissance = 1;
						}
						while (nCpt < szCarac.Length && char.IsDigit(szCarac[nCpt])) {
							nPuissance = nPuissance * 10;
							nPuissance = nPuissance + (int) char.GetNumericValue(szCarac[nCpt]);
							nCpt = nCpt + 1;
						}
						nPuissance = nPuissance * nSignePuissance;
					}
				}
			}
			// Example: "-12.5e2" gives mantissa 125, one decimal digit and exponent 2, so the
			// power is 1 and the result is -1250; ".5" gives 5 × 10^-1 = 0.5; an empty string
			// gives 0.
			nPuissance = nPuissance - nNbDecimal;
			dReel = dReel * nSigne;
			dReel = dReel * System.Math.Pow(10.0, nPuissance);
			return dReel;
		}

		/// <summary>
		///  convertit le format spécifié de la chaîne dans la base d'origine indiquée (2 à 36) en valeur de type réel
		/// </summary>
		public static double s_ChaineVersDouble(string sChaine, int nBase) {
			// The base is clamped to 2..36 first; only a base already in that range is compared
			// with 10, and base 10 goes to the decimal parser, which also handles a sign, a
			// fraction and an exponent.
			if (nBase < 2) {
				nBase = 2;
			} else if (nBase > 36) {
				nBase = 36;
			} else if (nBase == 10) {
				return WDConvertisseur.s_ChaineVersDouble(sChaine);
			}
			// Other bases read only an unsigned whole number: each character's position in the
			// 36-symbol alphabet is its digit value, and the scan stops at the first character
			// that is not a digit of the base. Nothing is trimmed, so a leading space or '-' gives
			// 0.
			sChaine = sChaine.ToLower();
			string baseSymbole = "0123456789abcdefghijklmnopqrstuvwxyz";
			double dValeur = 0;
			foreach (char numba in sChaine) {
				int index = baseSymbole.IndexOf(numba);
				if (index == -1 || index >= nBase) {
					break;
				}
				// Digits are accumulated left to right: "ff" in base 16 gives 15 × 16 + 15 = 255,
				// and "17a" in base 8 stops at 'a' and gives 15.
				dValeur = dValeur * nBase + index;
			}
			return dValeur;
		}

		/// <summary>
		///  convertit un entier 32 bits en un tableau d'octets
		/// </summary>
		public static byte[] s_EntierVersByteArray(int nEntier) {
			// BitConverter uses the machine's byte order (see BitConverter.IsLittleEndian), so the
			// order of the 4 bytes is not fixed across platforms.
			return System.BitConverter.GetBytes(nEntier);
		}

		/// <summary>
		///  convertit un entier 64 bits en un tableau d'octets
		/// </summary>
		public static byte[] s_LongVersByteArray(long lEntier) {
			return System.BitConverter.GetBytes(lEntier);
		}

		/// <summary>
		///  convertit une valeur booléenne en un tableau d'octets
		/// </summary>
		public static byte[] s_BooleenVersByteArray(bool bBool) {
			// The boolean is widened to an int first, so the result is 4 bytes holding 0 or 1, not
			// the single byte that BitConverter.GetBytes(bool) would give.
			int nValeur = System.Convert.ToInt32(bBool);
			return System.BitConverter.GetBytes(nValeur);
		}

		/// <summary>
		///  convertit une chaîne en un tableau d'octets
		/// </summary>
		public static byte[] s_ChaineVersByteArray(string sChaine) {
			// The encoding is UTF-16 little-endian with two bytes per code unit and no byte order
			// mark; s_ByteArrayVersChaine reads this layout back.
			System.Text.UnicodeEncoding uniEncoding = new System.Text.UnicodeEncoding();
			return uniEncoding.GetBytes(sChaine);
		}

		/// <summary>
		///  convertit un tableau d'octets en chaîne
		/// </summary>
		public static string s_ByteArrayVersChaine(byte[] donneesBinaires) {
			int nEnd = donneesBinaires.Length;
			// A trailing odd byte cannot form a UTF-16 unit and is left out, so 5 bytes are read
			// as 4.
			nEnd -= nEnd % 2;
			int nPos;
			// The text ends at the first aligned pair of zero bytes, as in a null-terminated
			// buffer; without such a pair, all even bytes are decoded. Example: 41 00 42 00 00 00
			// 43 00 gives "AB".
			for (nPos = 0; nPos < nEnd; nPos = nPos + 2) {
				if (donneesBinaires[nPos] == 0 && donneesBinaires[nPos + 1] == 0) {
					break;
				}
			}
			System.Text.UnicodeEncoding uniEncoding = new System.Text.UnicodeEncoding();
			return uniEncoding.GetString(donneesBinaires, 0, nPos);
		}

		/// <summary>
		///  convertit un réel en un tableau d'octets
		/// </summary>
		public static byte[] s_DoubleVersByteArray(double dReel) {
			// Gives the eight bytes of the IEEE 754 double, in the machine's byte order.
			return System.BitConverter.GetBytes(dReel);
		}

		/// <summary>
		///  convertit un réel en  entier 32 bits
		/// </summary>
		public static int s_DoubleVersEntier32(double dReel) {
			// Values at or beyond the int range saturate to int.MaxValue or int.MinValue; the rest
			// go through decimal and are truncated toward zero, so 3.9 gives 3 and -3.9 gives -3.
			if (dReel >= int.MaxValue) {
				return int.MaxValue;
			}
			if (dReel <= int.MinValue) {
				return int.MinValue;
			}
			return (int) decimal.Truncate(System.Convert.ToDecimal(dReel));
		}

		/// <summary>
		///  convertit un réel en  entier 64 bits
		/// </summary>
		public static long s_DoubleVersEntier64(double dReel) {
			// 9.223372036854776E+18 is 2^63 as a double, and long.MaxValue itself rounds to it, so
			// any input at or past either bound saturates; inside the bounds the value is
			// truncated toward zero through decimal.
			if (dReel >= 9.223372036854776E+18) {
				return long.MaxValue;
			}
			if (dReel <= -9.223372036854776E+18) {
				return long.MinValue;
			}
			return (long) decimal.Truncate(System.Convert.ToDecimal(dReel));
		}

		/// <summary>
		///  convertit un monétaire en  entier 32 bits
		/// </summary>
		public static int s_MonetaireVersEntier32(decimal dDecimal) {
			// decimal compares exactly with the int bounds; values beyond them saturate, and
			// others are truncated toward zero, so 2.99m gives 2 and -2.99m gives -2.
			if (dDecimal >= int.MaxValue) {
				return int.MaxValue;
			}
			if (dDecimal <= int.MinValue) {
				return int.MinValue;
			}
			return (int) decimal.Truncate(dDecimal);
		}

		/// <summary>
		///  convertit un monétaire en  entier 64 bits
		/// </summary>
		public static long s_MonetaireVersEntier64(decimal dDecimal) {
			// Same saturation against the long bounds, which decimal holds exactly, so
			// long.MaxValue itself is returned by the first test.
			if (dDecimal >= long.MaxValue) {
				return long.MaxValue;
			}
			if (dDecimal <= long.MinValue) {
				return long.MinValue;
			}
			return (long) decimal.Truncate(dDecimal);
		}

		/// <summary>
		///  vrai si la chaine est numérique (xx.dd ou xx ou ,dd )
		/// </summary>
		public static bool EstNumerique(string sChaine) {
			// Only the start of the string is checked, so "12abc" and "-.5x" count as numeric,
			// while " 1" with a leading space and "e5" do not.
			if (sChaine == null || sChaine.Equals("")) {
				return false;
			}
			char sCarac = sChaine[0];
			if (char.IsDigit(sCarac)) {
				return true;
			}
			// A sign must be followed by a digit, or by '.' and a digit; a lone sign or "+." is
			// rejected.
			switch (sCarac) {
				case '.':
					return (sChaine.Length > 1 && char.IsDigit(sChaine[1]));
				case '+':
				case '-':
					if (sChaine.Length <= 1) {
						return false;
					}
					sCarac = sChaine[1];
					if (char.IsDigit(sCarac)) {
						return true;
					}
					if (sCarac == '.') {
						return (sChaine.Length > 2 && char.IsDigit(sChaine[2]));
					}
					break;
			}
			return false;
		}

		/// <summary>
		///  convertit DateTime en WDDate
		/// </summary>
		public static string s_DateTimeVersWDDate(System.DateTime date) {
			// Custom format strings give fixed-width digits: 3 February 2021 becomes "20210203".
			return date.ToString("yyyyMMdd");
		}

		/// <summary>
		///  convertit DateTime en WDDateHeure
		/// </summary>
		public static string s_DateTimeVersWDDateHeure(System.DateTime date) {
			// HH is the 24-hour clock, so 3 February 2021 at 3:05:09 pm gives "20210203150509".
			return date.ToString("yyyyMMddHHmmss");
		}

		/// <summary>
		///  convertit DateTime en WDDateHeureMilli
		/// </summary>
		public static string s_DateTimeVersWDDateHeureMilli(System.DateTime date) {
			// fff appends the milliseconds as three digits.
			return date.ToString("yyyyMMddHHmmssfff");
		}

		/// <summary>
		///  convertit DateTime en WDHeure
		/// </summary>
		public static string s_DateTimeVersWDHeure(System.DateTime date) {
			return date.ToString("HHmmss");
		}

		/// <summary>
		///  convertit DateTime en WDHeureCenti
		/// </summary>
		public static string s_DateTimeVersWDHeureCenti(System.DateTime date) {
			// ff keeps hundredths and drops the last millisecond digit: 14:05:09.123 gives
			// "14050912".
			return date.ToString("HHmmssff");
		}

		/// <summary>
		///  convertit DateTime en WDHeureMilli
		/// </summary>
		public static string s_DateTimeVersWDHeureMilli(System.DateTime date) {
			// 14:05:09.123 gives "140509123".
			return date.ToString("HHmmssfff");
		}

		/// <summary>
		///  convertit une chaîne selon le format donné en date au format WD (AAAAMMJJ)
		/// </summary>
		public static string s_ChaineVersWDDate(string sDate, string sFormat) {
			// Format letters are matched without regard to case. nI walks the format, and each
			// field is read at nShift + nI in sDate; nShift grows by one each time a one-letter
			// month or day field turns out to hold two digits. Characters other than A, Y, M, D
			// and J are skipped without being compared, so any separator is accepted.
			sFormat = sFormat.ToUpper();
			int nAnnee = 0;
			int nMois = 0;
			int nJour = 0;
			int nSize = sFormat.Length;
			int nI = 0;
			int nShift = 0;
			char[] tcFmt = new char[4];
			string sResult;
			try {
				while (nI < nSize) {
					switch (sFormat[nI]) {
						case 'A':
						case 'Y':
							// Four letters read a four-digit year; two letters read a two-digit
							// year pivoted at 50, so "50" becomes 2050 and "51" becomes 1951. nI
							// is moved past the extra letters before the loop's own step.
							GARRIRO.Interne.Util.UtilChaine.Fill(tcFmt, sFormat[nI], 0, -1);
							// The four-letter run is looked up from the start of the format, so it
							// matches only when its first occurrence begins at nI.
							if (sFormat.IndexOf(new string(tcFmt, 0, 4)) == nI) {
								nAnnee = WDConvertisseur.s_ChaineVersEntier(GARRIRO.Interne.Util.UtilChaine.Milieu(sDate, nShift + nI, 4));
								nI = nI + 3;
							} else if (sFormat.IndexOf(new string(tcFmt, 0, 2), nI) == nI) {
								string sTemp = GARRIRO.Interne.Util.UtilChaine.Milieu(sDate, nShift + nI, 2);
								if (WDConvertisseur.s_ChaineVersEntier(sTemp) <= 50) {
									sTemp = "20" + sTemp;
								} else {
									sTemp = "19" + sTemp;
								}
								nAnnee = WDConvertisseur.s_ChaineVersEntier(sTemp);
								nI = nI + 1;
							}
							break;
						case 'M':
							// MM reads two characters. A single M reads one character and also
							// two; if the two readings differ, the second digit belongs to the
							// month, which then takes two characters and shifts later fields right
							// by one.
							if (sFormat.IndexOf("MM", nI) == nI) {
								nMois = WDConvertisseur.s_ChaineVersEntier(GARRIRO.Interne.Util.UtilChaine.Milieu(sDate, nShift + nI, 2));
								nI = nI + 1;
							} else if (sFormat.IndexOf("M", nI) == nI) {
								nMois = WDConvertisseur.s_ChaineVersEntier(GARRIRO.Interne.Util.UtilChaine.Milieu(sDate, nShift + nI, 1));
								int nTemp = WDConvertisseur.s_ChaineVersEntier(GARRIRO.Interne.Util.UtilChaine.Milieu(sDate, nShift + nI, 2));
								if (nMois != nTemp) {
									nMois = nTemp;
									nShift = nShift + 1;
								}
							}
							break;
						case 'D':
						case 'J':
							GARRIRO.Interne.Util.UtilChaine.Fill(tcFmt, sFormat[nI], 0, -1);
							// Day fields follow the same one- or two-digit rule as months.
							if (sFormat.IndexOf(new string(tcFmt, 0, 2), nI) == nI) {
								nJour = WDConvertisseur.s_ChaineVersEntier(GARRIRO.Interne.Util.UtilChaine.Milieu(sDate, nShift + nI, 2));
								nI = nI + 1;
							} else if (sFormat.IndexOf(sFormat[nI], nI) == nI) {
								nJour = WDConvertisseur.s_ChaineVersEntier(GARRIRO.Interne.Util.UtilChaine.Milieu(sDate, nShift + nI, 1));
								int nTemp = WDConvertisseur.s_ChaineVersEntier(GARRIRO.Interne.Util.UtilChaine.Milieu(sDate, nShift + nI, 2));
								if (nJour != nTemp) {
									nJour = nTemp;
									nShift = nShift + 1;
								}
							}
							break;
					}
					nI = nI + 1;
				}
				// A zero year, month or day (including a field absent from the format), or a date
				// whose length differs from the format length plus the shift, gives an empty
				// string instead of an error.
				if (nAnnee == 0 || nMois == 0 || nJour == 0) {
					sResult = "";
				} else if (sDate.Length != nSize + nShift) {
					sResult = "";
				} else {
					// Example: "1/12/2020" with format "D/M/YYYY" reads day 1, then month 12 with
					// nShift 1, then year 2020 from position 5; the length check 9 = 8 + 1 passes
					// and the result is "20201201".
					sResult = string.Format("{0:D4}{1:D2}{2:D2}", nAnnee, nMois, nJour);
				}
			} catch (System.IndexOutOfRangeException) {
				// An IndexOutOfRangeException raised while reading the fields also gives an empty
				// string.
				sResult = "";
			}
			return sResult;
		}

		/// <summary>
		///  convertit une date au format WD (AAAAMMJJ) en chaîne
		/// </summary>
		public static string s_WDDateVersChaineBrute(GARRIRO.Public.Core.Types.WDDate date) {
			// Zero-padded to 4, 2 and 2 digits, so 2021, 2, 3 gives "20210203".
			return string.Format("{0:D4}{1:D2}{2:D2}", date.Annee, date.Mois, date.Jour);
		}

		/// <summary>
		///  convertit une heure au format WD (HHMMSSCCC) en chaîne selon le format spécifié
		/// </summary>
		public static string s_WDHeureVersChaineFormatee(GARRIRO.Public.Core.Types.WDHeure heure, string sFormat = "HH:MM:SS:CC") {
			string sResult = sFormat;
			int nHeure = heure.Heure;
			// With "AP" in the format, hours above 12 are reduced by 12 (13 becomes 1); 0 and 12
			// stay as they are, and the letters AP are left in the text.
			if (sFormat.Contains("AP") && nHeure > 12) {
				nHeure -= 12;
			}
			// Tokens are replaced in a fixed order, with "CCC" before "CC" so that a three-letter
			// run gives milliseconds instead of hundredths followed by a stray C. With the default
			// format, 14:05:09.123 gives "14:05:09:12".
			sResult = sResult.Replace("HH", string.Format("{0:D2}", nHeure));
			sResult = sResult.Replace("MM", string.Format("{0:D2}", heure.Minute));
			sResult = sResult.Replace("SS", string.Format("{0:D2}", heure.Seconde));
			sResult = sResult.Replace("CCC", string.Format("{0:D3}", heure.MilliSeconde));
			sResult = sResult.Replace("CC", string.Format("{0:D2}", heure.MilliSeconde / 10));
			return sResult;
		}

		/// <summary>
		///  convertit une heure au format WD (HHMMSSCCC) en chaîne
		/// </summary>
		public static string s_WDHeureVersChaineBrute(GARRIRO.Public.Core.Types.WDHeure heure) {
			// Nine digits, HHMMSSCCC, so 14:05:09.123 gives "140509123".
			return string.Format("{0:D2}{1:D2}{2:D2}{3:D3}", heure.Heure, heure.Minute, heure.Seconde, heure.MilliSeconde);
		}

		/// <summary>
		///  convertit une date heure au format WD (AAAAMMJJHHMMSSCCC) en chaîne
		/// </summary>
		public static string s_WDDateHeureVersChaineBrute(GARRIRO.Public.Core.Types.WDDateHeure dateHeure) {
			// Seventeen digits, date then time, in the same layout as the two extractors below.
			return string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}{6:D3}", dateHeure.Annee, dateHeure.Mois, dateHeure.Jour, dateHeure.Heure, dateHeure.Minute, dateHeure.Seconde, dateHeure.MilliSeconde);
		}

		/// <summary>
		///  interne
		/// </summary>
		public static string s_WDDateHeureExtraitHeureBrute(GARRIRO.Public.Core.Types.WDDateHeure dateHeure) {
			// Gives the time part of the s_WDDateHeureVersChaineBrute layout.
			return string.Format("{0:D2}{1:D2}{2:D2}{3:D3}", dateHeure.Heure, dateHeure.Minute, dateHeure.Seconde, dateHeure.MilliSeconde);
		}

		/// <summary>
		///  interne
		/// </summary>
		public static string s_WDDateHeureExtraitDateBrute(GARRIRO.Public.Core.Types.WDDateHeure dateHeure) {
			// Gives the date part, laid out as in s_WDDateVersChaineBrute.
			return string.Format("{0:D4}{1:D2}{2:D2}", dateHeure.Annee, dateHeure.Mois, dateHeure.Jour);
		}

		/// <summary>
		///  convertit une WDDuree en une chaîne formatée en decalage, ajd/aam/ajj/ajh/amm/ass/acc(ou aacc)
		/// </summary>
		public static string s_WDDureeVersChaineBrute(GARRIRO.Public.Core.Types.WDDuree duree, bool bCompleteAvec0EtEnCenti = false) {
			// Each field is written as an absolute value, and the sign comes from GetDuree for the
			// whole duration. Without padding the result is an optional "-", the days unpadded,
			// then HH, MM, SS and three millisecond digits, so 1 day 2:03:04.005 gives
			// "1020304005". With bCompleteAvec0EtEnCenti there is always a sign, seven day digits
			// and hundredths, giving "+000000102030400".
			if (!bCompleteAvec0EtEnCenti) {
				return string.Format("{0:S}{1:D}{2:D2}{3:D2}{4:D2}{5:D3}", duree.GetDuree() < 0 ? "-" : "", System.Math.Abs(duree.Jour), System.Math.Abs(duree.Heure), System.Math.Abs(duree.Minute), System.Math.Abs(duree.Seconde), System.Math.Abs(duree.MilliSeconde));
			} else {
				return string.Format("{0:S}{1:D7}{2:D2}{3:D2}{4:D2}{5:D2}", duree.GetDuree() < 0 ? "-" : "+", System.Math.Abs(duree.Jour), System.Math.Abs(duree.Heure), System.Math.Abs(duree.Minute), System.Math.Abs(duree.Seconde), System.Math.Abs(duree.MilliSeconde) / 10);
			}
		}

		/// <summary>
		///  convertit une date au format WD (AAAAMMJJ) en entier
		/// </summary>
		public static int s_WDDateVersEntier(GARRIRO.Public.Core.Types.WDDate wddate, bool bDebutAnnee) {
			// With bDebutAnnee the day of the year, 1 to 366, is returned (1 March 2020 gives 61);
			// this constructor is not wrapped, so an invalid date throws
			// ArgumentOutOfRangeException instead of DATE_INVALIDE.
			if (bDebutAnnee) {
				System.DateTime dt = new System.DateTime(wddate.Annee, wddate.Mois, wddate.Jour, WDConvertisseur.__s_GetCalendar());
				return dt.DayOfYear;
			} else {
				return wddate.GetInt();
			}
		}

		/// <summary>
		///  interne
		/// </summary>
		public static int s_GetNbJourDepuisOrigine(int nAnnee, int nMois, int nJour) {
			System.Globalization.GregorianCalendar cal = WDConvertisseur.__s_GetCalendar();
			// (Y − 1)/4 − (Y − 1)/100 + (Y − 1)/400 counts Gregorian leap years from year 1 to Y −
			// 1, and 436 is that count for 1799, so nNbAnneeBis counts leap years from 1800 to Y −
			// 1 and nNbAnnee counts the other years in that span.
			int nNbAnneeBis = (nAnnee - 1) / 4 - (nAnnee - 1) / 100 + (nAnnee - 1) / 400 - 436;
			int nNbAnnee = nAnnee - 1800 - nNbAnneeBis;
			// The date is built outside any try, so invalid fields throw
			// ArgumentOutOfRangeException directly.
			System.DateTime d = new System.DateTime(nAnnee, nMois, nJour, cal);
			int nNbJour = d.DayOfYear;
			int decalage = 0;
			// This is the same pre-1582 century gap as in s_EntierVersDateTime, for dates on or
			// before 4 Oct 1582.
			if (nAnnee < 1582 || nAnnee == 1582 && (nMois < 10 || nMois == 10 && nJour <= 4)) {
				int nSiecle = (nAnnee - 1500) / 100;
				decalage = 10 - (nSiecle - nSiecle / 4);
			}
			// Example: 1 January 1800 gives 0 + 0 + 1 = 1 and 1 January 1801 gives 365 + 1 = 366,
			// the numbers that s_EntierVersDateTime maps back to those dates. The shift is added
			// here, where s_EntierVersDateTime subtracts it.
			return nNbAnneeBis * 366 + nNbAnnee * 365 + nNbJour + decalage;
		}

		/// <summary>
		///  interne
		/// </summary>
		public static GARRIRO.Public.Core.Types.WDDuree s_ChaineVersWDDuree(string ssChaine, string sFormat) {
			// Format and text are read together from their last characters backward, so fields
			// align on the right and leading parts may be missing; the loop ends when either one
			// is used up. An empty format returns a default WDDuree.
			int nSizeFormat = sFormat.Length;
			int nSizeChaine = ssChaine.Length;
			if (nSizeFormat == 0) {
				return new GARRIRO.Public.Core.Types.WDDuree();
			}
			bool bNeg = false;
			int nJours = 0;
			int nHeures = 0;
			int nMinutes = 0;
			int nSecondes = 0;
			int nMilliSecondes = 0;
			int nFormat = nSizeFormat - 1;
			int nChaine = nSizeChaine - 1;
			while (nFormat >= 0) {
				char f = sFormat[nFormat];
				if (nChaine < 0) {
					break;
				}
				switch (f) {
					case '+':
						// '+' in the format marks a sign position: a '-' at the matching place in
						// the text makes the duration negative, and any other character leaves it
						// positive.
						if (nChaine >= 0 && ssChaine.IndexOf('-', nChaine) == nChaine) {
							bNeg = true;
						}
						nChaine = nChaine - 1;
						nFormat = nFormat - 1;
						break;
					case 'L':
						// A run of L is the fraction of a second: LLL gives milliseconds, LL
						// hundredths (×10) and L tenths (×100). Each read is clipped at the start
						// of the text, so "5" under "LL" gives 50.
						if (nFormat >= 2 && sFormat.IndexOf("LLL", nFormat - 2) == nFormat - 2) {
							nMilliSecondes = WDConvertisseur.s_ChaineVersEntier(ssChaine.Substring(System.Math.Max(nChaine - 2, 0), System.Math.Min(3, nChaine + 1)));
							nChaine = nChaine - 3;
							nFormat = nFormat - 3;
						} else if (nFormat >= 1 && sFormat.IndexOf("LL", nFormat - 1) == nFormat - 1) {
							nMilliSecondes = 10 * WDConvertisseur.s_ChaineVersEntier(ssChaine.Substring(System.Math.Max(0, nChaine - 1), System.Math.Min(2, nChaine + 1)));
							nChaine = nChaine - 2;
							nFormat = nFormat - 2;
						} else {
							nMilliSecondes = 100 * WDConvertisseur.s_ChaineVersEntier(ssChaine.Substring(System.Math.Max(0, nChaine), System.Math.Min(1, nChaine + 1)));
							nChaine = nChaine - 1;
							nFormat = nFormat - 1;
						}
						break;
					case 'S':
						// Doubled S, M and H read two digits; a single letter only skips one
						// character of the text without reading a value.
						if (nFormat >= 1 && sFormat.IndexOf("SS", nFormat - 1) == nFormat - 1) {
							nSecondes = WDConvertisseur.s_ChaineVersEntier(ssChaine.Substring(System.Math.Max(0, nChaine - 1), System.Math.Min(2, nChaine + 1)));
							nChaine = nChaine - 2;
							nFormat = nFormat - 2;
						} else {
							nChaine = nChaine - 1;
							nFormat = nFormat - 1;
						}
						break;
					case 'M':
						if (nFormat >= 1 && sFormat.IndexOf("MM", nFormat - 1) == nFormat - 1) {
							nMinutes = WDConvertisseur.s_ChaineVersEntier(ssChaine.Substring(System.Math.Max(0, nChaine - 1), System.Math.Min(2, nChaine + 1)));
							nChaine = nChaine - 2;
							nFormat = nFormat - 2;
						} else {
							nChaine = nChaine - 1;
							nFormat = nFormat - 1;
						}
						break;
					case 'H':
						if (nFormat >= 1 && sFormat.IndexOf("HH", nFormat - 1) == nFormat - 1) {
							nHeures = WDConvertisseur.s_ChaineVersEntier(ssChaine.Substring(System.Math.Max(0, nChaine - 1), System.Math.Min(2, nChaine + 1)));
							nChaine = nChaine - 2;
							nFormat = nFormat - 2;
						} else {
							nChaine = nChaine - 1;
							nFormat = nFormat - 1;
						}
						break;
					case 'J':
						// J takes every digit to its left, however many there are, so the day
						// count may have any width; the digits are collected in reverse and turned
						// back before parsing. The text position stops on the first non-digit,
						// while the format moves by one letter.
						System.Text.StringBuilder sTemp = new System.Text.StringBuilder();
						for (; nChaine >= 0; nChaine--) {
							if (!char.IsDigit(ssChaine[nChaine])) {
								break;
							}
							sTemp.Append(ssChaine[nChaine]);
						}
						nJours = WDConvertisseur.s_ChaineVersEntier(GARRIRO.Interne.Util.UtilChaine.Reverse(((object) sTemp).ToString()));
						nFormat = nFormat - 1;
						break;
					// Any other format character consumes one text character without checking it.
					default:
						nChaine = nChaine - 1;
						nFormat = nFormat - 1;
						break;
				}
			}
			// Example: "-3 04:05:06.789" with format "+J HH:MM:SS.LLL" gives a negative duration
			// of 3 days, 4 h, 5 min, 6 s and 789 ms.
			return new GARRIRO.Public.Core.Types.WDDuree(nJours, nHeures, nMinutes, nSecondes, nMilliSecondes, bNeg);
		}

		/// <summary>
		///  convertit un WDObjet en WDDate
		/// </summary>
		public static GARRIRO.Public.Core.Types.WDDate s_WDObjet2WDDate(GARRIRO.Public.Core.Types.WDObjet obj, bool bVerifValidite, bool bErreurDetaillee) {
			GARRIRO.Public.Core.Types.WDDate wdVal = null;
			// A value that is already a WDDate is used as held, and any other value goes through
			// the WDDate constructor. Validation runs only when bVerifValidite is set, with
			// bErreurDetaillee passed on.
			if (obj.GetValeur() is GARRIRO.Public.Core.Types.WDDate) {
				wdVal = (GARRIRO.Public.Core.Types.WDDate) obj.GetValeur();
			} else {
				wdVal = new GARRIRO.Public.Core.Types.WDDate(obj);
			}
			if (bVerifValidite) {
				wdVal.VerifDateAndThrow(bErreurDetaillee);
			}
			return wdVal;
		}

		/// <summary>
		///  convertit un WDObjet en WDHeure
		/// </summary>
		public static GARRIRO.Public.Core.Types.WDHeure s_WDObjetVersWDHeure(GARRIRO.Public.Core.Types.WDObjet obj, bool bVerifValidite) {
			GARRIRO.Public.Core.Types.WDHeure wdVal = null;
			// Same pattern for times; VerifHeureAndThrow takes no detail flag.
			if (obj.GetValeur() is GARRIRO.Public.Core.Types.WDHeure) {
				wdVal = (GARRIRO.Public.Core.Types.WDHeure) obj.GetValeur();
			} else {
				wdVal = new GARRIRO.Public.Core.Types.WDHeure(obj);
			}
			if (bVerifValidite) {
				wdVal.VerifHeureAndThrow();
			}
			return wdVal;
		}

		/// <summary>
		///  convertit un WDObjet en WDDateHeure
		/// </summary>
		public static GARRIRO.Public.Core.Types.WDDateHeure s_WDObjetVersWDDateHeure(GARRIRO.Public.Core.Types.WDObjet obj, bool bVerifValidite, bool bErreurDetaillee) {
			GARRIRO.Public.Core.Types.WDDateHeure wdVal = null;
			// Same pattern for date-times, passing the detail flag to VerifDateHeureAndThrow.
			if (obj.GetValeur() is GARRIRO.Public.Core.Types.WDDateHeure) {
				wdVal = (GARRIRO.Public.Core.Types.WDDateHeure) obj.GetValeur();
			} else {
				wdVal = new GARRIRO.Public.Core.Types.WDDateHeure(obj);
			}
			if (bVerifValidite) {
				wdVal.VerifDateHeureAndThrow(bErreurDetaillee);
			}
			return wdVal;
		}

		/// <summary>
		///  Convertit un objet WD en WD Durée.
		/// </summary>
		public static GARRIRO.Public.Core.Types.WDDuree s_WDObjetVersWDDuree(GARRIRO.Public.Core.Types.WDObjet obj) {
			// Durations are converted the same way but are never validated here.
			if (obj.GetValeur() is GARRIRO.Public.Core.Types.WDDuree) {
				return (GARRIRO.Public.Core.Types.WDDuree) obj.GetValeur();
			}
			return new GARRIRO.Public.Core.Types.WDDuree(obj);
		}

		/// <summary>
		///  convertit un tableau de WDObjet en tableau de chaines
		/// </summary>
		public static string[] s_tabWDObjetVersTabString(GARRIRO.Public.Core.Types.WDObjet[] tabSource) {
			// Produces one string per element, in the same order; a null element fails on
			// GetString.
			int nSize = tabSource.Length;
			string[] retour = new string[nSize];
			for (int nI = 0; nI < nSize; nI = nI + 1) {
				retour[nI] = tabSource[nI].GetString();
			}
			return retour;
		}

		/// <summary>
		///  convertit un réel en chaîne
		/// </summary>
		public static string s_DoubleVersChaine(double dValeur) {
			// Reals are written with 13 significant digits through s_FormaterReel.
			return WDConvertisseur.s_FormaterReel(dValeur, 13);
		}

		/// <summary>
		///  convertit un monétaire en chaîne
		/// </summary>
		public static string s_DecimalVersChaine(decimal dValeur) {
			// A copy of the invariant format is changed because InvariantInfo is read-only; with
			// no group separator and '.' as the point, the text does not depend on the current
			// culture. The decimal keeps its scale, so 1.50m gives "1.50".
			System.Globalization.NumberFormatInfo format = (System.Globalization.NumberFormatInfo) System.Globalization.NumberFormatInfo.InvariantInfo.Clone();
			format.NumberGroupSeparator = "";
			format.NumberDecimalSeparator = ".";
			return dValeur.ToString(format);
		}

		/// <summary>
		///  Convertir un réel en String formatté.
		/// </summary>
		public static string s_FormaterReel(double dReel, int nPrecision) {
			// Both infinities give "1.#INF", with no sign.
			if (double.IsInfinity(dReel)) {
				return "1.#INF";
			}
			// The invariant text goes to __s_FmtNum, which rounds it to nPrecision significant
			// digits and trims zeros; that text may carry an exponent, such as "1.5E-05".
			System.Globalization.NumberFormatInfo format = (System.Globalization.NumberFormatInfo) System.Globalization.NumberFormatInfo.InvariantInfo.Clone();
			format.NumberGroupSeparator = "";
			format.NumberDecimalSeparator = ".";
			format.NumberDecimalDigits = nPrecision + 1;
			string sTemp = dReel.ToString(format);
			return WDConvertisseur.__s_FmtNum(sTemp, nPrecision);
		}

		/// <summary>
		///  PERMET DE REFORMATER UN REEL
		/// </summary>
		private static string __s_FmtNum(string sReel, int nPre) {
			System.Text.StringBuilder szBuilder = new System.Text.StringBuilder(81);
			string sPuissance = "";
			char c = '\0';
			szBuilder.Append(sReel.Trim());
			// The exponent after 'E' or 'e' is split off into sPuissance and removed, leaving only
			// the mantissa; a leading '+' is then dropped.
			for (int i = 0; i < szBuilder.Length; i++) {
				char cTemp = szBuilder[i];
				if (cTemp == 'E' || cTemp == 'e') {
					sPuissance = szBuilder.ToString(i + 1, szBuilder.Length - (i + 1));
					szBuilder.Remove(i, szBuilder.Length - i);
					break;
				}
			}
			if (szBuilder[0] == '+') {
				szBuilder.Remove(0, 1);
			}
			if (sPuissance.Length > 0) {
				// With an exponent, the decimal separator is removed and pPtVirg is set on the
				// digit before it. Each unit of exponent moves that position by one digit, and a
				// negative exponent inserts '0' when it runs past the first digit or onto the
				// sign. The loop stops once the text reaches 50 characters, and a '.' is then
				// inserted after the position. Example: "1.5E-05" becomes "15", gains five leading
				// zeros and ends as "0.000015".
				int nRealPuissance = System.Convert.ToInt32(sPuissance);
				int pPtVirg = szBuilder.ToString().IndexOfAny(new char[] {
					'.',
					','
				});
				if (pPtVirg < 0) {
					pPtVirg = szBuilder.Length;
				}
				szBuilder.Remove(pPtVirg, 1);
				pPtVirg = pPtVirg - 1;
				int nLenSzBuilder = szBuilder.Length;
				while (nRealPuissance != 0) {
					if (nLenSzBuilder >= 50) {
						break;
					}
					if (nRealPuissance < 0) {
						pPtVirg = pPtVirg - 1;
						if (pPtVirg < 0 || !char.IsDigit(szBuilder[pPtVirg])) {
							pPtVirg = pPtVirg + 1;
							szBuilder.Insert(pPtVirg, "0");
							nLenSzBuilder = nLenSzBuilder + 1;
						}
						nRealPuissance = nRealPuissance + 1;
					} else {
						pPtVirg = pPtVirg + 1;
						if (szBuilder[pPtVirg] == 0) {
							szBuilder.Insert(pPtVirg, "0");
							nLenSzBuilder = nLenSzBuilder + 1;
						}
						nRealPuissance = nRealPuissance - 1;
					}
				}
				if (szBuilder[pPtVirg] != 0) {
					pPtVirg = pPtVirg + 1;
					if (szBuilder[pPtVirg] != 0) {
						szBuilder.Insert(pPtVirg, ".");
					}
				}
			}
			int j = 0;
			int nLen;
			bool bArrondi;
			// Rounding to nPre significant digits, where a precision of 0 turns rounding off: j
			// first skips the sign, the point and leading zeros up to the first non-zero digit,
			// and if there is no such digit nothing is rounded.
			if (nPre != 0) {
				while (j < szBuilder.Length && (c = szBuilder[j]) != 0) {
					if (char.IsDigit(c) && c != '0') {
						break;
					}
					j = j + 1;
				}
				if (c != '0') {
					bArrondi = false;
					// nPre digits are counted down. At the first digit past them, a value of '5'
					// or more cuts the text there and carries into the digit before via
					// __s_FmtInc; otherwise that digit and every later one become '0'. With nPre
					// 3, "0.0123456" becomes "0.0123000" and "0.0123556" becomes "0.0124"; digits
					// before the point are zeroed too, so "12345" with nPre 2 gives "12000".
					while (j < szBuilder.Length && (c = szBuilder[j]) != 0) {
						if (char.IsDigit(c)) {
							if (nPre == 0) {
								if (!bArrondi) {
									if (szBuilder[j] >= '5') {
										szBuilder.Remove(j, szBuilder.Length - j);
										WDConvertisseur.__s_FmtInc(szBuilder, j - 1);
										j = szBuilder.Length;
									}
									bArrondi = true;
								}
								if (j < szBuilder.Length) {
									szBuilder[j] = '0';
								}
							} else {
								nPre = nPre - 1;
							}
						}
						j = j + 1;
					}
				}
			}
			// Trailing zeros are trimmed only when the text has a '.' or ',': from the end, zeros
			// are removed and then the separator if it is reached, so "0.0123000" gives "0.0123"
			// and "2.000" gives "2", while "12000" is kept.
			j = 0;
			while (j < szBuilder.Length && (c = szBuilder[j]) != 0) {
				if (c == '.' || c == ',') {
					break;
				}
				j = j + 1;
			}
			if (j < szBuilder.Length) {
				nLen = szBuilder.Length;
				j = nLen - 1;
				while (nLen-- > 0) {
					if ((c = szBuilder[j]) == '0') {
						szBuilder.Remove(j, 1);
					} else if (c == '.' || c == ',') {
						szBuilder.Remove(j, 1);
						break;
					} else {
						break;
					}
					j = j - 1;
				}
			}
			j = 0;
			while (j < szBuilder.Length && szBuilder[j] != 0) {
				if (szBuilder[j] != '0' && char.IsDigit(szBuilder[j])) {
					break;
				}
				j = j + 1;
			}
			if (j < szBuilder.Length && szBuilder[j] == 0) {
				if (szBuilder[0] == '-') {
					szBuilder.Remove(0, 1);
				}
			}
			// A last pass, for '.' only, again strips zeros and a bare point left at the end.
			if (((object) szBuilder).ToString().IndexOf('.') >= 0) {
				nLen = szBuilder.Length - 1;
				while (nLen >= 0 && szBuilder[nLen] == '0') {
					szBuilder.Remove(nLen, 1);
					nLen = nLen - 1;
				}
				if (szBuilder[nLen] == '.') {
					szBuilder.Remove(nLen, 1);
				}
			}
			return ((object) szBuilder).ToString();
		}

		/// <summary>
		///  PERMET DE REFORMATER UN REEL: INCREMENTATION DE LA POSITION CRT
		/// </summary>
		private static void __s_FmtInc(System.Text.StringBuilder szBuilder, int nPosCrt) {
			// Adds one at nPosCrt with decimal carry: non-digits such as '.' or '-' are passed
			// over, a '9' becomes '0' and carries left, and the first other digit is raised by
			// one. If the carry passes the leftmost digit, a '1' is inserted before it, so "0.999"
			// carried from its last digit gives "1.000" and "-99" gives "-100".
			bool bArrondi = true;
			int nIndexGlobal = -1;
			while (nPosCrt >= 0 && bArrondi != false) {
				char cTemp = szBuilder[nPosCrt];
				if (char.IsDigit(cTemp)) {
					nIndexGlobal = nPosCrt;
					if (cTemp < '9') {
						szBuilder[nPosCrt] = (char) (cTemp + 1);
						bArrondi = false;
					} else {
						szBuilder[nPosCrt] = '0';
						bArrondi = true;
					}
				}
				nPosCrt = nPosCrt - 1;
			}
			if (bArrondi && nIndexGlobal >= 0) {
				szBuilder.Insert(nIndexGlobal, "1");
			}
		}
	}
}
