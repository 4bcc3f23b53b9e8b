/*
 * Fetches a page of items: the constructor keeps the given RestClient and a request for api/items,
 * and Execute reads the answer as ItemListResponseResult.
 */
using RestSharp;

namespace TorleLia
{
    public class GetItemListNRequestCommand : INetworkRequestCommand
    {
        public GetItemListNRequestCommand(RestClient iRestClient)
        {
            m_cRestClient = iRestClient;
            m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_GET_ITEMLIST);
        }

        public override ResponseResult Execute(InformationData iArgs)
        {
            return ExecuteRequest<ItemListResponseResult>(iArgs);
        }
    }
}
