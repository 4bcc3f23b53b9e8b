/*
 * Carries a push notification's custom payload, which holds only a settable integer id.
 */
namespace TorleLia
{
    public class RemoteNotificationCustomData
    {
        public RemoteNotificationCustomData()
        { }

        public int id { get; set; }
    }
}
