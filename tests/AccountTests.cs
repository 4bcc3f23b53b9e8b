/*
 * Drives the app on a simulated device by passing text commands to Run and reading back the screen
 * text it returns, then checks the app's stored preferences and the backend's data object shared
 * through m_bdServer. Each test starts either unsigned with Launch or through StartSignedIn, goes
 * through the drawer, forms, pickers and HUD messages, and then asserts on screen, preferences and
 * server side by side. Each read or change of the server's lists here is made inside lock on that
 * object. The job-type test changes the server's catalog and puts it back in finally, because the
 * other tests depend on its order.
 */
using System.Linq;
using DeviceHost;
using Lorvozo.Server;
using Xunit;

namespace Lorvozo.Tests
{
    /// <summary>
    /// Static pages, registration, sharing an article, settings, contact us; then the checks the
    /// forms make and when settings restart the app.
    /// </summary>
    public class AccountTests : AppTest
    {
        public AccountTests(AppFixture iFixture) : base(iFixture)
        {
        }

        [Fact]
        public void StaticPagesOpenFromTheDrawerAndFromTheRegistrationLinks()
        {
            // The locale is set before Launch, so the app starts in Italian and the titles and
            // texts checked below are the Italian ones.
            m_dDevice.Locale = "it_IT";
            m_dDevice.Launch();

            // The terms page opens inside MainActivity, while the privacy link below opens a
            // separate activity.
            string sScreen = Run("home", "menu nav_item_Termini");
            Assert.Contains("== MainActivity \"Termini e condizioni\"", sScreen);
            Assert.Contains("Gli articoli condivisi via e-mail sono inviati a tuo nome.", sScreen);

            // The generic activity, from the privacy link of the registration, and home again.
            sScreen = Run("home", "menu nav_item_Settings", "tap textboxPrivacyInfo");
            Assert.Contains("== WebViewPageGenericActivity \"Informativa privacy\"", sScreen);
            Assert.Contains("Conserviamo il tuo indirizzo e-mail", sScreen);
            // Going home from the privacy page must land on registration again. Settings still
            // routes there, because nobody has signed in.
            Assert.Contains("== RegistrationActivity", Run("home"));
        }

        [Fact]
        public void RegistrationSignsInAndOpensThePageAsked()
        {
            // The Info page is opened first so that the cancel below can show the app does not
            // return to it.
            m_dDevice.Launch();
            Run("home", "menu nav_item_Info");
            Assert.Contains("== RegistrationActivity", Run("home", "menu nav_item_Settings"));

            // Cancelled: the catalog, not the page shown before.
            string sScreen = Run("back");
            // Backing out of registration lands on the catalog, whatever page was open before.
            Assert.Contains("== MainActivity \"Catalog\"", sScreen);
            Assert.Contains("0. [image] | Interior paints", sScreen);

            // Contact us without a saved e-mail also goes through registration, and signing in
            // then opens the page that was asked for.
            Assert.Contains("== RegistrationActivity", Run("home", "menu nav_item_ContactUs"));
            // "choose 2" takes the third job in the server's order, which is Retailer with id 3.
            // No locale is set in this test, so lang is stored as en_GB.
            sScreen = Run("type TextRegEmail giulia@example.com", "tap buttonJob", "choose 2", "ok",
                          "check checkBoxInfo1", "check checkBoxInfo2", "tap btnRegistration");

            Assert.Contains("== MainActivity \"Contact us\"", sScreen);
            Assert.Contains("EmailTextField EditText \"giulia@example.com\"", sScreen);
            Assert.Equal("giulia@example.com", Preference("email"));
            Assert.Equal("3", Preference("usertype"));
            Assert.Equal("Retailer", Preference("usertypedesc"));
            Assert.Equal("en_GB", Preference("lang"));
            lock (m_bdServer)
            {
                // Single also fails if registration created two users for one address. Id and push
                // id must match what the app stored.
                User cUser = m_bdServer.Users.Single(u => u.Email == "giulia@example.com");
                Assert.Equal(cUser.Id, Preference("iduser"));
                Assert.Equal("3", cUser.UserType);
                Assert.Equal(Preference("pushid"), cUser.PushId);
            }

            // With the e-mail saved, settings open at once.
            Assert.Contains("== MainActivity \"Settings\"", Run("home", "menu nav_item_Settings"));
        }

        [Fact]
        public void SharingAnArticleSendsItByEmailAndCloses()
        {
            StartSignedIn("paolo@example.com");
            // The first category's second article is article 102, "Sand Beige"; the Outbox check
            // below relies on that id.
            string sScreen = Run("home", "menu nav_item_Catalog", "row ListViewCategory 0", "row aldl_lview_body 1",
                                 "tap adal_btn_share_email");
            Assert.Contains("== ShareArticleWithEmailActivity \"Sand Beige\"", sScreen);
            Assert.Contains("txt_sharing_emailfrom EditText \"paolo@example.com\"", sScreen);

            sScreen = Run("type txt_sharing_emailto anna@example.org", "check check_sharing_info1", "tap btn_sharing_send");

            Assert.Contains("HUD success: \"The article was sent by e-mail.\"", sScreen);
            // Dismissing the success HUD closes the sharing screen and returns to the article
            // detail.
            Assert.Contains("== ItemDetailActivity", Run("hud"));
            lock (m_bdServer)
                Assert.Single(m_bdServer.Outbox, m => m.Kind == "share" && m.From == "paolo@example.com" &&
                                                      m.To == "anna@example.org" && m.ArticleId == "102");
        }

        [Fact]
        public void SettingsSaveTheChangesAndRestartTheAppInTheNewLanguage()
        {
            StartSignedIn("marco@example.com");
            // "choose 0" gives Architect (id 1) and the first language gives it_IT, so the
            // language changes and a restart is offered.
            string sScreen = Run("type EmailTextField marco.neri@example.com", "tap btnSelectJob", "choose 0", "ok",
                                 "tap btnSelectLanguages", "choose 0", "ok", "tap btnSendSettings");
            Assert.Contains("HUD success: \"Settings saved. Tap to restart the app in the new language.\"", sScreen);

            // The old process is kept so the test can prove that tapping the HUD ended it.
            IAppProcess pOld = m_dDevice.Process;
            sScreen = Run("hud");

            Assert.False(pOld.Alive);
            Assert.Contains("== MainActivity \"Catalogo\"", sScreen);
            Assert.Contains("Pitture per interni", sScreen);
            Assert.Equal("marco.neri@example.com", Preference("email"));
            Assert.Equal("1", Preference("usertype"));
            Assert.Equal("Architect", Preference("usertypedesc"));
            Assert.Equal("it_IT", Preference("lang"));
            lock (m_bdServer)
            {
                // The user is looked up by id because the e-mail changed; the same record must be
                // updated, not a new one added.
                User cUser = m_bdServer.Users.Single(u => u.Id == Preference("iduser"));
                Assert.Equal("marco.neri@example.com", cUser.Email);
                Assert.Equal("1", cUser.UserType);
                Assert.Equal("it_IT", cUser.Lang);
            }
        }

        [Fact]
        public void ContactUsSendsTheMessageAndGoesBackToTheCatalog()
        {
            StartSignedIn("sara@example.com");
            string sScreen = Run("home", "menu nav_item_ContactUs", "type TextMessageTextField Is there a paper catalog?",
                                 "check CheckPrivacy", "tap btnSend");

            Assert.Contains("HUD success: \"Message sent. Thank you!\"", sScreen);
            // After the message is sent, the HUD leads to the catalog rather than back to the
            // form.
            sScreen = Run("hud");
            Assert.Contains("== MainActivity \"Catalog\"", sScreen);
            Assert.Contains("Interior paints", sScreen);
            lock (m_bdServer)
                Assert.Single(m_bdServer.Outbox, m => m.Kind == "message" && m.From == "sara@example.com" &&
                                                      m.Text == "Is there a paper catalog?");
        }

        [Fact]
        public void RegistrationRefusesEachBadFieldInOrder()
        {
            // No sign-in, so Settings opens the registration form.
            m_dDevice.Launch();
            Run("home", "menu nav_item_Settings");
            const string EMAIL = "HUD toast: \"Please enter a valid e-mail address.\"";
            const string CONSENT = "HUD toast: \"Please accept both the privacy information and the terms and conditions.\"";

            // "hud" takes the last message away, so each one seen is the answer to its own tap.
            Assert.Contains(EMAIL, Run("tap btnRegistration"));
            // An address without a domain ending gets the same message as an empty field.
            Assert.Contains(EMAIL, Run("hud", "type TextRegEmail luca@example", "tap btnRegistration"));
            // The e-mail is checked before the job, so the job message appears only once the
            // address is valid.
            Assert.Contains("HUD toast: \"Please choose your job.\"", Run("hud", "type TextRegEmail luca@example.com", "tap btnRegistration"));
            // A picker closed without ok chooses nothing.
            Assert.Contains("HUD toast: \"Please choose your job.\"", Run("hud", "tap buttonJob", "back", "tap btnRegistration"));
            // Ok without choose keeps the picker's default job. With only one box checked, the
            // consent message follows.
            Assert.Contains(CONSENT, Run("hud", "tap buttonJob", "ok", "check checkBoxInfo1", "tap btnRegistration"));
            // Check toggles a box: checkBoxInfo1 was already checked, so this unchecks it and
            // consent is still missing.
            string sScreen = Run("hud", "check checkBoxInfo1", "check checkBoxInfo2", "tap btnRegistration");

            Assert.Contains(CONSENT, sScreen);
            Assert.Contains("== RegistrationActivity", sScreen);
            // Nothing refused is stored in the app or on the server.
            Assert.Null(Preference("email"));
            lock (m_bdServer)
                Assert.DoesNotContain(m_bdServer.Users, u => u.Email == "luca@example.com");
        }

        [Fact]
        public void SettingsRefuseEachBadFieldInOrder()
        {
            StartSignedIn("elena@example.com");
            // A new process offline: the form cannot load, so it has no job.
            m_dDevice.Launch();
            // The network goes off before Settings opens, so the form loads without the server's
            // data.
            Run("network off", "home", "menu nav_item_Settings");

            // Settings words the e-mail error differently from registration.
            Assert.Contains("HUD toast: \"The e-mail address is not valid.\"", Run("type EmailTextField elena@", "tap btnSendSettings"));
            string sScreen = Run("hud", "type EmailTextField elena.b@example.com", "tap btnSendSettings");

            Assert.Contains("HUD toast: \"Please choose your job.\"", sScreen);
            // Online again, a picker closed without ok chooses nothing.
            Assert.Contains("HUD toast: \"Please choose your job.\"", Run("hud", "network on", "tap btnSelectJob", "back", "tap btnSendSettings"));
            // The saved address stays the one from sign-in, because neither save went through.
            Assert.Equal("elena@example.com", Preference("email"));
            lock (m_bdServer)
                Assert.DoesNotContain(m_bdServer.Users, u => u.Email == "elena.b@example.com");
        }

        [Fact]
        public void SettingsRestartTheAppOnlyWhenTheLanguageChanged()
        {
            StartSignedIn("franco@example.com");
            // The process is kept so the test can check that the app was not restarted.
            IAppProcess pApp = m_dDevice.Process;

            // English picked again: saved, and no restart.
            string sScreen = Run("tap btnSelectLanguages", "choose 1", "ok", "tap btnSendSettings");
            Assert.Contains("HUD success: \"Settings saved.\"", sScreen);

            Assert.Contains("== MainActivity \"Settings\"", Run("hud"));
            // Picking the language already in use saves the settings but keeps the same live
            // process.
            Assert.Same(pApp, m_dDevice.Process);
            Assert.True(pApp.Alive);
        }

        [Fact]
        public void JobPickersKeepTheTypeWhoseIdIsOne()
        {
            UserTypeEntry cArchitect;
            lock (m_bdServer)
            {
                // Id 1 last, so that it is not the server's first type.
                cArchitect = m_bdServer.Catalog.userTypes.Single(u => u.id == "1");
                // The list is reordered in place on the server's own catalog, which the running
                // backend serves.
                m_bdServer.Catalog.userTypes.Remove(cArchitect);
                m_bdServer.Catalog.userTypes.Add(cArchitect);
            }
            try
            {
                m_dDevice.Launch();
                // After the move Architect is the last of the four types, so "choose 3" picks it.
                Run("home", "menu nav_item_Settings", "type TextRegEmail ugo@example.com", "tap buttonJob", "choose 3", "ok",
                    "check checkBoxInfo1", "check checkBoxInfo2", "tap btnRegistration");
                Assert.Equal("1", Preference("usertype"));
                Assert.Equal("Architect", Preference("usertypedesc"));

                // Ok without choose must keep the saved type, id 1, not the picker's first entry.
                string sScreen = Run("tap btnSelectJob", "ok", "tap btnSendSettings");

                Assert.Contains("HUD success: \"Settings saved.\"", sScreen);
                Assert.Contains("spinCategories EditText \"Architect\"", sScreen);
                lock (m_bdServer)
                    Assert.Equal("1", m_bdServer.Users.Single(u => u.Email == "ugo@example.com").UserType);
            }
            finally
            {
                lock (m_bdServer)
                {
                    m_bdServer.Catalog.userTypes.Remove(cArchitect);
                    // Architect goes back to index 0 even if an assertion failed, because other
                    // tests rely on "choose 0" giving Architect.
                    m_bdServer.Catalog.userTypes.Insert(0, cArchitect);
                }
            }
        }
    }
}
