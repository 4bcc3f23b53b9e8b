/*
 * Single entry point for commands. A lazily created singleton owns one NetworkCommandsManager,
 * initialised in its constructor. Execute forwards each recognised command type to that manager
 * and returns its ResponseResult. The web view activities and the splash screen call it from
 * background tasks.
 */
using System;

namespace TorleLia
{
    public class FrontController
    {
        static FrontController m_fcInstance = null;
        NetworkCommandsManager m_ncmNetworkCommandMgr;

        /// <summary>
        /// Private so Instance is the only way in. Init runs here, before any ExecuteRequest can
        /// reach the manager.
        /// </summary>
        private FrontController()
        {
            m_ncmNetworkCommandMgr = new NetworkCommandsManager();
            m_ncmNetworkCommandMgr.Init();
        }

        public static FrontController Instance
        {
            get
            {
                // Created on first access and reused after that.
                if (m_fcInstance == null)
                    m_fcInstance = new FrontController();

                return m_fcInstance;
            }
        }

        public ResponseResult Execute(CommandType.COMMANDREQUEST iType, InformationData iArgs)
        {
            switch (iType)
            {
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETUSERSTYPE:
                case CommandType.COMMANDREQUEST.CR_ASYNC_SIGNIN:
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETCATEGORY:
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETITEMLIST:
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETARTICLEDETAIL:
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETIMAGESGALLERY:
                case CommandType.COMMANDREQUEST.CR_ASYNC_SHAREARTICLEEMAIL:
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETSTATICWEBVIEW:
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETTECHTABLE:
                case CommandType.COMMANDREQUEST.CR_ASYNC_SENDSETTINGS:
                case CommandType.COMMANDREQUEST.CR_ASYNC_SENDMESSAGE:
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETNOTIFICATIONS:
                case CommandType.COMMANDREQUEST.CR_ASYNC_GETNOTFICDETAIL:
                case CommandType.COMMANDREQUEST.CR_ASYNC_SENDPUSHNOTIFICATION:
                    return m_ncmNetworkCommandMgr.ExecuteRequest(iType, iArgs);
                // Reached only by a value outside the named members, e.g.
                // (CommandType.COMMANDREQUEST)99, which is logged and gets null.
                default:
                    System.Console.WriteLine("\n\n [ FrontController Error ] : " + iType.ToString() + " non corrisponde a nessun Command! \n\n");
                    break;
            }

            return null;
        }
    }
}
