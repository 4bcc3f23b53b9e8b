/*
 * A managed wrapper for a Java class with no bound members; DoNotGenerateAcw means no Java-side
 * wrapper is generated for it.
 */
using System;
using Android.Runtime;

namespace Com.Solnetra.Inapp {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.inapp']/class[@name='InAppDTO']"
	[global::Android.Runtime.Register ("com/solnetra/inapp/InAppDTO", DoNotGenerateAcw=true)]
	public partial class InAppDTO : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/inapp/InAppDTO", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (InAppDTO); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this object takes over ownership
		/// of that reference.
		/// </summary>
		protected InAppDTO (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
