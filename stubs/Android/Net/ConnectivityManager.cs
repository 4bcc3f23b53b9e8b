// Stand-in for android.net.ConnectivityManager, NetworkInfo and Uri (Xamarin: Android.Net): the
// network is the device's.
namespace Android.Net
{
    public class ConnectivityManager : Java.Lang.Object
    {
        /// <summary>
        /// The active network, or null when the device is offline.
        /// </summary>
        public NetworkInfo ActiveNetworkInfo
        {
            get { return App.ActivityThread.Process.Device.Connected ? new NetworkInfo() : null; }
        }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnectedOrConnecting
        {
            get { return true; }
        }
    }

    /// <summary>
    /// android.net.Uri: the app only names it in an alias.
    /// </summary>
    public abstract class Uri : Java.Lang.Object
    {
    }
}
