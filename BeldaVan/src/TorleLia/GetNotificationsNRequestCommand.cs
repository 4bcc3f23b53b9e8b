/*
 * Fetches a page of notifications: the constructor keeps the given RestClient and a request for
 * api/notifications, and Execute reads the answer as NotificationListResponseResult.
 */
using RestSharp;

namespace TorleLia
{
    public class GetNotificationsNRequestCommand : INetworkRequestCommand
    {
        public GetNotificationsNRequestCommand(RestClient iRestClient)
        {
            m_cRestClient = iRestClient;
            m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_GET_NOTIFICATIONS);
        }

        public override ResponseResult Execute(InformationData iArgs)
        {
            return ExecuteRequest<NotificationListResponseResult>(iArgs);
        }
    }
}
