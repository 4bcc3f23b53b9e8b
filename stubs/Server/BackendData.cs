// Stand-in for the app's REST backend: its data (read from data.json, embedded in this assembly)
// and what it keeps in memory while it runs: signed-in users, registered devices and the outbox.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Lorvozo.Server
{
    /// <summary>
    /// A text in each language the server answers in, by "en" and "it".
    /// </summary>
    public class LocalizedText : Dictionary<string, string>
    {
        public string In(string iLanguage)
        {
            string sText;
            return TryGetValue(iLanguage, out sText) ? sText : this["en"];
        }
    }

    public class UserTypeEntry
    {
        public string id { get; set; }
        public LocalizedText label { get; set; }
    }

    /// <summary>
    /// type "0" is a product category, "1" an application.
    /// </summary>
    public class CategoryEntry
    {
        public string id { get; set; }
        public string type { get; set; }
        public string img { get; set; }
        public LocalizedText label { get; set; }
    }

    /// <summary>
    /// An item of a category and, under the same id, its article.
    /// </summary>
    public class ItemEntry
    {
        public string id { get; set; }
        public string category { get; set; }
        public string img { get; set; }
        public string color1 { get; set; }
        public string color2 { get; set; }
        public LocalizedText label { get; set; }
        public LocalizedText description { get; set; }
        public LocalizedText slogan { get; set; }
        public LocalizedText techtable { get; set; }
        public List<string> galleries { get; set; }
    }

    public class GalleryEntry
    {
        public string id { get; set; }
        public string img { get; set; }
        public LocalizedText label { get; set; }
        public List<string> pictures { get; set; }
    }

    /// <summary>
    /// date is "yyyy-MM-ddTHH:mm"; an empty pushid sends it to every device.
    /// </summary>
    public class NotificationEntry
    {
        public string id { get; set; }
        public string date { get; set; }
        public string pushid { get; set; }
        public LocalizedText title { get; set; }
        public LocalizedText body { get; set; }
    }

    public class CatalogData
    {
        public List<UserTypeEntry> userTypes { get; set; }
        public List<CategoryEntry> categories { get; set; }
        public List<ItemEntry> items { get; set; }
        public List<GalleryEntry> galleries { get; set; }
        public Dictionary<string, LocalizedText> pages { get; set; }
        public List<NotificationEntry> notifications { get; set; }
    }

    public class User
    {
        public string Id { get; set; }
        public string Email { get; set; }
        public string UserType { get; set; }
        public string PushId { get; set; }
        public string Lang { get; set; }
    }

    public class PushDevice
    {
        public string PushId { get; set; }
        public string Os { get; set; }
    }

    /// <summary>
    /// Kind is "message" (contact us) or "share" (an article shared by e-mail).
    /// </summary>
    public class OutboxMail
    {
        public string Kind { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string ArticleId { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// The server's state. Lock on it to read the lists while requests may still come in.
    /// </summary>
    public class BackendData
    {
        public BackendData()
        {
            Users = new List<User>();
            Devices = new List<PushDevice>();
            Outbox = new List<OutboxMail>();

            using (Stream sData = typeof(BackendData).Assembly.GetManifestResourceStream("data.json"))
                Catalog = JsonSerializer.Deserialize<CatalogData>(sData);
            using (Stream sPng = typeof(BackendData).Assembly.GetManifestResourceStream("placeholder.png"))
            using (MemoryStream msPng = new MemoryStream())
            {
                sPng.CopyTo(msPng);
                PlaceholderPng = msPng.ToArray();
            }

            ImageNames = new HashSet<string>(Catalog.categories.Select(c => c.img)
                .Concat(Catalog.items.Select(i => i.img))
                .Concat(Catalog.galleries.Select(g => g.img))
                .Concat(Catalog.galleries.SelectMany(g => g.pictures)));
        }

        public CatalogData Catalog { get; private set; }
        public List<User> Users { get; private set; }
        public List<PushDevice> Devices { get; private set; }
        public List<OutboxMail> Outbox { get; private set; }

        /// <summary>
        /// Every image name the data has; each is served as the placeholder PNG.
        /// </summary>
        public HashSet<string> ImageNames { get; private set; }
        public byte[] PlaceholderPng { get; private set; }
    }
}
