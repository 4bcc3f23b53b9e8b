/*
 * Fetches a static HTML page: the constructor keeps the given RestClient and a request for
 * api/staticpage, and Execute reads the answer as WebViewResponseResult.
 */
using RestSharp;

namespace TorleLia
{
    public class GetStaticWebViewNRequestCommand : INetworkRequestCommand
    {
        public GetStaticWebViewNRequestCommand(RestClient iRestClient)
        {
            m_cRestClient = iRestClient;
            m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_GET_STATICWEBVIEW);
        }

        public override ResponseResult Execute(InformationData iArgs)
        {
            return ExecuteRequest<WebViewResponseResult>(iArgs);
        }
    }
}
