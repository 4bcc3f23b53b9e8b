// Stand-in for Android.Runtime.JValue and JNINativeWrapper: an argument of a JNI call, read as the
// called member's parameter type asks, and the wrapper around a managed callback Java may call.
using System;

namespace Android.Runtime
{
    public struct JValue
    {
        bool m_bZ;
        int m_iI;
        IntPtr m_pL;

        public JValue(bool iValue) : this()
        {
            m_bZ = iValue;
        }

        public JValue(int iValue) : this()
        {
            m_iI = iValue;
        }

        /// <summary>
        /// A Java object by its handle.
        /// </summary>
        public JValue(IntPtr iHandle) : this()
        {
            m_pL = iHandle;
        }

        public JValue(IJavaObject iObject) : this()
        {
            m_pL = iObject == null ? IntPtr.Zero : iObject.Handle;
        }

        /// <summary>
        /// The value as a parameter of the type given receives it.
        /// </summary>
        internal object ToObject(Type iType)
        {
            if (iType == typeof(bool)) return m_bZ;
            if (iType == typeof(int)) return m_iI;
            return JNIEnv.Target(m_pL);
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Java calls the managed callback as it is.
        /// </summary>
        public static Delegate CreateDelegate(Delegate iDelegate)
        {
            return iDelegate;
        }
    }
}
