// Stand-in for Android.Runtime.JavaList<T> and JavaDictionary<K, V>: a java.util.ArrayList (a List
// on the Java side) or java.util.Map (an IDictionary) read into managed collections, and back.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
    public static class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr iHandle, JniHandleOwnership iTransfer)
        {
            IList lJava = (IList)JNIEnv.Target(iHandle);
            if (lJava == null)
                return null;
            // Copies the items into a new List<T> and ignores iTransfer; Xamarin's JavaList<T>
            // wraps the Java list, so changes are not shared either way here.
            List<T> lManaged = new List<T>();
            foreach (object oItem in lJava)
                lManaged.Add((T)JNIEnv.ToManaged(oItem, typeof(T)));
            return lManaged;
        }

        public static IntPtr ToLocalJniHandle(IList<T> iItems)
        {
            if (iItems == null)
                return IntPtr.Zero;
            List<object> lJava = new List<object>();
            foreach (T clItem in iItems)
                lJava.Add(JNIEnv.ToJava(clItem));
            return JNIEnv.NewHandle(lJava);
        }
    }

    public static class JavaDictionary<K, V>
    {
        public static IDictionary<K, V> FromJniHandle(IntPtr iHandle, JniHandleOwnership iTransfer)
        {
            IDictionary dJava = (IDictionary)JNIEnv.Target(iHandle);
            if (dJava == null)
                return null;
            // Also a copy, where Xamarin's JavaDictionary<K, V> wraps the Java map.
            Dictionary<K, V> dManaged = new Dictionary<K, V>();
            foreach (DictionaryEntry clEntry in dJava)
                dManaged[(K)JNIEnv.ToManaged(clEntry.Key, typeof(K))] = (V)JNIEnv.ToManaged(clEntry.Value, typeof(V));
            return dManaged;
        }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> iItems)
        {
            if (iItems == null)
                return IntPtr.Zero;
            Dictionary<object, object> dJava = new Dictionary<object, object>();
            foreach (KeyValuePair<K, V> kvItem in iItems)
                dJava[JNIEnv.ToJava(kvItem.Key)] = JNIEnv.ToJava(kvItem.Value);
            return JNIEnv.NewHandle(dJava);
        }
    }
}
