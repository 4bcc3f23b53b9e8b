/*
 * Fetches a tech table as HTML: the constructor keeps the given RestClient and a request for
 * api/techtable, and Execute reads it as WebViewResponseResult.
 */
using RestSharp;

namespace TorleLia
{
    public class GetTechTableNRequestCommand : INetworkRequestCommand
    {
        public GetTechTableNRequestCommand(RestClient iRestClient)
        {
            m_cRestClient = iRestClient;
            m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_GET_TECHTABLE);
        }

        public override ResponseResult Execute(InformationData iArgs)
        {
            return ExecuteRequest<WebViewResponseResult>(iArgs);
        }
    }
}
