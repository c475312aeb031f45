/*
 * Internal integer codes: signal clear and set as 0 and 1, results 0 to 2, a flag of 1, and -1 as
 * invalid.
 */
namespace GARRIRO.Public.WL.Signaux
{
    public static class APISignaux
    {
        internal const int SignalClear = 0;
        internal const int SignalSet = 1;
        internal const int ResultFalse = 0;
        internal const int ResultTrue = 1;
        internal const int ResultPending = 2;
        internal const int FlagOn = 1;
        internal const int Invalid = -1;
    }
}
