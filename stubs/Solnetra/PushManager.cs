// Stand-in for the Solnetra Java SDK's com.solnetra.PushManager, which the binding reaches through
// JNIEnv. Its members carry their Java names, since JNIEnv finds them by Java name and signature.
// It keeps the push token in the app's preferences (so it outlives the process), and the badge
// number of the app's process; it receives the device's pushes and hands each one to the app.
using System;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace SolnetraJava
{
    [Register("com/solnetra/PushManager")]
    public class PushManager
    {
        const string REGISTER_BROAD_CAST_ACTION = "com.solnetra.REGISTER_BROAD_CAST_ACTION";
        const string REGISTER_EVENT = "REGISTER_EVENT";
        const string PUSH_RECEIVE_EVENT = "PUSH_RECEIVE_EVENT";
        const string PUSH_MESSAGE_RECEIVE = "action.PUSH_MESSAGE_RECEIVE";
        const string PUSH_DATA = "pw_data_json_string";
        // What the device broadcasts for a push, with its JSON in the "message" extra.
        const string RECEIVE_ACTION = "com.google.android.c2dm.intent.RECEIVE";
        const string RECEIVE_MESSAGE = "message";
        const string PREFERENCES = "solnetra";
        const string PREF_TOKEN = "push_token";

        static PushManager s_clInstance;

        Context m_cContext;
        PushReceiver m_rReceiver;
        int m_iBadgeNumber;

        PushManager(Context iContext)
        {
            m_cContext = iContext.ApplicationContext;
        }

        /// <summary>
        /// The process's one PushManager.
        /// </summary>
        public static PushManager getInstance(Context iContext)
        {
            if (s_clInstance == null)
                s_clInstance = new PushManager(iContext);
            return s_clInstance;
        }

        /// <summary>
        /// Keeps the app's context and starts receiving the device's pushes (once).
        /// </summary>
        public void onStartup(Context iContext)
        {
            m_cContext = iContext.ApplicationContext;
            if (m_rReceiver == null)
            {
                m_rReceiver = new PushReceiver(this);
                m_cContext.RegisterReceiver(m_rReceiver, new IntentFilter(RECEIVE_ACTION));
            }
        }

        /// <summary>
        /// Each push keeps a notification of its own instead of replacing the last one. The device
        /// keeps no notifications (a push goes straight to the app), so there is nothing to switch.
        /// </summary>
        public static void setMultiNotificationMode(Context iContext)
        {
        }

        /// <summary>
        /// The token this device registered with, or null.
        /// </summary>
        public static string getPushToken(Context iContext)
        {
            return Preferences(iContext).GetString(PREF_TOKEN, null);
        }

        /// <summary>
        /// Makes a new push token, keeps it and tells the app's registration receiver.
        /// </summary>
        public void registerForPushNotifications()
        {
            string sToken = Guid.NewGuid().ToString("N");
            Preferences(m_cContext).Edit().PutString(PREF_TOKEN, sToken).Apply();
            BroadcastRegistration(REGISTER_EVENT, sToken);
        }

        public int getBadgeNumber()
        {
            return m_iBadgeNumber;
        }

        public void setBadgeNumber(int iBadgeNumber)
        {
            m_iBadgeNumber = iBadgeNumber;
        }

        /// <summary>
        /// A push from the device: counted on the badge, then broadcast to the app's message
        /// receiver when it has one, otherwise shown as a notification the user taps: the
        /// launcher activity starts with the push.
        /// </summary>
        void OnPushReceived(string iJson)
        {
            m_iBadgeNumber++;

            string sAction = m_cContext.PackageName + "." + PUSH_MESSAGE_RECEIVE;
            if (ActivityThread.HasReceiver(sAction))
            {
                Intent iMessage = new Intent(sAction);
                iMessage.PutExtra(PUSH_DATA, iJson);
                m_cContext.SendBroadcast(iMessage);
            }
            else
            {
                Intent iLaunch = m_cContext.PackageManager.GetLaunchIntentForPackage(m_cContext.PackageName);
                iLaunch.PutExtra(PUSH_RECEIVE_EVENT, iJson);
                m_cContext.StartActivity(iLaunch);
            }
        }

        void BroadcastRegistration(string iEvent, string iToken)
        {
            Intent iIntent = new Intent(m_cContext.PackageName + "." + REGISTER_BROAD_CAST_ACTION);
            iIntent.PutExtra(iEvent, iToken);
            m_cContext.SendBroadcast(iIntent);
        }

        static ISharedPreferences Preferences(Context iContext)
        {
            return iContext.GetSharedPreferences(PREFERENCES, FileCreationMode.Private);
        }

        /// <summary>
        /// Receives the device's pushes for the PushManager.
        /// </summary>
        class PushReceiver : BroadcastReceiver
        {
            readonly PushManager m_clManager;

            public PushReceiver(PushManager iManager)
            {
                m_clManager = iManager;
            }

            public override void OnReceive(Context iContext, Intent iIntent)
            {
                m_clManager.OnPushReceived(iIntent.GetStringExtra(RECEIVE_MESSAGE));
            }
        }
    }
}
