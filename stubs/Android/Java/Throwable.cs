// Stand-in for Mono.Android's Java.Lang.Throwable and Java.Lang.Exception: Java exceptions are
// managed exceptions that are also Java objects.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Throwable : System.Exception, IJavaObject
    {
        IntPtr m_pHandle;

        public Throwable(string iMessage) : base(iMessage)
        {
        }

        public IntPtr Handle
        {
            get
            {
                if (m_pHandle == IntPtr.Zero)
                    m_pHandle = JNIEnv.NewHandle(this);
                return m_pHandle;
            }
        }

        public void Dispose()
        {
        }
    }

    public class Exception : Throwable
    {
        public Exception(string iMessage) : base(iMessage)
        {
        }
    }
}
