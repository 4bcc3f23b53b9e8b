/*
 * Holds one received push notification as a read-only value: its alert text, its badge count and
 * its custom data payload, all set once by the constructor.
 */
namespace TorleLia
{
    public class RemoteNotification
    {
        private string m_AlertMessage;
        private int m_BadgeNumber;
        private RemoteNotificationCustomData m_StoreData;

        /// <summary>
        /// No argument is checked, so a null message or null custom data is stored and later
        /// returned as given.
        /// </summary>
        public RemoteNotification(string i_AlertMessage, int i_BadgeNumber, RemoteNotificationCustomData i_StoreRemoteNotification)
        {
            m_AlertMessage = i_AlertMessage;
            m_BadgeNumber = i_BadgeNumber;
            m_StoreData = i_StoreRemoteNotification;
        }

        public string AlertMessage
        {
            get
            {
                return m_AlertMessage;
            }
        }

        public RemoteNotificationCustomData StoreData
        {
            get
            {
                return m_StoreData;
            }
        }

        public int BadgeNumber
        {
            get
            {
                return m_BadgeNumber;
            }
        }
    }
}
