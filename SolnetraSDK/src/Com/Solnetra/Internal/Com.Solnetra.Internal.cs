/*
 * Wraps the Java PushEventsTransmitter class and lets managed code create one through its
 * no-argument Java constructor. The constructor either builds the Java object for a managed
 * subclass from that subclass's type, or uses the cached <init> ID for the plain class.
 */
using System;
using Android.Runtime;

namespace Com.Solnetra.Internal {

	[global::Android.Runtime.Register ("com/solnetra/internal/PushEventsTransmitter", DoNotGenerateAcw = true)]
	public class PushEventsTransmitter : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/internal/PushEventsTransmitter", ref java_class_handle);
			}
		}

		protected PushEventsTransmitter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PushEventsTransmitter); }
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.internal']/class[@name='PushEventsTransmitter']/constructor[@name='PushEventsTransmitter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PushEventsTransmitter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the runtime attaches this wrapper to a Java object that
			// exists already; returning then avoids creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from the subclass's own type,
				// so its Java-side counterpart is used.
				if (GetType () != typeof (PushEventsTransmitter)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// SetHandle binds the newly allocated Java object to this wrapper before
				// FinishCreateInstance runs the Java constructor on it.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_onMessageReceive_Landroid_content_Context_Ljava_lang_String_;
		static IntPtr id_onMessageReceive_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_;
		static IntPtr id_onRegisterError_Landroid_content_Context_Ljava_lang_String_;
		static IntPtr id_onRegistered_Landroid_content_Context_Ljava_lang_String_;
		static IntPtr id_onUnregistered_Landroid_content_Context_Ljava_lang_String_;
		static IntPtr id_onUnregisteredError_Landroid_content_Context_Ljava_lang_String_;
	}
}
