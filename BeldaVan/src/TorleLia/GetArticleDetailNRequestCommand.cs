/*
 * Fetches one article and its galleries: the constructor keeps the given RestClient and a request
 * built for api/article, and Execute reads the answer as ArticleDetailResponseResult.
 */
using RestSharp;

namespace TorleLia
{
    public class GetArticleDetailNRequestCommand : INetworkRequestCommand
    {
        public GetArticleDetailNRequestCommand(RestClient iRestClient)
        {
            m_cRestClient = iRestClient;
            m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_GET_ARTICLEDETAIL);
        }

        public override ResponseResult Execute(InformationData iArgs)
        {
            return ExecuteRequest<ArticleDetailResponseResult>(iArgs);
        }
    }
}
