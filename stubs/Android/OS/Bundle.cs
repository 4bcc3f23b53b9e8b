// Stand-in for android.os.Bundle (Xamarin: Android.OS.Bundle): typed values by key.
using System.Collections.Generic;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
        /// <summary>
        /// A null key throws ArgumentNullException here; Android's Bundle accepts it.
        /// </summary>
        readonly Dictionary<string, object> m_dValues;

        public Bundle()
        {
            m_dValues = new Dictionary<string, object>();
        }

        internal Bundle(Bundle iOther)
        {
            m_dValues = new Dictionary<string, object>(iOther.m_dValues);
        }

        internal int Count
        {
            get { return m_dValues.Count; }
        }

        internal bool ContainsKey(string iKey)
        {
            return m_dValues.ContainsKey(iKey);
        }

        internal void Remove(string iKey)
        {
            m_dValues.Remove(iKey);
        }

        public string GetString(string iKey)
        {
            return m_dValues.TryGetValue(iKey, out object oValue) ? oValue as string : null;
        }

        public int GetInt(string iKey)
        {
            return m_dValues.TryGetValue(iKey, out object oValue) && oValue is int iValue ? iValue : 0;
        }

        public bool GetBoolean(string iKey, bool iDefault)
        {
            return m_dValues.TryGetValue(iKey, out object oValue) && oValue is bool bValue ? bValue : iDefault;
        }

        public void PutString(string iKey, string iValue)
        {
            m_dValues[iKey] = iValue;
        }

        public void PutInt(string iKey, int iValue)
        {
            m_dValues[iKey] = iValue;
        }

        public void PutBoolean(string iKey, bool iValue)
        {
            m_dValues[iKey] = iValue;
        }

        internal IDictionary<string, string> Strings()
        {
            Dictionary<string, string> dStrings = new Dictionary<string, string>();
            foreach (KeyValuePair<string, object> kvValue in m_dValues)
                if (kvValue.Value is string sValue)
                    dStrings[kvValue.Key] = sValue;
            return dStrings;
        }
    }
}
