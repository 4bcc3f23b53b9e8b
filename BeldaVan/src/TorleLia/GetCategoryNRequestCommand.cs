/*
 * Fetches a page of categories: the constructor keeps the given RestClient and a request built for
 * api/categories, and Execute reads the answer as CategoryListResponseResult.
 */
using RestSharp;

namespace TorleLia
{
    public class GetCategoryNRequestCommand : INetworkRequestCommand
    {
        public GetCategoryNRequestCommand(RestClient iRestClient)
        {
            m_cRestClient = iRestClient;
            m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_GET_CATEGORY);
        }

        public override ResponseResult Execute(InformationData iArgs)
        {
            return ExecuteRequest<CategoryListResponseResult>(iArgs);
        }
    }
}
