// Stand-in for android.os.Process (Xamarin: Android.OS.Process): the app's process id and its end.
namespace Android.OS
{
    public static class Process
    {
        public static int MyPid()
        {
            return App.ActivityThread.Process.Pid;
        }

        /// <summary>
        /// Ends the process at once: nothing after the call runs.
        /// </summary>
        public static void KillProcess(int iPid)
        {
            if (iPid == MyPid())
                App.ActivityThread.Process.Kill();
        }
    }
}
