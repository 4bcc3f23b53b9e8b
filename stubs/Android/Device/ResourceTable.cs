// Stand-in for Android's resource table and LayoutInflater's XML reading: the app's resources ride
// in its assembly ("layout/X.axml", "menu/x.xml", "values[-lang]/*.xml", "AndroidManifest.xml"),
// and the Resource class named by ResourceDesignerAttribute maps ids to names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    sealed class ResourceTable
    {
        const string AndroidNs = "http://schemas.android.com/apk/res/android";

        readonly Assembly m_asmApp;
        readonly Dictionary<string, string> m_dFiles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        // kind ("layout", "id", ...) -> name -> id, and id -> "kind/name"
        readonly Dictionary<string, Dictionary<string, int>> m_dIds = new Dictionary<string, Dictionary<string, int>>();
        readonly Dictionary<int, string> m_dNames = new Dictionary<int, string>();
        // folder ("values", "values-it") -> name -> value
        readonly Dictionary<string, Dictionary<string, string>> m_dStrings = new Dictionary<string, Dictionary<string, string>>();
        readonly Dictionary<string, Dictionary<string, string[]>> m_dArrays = new Dictionary<string, Dictionary<string, string[]>>();
        int m_iNextId = 0x7f300000;

        public ResourceTable(Assembly iApp)
        {
            m_asmApp = iApp;
            foreach (string sName in iApp.GetManifestResourceNames())
                m_dFiles[sName.Replace('\\', '/')] = sName;

            ResourceDesignerAttribute rdaDesigner = iApp.GetCustomAttribute<ResourceDesignerAttribute>();
            Type tResource = rdaDesigner == null ? null : iApp.GetType(rdaDesigner.FullName);
            if (tResource != null)
            {
                foreach (Type tKind in tResource.GetNestedTypes())
                {
                    string sKind = tKind.Name.ToLowerInvariant();
                    Dictionary<string, int> dKind = Kind(sKind);
                    foreach (FieldInfo fiId in tKind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    {
                        int iId = (int)fiId.GetValue(null);
                        dKind[fiId.Name] = iId;
                        if (!m_dNames.ContainsKey(iId))
                            m_dNames[iId] = sKind + "/" + fiId.Name;
                    }
                }
            }

            foreach (string sFile in m_dFiles.Keys.Where(f => f.StartsWith("values", StringComparison.OrdinalIgnoreCase) && f.Contains('/')))
            {
                string sFolder = sFile.Substring(0, sFile.IndexOf('/')).ToLowerInvariant();
                using (Stream sValues = Open(sFile))
                    ReadValues(sFolder, XDocument.Load(sValues).Root);
            }
        }

        public Stream Open(string iLogicalName)
        {
            if (!m_dFiles.TryGetValue(iLogicalName, out string sName))
                throw new FileNotFoundException("the app has no resource " + iLogicalName);
            return m_asmApp.GetManifestResourceStream(sName);
        }

        /// <summary>
        /// "kind/name" of a resource id, or null.
        /// </summary>
        public string Name(int iId)
        {
            return m_dNames.TryGetValue(iId, out string sName) ? sName : null;
        }

        /// <summary>
        /// The name of a view id, for the console.
        /// </summary>
        public string IdName(int iId)
        {
            string sName = Name(iId);
            return sName != null && sName.StartsWith("id/") ? sName.Substring(3) : null;
        }

        /// <summary>
        /// The id of a view id name; ids the Resource class lacks get one of their own.
        /// </summary>
        public int Id(string iName)
        {
            Dictionary<string, int> dIds = Kind("id");
            if (!dIds.TryGetValue(iName, out int iId))
            {
                iId = ++m_iNextId;
                dIds[iName] = iId;
                m_dNames[iId] = "id/" + iName;
            }
            return iId;
        }

        public string GetString(int iId, string iLanguage)
        {
            return String(NameOf(iId, "string"), iLanguage);
        }

        public string[] GetStringArray(int iId, string iLanguage)
        {
            string sName = NameOf(iId, "array");
            foreach (string sFolder in Folders(iLanguage))
                if (m_dArrays.TryGetValue(sFolder, out Dictionary<string, string[]> dArrays) && dArrays.TryGetValue(sName, out string[] arItems))
                    return arItems.Select(s => Text(s, iLanguage)).ToArray();
            throw new Content.Res.Resources.NotFoundException("String array resource ID #0x" + iId.ToString("x"));
        }

        /// <summary>
        /// An attribute's text: literal, or "@string/x" in the language given.
        /// </summary>
        public string Text(string iValue, string iLanguage)
        {
            if (iValue != null && iValue.StartsWith("@string/"))
                return String(iValue.Substring(8), iLanguage);
            return iValue;
        }

        string String(string iName, string iLanguage)
        {
            foreach (string sFolder in Folders(iLanguage))
                if (m_dStrings.TryGetValue(sFolder, out Dictionary<string, string> dStrings) && dStrings.TryGetValue(iName, out string sValue))
                    return Text(sValue, iLanguage);
            throw new Content.Res.Resources.NotFoundException("String resource " + iName);
        }

        IEnumerable<string> Folders(string iLanguage)
        {
            // Only the exact language folder and then the default one are tried; Android also
            // picks folders by region and by other qualifiers such as night, screen size or API
            // level, which are loaded here but never looked up.
            if (!string.IsNullOrEmpty(iLanguage))
                yield return "values-" + iLanguage.ToLowerInvariant();
            yield return "values";
        }

        string NameOf(int iId, string iKind)
        {
            string sName = Name(iId);
            if (sName == null || !sName.StartsWith(iKind + "/"))
                throw new Content.Res.Resources.NotFoundException(iKind + " resource ID #0x" + iId.ToString("x"));
            return sName.Substring(iKind.Length + 1);
        }

        Dictionary<string, int> Kind(string iKind)
        {
            if (!m_dIds.TryGetValue(iKind, out Dictionary<string, int> dKind))
            {
                dKind = new Dictionary<string, int>();
                m_dIds[iKind] = dKind;
            }
            return dKind;
        }

        void ReadValues(string iFolder, XElement iRoot)
        {
            if (!m_dStrings.ContainsKey(iFolder))
            {
                m_dStrings[iFolder] = new Dictionary<string, string>();
                m_dArrays[iFolder] = new Dictionary<string, string[]>();
            }
            // Only string and string-array entries are kept; colors, dimensions, integers,
            // booleans and plurals are skipped.
            foreach (XElement xeValue in iRoot.Elements())
            {
                string sName = (string)xeValue.Attribute("name");
                if (xeValue.Name.LocalName == "string")
                    m_dStrings[iFolder][sName] = Unescape(xeValue.Value);
                else if (xeValue.Name.LocalName == "string-array")
                    m_dArrays[iFolder][sName] = xeValue.Elements("item").Select(x => Unescape(x.Value)).ToArray();
            }
        }

        /// <summary>
        /// Android's string escapes: outer quotes, \' \" \n \\.
        /// </summary>
        static string Unescape(string iValue)
        {
            string sValue = iValue.Trim();
            if (sValue.Length >= 2 && sValue[0] == '"' && sValue[sValue.Length - 1] == '"')
                sValue = sValue.Substring(1, sValue.Length - 2);
            System.Text.StringBuilder sbOut = new System.Text.StringBuilder();
            for (int i = 0; i < sValue.Length; ++i)
            {
                if (sValue[i] == '\\' && i + 1 < sValue.Length)
                {
                    char cNext = sValue[++i];
                    sbOut.Append(cNext == 'n' ? '\n' : cNext == 't' ? '\t' : cNext);
                }
                else
                    sbOut.Append(sValue[i]);
            }
            return sbOut.ToString();
        }

        #region Layouts and menus

        XElement LayoutRoot(string iName)
        {
            string sFile = "layout/" + iName + ".axml";
            if (!m_dFiles.ContainsKey(sFile))
                sFile = "layout/" + iName + ".xml";
            using (Stream sLayout = Open(sFile))
                return XDocument.Load(sLayout).Root;
        }

        /// <summary>
        /// Builds the views of a layout (LayoutInflater.Inflate).
        /// </summary>
        public View InflateLayout(int iLayoutId, Context iContext)
        {
            string sName = NameOf(iLayoutId, "layout");
            return Build(LayoutRoot(sName), iContext, sName);
        }

        View Build(XElement iElement, Context iContext, string iLayout)
        {
            if (iElement.Name.LocalName == "include")
            {
                string sInclude = ((string)iElement.Attribute("layout")).Replace("@layout/", string.Empty);
                View vIncluded = Build(LayoutRoot(sInclude), iContext, sInclude);
                string sIncludeId = Attr(iElement, "id");
                // Only the id is carried over from an include, whereas Android also applies its
                // layout_width, layout_height and visibility to the included root.
                if (sIncludeId != null)
                    vIncluded.Id = ViewId(sIncludeId);
                return vIncluded;
            }

            Type tView = ViewType(iElement.Name.LocalName);
            if (tView == null)
                throw new Java.Lang.Exception("Binary XML file layout/" + iLayout + ": Error inflating class " + iElement.Name.LocalName);
            View vView = Create(tView, iContext);

            string sLanguage = ActivityThread.Process.Resources.Language;
            // Only id, size, visibility, text, hint, checked and menu are read from the element;
            // every other attribute in the layout is ignored.
            string sId = Attr(iElement, "id");
            if (sId != null)
                vView.Id = ViewId(sId);
            vView.LayoutParameters = new ViewGroup.LayoutParams(Dimension(Attr(iElement, "layout_width")), Dimension(Attr(iElement, "layout_height")));
            switch (Attr(iElement, "visibility"))
            {
                case "invisible":
                    vView.Visibility = ViewStates.Invisible;
                    break;
                case "gone":
                    vView.Visibility = ViewStates.Gone;
                    break;
            }
            if (vView is TextView tvText)
            {
                tvText.Text = Text(Attr(iElement, "text"), sLanguage);
                tvText.Hint = Text(Attr(iElement, "hint"), sLanguage);
            }
            if (vView is CompoundButton cbCheck)
                cbCheck.Checked = Attr(iElement, "checked") == "true";
            string sMenu = Attr(iElement, "menu");
            if (sMenu != null && vView is Support.Design.Widget.NavigationView nvDrawer)
                InflateMenu(sMenu.Replace("@menu/", string.Empty), nvDrawer.Items, sLanguage);

            if (vView is ViewGroup vgGroup)
                foreach (XElement xeChild in iElement.Elements())
                    vgGroup.AddView(Build(xeChild, iContext, iLayout));
            return vView;
        }

        void InflateMenu(string iName, Views.Menu iMenu, string iLanguage)
        {
            XElement xeRoot;
            using (Stream sMenu = Open("menu/" + iName + ".xml"))
                xeRoot = XDocument.Load(sMenu).Root;
            // Items inside submenus land in the top menu too, where Android keeps them in their
            // submenu.
            foreach (XElement xeItem in xeRoot.Descendants().Where(x => x.Name.LocalName == "item"))
                iMenu.Items.Add(new Views.MenuItem(iMenu, ViewId(Attr(xeItem, "id")), Text(Attr(xeItem, "title"), iLanguage)));
        }

        /// <summary>
        /// "@+id/x", "@id/x" (or "@android:id/x") to an id.
        /// </summary>
        int ViewId(string iValue)
        {
            string sName = iValue.Substring(iValue.IndexOf('/') + 1);
            return Id(iValue.StartsWith("@android:") ? "android:" + sName : sName);
        }

        static string Attr(XElement iElement, string iLocalName)
        {
            XAttribute xaValue = iElement.Attribute(XName.Get(iLocalName, AndroidNs))
                ?? iElement.Attributes().FirstOrDefault(a => a.Name.LocalName == iLocalName);
            return xaValue?.Value;
        }

        static int Dimension(string iValue)
        {
            switch (iValue)
            {
                case "match_parent":
                case "fill_parent":
                    return ViewGroup.LayoutParams.MatchParent;
                case null:
                case "wrap_content":
                    return ViewGroup.LayoutParams.WrapContent;
            }
            // Any unit is dropped and the number kept as is, so "16dp" gives 16 whatever the
            // density, where Android converts dp and sp to pixels.
            string sNumber = new string(iValue.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray());
            return double.TryParse(sNumber, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double dValue)
                ? (int)dValue : ViewGroup.LayoutParams.WrapContent;
        }

        /// <summary>
        /// A simple tag is a framework widget; a dotted one names its class in full, any case.
        /// </summary>
        Type ViewType(string iTag)
        {
            Assembly asmAndroid = typeof(View).Assembly;
            if (!iTag.Contains('.'))
                return new[] { "Android.Widget.", "Android.Webkit.", "Android.Views." }
                    .Select(sNs => asmAndroid.GetType(sNs + iTag))
                    .FirstOrDefault(t => t != null && typeof(View).IsAssignableFrom(t));
            return new[] { asmAndroid, m_asmApp }
                .SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => string.Equals(t.FullName, iTag, StringComparison.OrdinalIgnoreCase) && typeof(View).IsAssignableFrom(t));
        }

        static View Create(Type iType, Context iContext)
        {
            // The shortest constructor taking a Context first is called with nulls after it, so a
            // view never sees its attributes there; Android's LayoutInflater calls the (Context,
            // IAttributeSet) constructor.
            ConstructorInfo ciCreate = iType.GetConstructors()
                .Where(c => c.GetParameters().Length > 0 && c.GetParameters()[0].ParameterType == typeof(Context))
                .OrderBy(c => c.GetParameters().Length)
                .First();
            object[] arArgs = new object[ciCreate.GetParameters().Length];
            arArgs[0] = iContext;
            return (View)ciCreate.Invoke(arArgs);
        }

        #endregion
    }
}
