/*
 * Builds a new error from a fixed message on each read; HolidayCalendar.IsHoliday raises it.
 */
using GARRIRO.Interne.Core;

namespace Holidays
{
    public static class CalendarFactory
    {
        public static Erreur ErrorManager
        {
            get => 
                new Erreur(GARRIRO.MSG.UtilDateHeure.IDS_JOUR_FERIE_NON_DEFINI, null);
        }
    }
}
