/*
 * Fetches the user types: the constructor keeps the given RestClient and a request for
 * api/userstype, and Execute reads the answer as UsersTypeResponseResult with its list.
 */
using RestSharp;

namespace TorleLia
{
    public class GetUsersTypeNRequestCommand : INetworkRequestCommand
    {
        public GetUsersTypeNRequestCommand(RestClient iRestClient)
        {
            m_cRestClient = iRestClient;
            m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_GET_USERSTYPE);
        }

        public override ResponseResult Execute(InformationData iArgs)
        {
            return ExecuteRequest<UsersTypeResponseResult>(iArgs);
        }
    }
}
