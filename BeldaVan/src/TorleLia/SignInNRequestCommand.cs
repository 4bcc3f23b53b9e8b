using RestSharp;

namespace TorleLia
{
    public class SignInNRequestCommand : INetworkRequestCommand
    {
        public SignInNRequestCommand(RestClient iRestClient)
        {
            m_cRestClient = iRestClient;
            m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_SIGNIN);
        }

        public override ResponseResult Execute(InformationData iArgs)
        {
            // Parsed as SignInResponseResult so callers can cast the result and read data.iduser.
            return ExecuteRequest<SignInResponseResult>(iArgs);
        }
    }
}
