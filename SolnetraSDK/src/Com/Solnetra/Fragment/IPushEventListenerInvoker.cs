/*
 * Lets managed code hold a Java com/solnetra/fragment/PushEventListener object as an
 * IPushEventListener, and supplies static handlers that forward Java-side listener calls to a
 * managed listener. The constructor checks the handle against a class reference that is looked up
 * once when the type is initialized. It then pins the instance's own class as a global reference,
 * which Dispose releases. Each of the five listener methods has a lazily cached delegate wrapping
 * an n_ handler. That handler maps the Java receiver to its managed listener, converts the string
 * argument and calls the matching interface method.
 */
using System;
using Android.Runtime;

namespace Com.Solnetra.Fragment {
	[global::Android.Runtime.RegisterAttribute ("com/solnetra/fragment/PushEventListener", DoNotGenerateAcw=true)]
	internal partial class IPushEventListenerInvoker : Java.Lang.Object, global::Com.Solnetra.Fragment.IPushEventListener {
		/// <summary>
		/// Global reference to the wrapped instance's runtime class, created in the constructor and
		/// released in Dispose; ThresholdClass returns it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Validate runs before the base constructor takes the handle, so a handle of the wrong
		/// Java type throws InvalidCastException and is never wrapped.
		/// </summary>
		public IPushEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame, so it is promoted to a global reference and the local one is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		public static new IPushEventListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IPushEventListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// java_class_ref is already set by the static field initializer before any constructor
			// can call this.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format (
							"Unable to convert instance of type '{0}' to type '{1}'.", 
							JNIEnv.GetClassNameFromInstance (handle), 
							"com.solnetra.fragment.PushEventListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Resetting to zero after deletion makes a repeated Dispose call skip DeleteGlobalRef
			// rather than free the same reference twice.
			if (class_ref != IntPtr.Zero) 
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IPushEventListenerInvoker); }
		}
		/// <summary>
		/// Resolved once per type, using the slash-separated JNI class name.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/fragment/PushEventListener");
		
		static Delegate cb_doOnMessageReceive_Ljava_lang_String_;
		IntPtr id_doOnMessageReceive_Ljava_lang_String_;
		/// <summary>
		/// The wrapper delegate is built on the first request and cached in the static field, so
		/// later requests return the same delegate.
		/// </summary>
		static Delegate GetDoOnMessageReceive_Ljava_lang_String_Handler ()
		{
			if (cb_doOnMessageReceive_Ljava_lang_String_ == null)
				cb_doOnMessageReceive_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DoOnMessageReceive_Ljava_lang_String_);
			return cb_doOnMessageReceive_Ljava_lang_String_;
		}
		
		/// <summary>
		/// DoNotTransfer leaves ownership of both incoming references with the caller. The receiver
		/// is mapped to its managed IPushEventListener, and the Java string is converted before
		/// being passed to DoOnMessageReceive.
		/// </summary>
		static void n_DoOnMessageReceive_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
		
			global::Com.Solnetra.Fragment.IPushEventListener __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Fragment.IPushEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DoOnMessageReceive (p0);
		}
		static Delegate cb_doOnRegistered_Ljava_lang_String_;
		IntPtr id_doOnRegistered_Ljava_lang_String_;
		static Delegate GetDoOnRegistered_Ljava_lang_String_Handler ()
		{
			if (cb_doOnRegistered_Ljava_lang_String_ == null)
				cb_doOnRegistered_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DoOnRegistered_Ljava_lang_String_);
			return cb_doOnRegistered_Ljava_lang_String_;
		}
		
		/// <summary>
		/// Same steps as the message handler, ending in DoOnRegistered.
		/// </summary>
		static void n_DoOnRegistered_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
		
			global::Com.Solnetra.Fragment.IPushEventListener __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Fragment.IPushEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DoOnRegistered (p0);
		}
		static Delegate cb_doOnRegisteredError_Ljava_lang_String_;
		IntPtr id_doOnRegisteredError_Ljava_lang_String_;
		static Delegate GetDoOnRegisteredError_Ljava_lang_String_Handler ()
		{
			if (cb_doOnRegisteredError_Ljava_lang_String_ == null)
				cb_doOnRegisteredError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DoOnRegisteredError_Ljava_lang_String_);
			return cb_doOnRegisteredError_Ljava_lang_String_;
		}
		
		/// <summary>
		/// Same steps as the message handler, ending in DoOnRegisteredError.
		/// </summary>
		static void n_DoOnRegisteredError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
		
			global::Com.Solnetra.Fragment.IPushEventListener __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Fragment.IPushEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DoOnRegisteredError (p0);
		}
		static Delegate cb_doOnUnregistered_Ljava_lang_String_;
		IntPtr id_doOnUnregistered_Ljava_lang_String_;
		static Delegate GetDoOnUnregistered_Ljava_lang_String_Handler ()
		{
			if (cb_doOnUnregistered_Ljava_lang_String_ == null)
				cb_doOnUnregistered_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DoOnUnregistered_Ljava_lang_String_);
			return cb_doOnUnregistered_Ljava_lang_String_;
		}
		
		/// <summary>
		/// Same steps as the message handler, ending in DoOnUnregistered.
		/// </summary>
		static void n_DoOnUnregistered_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
		
			global::Com.Solnetra.Fragment.IPushEventListener __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Fragment.IPushEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DoOnUnregistered (p0);
		}
		static Delegate cb_doOnUnregisteredError_Ljava_lang_String_;
		IntPtr id_doOnUnregisteredError_Ljava_lang_String_;
		static Delegate GetDoOnUnregisteredError_Ljava_lang_String_Handler ()
		{
			if (cb_doOnUnregisteredError_Ljava_lang_String_ == null)
				cb_doOnUnregisteredError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DoOnUnregisteredError_Ljava_lang_String_);
			return cb_doOnUnregisteredError_Ljava_lang_String_;
		}
		
		/// <summary>
		/// Same steps as the message handler, ending in DoOnUnregisteredError.
		/// </summary>
		static void n_DoOnUnregisteredError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
		
			global::Com.Solnetra.Fragment.IPushEventListener __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Fragment.IPushEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DoOnUnregisteredError (p0);
		}
	}
}
