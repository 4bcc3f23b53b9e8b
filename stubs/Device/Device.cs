// Stand-in for an Android device: what outlives an app's process. It keeps the device's folder
// (preferences live there), its locale, screen size and connectivity, and the alarms an app sets;
// it starts the app's process in a load context of its own, so a killed process really ends and
// the next one starts with fresh statics; and it runs the text console a person types into.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Loader;

namespace DeviceHost
{
    /// <summary>
    /// An app process as the device sees it: the process side lives in Mono.Android.
    /// </summary>
    public interface IAppProcess
    {
        bool Alive { get; }

        /// <summary>
        /// Runs one console command in the app, waits until the app is idle and returns what it
        /// has to say about the command ("" when there is nothing).
        /// </summary>
        string Execute(string iCommand);

        /// <summary>
        /// The current screen as text.
        /// </summary>
        string Screen();

        void WaitIdle();
    }

    public class Device
    {
        static readonly IWebProxy s_wpOnline = WebRequest.DefaultWebProxy;
        // Nothing listens on the discard port, so with the network off every request is refused.
        static readonly IWebProxy s_wpOffline = new WebProxy("http://127.0.0.1:9", false);

        readonly List<KeyValuePair<string, IDictionary<string, string>>> m_lAlarms = new List<KeyValuePair<string, IDictionary<string, string>>>();
        bool m_bConnected = true;

        public Device(string iApkPath, string iDataDir)
        {
            ApkPath = Path.GetFullPath(iApkPath);
            DataDir = Path.GetFullPath(iDataDir);
            Directory.CreateDirectory(DataDir);
            Connected = true;
        }

        public string ApkPath { get; }

        public string DataDir { get; }

        /// <summary>
        /// The device locale, as Java prints it (language_COUNTRY).
        /// </summary>
        public string Locale { get; set; } = "en_GB";

        public bool Tablet { get; set; }

        public bool Connected
        {
            get { return m_bConnected; }
            set
            {
                m_bConnected = value;
                WebRequest.DefaultWebProxy = value ? s_wpOnline : s_wpOffline;
            }
        }

        public IAppProcess Process { get; private set; }

        /// <summary>
        /// An alarm that starts the component (an activity's full type name) once the app's
        /// process has ended.
        /// </summary>
        public void SetAlarm(string iComponent, IDictionary<string, string> iExtras)
        {
            lock (m_lAlarms)
                m_lAlarms.Add(new KeyValuePair<string, IDictionary<string, string>>(iComponent, iExtras));
        }

        /// <summary>
        /// Starts the app in a new process with the component given, or its launcher activity.
        /// </summary>
        public IAppProcess Launch(string iComponent = null, IDictionary<string, string> iExtras = null)
        {
            ApkLoadContext clrContext = new ApkLoadContext(Path.GetDirectoryName(ApkPath));
            Assembly clrAndroid = clrContext.LoadFromAssemblyName(new AssemblyName("Mono.Android"));
            MethodInfo clrStart = clrAndroid.GetType("Android.App.ActivityThread").GetMethod("Start");
            Process = (IAppProcess)clrStart.Invoke(null, new object[] { this, ApkPath, iComponent, iExtras });
            Process.WaitIdle();
            return Process;
        }

        /// <summary>
        /// Runs a typed command: the device's own (network, start) or the app's, then fires the
        /// alarms of an app that has ended. Returns the message of the command.
        /// </summary>
        public string Run(string iCommand)
        {
            string[] arWords = iCommand.Trim().Split(' ', 2);
            string sMessage = string.Empty;

            if (arWords[0] == "network" && arWords.Length == 2)
                Connected = arWords[1] == "on";
            else if (arWords[0] == "start" && (Process == null || !Process.Alive))
                Launch();
            else if (Process == null || !Process.Alive)
                sMessage = "the app is not running: type start";
            else
                sMessage = Process.Execute(iCommand);

            while (Process != null && !Process.Alive && m_lAlarms.Count > 0)
            {
                KeyValuePair<string, IDictionary<string, string>> kvAlarm = m_lAlarms[0];
                m_lAlarms.RemoveAt(0);
                Launch(kvAlarm.Key, kvAlarm.Value);
            }
            return sMessage;
        }

        public string Screen()
        {
            if (Process == null || !Process.Alive)
                return "[home screen: the app is not running]";
            return Process.Screen();
        }

        /// <summary>
        /// The console: prints the screen, reads a command, until quit or the end of the input.
        /// </summary>
        public void RunConsole(TextReader iInput, TextWriter iOutput)
        {
            if (Process == null)
                Launch();
            iOutput.WriteLine(Screen());

            string sLine;
            while ((sLine = iInput.ReadLine()) != null && sLine.Trim() != "quit")
            {
                if (sLine.Trim().Length == 0)
                    continue;
                string sMessage = Run(sLine);
                if (sMessage.Length > 0)
                    iOutput.WriteLine("> " + sMessage);
                iOutput.WriteLine(Screen());
            }
        }

        /// <summary>
        /// The app's process: each assembly of the APK folder loads afresh; the device's own stays
        /// shared.
        /// </summary>
        class ApkLoadContext : AssemblyLoadContext
        {
            readonly string m_sDir;

            public ApkLoadContext(string iDir)
            {
                m_sDir = iDir;
            }

            protected override Assembly Load(AssemblyName iName)
            {
                if (iName.Name == typeof(Device).Assembly.GetName().Name)
                    return null;
                string sPath = Path.Combine(m_sDir, iName.Name + ".dll");
                return File.Exists(sPath) ? LoadFromAssemblyPath(sPath) : null;
            }
        }
    }
}
