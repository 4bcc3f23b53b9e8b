using RestSharp;

namespace TorleLia
{
    /// <summary>
    /// Unlike sign-in, the reply is read as a plain ResponseResult, with no typed data object.
    /// </summary>
    public class ShareArticleEmailNRequestCommand : INetworkRequestCommand
    {
        public ShareArticleEmailNRequestCommand(RestClient iRestClient)
        {
            m_cRestClient = iRestClient;
            m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_SHARE_ARTICLE_EMAIL);
        }

        public override ResponseResult Execute(InformationData iArgs)
        {
            return ExecuteRequest<ResponseResult>(iArgs);
        }
    }
}
