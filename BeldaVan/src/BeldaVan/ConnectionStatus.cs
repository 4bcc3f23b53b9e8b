/*
 * Reports whether the device has an active network that is connected or still connecting, read
 * from the system connectivity service; SplashActivity.Init calls it before starting push setup.
 */
using Android.Content;
using Android.Net;

using TorleLia;

namespace BeldaVan
{
    public class ConnectionStatus
    {
        public ConnectionStatus()
        {}

        public static bool Connected(Context i_Context)
        {
            ConnectivityManager connectivityManager = (ConnectivityManager)i_Context.GetSystemService(Context.ConnectivityService);
            NetworkInfo activeConnection = connectivityManager.ActiveNetworkInfo;

            return activeConnection != null && activeConnection.IsConnectedOrConnecting;
        }
    }
}
