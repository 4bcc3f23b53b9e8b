/*
 * Only constants live here, each a compile-time string, so the side that writes a key and the side
 * that reads it match by sharing one name instead of repeating the text.
 */
namespace TorleLia
{
    /// <summary>
    /// Keys (PK_) and values (PV_) of the request parameters and of the intent extras and
    /// preferences that carry them; ID_ACTIVITY_ values are numeric text, parsed as request codes.
    /// </summary>
    public static class ParamsInfo
    {
        #region Request keys
        /// <summary>
        /// Same text as the name of InformationData's lang property, so the top-level field and
        /// this key agree.
        /// </summary>
        public const string PK_LANG = "lang";
        public const string PK_NEW_LANG = "newlang";
        public const string PK_EMAIL = "email";
        public const string PK_EMAIL_FROM = "emailfrom";
        public const string PK_EMAIL_TO = "emailto";
        public const string PK_EMAIL_MESSAGE = "message";
        public const string PK_USERID = "iduser";
        public const string PK_USERSTYPE = "usertype";
        public const string PK_PUSHID = "pushid";
        public const string PK_OS_ID = "os";
        public const string PK_CATTYPE = "cattype";
        /// <summary>
        /// Paging goes as text because params maps strings to strings; for example, PV_PAGELIMIT
        /// sends 10 as "10".
        /// </summary>
        public const string PK_PAGENUM = "pagenum";
        public const string PK_PAGELIMIT = "pagelimit";
        public const string PK_ARTICLE_ID = "idarticle";
        public const string PK_NOTFIC_ID = "idnotification";
        public const string PK_STATIC_TYPE = "statictype";
        #endregion

        #region Static page ids (sent under PK_STATIC_TYPE)
        /// <summary>
        /// Despite the PK_ prefix, these three are values, not keys.
        /// </summary>
        public const string PK_STATIC_HOWWEARE = "howweare";
        public const string PK_STATIC_INFO = "info";
        public const string PK_STATIC_TERMS = "terms";
        #endregion

        #region Extras and preferences only
        public const string PK_ARTICLE_COLOR = "articlecolor";
        public const string PK_CAT_ID = "idcategory";
        public const string PK_CAT_TITLE = "categorytitle";
        public const string PK_IMG_URL = "imgurl";
        public const string PK_HEADER_TITLE = "headertitle";
        public const string PK_FOR_RES = "forresult";
        public const string PK_USERSTYPE_DESC = "usertypedesc";
        #endregion

        #region Values
        /// <summary>
        /// PV_LANG_EN is the starting value of InformationData.CurrentLanguage, so requests go out
        /// as en_GB until the language is changed.
        /// </summary>
        public const string PV_LANG_IT = "it_IT";
        public const string PV_LANG_EN = "en_GB";
        public const string PV_OS_ANDROID = "android";
        public const string PV_PAGELIMIT = "10";
        #endregion

        #region Activity request codes
        /// <summary>
        /// These parse to 1, 2 and 3; a new code must stay numeric text and must differ from these.
        /// </summary>
        public const string ID_ACTIVITY_SETTINGS = "1";
        public const string ID_ACTIVITY_CONTACTUS = "2";
        public const string ID_ACTIVITY_SHAREBYEMAIL = "3";
        #endregion
    }
}
