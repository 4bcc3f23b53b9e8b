// Stand-in for what Android's system keeps of an app's process: the loaded APK, its resources,
// the activity back stack and its lifecycle, registered receivers, and the end of the process
// (KillProcess or a crash).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Xml.Linq;
using Android.Content;

namespace Android.App
{
    sealed partial class AppProcess : DeviceHost.IAppProcess
    {
        readonly DeviceScheduler m_dsScheduler = new DeviceScheduler();
        readonly List<Activity> m_lStack = new List<Activity>();
        readonly List<(BroadcastReceiver Receiver, IntentFilter Filter, Context Context)> m_lReceivers = new List<(BroadcastReceiver, IntentFilter, Context)>();
        readonly Dictionary<string, SharedPreferences> m_dPreferences = new Dictionary<string, SharedPreferences>();
        bool m_bAlive = true;
        string m_sCrash;

        public AppProcess(DeviceHost.Device iDevice, string iApkPath)
        {
            Device = iDevice;
            ApkPath = iApkPath;
            Pid = 1000 + new Random().Next(30000);
        }

        public DeviceHost.Device Device { get; }

        public string ApkPath { get; }

        public int Pid { get; }

        public Assembly AppAssembly { get; private set; }

        public string PackageName { get; private set; }

        public ResourceTable Table { get; private set; }

        public Content.Res.Resources Resources { get; private set; }

        public Application Application { get; private set; }

        public bool Alive
        {
            get { return m_bAlive; }
        }

        public Activity Top
        {
            get { return m_lStack.Count == 0 ? null : m_lStack[m_lStack.Count - 1]; }
        }

        /// <summary>
        /// The dialog on screen, if any.
        /// </summary>
        public Support.V7.App.AlertDialog Dialog { get; set; }

        public void WaitIdle()
        {
            m_dsScheduler.WaitIdle();
        }

        /// <summary>
        /// Queues an item on the device thread; a fault in it crashes the app.
        /// </summary>
        public void Post(Action iAction)
        {
            m_dsScheduler.Post(() => Guard(iAction));
        }

        /// <summary>
        /// Runs at once on the device thread, else queues (Activity.RunOnUiThread).
        /// </summary>
        public void RunOnUiThread(Action iAction)
        {
            if (!m_dsScheduler.OnThread)
            {
                Post(iAction);
                return;
            }
            try
            {
                iAction();
            }
            catch (ProcessEndedException)
            {
                throw;
            }
            catch (Exception e)
            {
                Crash(e);
                throw new ProcessEndedException();
            }
        }

        void Guard(Action iAction)
        {
            if (!m_bAlive || m_sCrash != null)
                return;
            try
            {
                iAction();
            }
            catch (ProcessEndedException)
            {
            }
            catch (Exception e)
            {
                Crash(e);
            }
        }

        /// <summary>
        /// An uncaught exception: the app has stopped; the screen says so until the next command.
        /// </summary>
        void Crash(Exception iException)
        {
            if (m_sCrash != null)
                return;
            m_sCrash = iException.ToString();
            Console.Error.WriteLine("E/AndroidRuntime: FATAL EXCEPTION: main\n" + m_sCrash);
            m_dsScheduler.Stop();
        }

        /// <summary>
        /// Process.KillProcess: the looper stops and nothing after the call runs.
        /// </summary>
        public void Kill()
        {
            m_bAlive = false;
            m_dsScheduler.Stop();
            // From any other thread the caller goes on running after this call, whereas Android's
            // KillProcess on its own pid ends every thread of the process.
            if (m_dsScheduler.OnThread)
                throw new ProcessEndedException();
        }

        /// <summary>
        /// Loads the app and starts its first activity, on the device thread.
        /// </summary>
        public void Boot(string iComponent, IDictionary<string, string> iExtras)
        {
            Post(() =>
            {
                AssemblyLoadContext alcContext = AssemblyLoadContext.GetLoadContext(typeof(ActivityThread).Assembly);
                string sName = AssemblyName.GetAssemblyName(ApkPath).Name;
                AppAssembly = alcContext.Assemblies.FirstOrDefault(a => a.GetName().Name == sName)
                    ?? alcContext.LoadFromAssemblyPath(ApkPath);
                Table = new ResourceTable(AppAssembly);
                using (Stream sManifest = Table.Open("AndroidManifest.xml"))
                    PackageName = (string)XDocument.Load(sManifest).Root.Attribute("package");
                Resources = new Content.Res.Resources(this);
                Application = new Application();

                Intent itnStart = iComponent == null ? LauncherIntent() : Intent.ForComponent(iComponent);
                if (iExtras != null)
                    foreach (KeyValuePair<string, string> kvExtra in iExtras)
                        itnStart.PutExtra(kvExtra.Key, kvExtra.Value);
                Launch(null, itnStart, -1);
            });
        }

        public Intent LauncherIntent()
        {
            Type tLauncher = AppAssembly.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            if (tLauncher == null)
                throw new InvalidOperationException("the app has no MainLauncher activity");
            Intent itnLauncher = Intent.ForComponent(tLauncher.FullName);
            // Only the MAIN action is set; Android's launch intent also carries the LAUNCHER
            // category.
            itnLauncher.SetAction("android.intent.action.MAIN");
            return itnLauncher;
        }

        public SharedPreferences Preferences(string iName)
        {
            lock (m_dPreferences)
            {
                if (!m_dPreferences.TryGetValue(iName, out SharedPreferences spPrefs))
                {
                    spPrefs = new SharedPreferences(Path.Combine(Device.DataDir, "shared_prefs", iName + ".xml"));
                    m_dPreferences[iName] = spPrefs;
                }
                return spPrefs;
            }
        }

        #region Activities

        /// <summary>
        /// StartActivity(ForResult): the launch happens on the queue, after the caller's code.
        /// </summary>
        public void StartActivity(Activity iCaller, Intent iIntent, int iRequestCode)
        {
            Intent itnCopy = new Intent(iIntent);
            Post(() => Launch(iCaller, itnCopy, iRequestCode));
        }

        Type ResolveActivity(Intent iIntent)
        {
            Type tActivity = iIntent.ComponentType;
            if (tActivity == null && iIntent.Component != null)
                tActivity = AppAssembly.GetType(iIntent.Component);
            if (tActivity == null && iIntent.Action != null)
                tActivity = AppAssembly.GetTypes().FirstOrDefault(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(iIntent.Action)));
            if (tActivity == null || !typeof(Activity).IsAssignableFrom(tActivity) || tActivity.GetCustomAttribute<ActivityAttribute>() == null)
                throw new ActivityNotFoundException("No Activity found to handle " + iIntent);
            return tActivity;
        }

        void Launch(Activity iCaller, Intent iIntent, int iRequestCode)
        {
            Type tActivity = ResolveActivity(iIntent);
            Activity aTop = Top;

            aTop?.PerformPause();
            Activity aNew = (Activity)Activator.CreateInstance(tActivity);
            aNew.Attach(this, iIntent, tActivity.GetCustomAttribute<ActivityAttribute>(), iRequestCode >= 0 ? iCaller : null, iRequestCode);
            m_lStack.Add(aNew);
            aNew.PerformCreate();
            if (!aNew.IsFinishing)
                aNew.PerformResume();
            Console.WriteLine("I/ActivityManager: Displayed " + PackageName + "/" + tActivity.FullName);

            // A NoHistory activity leaves the stack once another shows.
            if (aTop != null && aTop.NoHistory && m_lStack.Contains(aTop))
                Destroy(aTop);
        }

        /// <summary>
        /// Activity.Finish: the activity goes on the queue; its result reaches its caller.
        /// </summary>
        public void Finish(Activity iActivity)
        {
            Post(() =>
            {
                if (m_lStack.Contains(iActivity))
                    Destroy(iActivity);
            });
        }

        void Destroy(Activity iActivity)
        {
            bool bWasTop = iActivity == Top;
            iActivity.PerformPause();
            m_lStack.Remove(iActivity);
            // The finished activity is destroyed before its caller gets the result and resumes; on
            // Android the caller's onActivityResult and onResume come first, and the finished
            // one's onStop and onDestroy come later.
            iActivity.PerformDestroy();

            // What the activity's window held goes with it.
            if (Dialog != null && Dialog.Context == iActivity)
                Dialog = null;
            AndroidHUD.AndHUD.Shared.DismissFor(iActivity);

            Activity aCaller = iActivity.Caller;
            if (aCaller != null && m_lStack.Contains(aCaller))
                aCaller.PerformActivityResult(iActivity.RequestCode, iActivity.ResultCode, iActivity.ResultData);
            if (bWasTop && Top != null)
                Top.PerformResume();
        }

        #endregion

        #region Broadcasts

        public void RegisterReceiver(Context iContext, BroadcastReceiver iReceiver, IntentFilter iFilter)
        {
            if (iReceiver == null)
                return;
            lock (m_lReceivers)
            {
                m_lReceivers.RemoveAll(r => r.Receiver == iReceiver);
                m_lReceivers.Add((iReceiver, iFilter, iContext));
            }
        }

        /// <summary>
        /// As on Android, a receiver that is not registered (or null) throws.
        /// </summary>
        public void UnregisterReceiver(BroadcastReceiver iReceiver)
        {
            lock (m_lReceivers)
                if (m_lReceivers.RemoveAll(r => r.Receiver == iReceiver) == 0)
                    throw new Java.Lang.IllegalArgumentException("Receiver not registered: " + iReceiver);
        }

        public bool HasReceiver(string iAction)
        {
            lock (m_lReceivers)
                return m_lReceivers.Any(r => r.Filter.Actions.Contains(iAction));
        }

        /// <summary>
        /// Context.SendBroadcast: each receiver whose filter matches gets it on the queue.
        /// </summary>
        public int SendBroadcast(Intent iIntent)
        {
            List<(BroadcastReceiver Receiver, IntentFilter Filter, Context Context)> lTargets;
            lock (m_lReceivers)
                lTargets = m_lReceivers.Where(r => r.Filter.Actions.Contains(iIntent.Action)).ToList();
            foreach (var rTarget in lTargets)
            {
                Intent itnCopy = new Intent(iIntent);
                Post(() =>
                {
                    // A receiver unregistered meanwhile gets nothing.
                    bool bStill;
                    lock (m_lReceivers)
                        bStill = m_lReceivers.Any(r => r.Receiver == rTarget.Receiver);
                    if (bStill)
                        rTarget.Receiver.OnReceive(rTarget.Context, itnCopy);
                });
            }
            return lTargets.Count;
        }

        #endregion
    }
}
