using System;
using System.Linq;
using System.Runtime.Loader;
using Lorvozo.Server;
using Xunit;

namespace Lorvozo.Tests
{
    /// <summary>
    /// The notifications page and a push received; then a push with no custom data.
    /// </summary>
    public class PushTests : AppTest
    {
        const string PUSH_3 = @"push {""u"":""{\""id\"":3}""}";

        public PushTests(AppFixture iFixture) : base(iFixture)
        {
        }

        [Fact]
        public void NotificationsListThoseOfThisDeviceAndOpenOne()
        {
            m_dDevice.Launch();
            lock (m_bdServer)
            {
                m_bdServer.Catalog.notifications.Add(Notification("90", Preference("pushid"), "Your samples are ready"));
                m_bdServer.Catalog.notifications.Add(Notification("91", "another-device", "Not for you"));
            }
            // A push the app cannot read stays counted on the badge.
            Run("push not json", "back");
            Assert.Equal(1, Badge());

            string sScreen = Run("home", "menu nav_item_Notifications");

            Assert.Contains("List ListView: 5 rows", sScreen);
            Assert.Contains("0. 6 | May 2025 | 10:00 | Your samples are ready", sScreen);
            Assert.Contains("4. 20 | January 2025 | 09:30 | New catalogue 2025", sScreen);
            Assert.DoesNotContain("Not for you", sScreen);
            Assert.Equal(0, Badge());

            sScreen = Run("row List 0");
            Assert.Contains("== WebViewPageNotificationActivity \"Notification\"", sScreen);
            Assert.Contains("Body of Your samples are ready", sScreen);
        }

        [Fact]
        public void NotificationsLoadTheNextPageOnScrollingToTheEnd()
        {
            m_dDevice.Launch();
            lock (m_bdServer)
                for (int i = 0; i < 8; ++i)
                    m_bdServer.Catalog.notifications.Add(Notification("8" + i, Preference("pushid"), "Sample " + i));

            // Offline the first page fails, and scrolling the empty list asks for nothing.
            string sScreen = Run("network off", "home", "menu nav_item_Notifications", "scroll List");
            Assert.Contains("HUD error: \"Connection error. Please check your connection.\"", sScreen);

            Assert.Contains("List ListView: 10 rows", Run("network on", "hud"));
            Assert.Contains("List ListView: 12 rows", Run("scroll List"));
        }

        [Fact]
        public void APushIsKeptAndOpensItsNotification()
        {
            m_dDevice.Launch();

            string sScreen = Run(PUSH_3);

            Assert.Contains("== WebViewPageNotificationActivity \"Notification\"", sScreen);
            Assert.Contains("Spring offer on primers", sScreen);
            Assert.Equal(3, KeptNotificationId());
            Assert.Equal(0, Badge());
            Assert.Contains("== MainActivity \"Catalog\"", Run("back"));
        }

        [Fact]
        public void APushWithoutCustomDataOpensNothing()
        {
            m_dDevice.Launch();

            string sScreen = Run("push {\"title\":\"hello\"}");

            Assert.Contains("== SplashActivity", sScreen);
            Assert.Null(KeptNotificationId());
            Assert.Equal(0, Badge());
            // The splash it left open receives the next push itself, and that one opens.
            Assert.Contains("Spring offer on primers", Run(PUSH_3));
        }

        static NotificationEntry Notification(string iId, string iPushId, string iTitle)
        {
            return new NotificationEntry
            {
                id = iId, date = "2025-05-06T10:00", pushid = iPushId,
                title = new LocalizedText { ["en"] = iTitle },
                body = new LocalizedText { ["en"] = "Body of " + iTitle }
            };
        }

        /// <summary>
        /// A type of the app's process, from the load context the device runs it in.
        /// </summary>
        Type ProcessType(string iAssembly, string iType)
        {
            return AssemblyLoadContext.GetLoadContext(m_dDevice.Process.GetType().Assembly).Assemblies
                .Single(a => a.GetName().Name == iAssembly).GetType(iType);
        }

        /// <summary>
        /// The badge number the push SDK keeps for the app.
        /// </summary>
        int Badge()
        {
            object oProcess = m_dDevice.Process;
            Type tManager = ProcessType("Solnetra.Java", "SolnetraJava.PushManager");
            object oManager = tManager.GetMethod("getInstance").Invoke(null, new[] { oProcess.GetType().GetProperty("Application").GetValue(oProcess) });
            return (int)tManager.GetMethod("getBadgeNumber").Invoke(oManager, null);
        }

        /// <summary>
        /// The id of the notification the app kept from a push, or null.
        /// </summary>
        int? KeptNotificationId()
        {
            object oManager = ProcessType("BeldaVan", "BeldaVan.SplashActivity").GetField("NotificationManager").GetValue(null);
            object oSaved = oManager.GetType().GetProperty("SavedRemoteNotification").GetValue(oManager);
            return (int?)oSaved?.GetType().GetProperty("id").GetValue(oSaved);
        }
    }
}
