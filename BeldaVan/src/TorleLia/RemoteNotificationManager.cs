/*
 * Keeps at most one notification payload to show when the app launches. The payload and the launch
 * flag change together: saving sets both, and deleting clears both back to the constructor's
 * state.
 */
namespace TorleLia
{
    public class RemoteNotificationManager
    {
        private RemoteNotificationCustomData m_SavedRemoteNotification;
        private bool m_ShowRemoteNotificationOnLaunch;


        public RemoteNotificationManager()
        {
            m_ShowRemoteNotificationOnLaunch = false;
        }

        public bool ShowRemoteNotificationOnLaunch
        {
            get
            {
                return m_ShowRemoteNotificationOnLaunch;
            }
        }

        public RemoteNotificationCustomData SavedRemoteNotification
        {
            get
            {
                return m_SavedRemoteNotification;
            }
        }

        /// <summary>
        /// A second save replaces the earlier payload. A null argument still sets the flag, so the
        /// flag can be true while the payload is null.
        /// </summary>
        public void SaveNotificationOnLaunch(RemoteNotificationCustomData i_SavedRemoteNotification)
        {
            m_SavedRemoteNotification = i_SavedRemoteNotification;
            m_ShowRemoteNotificationOnLaunch = true;
        }

        public void DeleteSavedNotification()
        {
            m_SavedRemoteNotification = null;
            m_ShowRemoteNotificationOnLaunch = false;
        }
    }
}
