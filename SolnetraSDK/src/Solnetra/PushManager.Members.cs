/*
 * Binds the Java push manager's members for C#. Each member resolves its JNI method ID once into a
 * cached field, packs its arguments into a JValue array, makes the JNI call, and converts any Java
 * result back to C#. Static members call through class_ref. Instance members call on this
 * wrapper's Handle and choose virtual or nonvirtual dispatch by comparing GetType() with
 * ThresholdType. The members create Java strings for string arguments as local references and
 * delete them in a finally block, so they are released even when the call throws. The nested
 * invoker classes let C# code call a listener or callback whose implementation is a Java object.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Solnetra
{
	public partial class PushManager {

		/// <java-name>
		/// getInstance
		/// </java-name>
		[global::Android.Runtime.Register ("getInstance", "(Landroid/content/Context;)Lcom/solnetra/PushManager;", "")]
		public static global::Solnetra.PushManager GetInstance (global::Android.Content.Context context)
		{
			// A zero field means the ID has not been looked up yet. GetStaticMethodID resolves it
			// by name and JNI signature against class_ref, and every later call reuses the cached
			// value.
			if (id_getInstance_Landroid_content_Context_ == IntPtr.Zero)
				id_getInstance_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "(Landroid/content/Context;)Lcom/solnetra/PushManager;");
			JValue[] __args = new JValue [1];
			// JValue carries the context's Java handle, and a null context reaches Java as a null
			// reference.
			__args [0] = new JValue (context);
			try {
				// The Java object is the process's one PushManager. GetObject returns the wrapper
				// already made for it, or makes one that takes over the local reference.
				global::Solnetra.PushManager __ret = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <java-name>
		/// onStartup
		/// </java-name>
		[global::Android.Runtime.Register ("onStartup", "(Landroid/content/Context;)V", "GetOnStartup_Landroid_content_Context_Handler")]
		public virtual void OnStartup (global::Android.Content.Context context)
		{
			// Instance method IDs come from class_ref, so they name the Java class's own method
			// and can be used on any instance of it or of a subclass.
			if (id_onStartup_Landroid_content_Context_ == IntPtr.Zero)
				id_onStartup_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "onStartup", "(Landroid/content/Context;)V");
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (context);
			try {
				// When GetType() equals ThresholdType, a virtual call lets Java pick the
				// implementation. A C# subclass is reached from Java through its generated
				// wrapper, so a virtual call from a subclass's base.OnStartup would come back into
				// the C# override and recurse. The nonvirtual call on ThresholdClass runs the Java
				// class's own method instead. That branch looks up its method ID on every call
				// rather than caching it.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onStartup_Landroid_content_Context_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onStartup", "(Landroid/content/Context;)V"), __args);
			} finally {
			}
		}

		/// <java-name>
		/// setMultiNotificationMode
		/// </java-name>
		[global::Android.Runtime.Register ("setMultiNotificationMode", "(Landroid/content/Context;)V", "")]
		public static void SetMultiNotificationMode (global::Android.Content.Context context)
		{
			if (id_setMultiNotificationMode_Landroid_content_Context_ == IntPtr.Zero)
				id_setMultiNotificationMode_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "setMultiNotificationMode", "(Landroid/content/Context;)V");
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (context);
			try {
				// Static calls need no dispatch choice and no instance: they go straight to
				// class_ref.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setMultiNotificationMode_Landroid_content_Context_, __args);
			} finally {
			}
		}

		/// <java-name>
		/// getPushToken
		/// </java-name>
		[global::Android.Runtime.Register ("getPushToken", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static string GetPushToken (global::Android.Content.Context context)
		{
			if (id_getPushToken_Landroid_content_Context_ == IntPtr.Zero)
				id_getPushToken_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getPushToken", "(Landroid/content/Context;)Ljava/lang/String;");
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (context);
			// GetString copies the returned Java string into a C# string, and with
			// TransferLocalRef it also deletes the local reference JNI handed back.
			try {
				// Null when the device has not registered yet.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getPushToken_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <java-name>
		/// addBadgeNumber
		/// </java-name>
		[global::Android.Runtime.Register ("addBadgeNumber", "(I)V", "GetAddBadgeNumber_IHandler")]
		public virtual void AddBadgeNumber (int p0)
		{
			// No range check is done here, so the int reaches the Java method exactly as given.
			if (id_addBadgeNumber_I == IntPtr.Zero)
				id_addBadgeNumber_I = JNIEnv.GetMethodID (class_ref, "addBadgeNumber", "(I)V");
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addBadgeNumber_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addBadgeNumber", "(I)V"), __args);
			} finally {
			}
		}

		/// <java-name>
		/// getCustomData
		/// </java-name>
		[global::Android.Runtime.Register ("getCustomData", "(Landroid/os/Bundle;)Ljava/lang/String;", "GetGetCustomData_Landroid_os_Bundle_Handler")]
		public virtual string GetCustomData (global::Android.OS.Bundle p0)
		{
			if (id_getCustomData_Landroid_os_Bundle_ == IntPtr.Zero)
				id_getCustomData_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "getCustomData", "(Landroid/os/Bundle;)Ljava/lang/String;");
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			try {
				// Both branches convert the result with GetString, so a null Java result gives a
				// null C# string.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCustomData_Landroid_os_Bundle_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCustomData", "(Landroid/os/Bundle;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <java-name>
		/// mergeUserId
		/// </java-name>
		[global::Android.Runtime.Register ("mergeUserId", "(Ljava/lang/String;Ljava/lang/String;ZLcom/solnetra/PushManager$MergeUserCallback;)V", "GetMergeUserId_Ljava_lang_String_Ljava_lang_String_ZLcom_solnetra_PushManager_MergeUserCallback_Handler")]
		public virtual void MergeUserId (string p0, string p1, bool p2, global::Solnetra.PushManager.IMergeUserCallback p3)
		{
			if (id_mergeUserId_Ljava_lang_String_Ljava_lang_String_ZLcom_solnetra_PushManager_MergeUserCallback_ == IntPtr.Zero)
				id_mergeUserId_Ljava_lang_String_Ljava_lang_String_ZLcom_solnetra_PushManager_MergeUserCallback_ = JNIEnv.GetMethodID (class_ref, "mergeUserId", "(Ljava/lang/String;Ljava/lang/String;ZLcom/solnetra/PushManager$MergeUserCallback;)V");
			// The strings become Java strings for the call and their local references are freed
			// after it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// NewString turns a null C# string into a null reference, and deleting that null
			// reference in the finally block does nothing.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue[] __args = new JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			// The callback goes to Java as its Java handle, or as a null reference when p3 is
			// null.
			__args [3] = new JValue (p3);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_mergeUserId_Ljava_lang_String_Ljava_lang_String_ZLcom_solnetra_PushManager_MergeUserCallback_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "mergeUserId", "(Ljava/lang/String;Ljava/lang/String;ZLcom/solnetra/PushManager$MergeUserCallback;)V"), __args);
			} finally {
				// Deleting in finally frees both Java strings even when the JNI call throws, so
				// repeated calls do not pile up local references.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <java-name>
		/// setNotificationFactory
		/// </java-name>
		[global::Android.Runtime.Register ("setNotificationFactory", "(Lcom/solnetra/notification/AbsNotificationFactory;)V", "GetSetNotificationFactory_Lcom_solnetra_notification_AbsNotificationFactory_Handler")]
		public virtual void SetNotificationFactory (global::Com.Solnetra.Notification.AbsNotificationFactory p0)
		{
			if (id_setNotificationFactory_Lcom_solnetra_notification_AbsNotificationFactory_ == IntPtr.Zero)
				id_setNotificationFactory_Lcom_solnetra_notification_AbsNotificationFactory_ = JNIEnv.GetMethodID (class_ref, "setNotificationFactory", "(Lcom/solnetra/notification/AbsNotificationFactory;)V");
			JValue[] __args = new JValue [1];
			// p0 is passed as the handle of the AbsNotificationFactory wrapper, so Java receives
			// the Java object that the wrapper stands for, or null.
			__args [0] = new JValue (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setNotificationFactory_Lcom_solnetra_notification_AbsNotificationFactory_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNotificationFactory", "(Lcom/solnetra/notification/AbsNotificationFactory;)V"), __args);
			} finally {
			}
		}

		/// <java-name>
		/// setRichPageListener
		/// </java-name>
		[global::Android.Runtime.Register ("setRichPageListener", "(Lcom/solnetra/PushManager$RichPageListener;)V", "GetSetRichPageListener_Lcom_solnetra_PushManager_RichPageListener_Handler")]
		public virtual void SetRichPageListener (global::Solnetra.PushManager.IRichPageListener p0)
		{
			if (id_setRichPageListener_Lcom_solnetra_PushManager_RichPageListener_ == IntPtr.Zero)
				id_setRichPageListener_Lcom_solnetra_PushManager_RichPageListener_ = JNIEnv.GetMethodID (class_ref, "setRichPageListener", "(Lcom/solnetra/PushManager$RichPageListener;)V");
			// A null listener passes a null reference, which clears the listener on the Java side.
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setRichPageListener_Lcom_solnetra_PushManager_RichPageListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRichPageListener", "(Lcom/solnetra/PushManager$RichPageListener;)V"), __args);
			} finally {
			}
		}

		/// <java-name>
		/// setUserId
		/// </java-name>
		[global::Android.Runtime.Register ("setUserId", "(Landroid/content/Context;Ljava/lang/String;)V", "GetSetUserId_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual void SetUserId (global::Android.Content.Context p0, string p1)
		{
			if (id_setUserId_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_setUserId_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setUserId", "(Landroid/content/Context;Ljava/lang/String;)V");
			// Only the string needs a new local reference. The context goes by its existing
			// handle, which this method does not own and therefore does not delete.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue[] __args = new JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setUserId_Landroid_content_Context_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUserId", "(Landroid/content/Context;Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		internal partial class IRichPageListenerInvoker {

			/// <summary>
			/// The method ID is cached per instance, as for OnRichPageClosed.
			/// </summary>
			public void OnRichPageAction (string p0)
			{
				if (id_onRichPageAction_Ljava_lang_String_ == IntPtr.Zero)
					id_onRichPageAction_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onRichPageAction", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (native_p0);
				// An invoker wraps a Java object that implements the listener, so it only makes a
				// plain virtual call. The Java implementation is the one meant to run, and there
				// is no C# subclass case to route around.
				JNIEnv.CallVoidMethod  (Handle, id_onRichPageAction_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		internal partial class IGetTagsListenerInvoker {

			public void OnError (global::Java.Lang.Exception p0)
			{
				if (id_onError_Ljava_lang_Exception_ == IntPtr.Zero)
					id_onError_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onError", "(Ljava/lang/Exception;)V");
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (p0);
				// The argument is passed by its Java handle, so only Java.Lang.Exception objects
				// can be reported this way, not plain .NET exceptions.
				JNIEnv.CallVoidMethod  (Handle, id_onError_Ljava_lang_Exception_, __args);
			}

			/// <summary>
			/// The dictionary goes to Java as a new Map, whose local reference is freed after the
			/// call.
			/// </summary>
			public void OnTagsReceived (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0)
			{
				if (id_onTagsReceived_Ljava_util_Map_ == IntPtr.Zero)
					id_onTagsReceived_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "onTagsReceived", "(Ljava/util/Map;)V");
				// If p0 is already a JavaDictionary, its own Java map is passed. Otherwise a Java
				// copy is built for the call, so changes Java makes to the map do not reach a
				// plain C# dictionary. A null dictionary becomes a null reference.
				IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p0);
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_onTagsReceived_Ljava_util_Map_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		internal partial class IMergeUserCallbackInvoker {

			public void OnError (string p0)
			{
				if (id_onError_Ljava_lang_String_ == IntPtr.Zero)
					id_onError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onError", "(Ljava/lang/String;)V");
				// The message becomes a Java string local reference that is used for this one call
				// and then deleted. A null message is passed as a null reference.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_onError_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
