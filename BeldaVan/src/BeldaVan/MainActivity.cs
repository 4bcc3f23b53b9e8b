/*
 * Hosts the main screen: a toolbar used as the action bar, a navigation drawer, and one fragment
 * container whose content follows the selected drawer item. ChangeFragment maps a menu id to a
 * fragment that is created on first use and then cached, and sets the action bar title and logo
 * for that section; on a fresh start the catalog is shown. Settings and contact-us need a stored
 * email. Without one, the user is sent to RegistrationActivity for a result, and OnActivityResult
 * opens the requested section on success or falls back to the catalog otherwise. The progress
 * overlay is dismissed when the activity pauses or is destroyed.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V7.App;
using Android.Support.V4.Widget;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Support.V4.App;
using Android.Preferences;
using AndroidHUD;

namespace BeldaVan
{
    [Activity(Label = "Lorvozo", Icon = "@drawable/icon", ScreenOrientation=ScreenOrientation.Portrait)]
    public class MainActivity : AppCompatActivity
    {
        private NavigationView m_nvNavigationView;
        private DrawerLayout m_dlDrawerLayout;
        private Android.Support.V7.Widget.Toolbar m_tToolBar;

        /// <summary>
        /// One cached fragment per drawer item. Each is created the first time its item is chosen
        /// and reused afterwards, and OnCreate clears them all.
        /// </summary>
        private CatalogShowerTabsFragment m_fCatalogWithTabShower;
        private WebViewPageFragment m_fHowWeAre;
        private WebViewPageFragment m_fTermsAndConds;
        private WebViewPageFragment m_fInfoPrivacy;
        private SettingsFragment m_fSettings;
        private ContactUsFragment m_fContactUs;
        private NotificationFragment m_fNotifications;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The layout must be set before SetupToolBar looks up the toolbar, and the
            // SupportActionBar calls below rely on the toolbar installed there.
            this.SetContentView(Resource.Layout.MainLayout);
            SetupToolBar();
            m_dlDrawerLayout = FindViewById<DrawerLayout>(Resource.Id.DrawerLayout);
            m_nvNavigationView = FindViewById<NavigationView>(Resource.Id.NavigationView);
            // The home button shows the drawer icon; OnOptionsItemSelected opens the drawer when
            // it is pressed.
            this.SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.v7_action_drawer);
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            this.SupportActionBar.SetDisplayUseLogoEnabled(true);
            this.SupportActionBar.SetLogo(Resource.Drawable.TitleLogo);
            this.SupportActionBar.SetWindowTitle(Resources.GetString(Resource.String.Header_Title_Catalog));  
            // The chosen item is marked checked so the drawer highlights the current section, then
            // the content is swapped and the drawer closed.
            m_nvNavigationView.NavigationItemSelected += delegate(object sender, NavigationView.NavigationItemSelectedEventArgs e)
            {
                e.MenuItem.SetChecked(true);
                ChangeFragment(e.MenuItem.ItemId);
                m_dlDrawerLayout.CloseDrawers();
            };
            // Marks the first menu item as the current one at start.
            m_nvNavigationView.Menu.GetItem(0).SetChecked(true);

            // Cached references are reset here, so a recreated activity builds new fragment
            // instances when each section is first chosen.
            m_fCatalogWithTabShower = null;
            m_fHowWeAre = null;
            m_fTermsAndConds = null;
            m_fInfoPrivacy = null;
            m_fSettings = null;
            m_fContactUs = null;
            m_fNotifications = null;
            RecostructionUtils.ReInit(this);

            // Only on a fresh start; after recreation, the fragment manager restores the fragment
            // that was showing.
            if (bundle == null)
                ChangeFragment(Resource.Id.nav_item_Catalog);
        }


        protected override void OnPause()
        {
            base.OnPause();
            // Dismisses the progress overlay so it is not left on screen while the activity is
            // paused.
            AndHUD.Shared.Dismiss(this);
        }


        protected override void OnDestroy()
        {
            base.OnDestroy();
            AndHUD.Shared.Dismiss(this);
        }

        protected override void OnResume()
        {
            base.OnResume();
        }


        private void ChangeFragment(int iMenuID,object iArg = null)
        {
            // Posted to the UI thread because it is also called from event handlers and activity
            // results, and fragment transactions and action bar changes belong on that thread.
            RunOnUiThread(() =>
            {
                FragmentTransaction t = SupportFragmentManager.BeginTransaction();
                Android.Support.V4.App.Fragment fFragment = null;
                bool bAlreadysignIn = false;
                // Sign-in state comes only from an email stored in the default shared preferences,
                // which RegistrationActivity writes after a successful sign-in.
                ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(this);
                string strEmail = prefs.GetString(TorleLia.ParamsInfo.PK_EMAIL, string.Empty);
                if (string.IsNullOrEmpty(strEmail))
                    bAlreadysignIn = false;
                else
                    bAlreadysignIn = true;

                switch (iMenuID)
                {
                    case Resource.Id.nav_item_Catalog:

                        this.SupportActionBar.SetDisplayUseLogoEnabled(true);
                        this.SupportActionBar.SetLogo(Resource.Drawable.LorvozoLogo);
                        this.SupportActionBar.SetWindowTitle(this.Resources.GetString(Resource.String.Header_Title_Catalog));
                        if (m_fCatalogWithTabShower == null)
                            m_fCatalogWithTabShower = new CatalogShowerTabsFragment();
                        fFragment = m_fCatalogWithTabShower;
                        break;
                    case Resource.Id.nav_item_HowWeAre:
                        this.SupportActionBar.SetDisplayUseLogoEnabled(false);
                        this.SupportActionBar.SetWindowTitle(this.Resources.GetString(Resource.String.Header_Title_HowWeAre));
                        if(m_fHowWeAre == null)
                        {
                            m_fHowWeAre = new WebViewPageFragment();
                            // The three web-page sections share one fragment type and differ only
                            // in the WebPageID set when each is first created.
                            m_fHowWeAre.WebPageID = TorleLia.ParamsInfo.PK_STATIC_HOWWEARE;
                        }
                        fFragment = m_fHowWeAre;
                        break;


                    case Resource.Id.nav_item_Info:
                        this.SupportActionBar.SetDisplayUseLogoEnabled(false);
                        this.SupportActionBar.SetWindowTitle(this.Resources.GetString(Resource.String.Header_Title_Info));
                        if(m_fInfoPrivacy == null)
                        {
                            m_fInfoPrivacy = new WebViewPageFragment();
                            m_fInfoPrivacy.WebPageID = TorleLia.ParamsInfo.PK_STATIC_INFO;
                        }
                        fFragment = m_fInfoPrivacy;
                        break;
                    case Resource.Id.nav_item_Termini:
                        this.SupportActionBar.SetDisplayUseLogoEnabled(false);
                        this.SupportActionBar.SetWindowTitle(this.Resources.GetString(Resource.String.Header_Title_TermsAndConds));
                        if(m_fTermsAndConds == null)
                        {
                            m_fTermsAndConds = new WebViewPageFragment();
                            m_fTermsAndConds.WebPageID = TorleLia.ParamsInfo.PK_STATIC_TERMS;
                        }

                        fFragment = m_fTermsAndConds;
                        break;


                    case Resource.Id.nav_item_Settings:
                        // Without a stored email, registration starts for a result and no fragment
                        // is chosen; OnActivityResult calls ChangeFragment again for this item on
                        // success.
                        if (!bAlreadysignIn)
                        {
                            Intent i = new Intent(this, typeof(RegistrationActivity));
                            i.PutExtra(TorleLia.ParamsInfo.PK_FOR_RES, TorleLia.ParamsInfo.ID_ACTIVITY_SETTINGS);
                            // ID_ACTIVITY_SETTINGS is a string. It is parsed here for the request
                            // code and parsed again in OnActivityResult to match the result.
                            this.StartActivityForResult(i, int.Parse(TorleLia.ParamsInfo.ID_ACTIVITY_SETTINGS));
                        }
                        else
                        {
                            this.SupportActionBar.SetDisplayUseLogoEnabled(false);
                            this.SupportActionBar.SetWindowTitle(this.Resources.GetString(Resource.String.Header_Title_Settings));
                            if (m_fSettings == null)
                                m_fSettings = new SettingsFragment();
                            fFragment = m_fSettings;
                        }
                        break;
                    case Resource.Id.nav_item_ContactUs:
                        if (!bAlreadysignIn)
                        {
                            Intent i = new Intent(this, typeof(RegistrationActivity));
                            i.PutExtra(TorleLia.ParamsInfo.PK_FOR_RES, TorleLia.ParamsInfo.ID_ACTIVITY_CONTACTUS);
                            this.StartActivityForResult(i, int.Parse(TorleLia.ParamsInfo.ID_ACTIVITY_CONTACTUS));
                        }
                        else
                        {
                            this.SupportActionBar.SetDisplayUseLogoEnabled(false);
                            this.SupportActionBar.SetWindowTitle(this.Resources.GetString(Resource.String.Header_Title_ContactUs));
                            if (m_fContactUs == null)
                            {
                                m_fContactUs = new ContactUsFragment();
                                // Subscribed only when the fragment is created, so the handler is
                                // attached once; a successful send returns to the catalog.
                                m_fContactUs.e_OnSuccess += delegate(object sender, System.EventArgs e)
                                {
                                    ChangeFragment(Resource.Id.nav_item_Catalog);
                                };
                            }
                            fFragment = m_fContactUs;
                        }
                        break;
                    case Resource.Id.nav_item_Notifications:
                        this.SupportActionBar.SetDisplayUseLogoEnabled(false);
                        this.SupportActionBar.SetWindowTitle(this.Resources.GetString(Resource.String.Header_Title_Notifications));
                        if(m_fNotifications == null)
                            m_fNotifications = new NotificationFragment();
                        fFragment = m_fNotifications;
                        break;

                    // Unknown ids leave the current fragment in place.
                    default:
                        break;
                }

                // fFragment stays null when the user must register first, so the current fragment
                // stays until the result comes back.
                if (fFragment != null)
                {
                    // Replace swaps out whatever fragment is in FragmentContainer. The transaction
                    // is not added to the back stack, so Back leaves the activity instead of
                    // returning to an earlier section.
                    t.Replace(Resource.Id.FragmentContainer, fFragment);
                    t.Commit();
                }
            });
        }


        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // Clears SplashActivity's static flag after the default back handling has run.
            SplashActivity.m_bAlreadyInit = false;
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Example: a registration started from contact-us returns Ok with the parsed
            // ID_ACTIVITY_CONTACTUS code, and the email now stored lets ChangeFragment show
            // ContactUsFragment. Ok with any other request code does nothing, and any other result
            // returns to the catalog.
            if (resultCode == Result.Ok)
            {
                if (requestCode == int.Parse(TorleLia.ParamsInfo.ID_ACTIVITY_CONTACTUS))
                    ChangeFragment(Resource.Id.nav_item_ContactUs);
                else if (requestCode == int.Parse(TorleLia.ParamsInfo.ID_ACTIVITY_SETTINGS))
                    ChangeFragment(Resource.Id.nav_item_Settings);
            }
            else
                ChangeFragment(Resource.Id.nav_item_Catalog);
        }


        private void SetupToolBar()
        {
            m_tToolBar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.Toolbar);
            // If the layout has no toolbar, no support action bar is set.
            if (m_tToolBar != null)
            {
                SetSupportActionBar(m_tToolBar);
            }
        }


        public override bool OnOptionsItemSelected(IMenuItem iItem)
        {
            switch (iItem.ItemId)
            {
                case Android.Resource.Id.Home:
                    {
                        // The home button, given the drawer icon in OnCreate, opens the drawer
                        // from the start edge instead of navigating up.
                        m_dlDrawerLayout.OpenDrawer((int)GravityFlags.Start);
                        return  true;
                    }
            }
            return base.OnOptionsItemSelected(iItem);
        }
    }
}
