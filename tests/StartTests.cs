using Xunit;

namespace Lorvozo.Tests
{
    /// <summary>
    /// The start, from the launcher to the main screen.
    /// </summary>
    public class StartTests : AppTest
    {
        public StartTests(AppFixture iFixture) : base(iFixture)
        {
        }

        [Fact]
        public void FirstStartRegistersThenSecondStartOpensAtOnce()
        {
            m_dDevice.Locale = "it_IT";
            m_dDevice.Launch();
            string sScreen = m_dDevice.Screen();

            Assert.Contains("== MainActivity \"Catalogo\"", sScreen);
            Assert.Equal("it_IT", Preference("lang"));
            string sPushId = Preference("pushid");
            Assert.False(string.IsNullOrEmpty(sPushId));
            lock (m_bdServer)
                Assert.Contains(m_bdServer.Devices, d => d.PushId == sPushId && d.Os == "android");

            // A new process: the saved token opens the main screen without registering again.
            m_dDevice.Launch();
            Assert.Contains("== MainActivity", m_dDevice.Screen());
            lock (m_bdServer)
                Assert.Single(m_bdServer.Devices, d => d.PushId == sPushId);
        }

        [Fact]
        public void OfflineStartOffersRetry()
        {
            m_dDevice.Connected = false;
            m_dDevice.Launch();
            Assert.Contains("HUD error: \"No internet connection. Tap to try again.\"", m_dDevice.Screen());
            // Left before it could register, then started again from the icon.
            Assert.Contains("== SplashActivity", Run("back", "start"));
            Assert.Contains("== SplashActivity", Run("hud"));

            m_dDevice.Connected = true;
            Assert.Contains("== MainActivity \"Catalog\"", Run("hud"));
            string sPushId = Preference("pushid");
            lock (m_bdServer)
                Assert.Contains(m_bdServer.Devices, d => d.PushId == sPushId);
        }
    }
}
