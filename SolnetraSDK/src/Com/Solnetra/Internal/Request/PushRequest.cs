/*
 * Exposes the Java getMethod of an abstract request class as the Method property, in both
 * directions: a managed read calls into Java, and a Java call on a managed subclass comes back
 * through n_GetMethod.
 */
using System;
using Android.Runtime;

namespace Com.Solnetra.Internal.Request {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.internal.request']/class[@name='PushRequest']"
	[global::Android.Runtime.Register ("com/solnetra/internal/request/PushRequest", DoNotGenerateAcw=true)]
	public abstract partial class PushRequest : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/internal/request/PushRequest", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PushRequest); }
		}

		protected PushRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getMethod;
#pragma warning disable 0169
		static Delegate GetGetMethodHandler ()
		{
			// Made once and kept in a static field, so the delegate handed to native code is not
			// garbage-collected.
			if (cb_getMethod == null)
				cb_getMethod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMethod);
			return cb_getMethod;
		}

		static IntPtr n_GetMethod (IntPtr jnienv, IntPtr native__this)
		{
			// With DoNotTransfer, the wrapper does not take ownership of the caller's reference.
			global::Com.Solnetra.Internal.Request.PushRequest __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Internal.Request.PushRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives a new string reference as the method's return value.
			return JNIEnv.NewString (__this.Method);
		}
#pragma warning restore 0169

		/// <summary>
		/// A single static ID, shared by every instance and looked up on the first read.
		/// </summary>
		static IntPtr id_getMethod;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.request']/class[@name='PushRequest']/method[@name='getMethod' and count(parameter)=0]"
		public virtual unsafe string Method {
			[Register ("getMethod", "()Ljava/lang/String;", "GetGetMethodHandler")]
			get {
				if (id_getMethod == IntPtr.Zero)
					id_getMethod = JNIEnv.GetMethodID (class_ref, "getMethod", "()Ljava/lang/String;");
				try {

					// A managed subclass calls the Java body nonvirtually, because a virtual call
					// would come back through n_GetMethod to the managed override and loop.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMethod), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMethod", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
