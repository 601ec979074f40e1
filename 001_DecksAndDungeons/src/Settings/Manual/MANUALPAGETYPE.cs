/*
 * One manual page kind, Placeholder at 0, with Count at 1.
 */
namespace DecksAndDungeons.Settings.Manual
{
        internal enum MANUALPAGETYPE
        {
            Placeholder,Count
        }
}
