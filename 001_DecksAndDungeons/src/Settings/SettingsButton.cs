/*
 * Settings buttons; Count is 8, and PhotoMode, Manual and LaunchMenu follow at 9 to 11.
 */
namespace DecksAndDungeons.Settings
{
        internal enum SettingsButton { Collection,SignIn,CloudSave,Sound,Credits,Contact,Language,RestorePurchases,Count,PhotoMode,Manual,LaunchMenu }
}
