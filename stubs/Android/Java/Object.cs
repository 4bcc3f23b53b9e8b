// Stand-in for Mono.Android's Java.Lang.Object: the managed peer of a Java object, known to the
// JNIEnv stand-in by its handle.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IJavaObject, IDisposable
    {
        IntPtr m_pHandle;
        readonly bool m_bOwnPeer;

        /// <summary>
        /// A managed object: it is its own Java object.
        /// </summary>
        public Object()
        {
            m_bOwnPeer = true;
        }

        /// <summary>
        /// A wrapper of the Java object behind the handle; with no handle, the caller makes the
        /// Java object and sets it.
        /// </summary>
        public Object(IntPtr iHandle, JniHandleOwnership iTransfer)
        {
            SetHandle(iHandle, iTransfer);
        }

        /// <summary>
        /// A managed object gets its handle when Java first needs it.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                if (m_pHandle == IntPtr.Zero && m_bOwnPeer)
                    m_pHandle = JNIEnv.NewPeerHandle(this);
                return m_pHandle;
            }
        }

        protected virtual IntPtr ThresholdClass
        {
            get { return IntPtr.Zero; }
        }

        protected virtual Type ThresholdType
        {
            get { return typeof(Object); }
        }

        protected void SetHandle(IntPtr iHandle, JniHandleOwnership iTransfer)
        {
            m_pHandle = iHandle;
            if (iHandle != IntPtr.Zero)
                JNIEnv.BindPeer(iHandle, this);
        }

        public static T GetObject<T>(IntPtr iHandle, JniHandleOwnership iTransfer) where T : class, IJavaObject
        {
            return (T)JNIEnv.GetPeer(iHandle, typeof(T));
        }

        public static T GetObject<T>(IntPtr iJniEnv, IntPtr iHandle, JniHandleOwnership iTransfer) where T : class, IJavaObject
        {
            return GetObject<T>(iHandle, iTransfer);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool iDisposing)
        {
        }
    }
}
