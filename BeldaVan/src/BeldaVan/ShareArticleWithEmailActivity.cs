/*
 * Screen for sharing one article by email: the sender field is prefilled from the default shared
 * preferences, the recipient is typed in, and a privacy checkbox must be ticked. Pressing send
 * validates the three inputs through CheckForConsistency; on failure a two-second toast shows the
 * message, otherwise a wait indicator appears and a continuation on m_tTask runs the share command
 * off the UI thread with the two addresses and the article id from the launching intent. The
 * result is handled back on the UI thread: success shows a confirmation that closes the activity,
 * a connection error shows an error panel, and any other status only clears the wait indicator.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using TorleLia;
using System.Threading.Tasks;
using AndroidHUD;
using Android.Views;
using Android.Preferences;
using Android.Support.V7.Widget;

namespace BeldaVan
{
    [Activity(Label = "ShareArticleWithEmailActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ShareArticleWithEmailActivity : AppCompatActivity
    {
        TextView m_txtEmailFrom;
        TextView m_txtEmailTo;
        CheckBox m_checkInfo1;
        LinearLayout m_llBackground;
        RelativeLayout m_rlBackground;
        Button m_btnSend;
        /// <summary>
        /// Started as an empty task in OnCreate so that each send is chained after the previous one
        /// with ContinueWith, keeping requests in order and off the UI thread.
        /// </summary>
        Task m_tTask;
        Android.Support.V7.Widget.Toolbar m_tToolBar;
        TextView m_txtInfoPrivacy;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.sharing_layout);

            // Only a restored instance, one with non-null saved state, goes through
            // RecostructionUtils.ReInit.
            if (savedInstanceState != null)
            {
                RecostructionUtils.ReInit(this);
            }

            m_tToolBar = (Android.Support.V7.Widget.Toolbar)FindViewById(Resource.Id.toolbar);
            SetSupportActionBar(m_tToolBar);

            String headerTitle = Intent.GetStringExtra(ParamsInfo.PK_HEADER_TITLE);
            this.Title = headerTitle;
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_action_arrow_left);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetWindowTitle(this.Title);

            m_txtEmailFrom = FindViewById<TextView>(Resource.Id.txt_sharing_emailfrom);
            m_txtEmailTo = FindViewById<TextView>(Resource.Id.txt_sharing_emailto);
            m_checkInfo1 = FindViewById<CheckBox>(Resource.Id.check_sharing_info1);
            m_llBackground = FindViewById<LinearLayout>(Resource.Id.ll_sharing_background);
            m_rlBackground = FindViewById<RelativeLayout>(Resource.Id.rl_sharing_background);
            m_btnSend = FindViewById<Button>(Resource.Id.btn_sharing_send);
            m_txtInfoPrivacy = FindViewById<TextView>(Resource.Id.txt_sharing_privacy);

            // The privacy label opens WebViewPageGenericActivity in its static info mode, titled
            // with the settings info name.
            m_txtInfoPrivacy.Click += (object sender, EventArgs e) =>
            {
                Intent show = new Intent(this, typeof(WebViewPageGenericActivity));
                show.PutExtra(ParamsInfo.PK_STATIC_TYPE, ParamsInfo.PK_STATIC_INFO);
                show.PutExtra(ParamsInfo.PK_HEADER_TITLE, Resources.GetString(Resource.String.settings_info_nameinfo));
                this.StartActivity(show);
            };

            m_tTask = Task.Factory.StartNew(() =>
                {
                });

            var prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            // A missing preference yields an empty string, which leaves the sender field blank for
            // the user to fill in.
            string locallyEmail = prefs.GetString(ParamsInfo.PK_EMAIL, string.Empty);

            m_txtEmailFrom.Text = locallyEmail;

            m_btnSend.Click += (object sender, EventArgs e) =>
            { 
                ExecuteSendSharing();
            };
        }

        public override bool OnOptionsItemSelected(IMenuItem iItem)
        {
            var i = iItem.ItemId;
            // The toolbar's up arrow arrives as the Android home id and just finishes the
            // activity; every other item goes to the base handler.
            if (i == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }
            return base.OnOptionsItemSelected(iItem);
        }

        //-------------------------
        // Send the article sharing by email
        //-------------------------
        void ExecuteSendSharing()
        {
            // "ok" is the success sentinel; any other return value is a localized message to show
            // the user.
            String errMessage = CheckForConsistency();
            if (errMessage == "ok")
            {
                AndHUD.Shared.Show(this,
                    this.Resources.GetString(Resource.String.common_wait_text),
                    -1,
                    MaskType.Black);

                // Runs after every earlier send has finished; the view texts and the intent extra
                // are read here, when the continuation runs, not when the button was pressed.
                m_tTask = m_tTask.ContinueWith((t) =>
                {
                    InformationData infData = new InformationData();

                    infData.AddParam(ParamsInfo.PK_EMAIL_TO, m_txtEmailTo.Text);
                    infData.AddParam(ParamsInfo.PK_EMAIL_FROM, m_txtEmailFrom.Text);
                    infData.AddParam(ParamsInfo.PK_ARTICLE_ID,
                                    Intent.GetStringExtra(ParamsInfo.PK_ARTICLE_ID));

                    ResponseResult result = FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_SHAREARTICLEEMAIL,
                        infData);

                    RunOnUiThread(() =>
                    {
                        AndHUD.Shared.Dismiss(this);
                        // Statuses other than the two cases below fall through with the wait
                        // indicator already dismissed and no further message.
                        switch (result.Status)
                        {
                            case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                                AndHUD.Shared.ShowSuccess(this,
                                    Resources.GetString(Resource.String.sharing_success),
                                    MaskType.None,
                                    null,
                                    OnEmailSentCompleted);
                                break;
                            case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                                PerformConnectionLost();
                                break;
                        }
                    });
                });
            }
            else
            {
                RunOnUiThread(() =>
                    {
                        AndHUD.Shared.ShowToast(this, errMessage, MaskType.None,
                            TimeSpan.FromSeconds(2), true, null, null);
                    });
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Clears any wait indicator or message AndHUD is still showing for this activity.
            AndHUD.Shared.Dismiss(this);
        }

        /// <summary>
        /// Checks the sender address, then the recipient address, then the privacy checkbox, and
        /// returns at the first failure, so a form with both a bad address and an unticked box
        /// reports only the address error.
        /// </summary>
        string CheckForConsistency()
        {
            if (InputChecker.CheckEmail(m_txtEmailFrom.Text) != InputChecker.CHECKERROR.CE_OK)
            {
                return Resources.GetString(Resource.String.common_wrongmail_text);
            }
            if (InputChecker.CheckEmail(m_txtEmailTo.Text) != InputChecker.CHECKERROR.CE_OK)
            {
                return Resources.GetString(Resource.String.common_wrongmail_text);
            }
            if (m_checkInfo1.Checked == false)
            {
                return Resources.GetString(Resource.String.common_wrongprivacy_message);
            }
            return "ok";
        }

        void PerformConnectionLost()
        {
            // TimeSpan(days, hours, minutes, seconds) carries the overflowing units upward: 90
            // days, 90 hours, 90 minutes and 90 seconds come to 93 days, 19 hours, 31 minutes and
            // 30 seconds.
            AndHUD.Shared.ShowError(this,
                Resources.GetString(Resource.String.common_conlost_text),
                MaskType.None,
                new TimeSpan(90, 90, 90, 90),
                OnOkMessageClick);
        }

        /// <summary>
        /// Tapping the error only dismisses it; no retry is started here, so the user has to press
        /// send again.
        /// </summary>
        void OnOkMessageClick()
        {
            AndHUD.Shared.Dismiss(this);
        }

        /// <summary>
        /// Moves the dismiss-and-finish onto the UI thread, whichever thread the completion
        /// callback arrives on.
        /// </summary>
        void OnEmailSentCompleted()
        {
            RunOnUiThread(() =>
            {
                AndHUD.Shared.Dismiss(this);
                this.Finish();
            });
        }
	}
}
