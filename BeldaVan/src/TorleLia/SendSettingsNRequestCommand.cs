using RestSharp;

namespace TorleLia
{
    /// <summary>
    /// The answer carries only success and error, so the base ResponseResult is enough.
    /// </summary>
    public class SendSettingsNRequestCommand : INetworkRequestCommand
    {
        public SendSettingsNRequestCommand(RestClient iRestClient)
        {
            m_cRestClient = iRestClient;
            m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_SEND_SETTINGS);
        }

        public override ResponseResult Execute(InformationData iArgs)
        {
            return ExecuteRequest<ResponseResult>(iArgs);
        }
    }
}
