// Stand-in for the app's REST backend: one POST endpoint per resource the app's
// NetworkRequestStaticConfig names, each reading the form field toServer (the JSON of the app's
// InformationData: {"lang":"en_GB","params":{...}}) and answering the JSON the app's result
// classes read: {"success":true,"data":{...}} or {"success":false,"error":CODE,"message":"..."}.
// Error codes: 1 a missing or ill-formed parameter, 2 an unknown id. Images are served under
// /images/NAME, and answers name them by absolute URLs on the request's own scheme and host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Lorvozo.Server
{
    /// <summary>
    /// Builds the server: Build(args) then Run (or StartAsync in a test, with
    /// --urls http://127.0.0.1:0 and BaseUrl once started). Its state is DataOf(app).
    /// </summary>
    public static class BackendServer
    {
        #region Contract
        public const string DEFAULT_URL = "http://127.0.0.1:5080";

        public const int ERROR_WRONG_PARAMS = 1;
        public const int ERROR_NOT_FOUND = 2;

        // Resources, as the app's NetworkRequestStaticConfig.REST_URL_* name them.
        public const string URL_GET_USERSTYPE = "/api/userstype";
        public const string URL_SIGNIN = "/api/signin";
        public const string URL_GET_CATEGORY = "/api/categories";
        public const string URL_GET_ITEMLIST = "/api/items";
        public const string URL_GET_ARTICLEDETAIL = "/api/article";
        public const string URL_GET_IMAGESGALLERY = "/api/gallery";
        public const string URL_SHARE_ARTICLE_EMAIL = "/api/sharearticle";
        public const string URL_GET_STATICWEBVIEW = "/api/staticpage";
        public const string URL_GET_TECHTABLE = "/api/techtable";
        public const string URL_SEND_SETTINGS = "/api/settings";
        public const string URL_SEND_MESSAGE = "/api/message";
        public const string URL_GET_NOTIFICATIONS = "/api/notifications";
        public const string URL_GET_NOTFICDETAIL = "/api/notification";
        public const string URL_SEND_PUSHCODE = "/api/pushcode";
        public const string URL_IMAGES = "/images/";

        // Parameter keys, as the app's ParamsInfo.PK_* name them.
        const string PK_NEW_LANG = "newlang";
        const string PK_EMAIL = "email";
        const string PK_EMAIL_FROM = "emailfrom";
        const string PK_EMAIL_TO = "emailto";
        const string PK_EMAIL_MESSAGE = "message";
        const string PK_USERID = "iduser";
        const string PK_USERSTYPE = "usertype";
        const string PK_PUSHID = "pushid";
        const string PK_OS_ID = "os";
        const string PK_CATTYPE = "cattype";
        const string PK_PAGENUM = "pagenum";
        const string PK_PAGELIMIT = "pagelimit";
        const string PK_ARTICLE_ID = "idarticle";
        const string PK_NOTFIC_ID = "idnotification";
        const string PK_STATIC_TYPE = "statictype";
        const string PV_LANG_IT = "it_IT";
        const string PV_LANG_EN = "en_GB";
        #endregion

        static readonly Regex s_rEmail = new Regex(@"^[^@\s]+@[^@\s.]+(\.[^@\s.]+)*\.[A-Za-z]{2,}$");
        static readonly string[] s_arMonthsEn = { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };
        static readonly string[] s_arMonthsIt = { "gennaio", "febbraio", "marzo", "aprile", "maggio", "giugno", "luglio", "agosto", "settembre", "ottobre", "novembre", "dicembre" };

        /// <summary>
        /// Listens on --urls when given (port 0 picks a free port), else on DEFAULT_URL.
        /// </summary>
        public static WebApplication Build(string[] iArgs)
        {
            WebApplicationBuilder cBuilder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                Args = iArgs,
                ApplicationName = typeof(BackendServer).Assembly.GetName().Name,
                ContentRootPath = AppContext.BaseDirectory
            });
            if (string.IsNullOrEmpty(cBuilder.Configuration["urls"]))
                cBuilder.WebHost.UseUrls(DEFAULT_URL);
            cBuilder.Logging.SetMinimumLevel(LogLevel.Warning);
            cBuilder.Services.AddSingleton(new BackendData());

            WebApplication cApp = cBuilder.Build();
            BackendData cData = DataOf(cApp);

            MapCommand(cApp, URL_GET_USERSTYPE, r => GetUsersType(cData, r));
            MapCommand(cApp, URL_SIGNIN, r => SignIn(cData, r));
            MapCommand(cApp, URL_GET_CATEGORY, r => GetCategories(cData, r));
            MapCommand(cApp, URL_GET_ITEMLIST, r => GetItems(cData, r));
            MapCommand(cApp, URL_GET_ARTICLEDETAIL, r => GetArticle(cData, r));
            MapCommand(cApp, URL_GET_IMAGESGALLERY, r => GetGallery(cData, r));
            MapCommand(cApp, URL_SHARE_ARTICLE_EMAIL, r => ShareArticle(cData, r));
            MapCommand(cApp, URL_GET_STATICWEBVIEW, r => GetStaticPage(cData, r));
            MapCommand(cApp, URL_GET_TECHTABLE, r => GetTechTable(cData, r));
            MapCommand(cApp, URL_SEND_SETTINGS, r => SendSettings(cData, r));
            MapCommand(cApp, URL_SEND_MESSAGE, r => SendMessage(cData, r));
            MapCommand(cApp, URL_GET_NOTIFICATIONS, r => GetNotifications(cData, r));
            MapCommand(cApp, URL_GET_NOTFICDETAIL, r => GetNotification(cData, r));
            MapCommand(cApp, URL_SEND_PUSHCODE, r => RegisterDevice(cData, r));

            cApp.MapGet(URL_IMAGES + "{name}", (string name) =>
                cData.ImageNames.Contains(name) ? Results.Bytes(cData.PlaceholderPng, "image/png") : Results.NotFound());

            return cApp;
        }

        /// <summary>
        /// The users, devices and outbox the server keeps, and the data it answers from.
        /// </summary>
        public static BackendData DataOf(WebApplication iApp)
        {
            return iApp.Services.GetRequiredService<BackendData>();
        }

        /// <summary>
        /// The first address the started server listens on, with a trailing slash.
        /// </summary>
        public static string BaseUrl(WebApplication iApp)
        {
            return iApp.Urls.First().TrimEnd('/') + "/";
        }

        #region Requests
        /// <summary>
        /// A request as the app sends it: its language ("it" or "en") and its parameters.
        /// </summary>
        class ServerRequest
        {
            public string Language;
            public Dictionary<string, string> Params = new Dictionary<string, string>();
            public string ImageBase;

            /// <summary>
            /// The parameter's value, or null when it is missing or empty.
            /// </summary>
            public string Get(string iKey)
            {
                string sValue;
                return Params.TryGetValue(iKey, out sValue) && !string.IsNullOrEmpty(sValue) ? sValue : null;
            }

            public string Image(string iName)
            {
                return ImageBase + iName;
            }
        }

        static void MapCommand(WebApplication iApp, string iUrl, Func<ServerRequest, IResult> iHandler)
        {
            iApp.MapPost(iUrl, async (HttpContext ctx) =>
            {
                ServerRequest cRequest = await ReadRequest(ctx);
                if (cRequest == null)
                    return Fail(ERROR_WRONG_PARAMS, "toServer is missing or not a JSON object");
                return iHandler(cRequest);
            });
        }

        static async Task<ServerRequest> ReadRequest(HttpContext iContext)
        {
            if (!iContext.Request.HasFormContentType)
                return null;
            IFormCollection cForm = await iContext.Request.ReadFormAsync();
            string sJson = cForm["toServer"];
            if (string.IsNullOrEmpty(sJson))
                return null;

            ServerRequest cRequest = new ServerRequest();
            cRequest.ImageBase = iContext.Request.Scheme + "://" + iContext.Request.Host + URL_IMAGES;
            try
            {
                using (JsonDocument cDoc = JsonDocument.Parse(sJson))
                {
                    JsonElement eRoot = cDoc.RootElement;
                    if (eRoot.ValueKind != JsonValueKind.Object)
                        return null;

                    JsonElement eLang;
                    string sLang = eRoot.TryGetProperty("lang", out eLang) && eLang.ValueKind == JsonValueKind.String ? eLang.GetString() : PV_LANG_EN;
                    cRequest.Language = sLang.StartsWith("it") ? "it" : "en";

                    JsonElement eParams;
                    if (eRoot.TryGetProperty("params", out eParams) && eParams.ValueKind == JsonValueKind.Object)
                    {
                        foreach (JsonProperty pParam in eParams.EnumerateObject())
                        {
                            if (pParam.Value.ValueKind == JsonValueKind.String)
                                cRequest.Params[pParam.Name] = pParam.Value.GetString();
                        }
                    }
                }
            }
            catch (JsonException)
            {
                return null;
            }
            return cRequest;
        }
        #endregion

        #region Answers
        static IResult Ok(object iData)
        {
            return Results.Json(new { success = true, data = iData });
        }

        static IResult Ok()
        {
            return Results.Json(new { success = true });
        }

        static IResult Fail(int iError, string iMessage)
        {
            return Results.Json(new { success = false, error = iError, message = iMessage });
        }

        static IResult Missing(string iKey)
        {
            return Fail(ERROR_WRONG_PARAMS, "missing or ill-formed " + iKey);
        }

        static IResult Unknown(string iWhat, string iId)
        {
            return Fail(ERROR_NOT_FOUND, "no " + iWhat + " " + iId);
        }

        static bool IsEmail(string iEmail)
        {
            return iEmail != null && s_rEmail.IsMatch(iEmail);
        }

        /// <summary>
        /// Pages are zero-based: page N of limit L is entries N*L to N*L+L-1.
        /// </summary>
        static bool TryPage<T>(ServerRequest iRequest, IEnumerable<T> iAll, out List<T> oPage)
        {
            int iPage, iLimit;
            oPage = null;
            if (!int.TryParse(iRequest.Get(PK_PAGENUM), out iPage) || iPage < 0 ||
                !int.TryParse(iRequest.Get(PK_PAGELIMIT), out iLimit) || iLimit < 1)
                return false;
            oPage = iAll.Skip(iPage * iLimit).Take(iLimit).ToList();
            return true;
        }

        static object GalleryModel(ServerRequest iRequest, GalleryEntry iGallery, ItemEntry iItem)
        {
            return new { id = iGallery.id, label = iGallery.label.In(iRequest.Language), img = iRequest.Image(iGallery.img), color1 = iItem.color1, color2 = iItem.color2 };
        }
        #endregion

        #region Catalog
        static IResult GetUsersType(BackendData iData, ServerRequest iRequest)
        {
            return Ok(new { userTypes = iData.Catalog.userTypes.Select(u => new { id = u.id, label = u.label.In(iRequest.Language) }) });
        }

        static IResult GetCategories(BackendData iData, ServerRequest iRequest)
        {
            string sType = iRequest.Get(PK_CATTYPE);
            if (sType != "0" && sType != "1")
                return Missing(PK_CATTYPE);
            List<CategoryEntry> lPage;
            if (!TryPage(iRequest, iData.Catalog.categories.Where(c => c.type == sType), out lPage))
                return Missing(PK_PAGENUM + "/" + PK_PAGELIMIT);
            return Ok(new { categories = lPage.Select(c => new { id = c.id, label = c.label.In(iRequest.Language), img = iRequest.Image(c.img) }) });
        }

        /// <summary>
        /// The app sends the category id under the article id key.
        /// </summary>
        static IResult GetItems(BackendData iData, ServerRequest iRequest)
        {
            string sCategory = iRequest.Get(PK_ARTICLE_ID);
            if (sCategory == null)
                return Missing(PK_ARTICLE_ID);
            if (!iData.Catalog.categories.Any(c => c.id == sCategory))
                return Unknown("category", sCategory);
            List<ItemEntry> lPage;
            if (!TryPage(iRequest, iData.Catalog.items.Where(i => i.category == sCategory), out lPage))
                return Missing(PK_PAGENUM + "/" + PK_PAGELIMIT);
            return Ok(new { items = lPage.Select(i => new { id = i.id, label = i.label.In(iRequest.Language), img = iRequest.Image(i.img), color1 = i.color1, color2 = i.color2 }) });
        }

        /// <summary>
        /// The article under the article id key, or null with the error to answer.
        /// </summary>
        static IResult FindItem(BackendData iData, ServerRequest iRequest, out ItemEntry oItem)
        {
            string sId = iRequest.Get(PK_ARTICLE_ID);
            oItem = null;
            if (sId == null)
                return Missing(PK_ARTICLE_ID);
            oItem = iData.Catalog.items.FirstOrDefault(i => i.id == sId);
            return oItem == null ? Unknown("article", sId) : null;
        }

        static IResult GetArticle(BackendData iData, ServerRequest iRequest)
        {
            ItemEntry cItem;
            IResult rError = FindItem(iData, iRequest, out cItem);
            if (rError != null)
                return rError;
            CategoryEntry cCategory = iData.Catalog.categories.First(c => c.id == cItem.category);
            return Ok(new
            {
                article = new
                {
                    color1 = cItem.color1,
                    color2 = cItem.color2,
                    description = cItem.description.In(iRequest.Language),
                    slogan = cItem.slogan.In(iRequest.Language),
                    category = cCategory.label.In(iRequest.Language),
                    img = iRequest.Image(cItem.img)
                },
                galleries = cItem.galleries.Select(g => GalleryModel(iRequest, iData.Catalog.galleries.First(e => e.id == g), cItem))
            });
        }

        static IResult GetTechTable(BackendData iData, ServerRequest iRequest)
        {
            ItemEntry cItem;
            IResult rError = FindItem(iData, iRequest, out cItem);
            if (rError != null)
                return rError;
            return Ok(new { article = cItem.techtable.In(iRequest.Language) });
        }

        /// <summary>
        /// The gallery id comes under the article id key.
        /// </summary>
        static IResult GetGallery(BackendData iData, ServerRequest iRequest)
        {
            string sId = iRequest.Get(PK_ARTICLE_ID);
            if (sId == null)
                return Missing(PK_ARTICLE_ID);
            GalleryEntry cGallery = iData.Catalog.galleries.FirstOrDefault(g => g.id == sId);
            if (cGallery == null)
                return Unknown("gallery", sId);
            return Ok(new { pictures = cGallery.pictures.Select(p => iRequest.Image(p)) });
        }

        static IResult GetStaticPage(BackendData iData, ServerRequest iRequest)
        {
            string sId = iRequest.Get(PK_STATIC_TYPE);
            if (sId == null)
                return Missing(PK_STATIC_TYPE);
            LocalizedText tPage;
            if (!iData.Catalog.pages.TryGetValue(sId, out tPage))
                return Unknown("page", sId);
            return Ok(new { article = tPage.In(iRequest.Language) });
        }
        #endregion

        #region Users and mail
        static IResult SignIn(BackendData iData, ServerRequest iRequest)
        {
            string sEmail = iRequest.Get(PK_EMAIL);
            string sType = iRequest.Get(PK_USERSTYPE);
            if (!IsEmail(sEmail))
                return Missing(PK_EMAIL);
            if (!iData.Catalog.userTypes.Any(u => u.id == sType))
                return Missing(PK_USERSTYPE);

            lock (iData)
            {
                // Signing in again with the same e-mail keeps the same user.
                User cUser = iData.Users.FirstOrDefault(u => u.Email == sEmail);
                if (cUser == null)
                {
                    cUser = new User { Id = (iData.Users.Count + 1).ToString(), Email = sEmail };
                    iData.Users.Add(cUser);
                }
                cUser.UserType = sType;
                cUser.PushId = iRequest.Get(PK_PUSHID) ?? string.Empty;
                cUser.Lang = iRequest.Language == "it" ? PV_LANG_IT : PV_LANG_EN;
                return Ok(new { iduser = cUser.Id });
            }
        }

        static IResult SendSettings(BackendData iData, ServerRequest iRequest)
        {
            string sId = iRequest.Get(PK_USERID);
            string sEmail = iRequest.Get(PK_EMAIL);
            string sType = iRequest.Get(PK_USERSTYPE);
            string sLang = iRequest.Get(PK_NEW_LANG);
            if (sId == null)
                return Missing(PK_USERID);
            if (!IsEmail(sEmail))
                return Missing(PK_EMAIL);
            if (!iData.Catalog.userTypes.Any(u => u.id == sType))
                return Missing(PK_USERSTYPE);
            if (sLang != PV_LANG_IT && sLang != PV_LANG_EN)
                return Missing(PK_NEW_LANG);

            lock (iData)
            {
                User cUser = iData.Users.FirstOrDefault(u => u.Id == sId);
                if (cUser == null)
                    return Unknown("user", sId);
                cUser.Email = sEmail;
                cUser.UserType = sType;
                cUser.Lang = sLang;
                if (iRequest.Get(PK_PUSHID) != null)
                    cUser.PushId = iRequest.Get(PK_PUSHID);
                return Ok();
            }
        }

        static IResult SendMessage(BackendData iData, ServerRequest iRequest)
        {
            string sFrom = iRequest.Get(PK_EMAIL_FROM);
            string sText = iRequest.Get(PK_EMAIL_MESSAGE);
            if (!IsEmail(sFrom))
                return Missing(PK_EMAIL_FROM);
            if (sText == null)
                return Missing(PK_EMAIL_MESSAGE);

            lock (iData)
                iData.Outbox.Add(new OutboxMail { Kind = "message", From = sFrom, To = string.Empty, ArticleId = string.Empty, Text = sText });
            return Ok();
        }

        static IResult ShareArticle(BackendData iData, ServerRequest iRequest)
        {
            string sFrom = iRequest.Get(PK_EMAIL_FROM);
            string sTo = iRequest.Get(PK_EMAIL_TO);
            if (!IsEmail(sFrom))
                return Missing(PK_EMAIL_FROM);
            if (!IsEmail(sTo))
                return Missing(PK_EMAIL_TO);
            ItemEntry cItem;
            IResult rError = FindItem(iData, iRequest, out cItem);
            if (rError != null)
                return rError;

            lock (iData)
                iData.Outbox.Add(new OutboxMail { Kind = "share", From = sFrom, To = sTo, ArticleId = cItem.id, Text = cItem.label.In(iRequest.Language) });
            return Ok();
        }
        #endregion

        #region Devices and notifications
        static IResult RegisterDevice(BackendData iData, ServerRequest iRequest)
        {
            string sPushId = iRequest.Get(PK_PUSHID);
            string sOs = iRequest.Get(PK_OS_ID);
            if (sPushId == null)
                return Missing(PK_PUSHID);
            if (sOs == null)
                return Missing(PK_OS_ID);

            lock (iData)
            {
                PushDevice cDevice = iData.Devices.FirstOrDefault(d => d.PushId == sPushId);
                if (cDevice == null)
                {
                    cDevice = new PushDevice { PushId = sPushId };
                    iData.Devices.Add(cDevice);
                }
                cDevice.Os = sOs;
            }
            return Ok();
        }

        /// <summary>
        /// Newest first: those sent to every device and those sent to this push id.
        /// </summary>
        static IResult GetNotifications(BackendData iData, ServerRequest iRequest)
        {
            string sPushId = iRequest.Get(PK_PUSHID);
            if (sPushId == null)
                return Missing(PK_PUSHID);
            IEnumerable<NotificationEntry> eAll = iData.Catalog.notifications
                .Where(n => string.IsNullOrEmpty(n.pushid) || n.pushid == sPushId)
                .OrderByDescending(n => n.date, StringComparer.Ordinal);
            List<NotificationEntry> lPage;
            if (!TryPage(iRequest, eAll, out lPage))
                return Missing(PK_PAGENUM + "/" + PK_PAGELIMIT);
            string[] arMonths = iRequest.Language == "it" ? s_arMonthsIt : s_arMonthsEn;
            return Ok(new
            {
                notifications = lPage.Select(n => new
                {
                    id = n.id,
                    day = n.date.Substring(8, 2).TrimStart('0'),
                    month = arMonths[int.Parse(n.date.Substring(5, 2)) - 1],
                    year = n.date.Substring(0, 4),
                    time = n.date.Substring(11, 5),
                    title = n.title.In(iRequest.Language)
                })
            });
        }

        static IResult GetNotification(BackendData iData, ServerRequest iRequest)
        {
            string sId = iRequest.Get(PK_NOTFIC_ID);
            if (sId == null)
                return Missing(PK_NOTFIC_ID);
            NotificationEntry cNotification = iData.Catalog.notifications.FirstOrDefault(n => n.id == sId);
            if (cNotification == null)
                return Unknown("notification", sId);
            string[] arMonths = iRequest.Language == "it" ? s_arMonthsIt : s_arMonthsEn;
            string sDate = cNotification.date.Substring(8, 2).TrimStart('0') + " " + arMonths[int.Parse(cNotification.date.Substring(5, 2)) - 1] + " " +
                           cNotification.date.Substring(0, 4) + ", " + cNotification.date.Substring(11, 5);
            return Ok(new { article = "<html><body><h1>" + cNotification.title.In(iRequest.Language) + "</h1><p><i>" + sDate + "</i></p><p>" +
                                      cNotification.body.In(iRequest.Language) + "</p></body></html>" });
        }
        #endregion
    }
}
