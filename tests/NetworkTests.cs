using Lorvozo.Server;
using RestSharp;
using TorleLia;
using Xunit;

namespace Lorvozo.Tests
{
    /// <summary>
    /// The status a request ends with when the server answers success false. The command gets its
    /// own RestClient here: FrontController and LORVOZO_SERVER_URL are left to the app's tests.
    /// </summary>
    [Collection("app")]
    public class NetworkTests
    {
        readonly AppFixture m_afServer;

        public NetworkTests(AppFixture iServer)
        {
            m_afServer = iServer;
        }

        [Fact]
        public void SuccessFalseGivesTheGenericErrorStatus()
        {
            InformationData cArgs = new InformationData();
            cArgs.AddParam(ParamsInfo.PK_ARTICLE_ID, "no-such-article");

            ResponseResult rUnknownArticle = new GetArticleDetailNRequestCommand(new RestClient(BackendServer.BaseUrl(m_afServer.App))).Execute(cArgs);

            Assert.False(rUnknownArticle.success);
            Assert.Equal(ResponseResult.RESPONDSTATUS.RS_GENERIC_ERROR, rUnknownArticle.Status);
        }
    }
}
