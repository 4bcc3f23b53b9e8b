using RestSharp;

namespace TorleLia
{
    public class SendDeviceRegistrationNRequestCommand : INetworkRequestCommand
    {
        public SendDeviceRegistrationNRequestCommand(RestClient iRestClient)
        {
            m_cRestClient = iRestClient;
            m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_SEND_PUSHCODE);
        }

        public override ResponseResult Execute(InformationData iArgs)
        {
            return ExecuteRequest<ResponseResult>(iArgs);
        }
    }
}
