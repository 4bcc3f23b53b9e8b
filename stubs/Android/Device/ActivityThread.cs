// Stand-in for Android's android.app.ActivityThread: where the device enters an app's process. It
// loads the app like an APK and starts its first activity on the process's device thread.
using System.Collections.Generic;

namespace Android.App
{
    public static class ActivityThread
    {
        static AppProcess s_apProcess;

        internal static AppProcess Process
        {
            get { return s_apProcess; }
        }

        /// <summary>
        /// The device's locale, for Java.Util.Locale.Default.
        /// </summary>
        internal static string DeviceLocale
        {
            get { return s_apProcess == null ? "en_GB" : s_apProcess.Device.Locale; }
        }

        /// <summary>
        /// Starts the app's process: the component given (an activity's full type name) or the
        /// launcher activity, with the extras given.
        /// </summary>
        public static DeviceHost.IAppProcess Start(DeviceHost.Device iDevice, string iApkPath, string iComponent, IDictionary<string, string> iExtras)
        {
            s_apProcess = new AppProcess(iDevice, iApkPath);
            s_apProcess.Boot(iComponent, iExtras);
            return s_apProcess;
        }

        /// <summary>
        /// Whether a receiver registered in the process listens for the action.
        /// </summary>
        public static bool HasReceiver(string iAction)
        {
            return s_apProcess != null && s_apProcess.HasReceiver(iAction);
        }
    }
}
