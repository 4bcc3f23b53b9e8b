/*
 * A managed wrapper for an abstract Java class with no bound members: it gives the runtime the
 * Java class and the managed type to pair when it wraps a Java object.
 */
using System;
using Android.Runtime;

namespace Com.Solnetra.Inapp {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.inapp']/class[@name='AbsInAppDeployEvent']"
	[global::Android.Runtime.Register ("com/solnetra/inapp/AbsInAppDeployEvent", DoNotGenerateAcw=true)]
	public abstract partial class AbsInAppDeployEvent : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The ref field caches the class found on the first read.
				return JNIEnv.FindClass ("com/solnetra/inapp/AbsInAppDeployEvent", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AbsInAppDeployEvent); }
		}

		protected AbsInAppDeployEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
