/*
 * Posts to the push-code URL through the given RestClient. The request is built once in the
 * constructor, and each Execute call serializes new arguments into that same request.
 */
using RestSharp;

namespace TorleLia
{
    public class SendDeviceRegistrationNRequestCommand : INetworkRequestCommand
    {
        private ResponseResult m_rrResponseResult;

        public SendDeviceRegistrationNRequestCommand(RestClient iRestClient)
        {
            m_cRestClient = iRestClient;
            m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_SEND_PUSHCODE);
        }

        public override ResponseResult Execute(InformationData iArgs)
        {
            SerializeArguments(iArgs);

            var response = (RestResponse<ResponseResult>)m_cRestClient.Execute<ResponseResult>(m_rRequest);

            ResponseResult result = response.Data;

            // RestSharp leaves Data null when the body is missing or cannot be deserialized, so an
            // empty ResponseResult is substituted to give FillResponseCodeStatus an object to
            // fill.
            if (result == null)
                result = new ResponseResult();

            FillResponseCodeStatus(response, ref result);

            m_rrResponseResult = result;

            return result;
        }
    }
}
