using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

using Lorvozo.Server;
using Microsoft.AspNetCore.Builder;
using RestSharp;
using TorleLia;
using Xunit;

namespace Lorvozo.Tests
{
    /// <summary>
    /// The backend stand-in on a free loopback port, for the tests of one class.
    /// </summary>
    public class BackendFixture : IAsyncLifetime
    {
        public WebApplication App { get; private set; }
        public string Url { get; private set; }

        public async Task InitializeAsync()
        {
            App = BackendServer.Build(new[] { "--urls", "http://127.0.0.1:0" });
            await App.StartAsync();
            Url = BackendServer.BaseUrl(App);
        }

        public async Task DisposeAsync()
        {
            await App.StopAsync();
            await App.DisposeAsync();
        }
    }

    /// <summary>
    /// The rules the screens rest on: the status a request ends with, and the e-mail check.
    /// Commands get their own RestClient here: FrontController and LORVOZO_SERVER_URL are left to
    /// the app's tests.
    /// </summary>
    public class NetworkTests : IClassFixture<BackendFixture>
    {
        readonly BackendFixture m_bfServer;

        public NetworkTests(BackendFixture iServer)
        {
            m_bfServer = iServer;
        }

        static InformationData Args(params string[] iKeysAndValues)
        {
            InformationData cData = new InformationData();
            for (int i = 0; i < iKeysAndValues.Length; i += 2)
                cData.AddParam(iKeysAndValues[i], iKeysAndValues[i + 1]);
            return cData;
        }

        [Fact]
        public void ServerDownGivesConnectionError()
        {
            // A port that was just free: nothing listens there.
            TcpListener cListener = new TcpListener(IPAddress.Loopback, 0);
            cListener.Start();
            int iPort = ((IPEndPoint)cListener.LocalEndpoint).Port;
            cListener.Stop();
            RestClient cClient = new RestClient("http://127.0.0.1:" + iPort + "/");

            ResponseResult rCategories = new GetCategoryNRequestCommand(cClient).Execute(
                Args(ParamsInfo.PK_CATTYPE, "0", ParamsInfo.PK_PAGENUM, "0", ParamsInfo.PK_PAGELIMIT, ParamsInfo.PV_PAGELIMIT));
            ResponseResult rRegistration = new SendDeviceRegistrationNRequestCommand(cClient).Execute(
                Args(ParamsInfo.PK_PUSHWOOHID, "push-down", ParamsInfo.PK_OS_ID, ParamsInfo.PV_OS_ANDROID));

            // The screens cast before reading Status, so the typed result is there even then.
            Assert.IsType<CategoryListResponseResult>(rCategories);
            Assert.Equal(ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR, rCategories.Status);
            Assert.Equal(ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR, rRegistration.Status);
        }

        [Fact]
        public void SuccessFalseGivesTheStatusItsErrorCodeNames()
        {
            RestClient cClient = new RestClient(m_bfServer.Url);

            ResponseResult rUnknownArticle = new GetArticleDetailNRequestCommand(cClient).Execute(Args(ParamsInfo.PK_ARTICLE_ID, "no-such-article"));
            ResponseResult rUnknownUser = new SendSettingsNRequestCommand(cClient).Execute(Args(ParamsInfo.PK_EMAIL, "anna@example.it",
                ParamsInfo.PK_USERSTYPE, "1", ParamsInfo.PK_USERID, "no-such-user", ParamsInfo.PK_NEW_LANG, ParamsInfo.PV_LANG_EN));
            ResponseResult rBadEmail = new SignInNRequestCommand(cClient).Execute(Args(ParamsInfo.PK_EMAIL, "anna.example.it", ParamsInfo.PK_USERSTYPE, "1"));
            ResponseResult rNoPage = new GetCategoryNRequestCommand(cClient).Execute(Args(ParamsInfo.PK_CATTYPE, "0"));

            Assert.False(rUnknownArticle.success);
            Assert.Equal(ResponseResult.ERROR_NOT_FOUND, rUnknownArticle.error);
            Assert.Equal(ResponseResult.RESPONDSTATUS.RS_NOT_FOUND, rUnknownArticle.Status);
            Assert.Equal(ResponseResult.RESPONDSTATUS.RS_NOT_FOUND, rUnknownUser.Status);
            Assert.Equal(ResponseResult.RESPONDSTATUS.RS_WRONG_PARAMS, rBadEmail.Status);
            Assert.Equal(ResponseResult.RESPONDSTATUS.RS_WRONG_PARAMS, rNoPage.Status);
            Assert.Empty(BackendServer.DataOf(m_bfServer.App).Users);

            // A code the client does not know is a generic error.
            ResponseResult rOther = new ResponseResult { error = 99 };
            rOther.SetAndParseCodeError();
            Assert.Equal(ResponseResult.RESPONDSTATUS.RS_GENERIC_ERROR, rOther.Status);
        }

        [Theory]
        [InlineData("anna@example.it", InputChecker.CHECKERROR.CE_OK)]
        [InlineData(null, InputChecker.CHECKERROR.CE_EMPTY)]
        [InlineData("anna@example", InputChecker.CHECKERROR.CE_MALFORMED)]
        public void CheckEmailAcceptsOnlyWellFormedAddresses(string iEmail, InputChecker.CHECKERROR iExpected)
        {
            Assert.Equal(iExpected, InputChecker.CheckEmail(iEmail));
        }
    }
}
