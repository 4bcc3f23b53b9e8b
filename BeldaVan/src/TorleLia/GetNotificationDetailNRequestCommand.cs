/*
 * Fetches one notification as HTML: the constructor keeps the given RestClient and a request for
 * api/notification, and Execute reads the answer as WebViewResponseResult.
 */
using RestSharp;

namespace TorleLia
{
    public class GetNotificationDetailNRequestCommand : INetworkRequestCommand
    {
        public GetNotificationDetailNRequestCommand(RestClient iRestClient)
        {
            m_cRestClient = iRestClient;
            m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_GET_NOTFICDETAIL);
        }

        public override ResponseResult Execute(InformationData iArgs)
        {
            return ExecuteRequest<WebViewResponseResult>(iArgs);
        }
    }
}
