/*
 * Exposes a Java configuration object to managed code through JNI. Five getters return Java
 * strings and three methods return Java booleans. Every member follows one pattern. A static field
 * caches the Java method ID on first use, and the managed wrapper calls into Java through the
 * object's Handle. A lazily created static delegate lets Java call back into a managed override.
 * Calls from managed code and calls from Java meet at the same virtual member, so an override in a
 * managed subclass is seen from both sides.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Solnetra.Internal.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.internal.utils']/class[@name='Config']"
	[global::Android.Runtime.Register ("com/solnetra/internal/utils/Config", DoNotGenerateAcw=true)]
	public partial class Config : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class reference once FindClass has resolved it. It stays zero until the
		/// first access of class_ref.
		/// </summary>
		internal static new IntPtr java_class_handle;

		/// <summary>
		/// FindClass takes the handle by ref, so the lookup happens on the first access and later
		/// accesses reuse the stored reference. Every member below reads this before looking up its
		/// method ID.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/internal/utils/Config", ref java_class_handle);
			}
		}

		/// <summary>
		/// The base object uses this class when it must call the Java implementation directly
		/// rather than a managed override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Only instances whose runtime type is exactly Config match this type. Any managed
		/// subclass fails the GetType comparison in the members below.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Config); }
		}

		/// <summary>
		/// Wraps an existing Java instance rather than creating one. The transfer value tells the
		/// base class what to do with the passed reference.
		/// </summary>
		protected Config (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.utils']/class[@name='Config']/method[@name='getAppId' and count(parameter)=0]"
		public virtual string AppId {
			// The Register attribute ties this getter to the Java getAppId signature. It also
			// names the handler the runtime calls to obtain the callback delegate.
			[Register ("getAppId", "()Ljava/lang/String;", "GetGetAppIdHandler")]
			get {
				// The lookup is paid once per process and then read from the static field.
				if (id_getAppId == IntPtr.Zero)
					id_getAppId = JNIEnv.GetMethodID (class_ref, "getAppId", "()Ljava/lang/String;");
				try {

					// A plain Config dispatches virtually in Java. Take a managed subclass that
					// overrides AppId: a virtual call could reach n_GetAppId and loop back into
					// that override. The nonvirtual call on ThresholdClass runs Config's own Java
					// implementation instead. TransferLocalRef lets GetString release the local
					// string reference after reading it.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAppId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// The delegate lives in a static field, so it is created once and stays reachable while
		/// Java may call it.
		/// </summary>
		static Delegate cb_getAppId;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this by the name given in the Register attribute. The null check makes
		/// repeated requests share one delegate.
		/// </summary>
		static Delegate GetGetAppIdHandler ()
		{
			if (cb_getAppId == null)
				cb_getAppId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppId);
			return cb_getAppId;
		}

		/// <summary>
		/// Java enters managed code here when it calls getAppId on the peer of a managed subclass.
		/// DoNotTransfer leaves the incoming this reference owned by the caller.
		/// </summary>
		static IntPtr n_GetAppId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Internal.Utils.Config __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Internal.Utils.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so an override supplies the value. The result goes back
			// to Java as a new string reference.
			return JNIEnv.NewString (__this.AppId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Shared by all instances. A zero value means getAppId has not been looked up yet.
		/// </summary>
		static IntPtr id_getAppId;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.utils']/class[@name='Config']/method[@name='getLogLevel' and count(parameter)=0]"
		public virtual string LogLevel {
			// Binds to the Java getLogLevel method with the same no-argument, string-returning
			// signature as AppId.
			[Register ("getLogLevel", "()Ljava/lang/String;", "GetGetLogLevelHandler")]
			get {
				if (id_getLogLevel == IntPtr.Zero)
					id_getLogLevel = JNIEnv.GetMethodID (class_ref, "getLogLevel", "()Ljava/lang/String;");
				try {

					// The branch works as in AppId. The subclass branch looks up the method ID on
					// every call instead of using the cached field.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLogLevel), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLogLevel", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getLogLevel;
#pragma warning disable 0169
		static Delegate GetGetLogLevelHandler ()
		{
			if (cb_getLogLevel == null)
				cb_getLogLevel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLogLevel);
			return cb_getLogLevel;
		}

		/// <summary>
		/// Callback for Java calls to getLogLevel. It returns the managed value, including any
		/// override, as a new Java string.
		/// </summary>
		static IntPtr n_GetLogLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Internal.Utils.Config __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Internal.Utils.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LogLevel);
		}
#pragma warning restore 0169

		static IntPtr id_getLogLevel;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.utils']/class[@name='Config']/method[@name='getNotificationReceiver' and count(parameter)=0]"
		public virtual string NotificationReceiver {
			// Binds to getNotificationReceiver; the caching and dispatch match the other string
			// getters.
			[Register ("getNotificationReceiver", "()Ljava/lang/String;", "GetGetNotificationReceiverHandler")]
			get {
				if (id_getNotificationReceiver == IntPtr.Zero)
					id_getNotificationReceiver = JNIEnv.GetMethodID (class_ref, "getNotificationReceiver", "()Ljava/lang/String;");
				try {

					// Only an exact Config instance takes the virtual path; subclasses call
					// Config's Java method nonvirtually.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getNotificationReceiver), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNotificationReceiver", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getNotificationReceiver;
#pragma warning disable 0169
		static Delegate GetGetNotificationReceiverHandler ()
		{
			if (cb_getNotificationReceiver == null)
				cb_getNotificationReceiver = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNotificationReceiver);
			return cb_getNotificationReceiver;
		}

		/// <summary>
		/// Callback for Java calls to getNotificationReceiver, converting the managed string back
		/// to a Java string.
		/// </summary>
		static IntPtr n_GetNotificationReceiver (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Internal.Utils.Config __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Internal.Utils.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.NotificationReceiver);
		}
#pragma warning restore 0169

		static IntPtr id_getNotificationReceiver;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.utils']/class[@name='Config']/method[@name='getProjectId' and count(parameter)=0]"
		public virtual string ProjectId {
			// Binds to getProjectId with the same shape as the other string getters.
			[Register ("getProjectId", "()Ljava/lang/String;", "GetGetProjectIdHandler")]
			get {
				if (id_getProjectId == IntPtr.Zero)
					id_getProjectId = JNIEnv.GetMethodID (class_ref, "getProjectId", "()Ljava/lang/String;");
				try {

					// Choosing the nonvirtual path for subclasses keeps an overriding ProjectId
					// from being re-entered through its own callback.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getProjectId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProjectId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getProjectId;
#pragma warning disable 0169
		static Delegate GetGetProjectIdHandler ()
		{
			if (cb_getProjectId == null)
				cb_getProjectId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProjectId);
			return cb_getProjectId;
		}

		/// <summary>
		/// Callback for Java calls to getProjectId.
		/// </summary>
		static IntPtr n_GetProjectId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Internal.Utils.Config __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Internal.Utils.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ProjectId);
		}
#pragma warning restore 0169

		static IntPtr id_getProjectId;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.utils']/class[@name='Config']/method[@name='getRequestUrl' and count(parameter)=0]"
		public virtual string RequestUrl {
			// Binds to getRequestUrl; like the other getters, it caches the method ID in a static
			// field.
			[Register ("getRequestUrl", "()Ljava/lang/String;", "GetGetRequestUrlHandler")]
			get {
				if (id_getRequestUrl == IntPtr.Zero)
					id_getRequestUrl = JNIEnv.GetMethodID (class_ref, "getRequestUrl", "()Ljava/lang/String;");
				try {

					// The string reference returned by either branch is released by GetString once
					// it has been read.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRequestUrl), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequestUrl", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getRequestUrl;
#pragma warning disable 0169
		static Delegate GetGetRequestUrlHandler ()
		{
			if (cb_getRequestUrl == null)
				cb_getRequestUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestUrl);
			return cb_getRequestUrl;
		}

		/// <summary>
		/// Callback for Java calls to getRequestUrl.
		/// </summary>
		static IntPtr n_GetRequestUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Internal.Utils.Config __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Internal.Utils.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RequestUrl);
		}
#pragma warning restore 0169

		static IntPtr id_getRequestUrl;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.utils']/class[@name='Config']/method[@name='broadcastPush' and count(parameter)=0]"
		[Register ("broadcastPush", "()Z", "GetBroadcastPushHandler")]
		public virtual unsafe bool BroadcastPush ()
		{
			// The "()Z" signature means no arguments and a Java boolean result. No local reference
			// is returned, so nothing needs releasing as in the string getters.
			if (id_broadcastPush == IntPtr.Zero)
				id_broadcastPush = JNIEnv.GetMethodID (class_ref, "broadcastPush", "()Z");
			try {

				// A plain Config dispatches virtually. A managed subclass calls Config's Java
				// broadcastPush nonvirtually, which keeps an override from being re-entered
				// through n_BroadcastPush.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_broadcastPush);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "broadcastPush", "()Z"));
			} finally {
			}
		}

		static Delegate cb_broadcastPush;
#pragma warning disable 0169
		static Delegate GetBroadcastPushHandler ()
		{
			// The delegate's Func signature returns bool, matching the Java boolean result.
			if (cb_broadcastPush == null)
				cb_broadcastPush = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_BroadcastPush);
			return cb_broadcastPush;
		}

		/// <summary>
		/// Callback for Java calls to broadcastPush. It returns the managed result, which an
		/// override may supply.
		/// </summary>
		static bool n_BroadcastPush (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Internal.Utils.Config __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Internal.Utils.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BroadcastPush ();
		}
#pragma warning restore 0169

		static IntPtr id_broadcastPush;

		static IntPtr id_getInstance_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.utils']/class[@name='Config']/method[@name='handleBroadcastPush' and count(parameter)=0]"
		[Register ("handleBroadcastPush", "()Z", "GetHandleBroadcastPushHandler")]
		public virtual unsafe bool HandleBroadcastPush ()
		{
			// Binds to handleBroadcastPush with the same boolean shape as BroadcastPush.
			if (id_handleBroadcastPush == IntPtr.Zero)
				id_handleBroadcastPush = JNIEnv.GetMethodID (class_ref, "handleBroadcastPush", "()Z");
			try {

				// An exact Config dispatches virtually; subclasses run Config's Java method
				// directly.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_handleBroadcastPush);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "handleBroadcastPush", "()Z"));
			} finally {
			}
		}

		static Delegate cb_handleBroadcastPush;
#pragma warning disable 0169
		static Delegate GetHandleBroadcastPushHandler ()
		{
			if (cb_handleBroadcastPush == null)
				cb_handleBroadcastPush = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HandleBroadcastPush);
			return cb_handleBroadcastPush;
		}

		/// <summary>
		/// Callback for Java calls to handleBroadcastPush.
		/// </summary>
		static bool n_HandleBroadcastPush (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Internal.Utils.Config __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Internal.Utils.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HandleBroadcastPush ();
		}
#pragma warning restore 0169

		static IntPtr id_handleBroadcastPush;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.utils']/class[@name='Config']/method[@name='useBroadcastRegistration' and count(parameter)=0]"
		[Register ("useBroadcastRegistration", "()Z", "GetUseBroadcastRegistrationHandler")]
		public virtual unsafe bool UseBroadcastRegistration ()
		{
			// Binds to useBroadcastRegistration, again a no-argument boolean method.
			if (id_useBroadcastRegistration == IntPtr.Zero)
				id_useBroadcastRegistration = JNIEnv.GetMethodID (class_ref, "useBroadcastRegistration", "()Z");
			try {

				// The subclass branch looks up its method ID on each call rather than reading the
				// cached field.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_useBroadcastRegistration);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "useBroadcastRegistration", "()Z"));
			} finally {
			}
		}

		static Delegate cb_useBroadcastRegistration;
#pragma warning disable 0169
		static Delegate GetUseBroadcastRegistrationHandler ()
		{
			if (cb_useBroadcastRegistration == null)
				cb_useBroadcastRegistration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_UseBroadcastRegistration);
			return cb_useBroadcastRegistration;
		}

		/// <summary>
		/// Callback for Java calls to useBroadcastRegistration. It returns the managed result,
		/// including any override.
		/// </summary>
		static bool n_UseBroadcastRegistration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Internal.Utils.Config __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Internal.Utils.Config> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UseBroadcastRegistration ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first call to UseBroadcastRegistration caches the method ID.
		/// </summary>
		static IntPtr id_useBroadcastRegistration;

	}
}
