namespace Holidays
{
    public partial class HolidayCalendar
    {
        private partial class HolidayPattern
        {
            /// <summary>
            /// Kinds 0 to 4 are the rows of the owner's Easter table, worked out for the year of the date.
            /// </summary>
            public bool MatchesEasterDate(PackedDate jf)
            {
                this.owner.SetYear(jf.Year());
                return (this.owner.dates != null) && (jf.Month() == this.owner.dates[this.kind, 0]) && (jf.Day() == this.owner.dates[this.kind, 1]);
            }
        }
    }
}
