using GARRIRO.Public.Core;
using GARRIRO.Util.Helper;

namespace Holidays
{
    public static class CalendarFactory
    {
        /// <summary>
        /// Builds a new error manager on every access. The instance is not cached.
        /// </summary>
        public static errorManager ErrorManager
        {
            get => 
                new errorManager(SystemData.AdvancedManagementFct(), null);
        }
    }
}
