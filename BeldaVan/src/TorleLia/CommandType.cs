/*
 * Names the remote requests the app can make. FrontController.Execute switches on these values and
 * passes each named one to the network command manager.
 */
namespace TorleLia
{
    public class CommandType
    {
        #region Constructors
        public CommandType()
        {}
        #endregion

        #region  Commands
        //Remote Access Commands
        public enum COMMANDREQUEST
        {
            /// <summary>
            /// The implicit values run from 0 to 13 in this order; for example,
            /// CR_ASYNC_GETSTATICWEBVIEW is 7.
            /// </summary>
            CR_ASYNC_GETUSERSTYPE,
			CR_ASYNC_SIGNIN,
			CR_ASYNC_GETCATEGORY,
			CR_ASYNC_GETITEMLIST,
			CR_ASYNC_GETARTICLEDETAIL,
			CR_ASYNC_GETIMAGESGALLERY,
			CR_ASYNC_SHAREARTICLEEMAIL,
			CR_ASYNC_GETSTATICWEBVIEW,
			CR_ASYNC_GETTECHTABLE,
			CR_ASYNC_SENDSETTINGS,
            CR_ASYNC_SENDMESSAGE,
            CR_ASYNC_GETNOTIFICATIONS,
            CR_ASYNC_GETNOTFICDETAIL,
            CR_ASYNC_SENDPUSHNOTIFICATION
        };
        #endregion
    }
}
