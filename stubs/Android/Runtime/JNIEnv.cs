// Stand-in for Android.Runtime.JNIEnv: a table of handles standing for Java objects, classes and
// member ids, through which the binding's calls reach the Java-side stand-ins.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
    public static partial class JNIEnv
    {
        static readonly Dictionary<IntPtr, object> s_dHandles = new Dictionary<IntPtr, object>();
        static long s_lNextHandle = 0x1000;

        /// <summary>
        /// Gives a new handle to an object of either side.
        /// </summary>
        internal static IntPtr NewHandle(object iTarget)
        {
            lock (s_dHandles)
            {
                IntPtr pHandle = new IntPtr(++s_lNextHandle);
                s_dHandles[pHandle] = iTarget;
                return pHandle;
            }
        }

        internal static IntPtr NewPeerHandle(Java.Lang.Object iPeer)
        {
            return NewHandle(iPeer);
        }

        /// <summary>
        /// Makes a managed wrapper the peer of the Java object behind the handle.
        /// </summary>
        internal static void BindPeer(IntPtr iHandle, Java.Lang.Object iPeer)
        {
        }

        /// <summary>
        /// What the handle stands for, as the managed type asked.
        /// </summary>
        internal static object GetPeer(IntPtr iHandle, Type iType)
        {
            if (iHandle == IntPtr.Zero)
                return null;
            lock (s_dHandles)
                return s_dHandles[iHandle];
        }
    }
}
