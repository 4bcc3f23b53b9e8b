/*
 * Builds a contact form that takes an email address, a message and a privacy consent tick, checks
 * them and sends them through FrontController as a send-message command. The view is inflated and
 * wired once, and later OnCreateView calls return that same view, with the email prefilled from
 * the default shared preferences. Each send is chained onto m_tTask, so requests run one after
 * another off the UI thread and post their outcome back with RunOnUiThread. A successful send ends
 * by raising e_OnSuccess when the success notice calls OnMessageSent.
 */
using System;

using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using AndroidHUD;
using TorleLia;

namespace BeldaVan
{
    public class ContactUsFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Raised by OnMessageSent with this fragment as sender and null event args; nothing is
        /// raised when no handler is attached.
        /// </summary>
        public event EventHandler e_OnSuccess;
        /// <summary>
        /// Tail of the request chain: each send continues from it and replaces it, so a second tap
        /// queues behind the first instead of running alongside it.
        /// </summary>
        private System.Threading.Tasks.Task m_tTask;
        /// <summary>
        /// Set once the view has been built, so that returning to the fragment keeps the typed text
        /// and does not attach the click handlers a second time.
        /// </summary>
        private bool m_bAlreadyFilled = false;
        private View m_vView;
        private EditText m_txtEmail;
        private EditText m_txtMessage;
        private CheckBox m_checkPrivacy;
        private Button m_btnSend;
        private TextView m_txtInfoPrivacy;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,Bundle savedInstanceState)
        {
            if (!m_bAlreadyFilled)
            {
                // Seeds the chain with an empty started task so the first ContinueWith has
                // something to follow.
                m_tTask = System.Threading.Tasks.Task.Factory.StartNew(()=>{});
                m_vView = inflater.Inflate(Resource.Layout.ContactUsFragment, container, false);
                m_txtEmail = m_vView.FindViewById<EditText>(Resource.Id.EmailTextField);
                m_txtMessage = m_vView.FindViewById<EditText>(Resource.Id.TextMessageTextField);
                m_checkPrivacy = m_vView.FindViewById<CheckBox>(Resource.Id.CheckPrivacy);
                m_btnSend = m_vView.FindViewById<Button>(Resource.Id.btnSend);
                m_txtInfoPrivacy = m_vView.FindViewById<TextView>(Resource.Id.txtInfoPrivacy);
                m_btnSend.Click   += delegate(object sender, EventArgs e) { this.ExecuteSendMessage(); };

                m_txtInfoPrivacy.Click += delegate(object sender, EventArgs e) { 

                    Intent intent = new Intent(Activity, typeof(WebViewPageGenericActivity));
                    intent.PutExtra(ParamsInfo.PK_STATIC_TYPE, ParamsInfo.PK_STATIC_INFO);
                    intent.PutExtra(ParamsInfo.PK_HEADER_TITLE, Resources.GetString(Resource.String.SettingsPrivacyPolicy));

                    StartActivity(intent);                    
                    
                };

                // Prefills the email stored under PK_EMAIL, or an empty field when none is stored.
                ISharedPreferences prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences (Activity);
                string email = prefs.GetString (ParamsInfo.PK_EMAIL, String.Empty);
                m_txtEmail.Text = email;
                m_bAlreadyFilled = true;
            }
            return m_vView;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Dismisses any wait or status HUD still shown for this activity, so it does not
            // outlive the fragment.
            AndHUD.Shared.Dismiss(Activity);
        }

        private void ExecuteSendMessage()
        {
            string errMessage = CheckForConsistency();
            // CheckForConsistency returns the literal "ok" on success and a localized error text
            // otherwise.
            if(errMessage == "ok")
            {
                AndHUD.Shared.Show(Activity, Resources.GetString(Resource.String.WaitMessageText), -1, MaskType.Black);
                // Runs on a thread-pool thread after earlier queued requests, so the blocking
                // Execute call does not stall the UI; all view work is posted back with
                // RunOnUiThread.
                m_tTask = m_tTask.ContinueWith((t) =>
                {
                    InformationData cData = new InformationData ();
                    cData.AddParam (ParamsInfo.PK_EMAIL_FROM, m_txtEmail.Text);
                    cData.AddParam (ParamsInfo.PK_EMAIL_MESSAGE, m_txtMessage.Text);
                    ResponseResult MessageResponse = FrontController.Instance.Execute (CommandType.COMMANDREQUEST.CR_ASYNC_SENDMESSAGE, cData);
                    this.Activity.RunOnUiThread(()=>{
                        // The message and the consent box are cleared for every status; only
                        // success and connection error show a notice, and any other status just
                        // closes the wait indicator.
                        m_txtMessage.Text = string.Empty;
                        m_checkPrivacy.Checked = false;
                        AndHUD.Shared.Dismiss(Activity);
                        switch(MessageResponse.Status)
                        {
                            case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                                AndHUD.Shared.ShowSuccess(Activity, Resources.GetString(Resource.String.MessageSent), MaskType.None, null, OnMessageSent);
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
                // The validation error is shown as a toast for two seconds.
                this.Activity.RunOnUiThread(()=>{AndHUD.Shared.ShowToast(Activity, errMessage, MaskType.None, new TimeSpan(0,0,2), true, null, null);});
            }
        }

        /// <summary>
        /// Checks, in this order, the email format, a non-empty message and the consent tick,
        /// returning the first failure's localized text. A message of only spaces is not equal to
        /// string.Empty and so passes.
        /// </summary>
        private string CheckForConsistency()
        {
            if (InputChecker.CheckEmail (m_txtEmail.Text) != InputChecker.CHECKERROR.CE_OK)
            {
                return Resources.GetString (Resource.String.EmailFormatErrorText);
            }
            if (m_txtMessage.Text == string.Empty)
            {
                return Resources.GetString (Resource.String.NoMessageMessage);
            }
            if (m_checkPrivacy.Checked == false)
            {
                return Resources.GetString (Resource.String.NoAcceptPrivacyMessage);
            }
            return "ok";
        }

        private void PerformConnectionLost()
        {
            // The timeout is 90 days plus 90 hours, 90 minutes and 90 seconds; OnOkMessageClick
            // only dismisses the notice and does not retry the send.
            AndHUD.Shared.ShowError(this.Activity, this.Resources.GetString(Resource.String.ErrorMessageConnectionText), MaskType.None, new TimeSpan(90,90,90,90), OnOkMessageClick);
        }

        private void OnOkMessageClick()
        {
            AndHUD.Shared.Dismiss(this.Activity);
        }

        private void OnMessageSent()
        {
            if (e_OnSuccess != null)
            {
                e_OnSuccess(this, null);
            }
        }
    }
}
