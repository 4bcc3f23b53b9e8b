/*
 * Drives the installed app through typed console commands against the fixture's backend, and
 * asserts on the text of the screen each command leaves. Each test starts from a fresh device and
 * calls Launch before anything else. Connection errors are forced by toggling m_dDevice.Connected,
 * and AppTest.Dispose switches it back on. AssertRetryLoads depends on a fixed order: the command
 * runs offline and must show the error, then connectivity is restored and a tap on the error
 * retries.
 */
using Xunit;

namespace Lorvozo.Tests
{
    /// <summary>
    /// The main screen's drawer and the pages it opens.
    /// </summary>
    public class DrawerTests : AppTest
    {
        /// <summary>
        /// xUnit passes in the shared collection fixture, so every test class here talks to the
        /// same running backend.
        /// </summary>
        public DrawerTests(AppFixture iFixture) : base(iFixture)
        {
        }

        [Fact]
        public void DrawerOpensEachPage()
        {
            m_dDevice.Launch();
            // On the main screen "home" opens the drawer rather than leaving the screen.
            Assert.Contains("drawer (open)", Run("home"));

            string sScreen = Run("menu nav_item_HowWeAre");
            Assert.Contains("== MainActivity \"Who we are\"", sScreen);
            Assert.Contains("Lorvozo has made paints and coatings", sScreen);
            // Picking a menu item also closes the drawer, which is why the next lines run "home"
            // again before each menu item.
            Assert.Contains("drawer (closed)", sScreen);

            Assert.Contains("3. 20 | January 2025 | 09:30 | New catalogue 2025", Run("home", "menu nav_item_Notifications"));

            sScreen = Run("home", "menu nav_item_Catalog");
            Assert.Contains("== MainActivity \"Catalog\"", sScreen);
            Assert.Contains("9. [image] | Anti-mould", sScreen);
        }
    }

    /// <summary>
    /// The catalog's two tabs of categories, page by page; and the connection error every screen
    /// of the catalog offers to retry.
    /// </summary>
    public class CatalogTests : AppTest
    {
        public CatalogTests(AppFixture iFixture) : base(iFixture)
        {
        }

        [Fact]
        public void CatalogPagesRefreshesAndSwitchesTabs()
        {
            m_dDevice.Launch();
            // Launch ends on the main screen, so its text is read without typing a command; the
            // brackets mark the selected Products tab.
            string sScreen = m_dDevice.Screen();
            Assert.Contains("tabs tabs: 0. [Products]  1. Applications", sScreen);
            // The first page holds 10 rows; the scroll below brings the count to 12, which is why
            // row "11." appears.
            Assert.Contains("ListViewCategory ListView: 10 rows", sScreen);

            Assert.Contains("11. [image] | Tools and accessories", Run("scroll ListViewCategory"));
            // A pull starts again from the first page.
            Assert.Contains("ListViewCategory ListView: 10 rows", Run("refresh ListViewCategory"));

            // The Applications tab loads its own list of only 3 categories.
            sScreen = Run("tab 1");
            Assert.Contains("ListViewCategory ListView: 3 rows", sScreen);
            Assert.Contains("2. [image] | Wet rooms", sScreen);
        }

        /// <summary>
        /// With the network off, a request that went out would show the connection error.
        /// </summary>
        [Fact]
        public void PagingStopsOnAShortPage()
        {
            m_dDevice.Launch();
            Assert.Contains("ListViewCategory ListView: 12 rows", Run("scroll ListViewCategory"));
            // Going offline only now means a scroll that sent a request would show the HUD error,
            // so the absence of the HUD proves no request went out.
            m_dDevice.Connected = false;
            string sScreen = Run("scroll ListViewCategory");
            Assert.DoesNotContain("HUD", sScreen);
            // The second page held 2 rows, fewer than a full page, so the list treats itself as
            // complete and stays at 12.
            Assert.Contains("ListViewCategory ListView: 12 rows", sScreen);

            // A category of 2 items: its first page is already short.
            m_dDevice.Connected = true;
            // Row 1 of the Applications tab is the category whose 2 items fit in one short page.
            Assert.Contains("aldl_lview_body ListView: 2 rows", Run("tab 1", "row ListViewCategory 1"));
            m_dDevice.Connected = false;
            // As before, no HUD offline means the short first page already ended paging for this
            // list.
            Assert.DoesNotContain("HUD", Run("scroll aldl_lview_body"));
        }

        [Fact]
        public void EachScreenRetriesAfterAConnectionError()
        {
            m_dDevice.Launch();
            // Each step both checks a retry and moves one screen deeper: catalog page, category,
            // article, gallery, then the article's details; so a failed retry also breaks the
            // later steps.
            AssertRetryLoads("scroll ListViewCategory", "11. [image] | Tools and accessories");
            AssertRetryLoads("row ListViewCategory 0", "0. bg=#F4F1EA | [image] | Chalk White");
            AssertRetryLoads("row aldl_lview_body 0", "adal_txtview_slogan TextView \"Colour that lasts.\"");
            // "page 0 of 0..2" shows a gallery of three pictures.
            AssertRetryLoads("tap idl_bkg_layout#0", "HackyViewPager: page 0 of 0..2");
            // Returns from the gallery to the article, whose details button the last step taps.
            Run("back");
            AssertRetryLoads("tap adal_btn_details", "Coverage | 12 m²/l");
        }

        /// <summary>
        /// Offline the command shows the connection error; online a tap on it loads the screen.
        /// </summary>
        void AssertRetryLoads(string iCommand, string iLoaded)
        {
            m_dDevice.Connected = false;
            Assert.Contains("HUD error", Run(iCommand));
            m_dDevice.Connected = true;
            // "hud" taps the error banner, which retries the same request now that the device is
            // online.
            string sScreen = Run("hud");
            // The banner must be gone, not just replaced by a new error.
            Assert.DoesNotContain("HUD", sScreen);
            Assert.Contains(iLoaded, sScreen);
        }
    }

    /// <summary>
    /// A category's items.
    /// </summary>
    public class CategoryTests : AppTest
    {
        public CategoryTests(AppFixture iFixture) : base(iFixture)
        {
        }

        [Fact]
        public void CategoryPagesItsItemsAndOpensAnArticle()
        {
            m_dDevice.Launch();
            string sScreen = Run("row ListViewCategory 0");
            Assert.Contains("== ItemsListDetailsActivity \"Products\"", sScreen);
            Assert.Contains("aldl_img_icon ImageView [image", sScreen);
            Assert.Contains("aldl_txtview_approved_by TextView \"Interior paints\"", sScreen);
            Assert.Contains("aldl_lview_body ListView: 10 rows", sScreen);

            Assert.Contains("11. bg=#FFFFF0 | [image] | Ivory", Run("scroll aldl_lview_body"));
            // Index 11 is one of the rows that arrived with the second page, so opening it shows
            // that paged rows open too.
            sScreen = Run("row aldl_lview_body 11");
            Assert.Contains("== ItemDetailActivity", sScreen);
            Assert.Contains("aldl_txtview_approved_by TextView \"Ivory\"", sScreen);
        }
    }

    /// <summary>
    /// An article, its image galleries and its tech table.
    /// </summary>
    public class ArticleTests : AppTest
    {
        public ArticleTests(AppFixture iFixture) : base(iFixture)
        {
        }

        [Fact]
        public void ArticleShowsItsDetailsAndSharesAfterRegistration()
        {
            m_dDevice.Launch();
            string sScreen = Run("row ListViewCategory 0", "row aldl_lview_body 0");
            Assert.Contains("aldl_img_icon#0 ImageView [image", sScreen);
            Assert.Contains("aldl_txtview_approved_by TextView \"Chalk White\"", sScreen);
            Assert.Contains("adal_txtview_category TextView \"Interior paints\"", sScreen);
            Assert.Contains("adal_txtview_slogan TextView \"Colour that lasts.\"", sScreen);
            Assert.Contains("adl_txtview_descr TextView \"Chalk White from our interior paints range", sScreen);
            Assert.Contains("igdl_llayout_background#0 LinearLayout bg=#F4F1EA", sScreen);
            Assert.Contains("igdl_txtview_label#1 TextView \"Colour samples\"", sScreen);

            // No e-mail yet: registration first; cancelled, nothing is shared.
            Assert.Contains("== RegistrationActivity", Run("tap adal_btn_share_email"));
            Assert.Contains("== ItemDetailActivity", Run("back"));
            // Signing up from the share button goes straight on to the share screen, with the new
            // e-mail filled in as sender.
            sScreen = Run("tap adal_btn_share_email", "type TextRegEmail anna.rossi@example.com", "tap buttonJob", "choose 0", "ok",
                          "check checkBoxInfo1", "check checkBoxInfo2", "tap btnRegistration");
            Assert.Contains("== ShareArticleWithEmailActivity \"Chalk White\"", sScreen);
            Assert.Contains("txt_sharing_emailfrom EditText \"anna.rossi@example.com\"", sScreen);
        }

        [Fact]
        public void GalleryShowsItsPicturesOnePerPage()
        {
            m_dDevice.Launch();
            string sScreen = Run("row ListViewCategory 0", "row aldl_lview_body 0", "tap idl_bkg_layout#1");
            Assert.Contains("== ImageGalleryActivity", sScreen);
            Assert.Contains("HackyViewPager: page 0 of 0..2", sScreen);
            Assert.Contains("PhotoView [image", sScreen);

            // Jumps straight to the last of the three pages.
            sScreen = Run("page 2");
            Assert.Contains("HackyViewPager: page 2 of 0..2", sScreen);
            Assert.Contains("PhotoView [image", sScreen);
        }

        [Fact]
        public void TechTableShowsTheArticlesTableInTheAppLanguage()
        {
            // The locale is set before Launch, so both the title and the table labels come out in
            // Italian.
            m_dDevice.Locale = "it_IT";
            m_dDevice.Launch();
            string sScreen = Run("row ListViewCategory 0", "row aldl_lview_body 0", "tap adal_btn_details");
            Assert.Contains("== WebViewPageActivity \"Bianco Gesso\"", sScreen);
            Assert.Contains("Resa | 12 m²/l", sScreen);

            // Here "home" goes back up to the article, not to the main screen.
            Assert.Contains("== ItemDetailActivity", Run("home"));
        }
    }
}
