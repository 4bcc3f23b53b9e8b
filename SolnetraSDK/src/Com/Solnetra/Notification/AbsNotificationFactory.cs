/*
 * Exposes an abstract Java notification-factory class to C# through JNI. The class reference is
 * resolved once and shared by every member and subclass, and the protected constructor wraps an
 * existing Java object instead of creating one.
 */
using System;
using Android.Runtime;

namespace Com.Solnetra.Notification {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.notification']/class[@name='AbsNotificationFactory']"
	[global::Android.Runtime.Register ("com/solnetra/notification/AbsNotificationFactory", DoNotGenerateAcw=true)]
	public abstract partial class AbsNotificationFactory : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass fills the cached handle on first use and returns that same handle on
				// every later call.
				return JNIEnv.FindClass ("com/solnetra/notification/AbsNotificationFactory", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AbsNotificationFactory); }
		}

		protected AbsNotificationFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
