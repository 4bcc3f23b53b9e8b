// Stand-in for android.content.pm.PackageManager and ScreenOrientation (Xamarin: Android.Content.PM).
namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1
    }

    public class PackageManager : Java.Lang.Object
    {
        /// <summary>
        /// The launcher activity's intent, as the home screen's icon starts it.
        /// </summary>
        public Intent GetLaunchIntentForPackage(string iPackageName)
        {
            App.AppProcess apProcess = App.ActivityThread.Process;
            return iPackageName == apProcess.PackageName ? apProcess.LauncherIntent() : null;
        }
    }
}
