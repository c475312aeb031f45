/*
 * Keeps a holiday calendar registered as a context. Holiday patterns are added as short strings,
 * and each string's length decides its kind. A date is a holiday when any stored pattern matches
 * it. Dates are packed by PackedDate into one long that holds day, month, year, weekday and week
 * of month, and each HolidayPattern compares only the fields its kind needs. SetYear computes
 * Easter and four dates at fixed offsets from it into a month/day table exposed as DatePaques, and
 * the Easter-based kinds go to MatchesEasterDate. AddPattern, Matches and Reset lock on the
 * instance.
 */
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Interne.Core.Types;
using GARRIRO.Interne.Util.UtilDateHeure;
using GARRIRO.Public.Core.Types;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Holidays
{
    public partial class HolidayCalendar : IWDContexte
    {
        /// <summary>
        /// Pattern kinds. The first five also index the rows of dates, and being const lets
        /// HolidayPattern.Matches use them as case labels.
        /// </summary>
        internal const int PAQUES = 0;
        internal const int ASCENSION = 1;
        internal const int LUNDI_PAQUES = 2;
        internal const int LUNDI_PENTECOTE = 3;
        internal const int VENDREDI_SAINT = 4;
        internal const int JOUR_MOIS = 5;
        internal const int JOUR_SEMAINE_MOIS = 6;
        internal const int DATE_COMPLETE = 7;
        /// <summary>
        /// Two-character tags that AddPattern recognizes for the five Easter-based kinds; the
        /// static constructor assigns them.
        /// </summary>
        internal static readonly string PaquesTag;
        internal static readonly string LundiPaquesTag;
        internal static readonly string LundiPentecoteTag;
        internal static readonly string AscensionTag;
        internal static readonly string VendrediSaintTag;
        /// <summary>
        /// Stays null until the first AddPattern call. IsHoliday treats null, unlike an empty list,
        /// as a calendar that was never set up.
        /// </summary>
        private List<HolidayPattern> m_lstJoursFeries;
        /// <summary>
        /// Year whose Easter dates are held in dates, or -1 when no year is held. SetYear compares
        /// against it so it can skip the computation.
        /// </summary>
        internal short cachedYear = -1;
        /// <summary>
        /// Five rows by kind, with column 0 for the month and column 1 for the day. It is allocated
        /// once and overwritten for later years.
        /// </summary>
        internal short[,] dates;

        static HolidayCalendar()
        {
            PaquesTag = "@1";
            LundiPaquesTag = "@5";
            LundiPentecoteTag = "@3";
            AscensionTag = "@2";
            VendrediSaintTag = "@4";
            // Registers the type under the same context kind that Type reports and Current looks
            // up.
            ContexteManager.s_DeclareContexte(TypeContexte.CTX_JOURFERIE, typeof(HolidayCalendar));
        }

        public override TypeContexte Type
        {
            get
            {
                return TypeContexte.CTX_JOURFERIE;
            }
        }

        public override bool Global
        {
            get
            {
                return true;
            }
        }

        public static HolidayCalendar Current
        {
            get
            {
                // The as cast yields null when the current context holds no HolidayCalendar for
                // that kind.
                return ContexteManager.Current.GetContexte(TypeContexte.CTX_JOURFERIE) as HolidayCalendar;
            }
        }

        public short[,] DatePaques
        {
            // Returns the live array, so later SetYear calls change what a caller holds. It is
            // null before any successful SetYear.
            get => 
                this.dates;
        }

        /// <summary>
        /// Skips the work when the year is unchanged. If the computation fails, dates becomes null
        /// and no year is cached.
        /// </summary>
        public void SetYear(int nAnnee)
        {
            if (nAnnee != this.cachedYear)
            {
                DateTime date = default(DateTime);
                if (UtilDateHeure.s_bGetJourDePaques(nAnnee, ref date))
                {
                    if (this.dates == null)
                    {
                        this.dates = new short[5, 2];
                    }
                    this.dates[PAQUES, 0] = (short) date.Month;
                    this.dates[PAQUES, 1] = (short) date.Day;
                    // Each date is built from the previous one, so the offsets from Easter are -2,
                    // +1, +39 and +50. With Easter on 20 April this gives 18 April, 21 April, 29
                    // May and 9 June.
                    DateTime date2 = date.AddDays(-2.0);
                    this.dates[VENDREDI_SAINT, 0] = (short) date2.Month;
                    this.dates[VENDREDI_SAINT, 1] = (short) date2.Day;
                    DateTime date3 = date2.AddDays(3.0);
                    this.dates[LUNDI_PAQUES, 0] = (short) date3.Month;
                    this.dates[LUNDI_PAQUES, 1] = (short) date3.Day;
                    DateTime date4 = date3.AddDays(38.0);
                    this.dates[ASCENSION, 0] = (short) date4.Month;
                    this.dates[ASCENSION, 1] = (short) date4.Day;
                    DateTime date5 = date4.AddDays(11.0);
                    this.dates[LUNDI_PENTECOTE, 0] = (short) date5.Month;
                    this.dates[LUNDI_PENTECOTE, 1] = (short) date5.Day;
                    // The year is cached only after all five rows are written.
                    this.cachedYear = (short) nAnnee;
                }
                else
                {
                    // Dropping the array means dates from another year cannot be read.
                    this.dates = null;
                    this.cachedYear = -1;
                }
            }
        }

        /// <summary>
        /// Synchronized locks on the instance, as do Matches and Reset, so adding to the list never
        /// overlaps iterating over it.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddPattern(string sJourFerie)
        {
            if (this.m_lstJoursFeries == null)
            {
                this.m_lstJoursFeries = new List<HolidayPattern>();
            }
            // The length picks the kind. Strings of any other length, and strings that are not
            // recognized, are dropped without an error, while duplicates are appended again.
            int length = sJourFerie.Length;
            int nPatternComparaison = -1;
            switch (length)
            {
                // Only the five tags are accepted. Any other two-character string leaves the kind
                // at -1 and adds nothing.
                case 2:
                    if (sJourFerie.Equals(PaquesTag))
                    {
                        nPatternComparaison = PAQUES;
                    }
                    else if (sJourFerie.Equals(LundiPaquesTag))
                    {
                        nPatternComparaison = LUNDI_PAQUES;
                    }
                    else if (sJourFerie.Equals(AscensionTag))
                    {
                        nPatternComparaison = ASCENSION;
                    }
                    else if (sJourFerie.Equals(LundiPentecoteTag))
                    {
                        nPatternComparaison = LUNDI_PENTECOTE;
                    }
                    else if (sJourFerie.Equals(VendrediSaintTag))
                    {
                        nPatternComparaison = VENDREDI_SAINT;
                    }
                    if (nPatternComparaison >= 0)
                    {
                        this.m_lstJoursFeries.Add(new HolidayPattern(sJourFerie, nPatternComparaison, this));
                    }
                    return;

                // The format is MMDD, e.g. 1225 for 25 December. The digits are not checked here,
                // so a non-numeric string fails in int.Parse when it is matched.
                case 4:
                    this.m_lstJoursFeries.Add(new HolidayPattern(sJourFerie, JOUR_MOIS, this));
                    return;

                case 6:
                    // The regex is unanchored, but its six characters must cover the whole string,
                    // so only the MM_W_D shape passes, e.g. 05_2_0.
                    if (Regex.IsMatch(sJourFerie, @"[0-9]{2}_[0-9]{1}_[0-9]{1}"))
                    {
                        this.m_lstJoursFeries.Add(new HolidayPattern(sJourFerie, JOUR_SEMAINE_MOIS, this));
                    }
                    return;

                // The format is YYYYMMDD, the same shape that PackedDate.ToKey produces.
                case 8:
                    this.m_lstJoursFeries.Add(new HolidayPattern(sJourFerie, DATE_COMPLETE, this));
                    return;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool Matches(PackedDate jf)
        {
            // An empty or never-created list matches nothing, and the first matching pattern ends
            // the scan.
            if (this.m_lstJoursFeries != null)
            {
                foreach (HolidayPattern f in this.m_lstJoursFeries)
                {
                    if (f.Matches(jf))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool IsHoliday(WDDate dt, bool bWarnOnNull)
        {
            // A null list means AddPattern was never called. After Reset the list is empty, not
            // null, so this warning no longer fires.
            if (this.m_lstJoursFeries == null)
            {
                if (bWarnOnNull)
                {
                    Erreur.ThrowFatal(CalendarFactory.ErrorManager);
                }
                return false;
            }
            // Invalid dates are never holidays and are never packed.
            if (!dt.EstValide())
            {
                return false;
            }
            PackedDate time = new PackedDate(dt);
            return this.Matches(time);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Reset()
        {
            if (this.m_lstJoursFeries != null)
            {
                // The list is cleared rather than set to null, so IsHoliday then returns false
                // without raising the undefined-calendar error.
                this.m_lstJoursFeries.Clear();
            }
        }

        /// <summary>
        /// Packs a date into one long. Bits 0-7 hold the day, 8-15 the month, 16-31 the year, 32-39
        /// the weekday index (0 for Sunday) and 40-47 the week of the month.
        /// </summary>
        public class PackedDate : IComparable
        {
            internal long packedValue;

            private PackedDate(byte nJour, byte nMois, short nAnnee)
            {
                // The shifts are done in int and then widened, e.g. 25 December 2024 packs to
                // 0x07E80C19.
                this.packedValue = ((nJour | ((nMois & 0xff) << 8)) | ((nAnnee & 0xffff) << 0x10));
            }

            public PackedDate(WDDate date) : this((byte) date.Jour, (byte) date.Mois, (short) date.Annee)
            {
                // Week of month is ceil(day / 7): days 1-7 give 1, 8-14 give 2 and 29-31 give 5,
                // e.g. day 15 gives 3.
                int num = (byte) Math.Ceiling((double) (((double) date.Jour) / 7.0));
                // The weekday comes from converting the date to DateTime, whose DayOfWeek enum
                // supplies a value from 0 to 6.
                this.packedValue |= ((((long) WDConvertisseur.s_WDDateVersDateTime(date).DayOfWeek) & 0xffL) << 0x20) | ((((long) num) & 0xffL) << 40);
            }

            public byte Day()
            {
                return (byte) (255L & this.packedValue);
            }

            public byte Month()
            {
                return (byte) ((this.packedValue >> 8) & 0xffL);
            }

            public short Year()
            {
                return (short) ((this.packedValue >> 0x10) & 0xffffL);
            }

            public byte DayOfWeek()
            {
                return (byte) ((this.packedValue >> 0x20) & 0xffL);
            }

            public byte WeekOfMonth()
            {
                return (byte) ((this.packedValue >> 40) & 0xffL);
            }

            /// <summary>
            /// Compares the year, then the month, then the day. The weekday and week bits play no
            /// part.
            /// </summary>
            public bool IsAfter(PackedDate jf)
            {
                short msAnnee = this.Year();
                byte num2 = this.Month();
                return ((msAnnee > jf.Year()) || ((msAnnee == jf.Year()) && ((num2 > jf.Month()) || ((num2 == jf.Month()) && (this.Day() > jf.Day())))));
            }

            public bool IsSameDate(PackedDate jf)
            {
                // A null argument gives false rather than an exception.
                return ((jf != null) && (((this.Day() == jf.Day()) && (this.Month() == jf.Month())) && (this.Year() == jf.Year())));
            }

            public override bool Equals(object obj)
            {
                if (obj is PackedDate)
                {
                    return this.IsSameDate(obj as PackedDate);
                }
                // Any other type falls back to reference equality, which cannot hold for an object
                // of another type.
                return base.Equals(obj);
            }

            public int CompareTo(object obj)
            {
                return this.CompareDates(obj as PackedDate);
            }

            /// <summary>
            /// Returns 1 when this date is later, 0 on the same day, and -1 otherwise. CompareTo
            /// delegates here, so sorting orders by year, month and day.
            /// </summary>
            public int CompareDates(PackedDate jf)
            {
                if (this.IsAfter(jf))
                {
                    return 1;
                }
                if (!this.IsSameDate(jf))
                {
                    return -1;
                }
                return 0;
            }

            public override int GetHashCode()
            {
                // Uses the same three fields as Equals, so equal dates hash alike. The result
                // matches the low 32 bits of packedValue.
                return ((((this.Year() & 0xffff) << 0x10) | ((this.Month() & 0xff) << 8)) | (this.Day() & 0xff));
            }

            public string ToKey()
            {
                // Zero-padded, e.g. 20241225, so keys sort as dates and line up with
                // eight-character full-date patterns.
                return string.Format("{0:D4}{1:D2}{2:D2}", this.Year(), this.Month(), this.Day());
            }

            public override string ToString()
            {
                // Unpadded, e.g. 25/12/2024 or 1/5/2024.
                return (string.Concat(new object[] { this.Day(), "/", this.Month(), "/", this.Year() }));
            }
        }

        private partial class HolidayPattern
        {
            /// <summary>
            /// Raw pattern text, which the Matches methods slice at fixed offsets.
            /// </summary>
            internal string pattern;
            /// <summary>
            /// One of the outer kind constants, fixed by AddPattern from the length of the text.
            /// </summary>
            internal int kind;
            internal HolidayCalendar owner;

            public HolidayPattern(string s, int nPatternComparaison, HolidayCalendar jourFerie)
            {
                this.pattern = s;
                this.kind = nPatternComparaison;
                this.owner = jourFerie;
            }

            /// <summary>
            /// Equality and hashing use only the pattern text. AddPattern derives the kind from
            /// that text, so equal text means equal kind.
            /// </summary>
            public override int GetHashCode()
            {
                return this.pattern.GetHashCode();
            }

            public override bool Equals(object obj)
            {
                if (obj is HolidayPattern)
                {
                    return (obj as HolidayPattern).pattern.Equals(this.pattern);
                }
                return base.Equals(obj);
            }

            public bool Matches(PackedDate jf)
            {
                // Any kind outside the eight constants matches nothing.
                switch (this.kind)
                {
                    case PAQUES:
                    case ASCENSION:
                    case LUNDI_PAQUES:
                    case LUNDI_PENTECOTE:
                    case VENDREDI_SAINT:
                        return this.MatchesEasterDate(jf);
                    case JOUR_MOIS:
                        return this.MatchesDayMonth(jf);
                    case JOUR_SEMAINE_MOIS:
                        return this.MatchesWeekday(jf);
                    case DATE_COMPLETE:
                        return this.MatchesFullDate(jf);
                    default:
                        return false;
                }
            }

            public bool MatchesDayMonth(PackedDate jf)
            {
                // For 1225, characters 0-1 give month 12 and characters 2-3 give day 25. The year
                // is ignored, so the pattern matches every year.
                return (jf.Month() == int.Parse(this.pattern.Substring(0, 2))) && (jf.Day() == int.Parse(this.pattern.Substring(2, 2)));
            }

            public bool MatchesWeekday(PackedDate jf)
            {
                // For 05_2_0, the month is 05, the week is 2 from index 3 and the weekday is 0
                // from index 5. That is the Sunday on days 8-14 of May. The underscores at indexes
                // 2 and 4 are skipped.
                return (jf.Month() == int.Parse(this.pattern.Substring(0, 2))) && (jf.WeekOfMonth() == int.Parse(this.pattern.Substring(3, 1))) && (jf.DayOfWeek() == int.Parse(this.pattern.Substring(5, 1)));
            }

            public bool MatchesFullDate(PackedDate jf)
            {
                // For 20241225, the year comes from characters 0-3, the month from 4-5 and the day
                // from 6-7, so the pattern matches that single day only.
                return (jf.Year() == int.Parse(this.pattern.Substring(0, 4))) && (jf.Month() == int.Parse(this.pattern.Substring(4, 2))) && (jf.Day() == int.Parse(this.pattern.Substring(6, 2)));
            }
        }
    }
}
