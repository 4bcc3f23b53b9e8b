using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

using DeviceHost;
using Lorvozo.Server;
using Microsoft.AspNetCore.Builder;
using Xunit;

// One device and one backend at a time: the device's connectivity is machine-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lorvozo.Tests
{
    /// <summary>
    /// The backend stand-in on a free loopback port; the app finds it through its setting.
    /// </summary>
    public class AppFixture : IAsyncLifetime
    {
        public WebApplication App { get; private set; }

        public async Task InitializeAsync()
        {
            App = BackendServer.Build(new[] { "--urls", "http://127.0.0.1:0" });
            await App.StartAsync();
            Environment.SetEnvironmentVariable("LORVOZO_SERVER_URL", BackendServer.BaseUrl(App));
        }

        public async Task DisposeAsync()
        {
            await App.StopAsync();
            await App.DisposeAsync();
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }

    /// <summary>
    /// A new device for each test, with the app installed; commands are typed as on the console.
    /// </summary>
    [Collection("app")]
    public abstract class AppTest : IDisposable
    {
        protected readonly Device m_dDevice;
        protected readonly BackendData m_bdServer;

        protected AppTest(AppFixture iFixture)
        {
            m_bdServer = BackendServer.DataOf(iFixture.App);
            string sDataDir = Path.Combine(Path.GetTempPath(), "lorvozo-device-" + Guid.NewGuid().ToString("N"));
            m_dDevice = new Device(Path.Combine(AppContext.BaseDirectory, "BeldaVan.dll"), sDataDir);
        }

        /// <summary>
        /// Types each command in turn and gives the screen after the last one.
        /// </summary>
        protected string Run(params string[] iCommands)
        {
            foreach (string sCommand in iCommands)
                m_dDevice.Run(sCommand);
            return m_dDevice.Screen();
        }

        /// <summary>
        /// A value of the app's default preferences, as the device keeps them.
        /// </summary>
        protected string Preference(string iKey)
        {
            string sPath = Path.Combine(m_dDevice.DataDir, "shared_prefs", "it.lorvozo.app_preferences.xml");
            return XDocument.Load(sPath).Root.Elements("string")
                .Where(xe => (string)xe.Attribute("name") == iKey).Select(xe => xe.Value).FirstOrDefault();
        }

        /// <summary>
        /// Starts the app and, when it is asked, signs in a user so that the pages that need an
        /// e-mail open.
        /// </summary>
        protected string StartSignedIn(string iEmail)
        {
            m_dDevice.Launch();
            return Run("home", "menu nav_item_Settings", "type TextRegEmail " + iEmail, "tap buttonJob", "choose 1", "ok",
                       "check checkBoxInfo1", "check checkBoxInfo2", "tap btnRegistration");
        }

        public void Dispose()
        {
            m_dDevice.Connected = true;
            try { Directory.Delete(m_dDevice.DataDir, true); } catch (IOException) { }
        }
    }
}
