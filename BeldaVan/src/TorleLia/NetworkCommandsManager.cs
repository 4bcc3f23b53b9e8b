/*
 * Turns a request type into a network call: Init makes the RestClient, and ExecuteRequest builds
 * the matching command around it and returns that command's result. Init must run before
 * ExecuteRequest, because until then the client field is null and each command would be given
 * null. BASE_URL is read only inside Init, so the server address in force at that first call is
 * the one every later request uses.
 */
using RestSharp;

namespace TorleLia
{
    /// <summary>
    /// Makes one RestClient for the backend in Init and a new command for every request, so no
    /// command is shared between requests.
    /// </summary>
    public class NetworkCommandsManager : ICommandManager
    {
        /// <summary>
        /// Shared by every command made here; set by the first Init and not replaced afterwards.
        /// </summary>
        private RestClient m_cRestClient;

        public NetworkCommandsManager()
        {
            m_bAlreadyInit = false;
        }

        public override void Init()
        {
            // A second Init returns here, so a LORVOZO_SERVER_URL changed after the first call is
            // not picked up.
            if (m_bAlreadyInit)
                return;

            m_cRestClient = new RestClient(NetworkRequestStaticConfig.BASE_URL);
            m_bAlreadyInit = true;
        }

        public override ResponseResult ExecuteRequest(CommandType.COMMANDREQUEST iType, InformationData iArgs)
        {
            // Stays null for any type the switch does not list, and then the method returns null
            // instead of a result.
            ICommand cCommand = null;

            switch (iType)
            {
                // The type fixes both the resource and the class the answer is read into: for
                // example, CR_ASYNC_GETCATEGORY gives api/categories read as
                // CategoryListResponseResult.
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETUSERSTYPE:
                    cCommand = new GetUsersTypeNRequestCommand(m_cRestClient);
                    break;
                case CommandType.COMMANDREQUEST.CR_ASYNC_SIGNIN:
                    cCommand = new SignInNRequestCommand(m_cRestClient);
                    break;
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETCATEGORY:
                    cCommand = new GetCategoryNRequestCommand(m_cRestClient);
                    break;
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETITEMLIST:
                    cCommand = new GetItemListNRequestCommand(m_cRestClient);
                    break;
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETARTICLEDETAIL:
                    cCommand = new GetArticleDetailNRequestCommand(m_cRestClient);
                    break;
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETIMAGESGALLERY:
                    cCommand = new GetImagesGalleryNRequestCommand(m_cRestClient);
                    break;
                case CommandType.COMMANDREQUEST.CR_ASYNC_SHAREARTICLEEMAIL:
                    cCommand = new ShareArticleEmailNRequestCommand(m_cRestClient);
                    break;
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETSTATICWEBVIEW:
                    cCommand = new GetStaticWebViewNRequestCommand(m_cRestClient);
                    break;
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETTECHTABLE:
                    cCommand = new GetTechTableNRequestCommand(m_cRestClient);
                    break;
                case CommandType.COMMANDREQUEST.CR_ASYNC_SENDSETTINGS:
                    cCommand = new SendSettingsNRequestCommand(m_cRestClient);
                    break;
                case CommandType.COMMANDREQUEST.CR_ASYNC_SENDMESSAGE:
                    cCommand = new SendMessageNRequestCommand(m_cRestClient);
                    break;
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETNOTIFICATIONS:
                    cCommand = new GetNotificationsNRequestCommand(m_cRestClient);
                    break;
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETNOTFICDETAIL:
                    cCommand = new GetNotificationDetailNRequestCommand(m_cRestClient);
                    break;
                // The push notification type is served by the device registration command; the two
                // names differ.
                case CommandType.COMMANDREQUEST.CR_ASYNC_SENDPUSHNOTIFICATION:
                    cCommand = new SendDeviceRegistrationNRequestCommand(m_cRestClient);
                    break;
            }

            // FrontController only passes the values listed above.
            return cCommand == null ? null : cCommand.Execute(iArgs);
        }
    }
}
