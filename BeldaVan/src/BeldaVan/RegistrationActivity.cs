/*
 * Collects an email, a job type and two agreement checkboxes, validates them, and signs the user
 * in through the front controller. The returned user id and the profile are stored in the default
 * shared preferences. Job types are fetched from the server each time the picker opens and shown
 * in a single-choice dialog; m_iJobType holds the chosen id, with -1 meaning none. Network calls
 * are chained on m_tTask as continuations, and UI updates are posted back through RunOnUiThread.
 * After a successful sign-in the activity sets Result.Ok and finishes, and MainActivity uses that
 * result to open the section that asked for registration.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Preferences;
using Android.Support.V7.App;
using System.Threading.Tasks;

namespace BeldaVan
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Label = "RegistrationActivity")]
    public class RegistrationActivity : AppCompatActivity
    {
        private TextView m_spJob;
        private Button m_btnSendReg;
        private Button m_btnSelectJob;
        private ImageButton m_btnJobUndo;
        private EditText m_txtEmail;
        private CheckBox m_checkInfo1;
        private CheckBox m_checkInfo2;
        private TextView m_txtInfoPrivacy;
        private TextView m_txtTermsAndCond;
        /// <summary>
        /// Id of the chosen user type, or -1 when none is chosen. It is parsed from the string ids
        /// the server returns.
        /// </summary>
        private int m_iJobType = -1;
        /// <summary>
        /// Tail of the request chain: job type loads and sign-in requests run one after another as
        /// continuations.
        /// </summary>
        private Task m_tTask;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.RegistrationView);
            m_txtEmail = FindViewById<EditText>(Resource.Id.TextRegEmail);
            // Only this field's Text is used: the picker sets it and undo clears it.
            m_spJob = FindViewById<EditText>(Resource.Id.TextRegJob);
            m_btnSelectJob = FindViewById<Button>(Resource.Id.buttonJob);
            m_btnSendReg = FindViewById<Button>(Resource.Id.btnRegistration);
            m_btnJobUndo = FindViewById<ImageButton>(Resource.Id.buttonUndoJob);

            m_checkInfo1 = FindViewById<CheckBox>(Resource.Id.checkBoxInfo1);
            m_checkInfo2 = FindViewById<CheckBox>(Resource.Id.checkBoxInfo2);
            m_txtInfoPrivacy = FindViewById<TextView>(Resource.Id.textboxPrivacyInfo);
            m_txtTermsAndCond = FindViewById<TextView>(Resource.Id.textViewTerms);
            if (savedInstanceState != null)
                RecostructionUtils.ReInit(this);

            // Starts with an empty job field and m_iJobType set to -1.
            ExecuteUndoJob();
            m_btnJobUndo.Visibility = ViewStates.Gone;
            m_btnSelectJob.Click += delegate
            {
                ShowJobPicker();
            };

            m_btnJobUndo.Click += delegate
            {
                ExecuteUndoJob();
            };

            m_btnSendReg.Click += delegate
            {
                ExecuteRegistration();
            };

            m_txtTermsAndCond.Click += delegate
            {
                // The terms and privacy links open a generic web-page activity, passing the page
                // key and header title as extras.
                Intent i = new Intent(this, typeof(WebViewPageGenericActivity));
                i.PutExtra(TorleLia.ParamsInfo.PK_STATIC_TYPE, TorleLia.ParamsInfo.PK_STATIC_TERMS);
                i.PutExtra(TorleLia.ParamsInfo.PK_HEADER_TITLE, this.Resources.GetString(Resource.String.Header_Title_TermsAndConds));
                StartActivity(i);
            };

            m_txtInfoPrivacy.Click += delegate
            {
                Intent i = new Intent(this, typeof(WebViewPageGenericActivity));
                i.PutExtra(TorleLia.ParamsInfo.PK_STATIC_TYPE, TorleLia.ParamsInfo.PK_STATIC_INFO);
                i.PutExtra(TorleLia.ParamsInfo.PK_HEADER_TITLE, this.Resources.GetString(Resource.String.Header_Title_Info));
                StartActivity(i);
            };

            // Seeds the chain with a completed task so the first ContinueWith has something to
            // follow.
            m_tTask = Task.Factory.StartNew(() =>{return;});
            // MainActivity sets PK_FOR_RES when a section needs sign-in. When it is present, the
            // MessageRegistrationNotCompleted toast is shown for three seconds.
            string strFor = Intent.GetStringExtra(TorleLia.ParamsInfo.PK_FOR_RES);
            if(!string.IsNullOrEmpty(strFor))
            {
                RunOnUiThread(()=>
                {
                    AndroidHUD.AndHUD.Shared.ShowToast(this,Resources.GetString(Resource.String.MessageRegistrationNotCompleted),AndroidHUD.MaskType.None,
                        new TimeSpan(0,0,3));
                });
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            AndroidHUD.AndHUD.Shared.Dismiss(this);
        }

        private void ExecuteRegistration()
        {
            // CheckForConsistency returns the literal "ok" when every check passes and otherwise
            // the message to show.
            string strErr = CheckForConsistency();
            if (strErr == "ok")
            {
                AndroidHUD.AndHUD.Shared.Show(this, this.Resources.GetString(Resource.String.MessageOperationISInProgress), -1, AndroidHUD.MaskType.Black);
                m_tTask = m_tTask.ContinueWith((Task t) =>
                {
                    TorleLia.InformationData cData = new TorleLia.InformationData();
                    cData.AddParam(TorleLia.ParamsInfo.PK_EMAIL, m_txtEmail.Text);
                    cData.AddParam(TorleLia.ParamsInfo.PK_USERSTYPE, m_iJobType.ToString());
                    ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(this);
                    // If no push id is stored, an empty string is sent.
                    string strPushID = prefs.GetString(TorleLia.ParamsInfo.PK_PUSHID, string.Empty);
                    cData.AddParam(TorleLia.ParamsInfo.PK_PUSHID, strPushID);
                    TorleLia.SignInResponseResult clrr = (TorleLia.SignInResponseResult)TorleLia.FrontController.Instance.Execute(TorleLia.CommandType.COMMANDREQUEST.CR_ASYNC_SIGNIN, cData);
                    RunOnUiThread(()=>
                        {
                            AndroidHUD.AndHUD.Shared.Dismiss(this);
                            switch (clrr.Status)
                            {
                                case TorleLia.ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                                    {
                                        // OnRegistrationCompleted is the callback for this success
                                        // message.
                                        AndroidHUD.AndHUD.Shared.ShowSuccess(this, this.Resources.GetString(Resource.String.MessageYouAreSignedIn), AndroidHUD.MaskType.None, null, OnRegistrationCompleted);
                                        // The stored PK_EMAIL is what MainActivity checks to treat
                                        // the user as signed in.
                                        ISharedPreferencesEditor editor = prefs.Edit();
                                        editor.PutString(TorleLia.ParamsInfo.PK_USERID, clrr.data.iduser);
                                        editor.PutString(TorleLia.ParamsInfo.PK_EMAIL, m_txtEmail.Text);
                                        editor.PutString(TorleLia.ParamsInfo.PK_USERSTYPE, m_iJobType.ToString());
                                        editor.PutString(TorleLia.ParamsInfo.PK_USERSTYPE_DESC, this.m_spJob.Text);
                                        string strLanguageSelected = I18nHelper.DeviceLanguage;
                                        editor.PutString(TorleLia.ParamsInfo.PK_LANG,strLanguageSelected);
                                        // Apply updates the in-memory preferences at once and
                                        // writes to disk in the background, so MainActivity
                                        // already sees the email when it handles the result.
                                        editor.Apply();
                                        Intent resultIntent = new Intent(this, typeof(MainActivity));
                                        // Result.Ok tells MainActivity to open the section that
                                        // asked for registration; any other ending sends it back
                                        // to the catalog.
                                        this.SetResult(Result.Ok, resultIntent);
                                        this.Finish();
                                        break;
                                    }
                                // Any other status only dismisses the overlay.
                                case TorleLia.ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                                    {
                                        PerformConnectionLost();
                                        break;
                                    }
               
                            }
                        });
                }
                );
            }
            else
            {
                RunOnUiThread(()=>
                    {
                        // A validation failure shows the message from CheckForConsistency for two
                        // seconds and sends nothing.
                        AndroidHUD.AndHUD.Shared.ShowToast(this,strErr,AndroidHUD.MaskType.None,new System.TimeSpan(0,0,2),true);
                    });
            }
        }

        private string CheckForConsistency()
        {
            // The checks run in order and the first failure's message is returned: email, then job
            // type, then both agreement boxes.
            if (TorleLia.InputChecker.CheckEmail(m_txtEmail.Text) != TorleLia.InputChecker.CHECKERROR.CE_OK)
                return this.Resources.GetString(Resource.String.MessageEmailError);

            if(m_iJobType == -1)
                return this.Resources.GetString(Resource.String.MessageNoJobSelected);


            if (!m_checkInfo1.Checked || !m_checkInfo2.Checked)
                return this.Resources.GetString(Resource.String.MessageSignInNotAgreed);

            return "ok";
        }

        private void ShowJobPicker()
        {
            Android.Support.V7.App.AlertDialog.Builder builderJob = new Android.Support.V7.App.AlertDialog.Builder(this);
            builderJob.SetTitle(this.Resources.GetString(Resource.String.SettingsFragmentJobTitle));
            AndroidHUD.AndHUD.Shared.Show(this, this.Resources.GetString(Resource.String.MessageOperationISInProgress), -1, AndroidHUD.MaskType.Black);
            m_tTask = m_tTask.ContinueWith((Task t) =>
            {
                // Fetches user types with no parameters; the dialog is built and shown on the UI
                // thread only on success.
                TorleLia.UsersTypeResponseResult clrr = (TorleLia.UsersTypeResponseResult)TorleLia.FrontController.Instance.Execute(TorleLia.CommandType.COMMANDREQUEST.CR_ASYNC_GETUSERSTYPE, null);
                AndroidHUD.AndHUD.Shared.Dismiss(this);
                switch (clrr.Status)
                {
                    case TorleLia.ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                        {
                            RunOnUiThread(()=>
                            {
                                // Labels are copied in server order, so dialog index e.Which maps
                                // straight to userTypes[e.Which].
                                String[] arJobs = new string[clrr.data.userTypes.Count];
                                for (int i = 0; i < clrr.data.userTypes.Count; ++i)
                                {
                                    arJobs[i] = clrr.data.userTypes[i].label;
                                }

                                // With no job chosen yet, the first item is preselected and the OK
                                // handler takes the first type returned by the server.
                                int iSelectedIndex = 0;
                                // Example: if m_iJobType is 5 and the third type has id "5", index
                                // 2 is preselected.
                                for (int i = 0; i < clrr.data.userTypes.Count; ++i)
                                {
                                    if (m_iJobType == int.Parse(clrr.data.userTypes[i].id))
                                    {
                                        iSelectedIndex = i;
                                        break;
                                    }
                                }

                                builderJob.SetSingleChoiceItems(arJobs, iSelectedIndex, delegate(object s, DialogClickEventArgs e)
                                {
                                    // Choosing an item sets both the id and the label at once,
                                    // before OK is pressed.
                                    m_iJobType = int.Parse(clrr.data.userTypes[e.Which].id);
                                    m_spJob.Text = clrr.data.userTypes[e.Which].label;
                                });

                                builderJob.SetPositiveButton("ok", delegate(object s, DialogClickEventArgs e)
                                {
                                    int iTypeToFind = m_iJobType;
                                    // -1 here means no job chosen, so the first type from the
                                    // server is used and its label shown.
                                    if (m_iJobType == -1)
                                    {
                                        m_iJobType = int.Parse(clrr.data.userTypes[0].id);
                                        iTypeToFind = m_iJobType;
                                    }
                                    for (int i = 0; i < clrr.data.userTypes.Count; ++i)
                                    {
                                        if (iTypeToFind == int.Parse(clrr.data.userTypes[i].id))
                                        {
                                            m_spJob.Text = clrr.data.userTypes[i].label;
                                        }
                                    }
                                    
                                });
                                builderJob.Show();
                            });
                            break;
                        }
                    case TorleLia.ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                        {
                            PerformConnectionLost();
                            break;
                        }

                }
            });
        }


        private void PerformConnectionLost()
        {
            AndroidHUD.AndHUD.Shared.ShowError(this, Resources.GetString(Resource.String.MessageNoConnectionAvailable), AndroidHUD.MaskType.None, new System.TimeSpan(90, 90, 90, 90), OnOkMessageClick);
        }

        private void OnOkMessageClick()
        {

        }

        private void OnRegistrationCompleted()
        {
            // Runs as the success message's callback and posts the dismissal and Finish to the UI
            // thread.
            RunOnUiThread(()=> { AndroidHUD.AndHUD.Shared.Dismiss(this); this.Finish(); });
        }

        private void ExecuteUndoJob()
        {
            // Returns to the no-job state; CheckForConsistency rejects registration until a type
            // is chosen again.
            m_spJob.Text = string.Empty;
            m_iJobType = -1;
        }
    }
}
