/*
 * Edits the user's settings: email, job type and app language. On first creation it loads the job
 * types from the server and fills the fields from the default shared preferences. The pickers set
 * m_iJobType and m_iLanguage. Sending checks the form, posts the settings through FrontController
 * and, on success, saves them back to preferences, and if the language changed it schedules a
 * relaunch and ends the process. Every server call is chained onto the shared m_tTask and runs off
 * the UI thread, with results posted back through RunOnUiThread. The wait HUD opened before each
 * call is closed when the result reaches the UI thread.
 */
using System;

using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using AndroidHUD;
using TorleLia;
using Android.Preferences;
using Android.Support.V7.App;

namespace BeldaVan
{
    public class SettingsFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Request chain shared by the initial load, the job picker and sending, so server calls
        /// never overlap.
        /// </summary>
        private System.Threading.Tasks.Task m_tTask;
        /// <summary>
        /// Set after the first build, so the view, entered values and handlers are reused when the
        /// fragment is shown again.
        /// </summary>
        private bool m_bAlreadyFilled = false;
        private EditText m_txtEmail;
        /// <summary>
        /// Id of the chosen job type, parsed from the server's string ids; -1 means none chosen,
        /// and CheckForConsistency refuses to send in that case.
        /// </summary>
        private int m_iJobType = -1;
        private TextView m_spJob;
        private Button m_btnSendSettings;
        private Button m_btnSelectJob;
        private ImageButton m_btnJobUndo;
        /// <summary>
        /// Index into languages_array: 0 is treated as Italian and 1 as English, and -1 means
        /// nothing is picked yet.
        /// </summary>
        private int m_iLanguage = -1;
        private TextView m_spLanguage;
        private Button m_btnSelectLanguage;
        private View m_vView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,Bundle savedInstanceState)
        {
            if (!m_bAlreadyFilled)
            {
                m_tTask = System.Threading.Tasks.Task.Factory.StartNew(()=>{});
                m_vView = inflater.Inflate(Resource.Layout.SettingsFragment, container, false);
                m_txtEmail = m_vView.FindViewById<EditText>(Resource.Id.EmailTextField);

                // The job and language fields are fetched as EditText views but held as TextView,
                // since the code only sets their Text.
                m_spJob = m_vView.FindViewById<EditText>(Resource.Id.spinCategories);
                m_btnSelectJob = m_vView.FindViewById<Button>(Resource.Id.btnSelectJob);
                m_btnSendSettings = m_vView.FindViewById<Button>(Resource.Id.btnSendSettings);
                m_btnJobUndo = m_vView.FindViewById<ImageButton>(Resource.Id.btnJobUndo);
                m_btnJobUndo.Visibility = ViewStates.Gone;
                m_spLanguage = m_vView.FindViewById<EditText>(Resource.Id.spinLanguages);
                m_btnSelectLanguage = m_vView.FindViewById<Button>(Resource.Id.btnSelectLanguages);
                m_btnSelectJob.Click += delegate(object sender, EventArgs e) { this.ShowJobPicker(); };
                m_btnSelectLanguage.Click += delegate(object sender, EventArgs e) { this.ShowLanguagePicker(); };
                m_btnSendSettings.Click += delegate(object sender, EventArgs e) { this.ExecuteSendSettings(); };

                // Starts the asynchronous load; the fields stay empty until its result reaches the
                // UI thread.
                GetAndFillUIData();
                m_bAlreadyFilled = true;
            }
            return m_vView;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Dismisses any HUD still shown for this activity, so it does not outlive the
            // fragment.
            AndHUD.Shared.Dismiss(Activity);
        }

        private void GetAndFillUIData()
        {
            AndHUD.Shared.Show(Activity, Resources.GetString(Resource.String.WaitMessageText), -1, MaskType.Black);
            m_tTask = m_tTask.ContinueWith((t) =>
            {
                // Runs on a thread-pool thread after any queued requests; the job types are used
                // here only to turn the stored id into a current label.
                var response = (TorleLia.UsersTypeResponseResult)FrontController.Instance.Execute (CommandType.COMMANDREQUEST.CR_ASYNC_GETUSERSTYPE, null);
                Activity.RunOnUiThread(()=>{
                    AndHUD.Shared.Dismiss(Activity);
                    switch(response.Status)
                    {
                        case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                            ISharedPreferences settings = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Activity);
                            string email = settings.GetString (ParamsInfo.PK_EMAIL, String.Empty);
                            string language = settings.GetString (ParamsInfo.PK_LANG, String.Empty);
                            // The job type id is stored as a string with "-1" meaning none;
                            // int.Parse throws if the stored value is not a number.
                            string jobType = settings.GetString (ParamsInfo.PK_USERSTYPE, "-1");
                            string jobTypeDesc = settings.GetString (ParamsInfo.PK_USERSTYPE_DESC, String.Empty);
                            m_txtEmail.Text = email;
                            // The stored description is shown first and then replaced by the
                            // server label of the matching id, if one matches.
                            m_spJob.Text = jobTypeDesc;
                            m_iJobType = int.Parse(jobType);

                            int position = m_iJobType;
                            for(int i=0;i<response.data.userTypes.Count;i++)
                            {
                                if(position == int.Parse(response.data.userTypes[i].id))
                                {
                                    m_spJob.Text = response.data.userTypes[i].label;
                                }
                            }

                            // An empty or unknown stored language leaves the field blank and
                            // m_iLanguage at -1.
                            if(language != String.Empty)
                            {
                                string[] languages = Resources.GetStringArray(Resource.Array.languages_array);
                                if(language == ParamsInfo.PV_LANG_IT)
                                {
                                    m_spLanguage.Text = languages[0];
                                    m_iLanguage = 0;
                                }
                                else if(language == ParamsInfo.PV_LANG_EN)
                                {
                                    m_spLanguage.Text = languages[1];
                                    m_iLanguage = 1;
                                }
                            }

                            // The undo handler is attached only after a successful load; after a
                            // connection error it is attached when the retry succeeds.
                            m_btnJobUndo.Click += delegate(object sender, EventArgs e) { this.ExecuteUndoJob(); };
                            break;
                        case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                            // A failed load shows an error whose tap runs GetAndFillUIData again.
                            PerformConnectionLostForFilling();
                            break;
                    }
                });              
            });
        }

        private void ExecuteSendSettings()
        {
            string errMessage = CheckForConsistency();
            if(errMessage == "ok")
            {
                AndHUD.Shared.Show(Activity, Resources.GetString(Resource.String.WaitMessageText), -1, MaskType.Black);
                m_tTask = m_tTask.ContinueWith((t) =>
                {
                    ISharedPreferences prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences (Activity);
                    string userID = prefs.GetString (ParamsInfo.PK_USERID, String.Empty);
                    // Italian is sent unless English (index 1) was picked, so with no language
                    // chosen (-1) the request carries PV_LANG_IT.
                    string lang = ParamsInfo.PV_LANG_IT;
                    if(m_iLanguage==1)
                    {
                        lang = ParamsInfo.PV_LANG_EN;
                    }
                    InformationData cData = new InformationData ();
                    cData.AddParam (ParamsInfo.PK_EMAIL, m_txtEmail.Text);
                    cData.AddParam (ParamsInfo.PK_USERSTYPE, m_iJobType.ToString());
                    cData.AddParam (ParamsInfo.PK_USERID, userID);
                    cData.AddParam (ParamsInfo.PK_NEW_LANG, lang);
                    cData.AddParam (ParamsInfo.PK_OS_ID, ParamsInfo.PV_OS_ANDROID);
                    // The stored Solnetra id is sent along so the server can keep linking this
                    // device to the user.
                    string oldSolnetraID = prefs.GetString(ParamsInfo.PK_PUSHID, string.Empty);
                    cData.AddParam(ParamsInfo.PK_PUSHID, oldSolnetraID);
                    // Blocks this worker thread until the server answers; the outcome is handled
                    // on the UI thread below.
                    ResponseResult SettingsResponse = FrontController.Instance.Execute (CommandType.COMMANDREQUEST.CR_ASYNC_SENDSETTINGS, cData);
                    this.Activity.RunOnUiThread(()=>{
                        AndHUD.Shared.Dismiss(Activity);
                        switch(SettingsResponse.Status)
                        {
                            case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                                // Preferences are written only after the server accepted the
                                // settings, so a failed send leaves the stored values as they
                                // were.
                                ISharedPreferencesEditor editor = prefs.Edit ();
                                editor.PutString (ParamsInfo.PK_EMAIL, m_txtEmail.Text);
                                editor.PutString (ParamsInfo.PK_USERSTYPE, m_iJobType.ToString());
                                editor.PutString (ParamsInfo.PK_USERSTYPE_DESC, m_spJob.Text);
                                editor.PutString (ParamsInfo.PK_LANG, lang);
                                bool bNeedRestart = false;
                                // A restart is needed only when the sent language differs from the
                                // one the app is running with. Example: running in Italian and
                                // sending English sets bNeedRestart.
                                if(InformationData.CurrentLanguage != lang)
                                {
                                    bNeedRestart = true;
                                }
                                InformationData.CurrentLanguage = lang;
                                editor.Apply();
                                if(bNeedRestart)
                                {
                                    // RestartApp runs only through this notice's callback, after
                                    // the preferences above have been applied.
                                    AndHUD.Shared.ShowSuccess(Activity, Resources.GetString(Resource.String.RestartText), MaskType.None, null, RestartApp, null);
                                }
                                else
                                {
                                    // Shown for two seconds, with no callback.
                                    AndHUD.Shared.ShowSuccess(Activity, Resources.GetString(Resource.String.SettingsSent), MaskType.None, new TimeSpan(0,0,2));
                                }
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
        /// Registers a one-shot alarm that opens SplashActivity about 100 ms later on the wall
        /// clock, then ends this process so the relaunch starts fresh in the newly saved language.
        /// Request code 1000 with UpdateCurrent reuses any pending intent already made under that
        /// code.
        /// </summary>
        private void RestartApp()
        {
            var launchIntent = new Intent (Activity, typeof(SplashActivity));
            const int RESTART_ID = 1000;
            Android.App.PendingIntent intent = Android.App.PendingIntent.GetActivity(Activity, RESTART_ID, launchIntent, Android.App.PendingIntentFlags.UpdateCurrent);
            Android.App.AlarmManager manager = (Android.App.AlarmManager) Activity.GetSystemService(Context.AlarmService);
            manager.Set(Android.App.AlarmType.Rtc, System.DateTimeOffset.Now.ToUnixTimeMilliseconds() + 100, intent);
            Android.OS.Process.KillProcess (Android.OS.Process.MyPid());
        }

        /// <summary>
        /// Ends the process without scheduling a relaunch.
        /// </summary>
        private void CloseApp()
        {
            Android.OS.Process.KillProcess (Android.OS.Process.MyPid());
        }

        /// <summary>
        /// Checks the email format first, then that a job type is chosen, and returns the first
        /// failure's localized text or the literal "ok". The language is not checked, because
        /// sending falls back to Italian.
        /// </summary>
        private string CheckForConsistency()
        {
            if (InputChecker.CheckEmail (m_txtEmail.Text) != InputChecker.CHECKERROR.CE_OK)
            {
                return Resources.GetString (Resource.String.EmailFormatErrorText);
            }
            else if (m_iJobType == -1)
            {
                return Resources.GetString (Resource.String.NoJobSelected);
            }
            return "ok";
        }

        /// <summary>
        /// Opens a single-choice list of languages_array with the current index checked, or none
        /// when it is -1. A tap stores the index and label at once, so the choice stands even if
        /// the dialog is dismissed without ok.
        /// </summary>
        private void ShowLanguagePicker()
        {
            var builderLang = new AlertDialog.Builder (Activity);
            builderLang.SetTitle (Resources.GetString (Resource.String.SelectLanguagePicker));
            string[] languages = Resources.GetStringArray (Resource.Array.languages_array);

            builderLang.SetSingleChoiceItems (languages, m_iLanguage, delegate(object sender, DialogClickEventArgs e) {
                this.m_iLanguage = e.Which;
                this.m_spLanguage.Text = languages [e.Which];
            });

            builderLang.SetPositiveButton ("ok", delegate(object sender, DialogClickEventArgs e) {
                // Ok only shows the stored choice again, and only when an index in range is set.
                if (m_iLanguage >= 0 && m_iLanguage < languages.Length)
                {
                    this.m_spLanguage.Text = languages[m_iLanguage];
                }
            });
            builderLang.Show ();
        }

        /// <summary>
        /// Loads the job types from the server each time the picker opens, then shows them in a
        /// single-choice dialog. Picking a row sets m_iJobType to that row's parsed id and the
        /// label at once.
        /// </summary>
        private void ShowJobPicker()
        {
            var builderJob = new AlertDialog.Builder (Activity);
            builderJob.SetTitle (Resources.GetString (Resource.String.SelectBoxTitleCategory));
            AndHUD.Shared.Show(Activity, Resources.GetString(Resource.String.WaitMessageText), -1, MaskType.Black);
            m_tTask = m_tTask.ContinueWith((t) =>
            {
                // The builder was created on the UI thread and is filled and shown only on the UI
                // thread, after this call returns.
                var response = (TorleLia.UsersTypeResponseResult)FrontController.Instance.Execute (CommandType.COMMANDREQUEST.CR_ASYNC_GETUSERSTYPE, null);
                Activity.RunOnUiThread(()=>{
                    AndHUD.Shared.Dismiss(Activity);
                    switch(response.Status)
                    {
                        case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                            Activity.RunOnUiThread(()=>{
                                string[] jobs = new string[response.data.userTypes.Count];
                                for(int i=0;i<response.data.userTypes.Count;i++)
                                {
                                    jobs[i] = response.data.userTypes[i].label;
                                }
                                // With no job chosen, or an id no entry has, the first row is
                                // preselected.
                                int position = 0;
                                // Example: with ids "3" and "5" and m_iJobType 5, row 1 is
                                // preselected.
                                for(int i=0;i<response.data.userTypes.Count;i++)
                                {
                                    if(m_iJobType == int.Parse(response.data.userTypes[i].id))
                                    {
                                        position = i;
                                        break;
                                    }
                                }

                                builderJob.SetSingleChoiceItems (jobs, position, delegate(object sender, DialogClickEventArgs e) {
                                    // The dialog's row index matches the userTypes index, because
                                    // the label array was built in the same order.
                                    this.m_iJobType = int.Parse(response.data.userTypes[e.Which].id);
                                    m_spJob.Text = response.data.userTypes[e.Which].label;
                                });

                                // With no job chosen, ok takes the preselected first entry before
                                // the label is refreshed.
                                builderJob.SetPositiveButton ("ok", delegate(object sender, DialogClickEventArgs e) {
                                    int finalPick = m_iJobType;
                                    if(finalPick == -1)
                                    {
                                        // Example: with ids "3" and "5" and no job chosen, ok sets
                                        // m_iJobType to 3 and shows its label.
                                        this.m_iJobType = int.Parse(response.data.userTypes[0].id);
                                        finalPick = m_iJobType;
                                    }
                                    for(int i=0;i<response.data.userTypes.Count;i++)
                                    {
                                        if(finalPick == int.Parse(response.data.userTypes[i].id))
                                        {
                                            m_spJob.Text = response.data.userTypes[i].label;
                                        }
                                    }                                    
                                });
                                builderJob.Show();
                            });
                            break;
                        case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                            // A connection error here only shows a notice to dismiss; the picker
                            // is not retried.
                            PerformConnectionLost();
                            break;
                    }
                });              
            });
        }

        private void PerformConnectionLostForFilling()
        {
            // Same notice as PerformConnectionLost, but tapping it runs the initial load again;
            // the timeout is 90 days plus 90 hours, 90 minutes and 90 seconds.
            AndHUD.Shared.ShowError(this.Activity, this.Resources.GetString(Resource.String.ErrorMessageConnectionText),MaskType.None, new TimeSpan(90,90,90,90),OnOkMessageClickRefill);
        }

        private void OnOkMessageClickRefill()
        {
            GetAndFillUIData();
        }

        private void PerformConnectionLost()
        {
            // The timeout is 90 days plus 90 hours, 90 minutes and 90 seconds; tapping only
            // dismisses the notice.
            AndHUD.Shared.ShowError(this.Activity, this.Resources.GetString(Resource.String.ErrorMessageConnectionText), MaskType.None, new TimeSpan(90,90,90,90), OnOkMessageClick);
        }

        private void OnOkMessageClick()
        {
            AndHUD.Shared.Dismiss(this.Activity);
        }

        /// <summary>
        /// Clears the job label and sets the id back to -1, so CheckForConsistency blocks sending
        /// until a new job is picked.
        /// </summary>
        private void ExecuteUndoJob()
        {
            m_spJob.Text = string.Empty;
            m_iJobType = -1;
        }
    }
}
