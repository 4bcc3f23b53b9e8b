// Stand-in for android.content.Intent, android.content.IntentFilter and
// android.content.BroadcastReceiver (Xamarin: Android.Content).
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        readonly Bundle m_bExtras = new Bundle();

        public Intent()
        {
        }

        public Intent(string iAction)
        {
            Action = iAction;
        }

        /// <summary>
        /// The context is ignored here, whereas on Android it supplies the package of the component
        /// name.
        /// </summary>
        public Intent(Context iContext, Type iType)
        {
            ComponentType = iType;
            Component = iType.FullName;
        }

        public Intent(Intent iOther)
        {
            Action = iOther.Action;
            ComponentType = iOther.ComponentType;
            Component = iOther.Component;
            m_bExtras = new Bundle(iOther.m_bExtras);
        }

        public string Action { get; set; }

        /// <summary>
        /// The activity's full type name, when the intent is explicit.
        /// </summary>
        internal string Component { get; set; }

        internal Type ComponentType { get; set; }

        /// <summary>
        /// A copy of the extras, or null when there are none.
        /// </summary>
        public Bundle Extras
        {
            get { return m_bExtras.Count == 0 ? null : new Bundle(m_bExtras); }
        }

        internal static Intent ForComponent(string iComponent)
        {
            return new Intent { Component = iComponent };
        }

        internal Intent SetAction(string iAction)
        {
            Action = iAction;
            return this;
        }

        /// <summary>
        /// Only string extras exist here, whereas Android has PutExtra overloads for many value
        /// types.
        /// </summary>
        public Intent PutExtra(string iName, string iValue)
        {
            m_bExtras.PutString(iName, iValue);
            return this;
        }

        public string GetStringExtra(string iName)
        {
            return m_bExtras.GetString(iName);
        }

        public bool HasExtra(string iName)
        {
            return m_bExtras.ContainsKey(iName);
        }

        public void RemoveExtra(string iName)
        {
            m_bExtras.Remove(iName);
        }

        /// <summary>
        /// The string extras, as an alarm keeps them on the device.
        /// </summary>
        internal IDictionary<string, string> StringExtras()
        {
            return m_bExtras.Strings();
        }

        public override string ToString()
        {
            return "Intent { " + (Action != null ? "act=" + Action + " " : string.Empty) + (Component != null ? "cmp=" + Component + " " : string.Empty) + "}";
        }
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter(string iAction)
        {
            Actions.Add(iAction);
        }

        internal List<string> Actions { get; } = new List<string>();
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context iContext, Intent iIntent);
    }
}
