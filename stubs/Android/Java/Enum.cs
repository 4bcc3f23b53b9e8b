// Stand-in for Mono.Android's Java.Lang.Enum: the wrapper of a constant of a Java enum.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public abstract class Enum : Object
    {
        protected Enum(IntPtr iHandle, JniHandleOwnership iTransfer) : base(iHandle, iTransfer)
        {
        }
    }
}
