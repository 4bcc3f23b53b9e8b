// Stand-in for android.content.SharedPreferences and its Editor (Xamarin: ISharedPreferences,
// ISharedPreferencesEditor), kept as an XML file in the device's folder so they outlive the process.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content
{
    public interface ISharedPreferences
    {
        string GetString(string iKey, string iDefValue);

        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string iKey, string iValue);

        void Apply();
    }

    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        readonly string m_sPath;
        readonly Dictionary<string, string> m_dValues = new Dictionary<string, string>();

        public SharedPreferences(string iPath)
        {
            m_sPath = iPath;
            if (!File.Exists(iPath))
                return;
            // Only string entries are read; the int, long, float and boolean entries that Android
            // keeps in the same file are skipped.
            foreach (XElement xeValue in XDocument.Load(iPath).Root.Elements("string"))
                m_dValues[(string)xeValue.Attribute("name")] = xeValue.Value;
        }

        public string GetString(string iKey, string iDefValue)
        {
            lock (m_dValues)
                return m_dValues.TryGetValue(iKey, out string sValue) ? sValue : iDefValue;
        }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        void Write(Dictionary<string, string> iChanges)
        {
            lock (m_dValues)
            {
                foreach (KeyValuePair<string, string> kvChange in iChanges)
                {
                    if (kvChange.Value == null)
                        m_dValues.Remove(kvChange.Key);
                    else
                        m_dValues[kvChange.Key] = kvChange.Value;
                }

                XElement xeMap = new XElement("map", m_dValues.OrderBy(kv => kv.Key)
                    .Select(kv => new XElement("string", new XAttribute("name", kv.Key), kv.Value)));
                Directory.CreateDirectory(Path.GetDirectoryName(m_sPath));
                new XDocument(xeMap).Save(m_sPath);
            }
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences m_spOwner;
            readonly Dictionary<string, string> m_dChanges = new Dictionary<string, string>();

            public Editor(SharedPreferences iOwner)
            {
                m_spOwner = iOwner;
            }

            public ISharedPreferencesEditor PutString(string iKey, string iValue)
            {
                m_dChanges[iKey] = iValue;
                return this;
            }

            /// <summary>
            /// Writes the whole file synchronously on the caller's thread, while Android's Apply
            /// commits to memory and writes the file in the background.
            /// </summary>
            public void Apply()
            {
                m_spOwner.Write(m_dChanges);
            }
        }
    }
}
