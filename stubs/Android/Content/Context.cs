// Stand-in for android.content.Context (Xamarin: Android.Content.Context): what an activity or the
// application asks of its process.
using Android.App;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string AlarmService = "alarm";
        public const string ConnectivityService = "connectivity";

        internal static AppProcess Process
        {
            get { return ActivityThread.Process; }
        }

        public Resources Resources
        {
            get { return Process.Resources; }
        }

        public Context ApplicationContext
        {
            get { return Process.Application; }
        }

        public Context BaseContext
        {
            // Gives the application here, whereas on Android an activity's base context is the
            // context it wraps, not the application.
            get { return Process.Application; }
        }

        public string PackageName
        {
            get { return Process.PackageName; }
        }

        public PackageManager PackageManager
        {
            get { return new PackageManager(); }
        }

        public string GetString(int iResId)
        {
            return Resources.GetString(iResId);
        }

        public Java.Lang.Object GetSystemService(string iName)
        {
            switch (iName)
            {
                case ConnectivityService:
                    return new Net.ConnectivityManager();
                case AlarmService:
                    return new AlarmManager();
                // Any name other than alarm or connectivity gives null here, whereas Android
                // returns many other services.
                default:
                    return null;
            }
        }

        public ISharedPreferences GetSharedPreferences(string iName, FileCreationMode iMode)
        {
            return Process.Preferences(iName);
        }

        public virtual void StartActivity(Intent iIntent)
        {
            Process.StartActivity(null, iIntent, -1);
        }

        public Intent RegisterReceiver(BroadcastReceiver iReceiver, IntentFilter iFilter)
        {
            Process.RegisterReceiver(this, iReceiver, iFilter);
            // Always null here, whereas Android returns a matching sticky broadcast when one
            // exists.
            return null;
        }

        public void UnregisterReceiver(BroadcastReceiver iReceiver)
        {
            Process.UnregisterReceiver(iReceiver);
        }

        public void SendBroadcast(Intent iIntent)
        {
            Process.SendBroadcast(iIntent);
        }
    }

    public enum FileCreationMode
    {
        Private = 0
    }

    /// <summary>
    /// Stand-in for android.content.ActivityNotFoundException.
    /// </summary>
    public class ActivityNotFoundException : Java.Lang.Exception
    {
        public ActivityNotFoundException(string iMessage) : base(iMessage)
        {
        }
    }

    /// <summary>
    /// Stand-in for android.content.DialogInterface's click arguments (Xamarin: DialogClickEventArgs).
    /// </summary>
    public class DialogClickEventArgs : System.EventArgs
    {
        public DialogClickEventArgs(int iWhich)
        {
            Which = iWhich;
        }

        public int Which { get; }
    }
}
