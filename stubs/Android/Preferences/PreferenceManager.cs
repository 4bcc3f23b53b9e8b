// Stand-in for android.preference.PreferenceManager (Xamarin: Android.Preferences.PreferenceManager).
using Android.Content;

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        /// <summary>
        /// The app's default preferences, "<package>_preferences" as Android names them.
        /// </summary>
        public static ISharedPreferences GetDefaultSharedPreferences(Context iContext)
        {
            return iContext.GetSharedPreferences(iContext.PackageName + "_preferences", FileCreationMode.Private);
        }
    }
}
