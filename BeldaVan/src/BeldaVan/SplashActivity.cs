/*
 * Launch screen that picks the app language, waits for a network, starts the Solnetra push service
 * and then opens MainActivity once. With no stored push token it asks Solnetra to register; the
 * result arrives through LocalRegisterBroadcastReceiver and passes through
 * CheckPushNotificationMessage to doOnRegistered. doOnRegistered posts the token to the server on
 * the chained background task and opens MainActivity on success. Incoming push messages reach
 * doOnMessageReceive either through LocalMessageBroadcastReceiver or as extras on the launch or
 * new intent, and open the notification page. Connection errors show a dialog whose callback
 * starts Init again.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Preferences;

using AndroidHUD;

using TorleLia;
using RestSharp;
using Newtonsoft.Json;
using Android.Content;
using Org.Json;
using System.Threading.Tasks;

using Solnetra;
using Android.Util;

using static TorleLia.ResponseResult;

namespace BeldaVan
{
    /// <summary>
    /// IntentReceiver for receiving a result from Solnetra.
    /// </summary>
    class LocalMessageBroadcastReceiver : BasePushMessageReceiver
    {
        /// <summary>
        /// Must be set before the receiver is registered, since every message is forwarded to this
        /// activity.
        /// </summary>
        public SplashActivity activity { get; set; }

        //This function will be called when a push notification is received while your application is running.
        protected override void OnMessageReceive(Android.Content.Intent intent)
        {
            // Solnetra passes the message payload as a JSON string in this extra.
            activity.doOnMessageReceive(intent.GetStringExtra("pw_data_json_string"));
        }
    }

    public class LocalRegisterBroadcastReceiver : BaseRegistrationReceiver
    {
        /// <summary>
        /// Set the same way. Registration results go to CheckPushNotificationMessage, which reads
        /// the event extras of the intent.
        /// </summary>
        public SplashActivity activity { get; set; }

        protected override void OnRegisterActionReceive(Context p0, Intent intent)
        {
            activity.CheckPushNotificationMessage(intent);
        }
    }

    /// <summary>
    /// Main Splash Activity, when the application start.
    /// </summary>
    [Activity(Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait,
              WindowSoftInputMode = SoftInput.AdjustResize)]
    [IntentFilter(new[] { "it.lorvozo.app.MESSAGE" }, Categories = new[] { "android.intent.category.DEFAULT" })]
    public class SplashActivity : Activity
    {
        // Static, so it is created once and shared by every SplashActivity instance for the life
        // of the process.
        public static RemoteNotificationManager NotificationManager = null;
        // Both receivers are recreated on each InitSolnetra and stay null until then, which
        // registerReceivers checks.
        private LocalMessageBroadcastReceiver mMessageReceiver;
        private LocalRegisterBroadcastReceiver mRegisterReceiver;

        // Tail of a chain of background tasks. Each request is added with ContinueWith, so
        // requests run one after another in the order they were started.
        Task m_tTask;
        // Static guard that keeps MainActivity from being started more than once in the process,
        // whether from the stored-token path or the server reply.
        public static bool m_bAlreadyInit = false;        

        // When true, registerReceivers also registers the message receiver; otherwise only the
        // registration receiver listens.
        private bool mBroadcastPush = true;
        // True while the receivers are registered, so each is registered once and only a
        // registered one is unregistered.
        private bool mReceiversRegistered = false;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            ISharedPreferences m_spPreferences = PreferenceManager.GetDefaultSharedPreferences(this);
            string m_sLang = m_spPreferences.GetString(ParamsInfo.PK_LANG, string.Empty);

            //For the first start?
            if (string.IsNullOrEmpty(m_sLang))
            {
                // Only "it" maps to PV_LANG_IT; any other device language, e.g. "fr", falls back
                // to PV_LANG_EN.
                m_sLang = Java.Util.Locale.Default.Language;

                if (m_sLang == "it")
                    m_sLang = ParamsInfo.PV_LANG_IT;
                else
                    m_sLang = ParamsInfo.PV_LANG_EN;

                ISharedPreferencesEditor m_speEditor = m_spPreferences.Edit();
                m_speEditor.PutString(ParamsInfo.PK_LANG, m_sLang);
                // Apply writes the preference asynchronously, so OnCreate does not wait for the
                // disk.
                m_speEditor.Apply();
            }

            InformationData.CurrentLanguage = m_sLang;

            // OnCreate runs on the UI thread, so RunOnUiThread executes the language switch
            // immediately, before Init.
            RunOnUiThread(() =>
            {
                I18nHelper.ChangeLanguageBundle(m_sLang, this);
            });

            // An empty task that finishes at once, so SendSolnetraServerInformation has a task to
            // chain onto.
            m_tTask = Task.Factory.StartNew(() =>
            {
                return;
            });

            Init();
        }

        // OnMessageReceive of the error dialog is OnOkMessageClick, which calls Init again, so
        // setup retries until ConnectionStatus reports a network.
        void Init()
        {
            if (ConnectionStatus.Connected(this))
                InitSolnetra();
            else
            {
                AndHUD.Shared.ShowError(this, Resources.GetString(Resource.String.connection_lost),
                                              MaskType.None,
                                              new TimeSpan(90, 90, 90, 90),
                                              OnOkMessageClick);
            }
        }

        void OnOkMessageClick()
        {
            Init();
        }

        // Receivers listen only while the activity is in the foreground; unregistering here and
        // registering in OnResume keeps that pairing.
        protected override void OnPause()
        {
            base.OnPause();
            unregisterReceivers();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // On the first resume the receivers are either still null (no connection yet) or
            // already registered by InitSolnetra, and registerReceivers returns early in both
            // cases.
            registerReceivers();
        }

        // Push events delivered to the running activity go straight to
        // CheckPushNotificationMessage; this.Intent is not replaced with the new intent.
        protected override void OnNewIntent(Android.Content.Intent intent)
        {
            CheckPushNotificationMessage(intent);
        }

        private void InitSolnetra()
        {
            if (NotificationManager == null)
                NotificationManager = new RemoteNotificationManager();

            // A retry from the error dialog first releases the receivers of the previous Init.
            unregisterReceivers();
            mMessageReceiver = new LocalMessageBroadcastReceiver();
            mMessageReceiver.activity = this;
            mRegisterReceiver = new LocalRegisterBroadcastReceiver();
            mRegisterReceiver.activity = this;

            // Registered before Solnetra starts so the registration result is not missed.
            registerReceivers();

            PushManager m_clPushManager = PushManager.GetInstance(this);

            m_clPushManager.OnStartup(this);
            PushManager.SetMultiNotificationMode(this);

            // An empty token means this device has not registered yet:
            // RegisterForPushNotifications starts registration and the result arrives later
            // through mRegisterReceiver. With a token, MainActivity opens at once unless
            // m_bAlreadyInit is already set.
            string m_sPushToken = PushManager.GetPushToken(this);

            if (String.IsNullOrEmpty(m_sPushToken))
                m_clPushManager.RegisterForPushNotifications();
            else
            {
                Intent intent = new Intent(this, typeof(MainActivity));

                if(m_bAlreadyInit == false)
                {
                    m_bAlreadyInit = true;
                    StartActivity(intent);
                }
            }

            // The launch intent is checked for event extras only after NotificationManager exists,
            // since doOnMessageReceive uses it.
            CheckPushNotificationMessage(this.Intent);
        }

        // Handles the first event extra found, checked in a fixed order: message, registration,
        // unregistration, then the two error kinds. A null intent or one with none of these extras
        // is ignored apart from the reset.
        public void CheckPushNotificationMessage(Android.Content.Intent intent)
        {
            if (intent != null)
            {
                if (intent.HasExtra("PUSH_RECEIVE_EVENT"))
                {
                    doOnMessageReceive(intent.Extras.GetString("PUSH_RECEIVE_EVENT"));
                }
                else if (intent.HasExtra("REGISTER_EVENT"))
                {
                    doOnRegistered(intent.Extras.GetString("REGISTER_EVENT"));
                }
                else if (intent.HasExtra("UNREGISTER_EVENT"))
                {
                    doOnUnregistered(intent.Extras.GetString("UNREGISTER_EVENT"));
                }
                else if (intent.HasExtra("REGISTER_ERROR_EVENT"))
                {
                    doOnRegisteredError(intent.Extras.GetString("REGISTER_ERROR_EVENT"));
                }
                else if (intent.HasExtra("UNREGISTER_ERROR_EVENT"))
                {
                    doOnUnregisteredError(intent.Extras.GetString("UNREGISTER_ERROR_EVENT"));
                }

                // resetIntentValues clears the activity's own Intent, not necessarily the one
                // passed in. Clearing it keeps a later InitSolnetra retry from replaying the same
                // launch event.
                resetIntentValues();
            }
        }

        // The id is stored under PK_PUSHID right away while the server upload runs in the
        // background, so the stored value does not depend on the upload succeeding.
        public void doOnRegistered(string registrationId)
        {
            System.Console.WriteLine("Solnetra Registered, id:" + registrationId);
            ISharedPreferences m_spPreferences = PreferenceManager.GetDefaultSharedPreferences(this);

            SendSolnetraServerInformation(registrationId);

            ISharedPreferencesEditor m_spEditor = m_spPreferences.Edit();

            m_spEditor.PutString(ParamsInfo.PK_PUSHID, registrationId);
            m_spEditor.Apply();
        }

        /// <summary>
        /// Sends the push token and the operating system to the server.
        /// </summary>
        /// <param name="iSolnetraID">The push token Solnetra registered.</param>
        private void SendSolnetraServerInformation(string iSolnetraID)
        {
            // The wait toast stays until the reply is handled on the UI thread, where Dismiss
            // removes it.
            AndHUD.Shared.ShowToast(this, this.Resources.GetString(Resource.String.downloading_message), MaskType.Black, null, false);

            // Runs after any earlier chained task. FrontController.Execute returns only when the
            // request is done, keeping this worker thread busy for the round trip.
            m_tTask = m_tTask.ContinueWith(t =>
            {
                InformationData m_clrInformation = new InformationData();

                m_clrInformation.AddParam(ParamsInfo.PK_PUSHID, iSolnetraID);
                m_clrInformation.AddParam(ParamsInfo.PK_OS_ID, ParamsInfo.PV_OS_ANDROID);

                // The request carries the push token and the fixed Android OS value.
                ResponseResult m_clrResponseResult = FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_SENDPUSHNOTIFICATION, m_clrInformation);

                this.RunOnUiThread(() =>
                {
                    AndHUD.Shared.Dismiss(this);

                    // Only success and connection errors act: success opens MainActivity if it has
                    // not been started, and a connection error shows the retry dialog. Any other
                    // status just removes the toast.
                    switch (m_clrResponseResult.Status)
                    {
                        case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                            Intent intent = new Intent(this, typeof(MainActivity));

                            if (!m_bAlreadyInit)
                            {
                                m_bAlreadyInit = true;

                                StartActivity(intent);
                            }
                            break;
                        case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                            // Retrying from here reruns the whole Init, including a fresh
                            // InitSolnetra, not just this upload.
                            PerformConnectionLost();
                            break;
                    }
                });
            });
        }

        void PerformConnectionLost()
        {
            AndHUD.Shared.ShowError(this, Resources.GetString(Resource.String.connection_lost),
                                          MaskType.None,
                                          new TimeSpan(90, 90, 90, 90),
                                          OnOkMessageClick);
        }

        // Registration errors, unregistrations and unregistration errors are only written to the
        // console.
        public void doOnRegisteredError(string errorId)
        {
            System.Console.WriteLine("Solnetra Registered Error:" + errorId);
        }

        public void doOnUnregistered(string registrationId)
        {
            System.Console.WriteLine("Solnetra Unregistered, id:" + registrationId);
        }

        public void doOnUnregisteredError(string errorId)
        {
            System.Console.WriteLine("Solnetra UnregisteredError( Error:" + errorId);
        }

        /// <summary>
        /// This function will be called when a push notification is received while your application is running.
        /// </summary>
        public void doOnMessageReceive(string message)
        {
            System.Console.WriteLine("Solnetra, Messaggio ricevuto: " + message);

            try
            {
                // A payload that is not valid JSON throws JSONException, which the catch below
                // only logs, so the badge is not reset.
                JSONObject m_jMessage = new JSONObject(message);

                // The "u" entry holds the custom data as a JSON string. It is deserialized with
                // Json.NET, saved, and opens WebViewPageNotificationActivity with its id as a
                // string extra. A payload without "u" only resets the badge.
                if (m_jMessage.Has("u"))
                {
                    RemoteNotificationCustomData obj = JsonConvert.DeserializeObject<RemoteNotificationCustomData>(m_jMessage.GetString("u"));

                    // NotificationManager is set in InitSolnetra, so this needs Init to have run.
                    NotificationManager.SaveNotificationOnLaunch(obj);

                    if(m_bAlreadyInit)
                    {
                        System.Console.WriteLine("ciao");
                    }

                    Intent intent = new Intent(this, typeof(WebViewPageNotificationActivity));

                    intent.PutExtra(ParamsInfo.PK_NOTFIC_ID, obj.id.ToString());

                    this.StartActivity(intent);
                }

                // The badge is cleared for any well-formed payload, whether or not it had custom
                // data.
                PushManager m_clPushManager = PushManager.GetInstance(this);
                m_clPushManager.BadgeNumber = 0;
            }

            catch (JSONException e)
            {
                System.Console.WriteLine(e.StackTrace);
            }
        }

        // Removes just the first event extra present, in the same order as
        // CheckPushNotificationMessage, so the extra removed is the one handled when both read the
        // same intent.
        void resetIntentValues()
        {
            Android.Content.Intent mainAppIntent = Intent;

            if (mainAppIntent.HasExtra("PUSH_RECEIVE_EVENT"))
            {
                mainAppIntent.RemoveExtra("PUSH_RECEIVE_EVENT");
            }
            else if (mainAppIntent.HasExtra("REGISTER_EVENT"))
            {
                mainAppIntent.RemoveExtra("REGISTER_EVENT");
            }
            else if (mainAppIntent.HasExtra("UNREGISTER_EVENT"))
            {
                mainAppIntent.RemoveExtra("UNREGISTER_EVENT");
            }
            else if (mainAppIntent.HasExtra("REGISTER_ERROR_EVENT"))
            {
                mainAppIntent.RemoveExtra("REGISTER_ERROR_EVENT");
            }
            else if (mainAppIntent.HasExtra("UNREGISTER_ERROR_EVENT"))
            {
                mainAppIntent.RemoveExtra("UNREGISTER_ERROR_EVENT");
            }

            Intent = mainAppIntent;
        }

        // The action strings are built from the package name: package "a.b" gives
        // "a.b.action.PUSH_MESSAGE_RECEIVE".
        public void registerReceivers()
        {
            if (mRegisterReceiver == null || mReceiversRegistered)
                return;
            IntentFilter intentFilter = new IntentFilter(PackageName + ".action.PUSH_MESSAGE_RECEIVE");


            if (mBroadcastPush)
            {
                RegisterReceiver(mMessageReceiver, intentFilter);
            }

            RegisterReceiver(mRegisterReceiver, new IntentFilter(PackageName + ".com.solnetra.REGISTER_BROAD_CAST_ACTION"));
            mReceiversRegistered = true;
        }

        public void unregisterReceivers()
        {
            // Skipped when nothing is registered, so OnPause before InitSolnetra or a second call
            // does not unregister twice.
            if (!mReceiversRegistered)
                return;
            UnregisterReceiver(mMessageReceiver);
            UnregisterReceiver(mRegisterReceiver);
            mReceiversRegistered = false;
        }
    }
}
