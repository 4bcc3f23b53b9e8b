using System.Collections.Generic;

namespace TorleLia
{
    /// <summary>
    /// One page of the notifications of a push id: data.notifications.
    /// </summary>
    public class NotificationListResponseResult : ResponseResult
    {
        public NotificationListData data { get; set; }

        /// <summary>
        /// True when the answer lists no notification.
        /// </summary>
        public bool IsEmpty
        {
            get { return data == null || data.notifications == null || data.notifications.Count == 0; }
        }
    }

    public class NotificationListData
    {
        public List<NotificationModel> notifications { get; set; }
    }

    /// <summary>
    /// Date parts as the list row shows them: month is the month's name in the request's language.
    /// </summary>
    public class NotificationModel
    {
        public string id { get; set; }
        public string day { get; set; }
        public string month { get; set; }
        public string year { get; set; }
        public string time { get; set; }
        public string title { get; set; }
    }
}
