using System;

namespace TorleLia
{
    /// <summary>
    /// Where the backend is: the base URL (environment variable LORVOZO_SERVER_URL, by default the
    /// loopback address of the server stand-in) and one resource per request.
    /// </summary>
    public static class NetworkRequestStaticConfig
    {
        #region Base URL
        public const string SERVER_URL_SETTING = "LORVOZO_SERVER_URL";
        public const string DEFAULT_SERVER_URL = "http://127.0.0.1:5080/";

        /// <summary>
        /// Read when the RestClient is made, so it must be set before FrontController.Instance is
        /// first used.
        /// </summary>
        public static string BASE_URL
        {
            get
            {
                string sUrl = Environment.GetEnvironmentVariable(SERVER_URL_SETTING);

                return string.IsNullOrEmpty(sUrl) ? DEFAULT_SERVER_URL : sUrl;
            }
        }
        #endregion

        #region Rest resources
        public const string REST_URL_GET_USERSTYPE = "api/userstype";
        public const string REST_URL_SIGNIN = "api/signin";
        public const string REST_URL_GET_CATEGORY = "api/categories";
        public const string REST_URL_GET_ITEMLIST = "api/items";
        public const string REST_URL_GET_ARTICLEDETAIL = "api/article";
        public const string REST_URL_GET_IMAGESGALLERY = "api/gallery";
        public const string REST_URL_SHARE_ARTICLE_EMAIL = "api/sharearticle";
        public const string REST_URL_GET_STATICWEBVIEW = "api/staticpage";
        public const string REST_URL_GET_TECHTABLE = "api/techtable";
        public const string REST_URL_SEND_SETTINGS = "api/settings";
        public const string REST_URL_SEND_MESSAGE = "api/message";
        public const string REST_URL_GET_NOTIFICATIONS = "api/notifications";
        public const string REST_URL_GET_NOTFICDETAIL = "api/notification";
        public const string REST_URL_SEND_PUSHCODE = "api/pushcode";
        #endregion
    }
}
