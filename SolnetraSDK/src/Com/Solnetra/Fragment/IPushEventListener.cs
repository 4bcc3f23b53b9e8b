/*
 * Binds a Java listener of push events to .NET: the interface declares five callbacks, each taking
 * one string, and the invoker forwards a managed call on any of them to the Java object. Every
 * forward takes the same steps in the same order: look up the method ID if it is still zero, turn
 * the string into a Java string, put it into a one-slot argument array, call the Java method, then
 * delete the local reference. The Register attributes tie each member to its Java name and JNI
 * signature, which must stay in step with the Java declaration.
 */
using System;
using Android.Runtime;

namespace Com.Solnetra.Fragment {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.fragment']/interface[@name='PushEventListener']"
	[global::Android.Runtime.Register ("com/solnetra/fragment/PushEventListener", "", "Com.Solnetra.Fragment.IPushEventListenerInvoker")]
	public partial interface IPushEventListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.fragment']/interface[@name='PushEventListener']/method[@name='doOnMessageReceive' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("doOnMessageReceive", "(Ljava/lang/String;)V", "GetDoOnMessageReceive_Ljava_lang_String_Handler:Com.Solnetra.Fragment.IPushEventListenerInvoker, SolnetraSDK")]
		void DoOnMessageReceive (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.fragment']/interface[@name='PushEventListener']/method[@name='doOnRegistered' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("doOnRegistered", "(Ljava/lang/String;)V", "GetDoOnRegistered_Ljava_lang_String_Handler:Com.Solnetra.Fragment.IPushEventListenerInvoker, SolnetraSDK")]
		void DoOnRegistered (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.fragment']/interface[@name='PushEventListener']/method[@name='doOnRegisteredError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("doOnRegisteredError", "(Ljava/lang/String;)V", "GetDoOnRegisteredError_Ljava_lang_String_Handler:Com.Solnetra.Fragment.IPushEventListenerInvoker, SolnetraSDK")]
		void DoOnRegisteredError (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.fragment']/interface[@name='PushEventListener']/method[@name='doOnUnregistered' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("doOnUnregistered", "(Ljava/lang/String;)V", "GetDoOnUnregistered_Ljava_lang_String_Handler:Com.Solnetra.Fragment.IPushEventListenerInvoker, SolnetraSDK")]
		void DoOnUnregistered (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.fragment']/interface[@name='PushEventListener']/method[@name='doOnUnregisteredError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("doOnUnregisteredError", "(Ljava/lang/String;)V", "GetDoOnUnregisteredError_Ljava_lang_String_Handler:Com.Solnetra.Fragment.IPushEventListenerInvoker, SolnetraSDK")]
		void DoOnUnregisteredError (string p0);
	}

	internal partial class IPushEventListenerInvoker {

		/// <summary>
		/// Each call hands the string to the Java listener as a new Java string and frees that
		/// local reference afterwards. The method IDs are cached per instance, because class_ref
		/// is the instance's own class.
		/// </summary>
		public unsafe void DoOnMessageReceive (string p0)
		{
			// The signature (Ljava/lang/String;)V means one String argument and a void return; it
			// must match the Java declaration exactly, or the lookup fails.
			if (id_doOnMessageReceive_Ljava_lang_String_ == IntPtr.Zero)
				id_doOnMessageReceive_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "doOnMessageReceive", "(Ljava/lang/String;)V");
			// JNI allows only a limited number of local references per frame, so each one made
			// here is released at the end instead of piling up over many calls.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue[] __args = new JValue [1];
			// Slot order follows the parameter order of the signature; here there is only one
			// slot.
			__args [0] = new JValue (native_p0);
			// Virtual dispatch on the Java object, so the Java implementation's own method body
			// runs; nothing is returned.
			JNIEnv.CallVoidMethod (Handle, id_doOnMessageReceive_Ljava_lang_String_, __args);
			// Deleted only after the call returns, because Java reads the string during the call.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Same steps as DoOnMessageReceive, with a separate cached ID for doOnRegistered.
		/// </summary>
		public unsafe void DoOnRegistered (string p0)
		{
			if (id_doOnRegistered_Ljava_lang_String_ == IntPtr.Zero)
				id_doOnRegistered_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "doOnRegistered", "(Ljava/lang/String;)V");
			// Each callback converts its own argument; no Java string is shared between calls.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_doOnRegistered_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Same steps for the registration error callback; the string is passed through unchanged.
		/// </summary>
		public unsafe void DoOnRegisteredError (string p0)
		{
			if (id_doOnRegisteredError_Ljava_lang_String_ == IntPtr.Zero)
				id_doOnRegisteredError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "doOnRegisteredError", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_doOnRegisteredError_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Same steps, for doOnUnregistered.
		/// </summary>
		public unsafe void DoOnUnregistered (string p0)
		{
			if (id_doOnUnregistered_Ljava_lang_String_ == IntPtr.Zero)
				id_doOnUnregistered_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "doOnUnregistered", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_doOnUnregistered_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Same steps, for doOnUnregisteredError; like the others, it returns nothing to the
		/// caller.
		/// </summary>
		public unsafe void DoOnUnregisteredError (string p0)
		{
			if (id_doOnUnregisteredError_Ljava_lang_String_ == IntPtr.Zero)
				id_doOnUnregisteredError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "doOnUnregisteredError", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_doOnUnregisteredError_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}
}
