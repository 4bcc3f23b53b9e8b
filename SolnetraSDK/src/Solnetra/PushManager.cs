/*
 * Connects C# code to a Java push-manager class through JNI, in both directions. Static properties
 * and instance members look up a Java field or method ID on first use, cache it in a static field,
 * and call it on the wrapped handle. Each n_ method is a static entry point that Java calls. It
 * finds the managed object behind the incoming handle and forwards to the matching C# member, so a
 * C# override runs when Java calls that method. The nested Implementor classes are Java-visible
 * objects that turn Java listener callbacks into C# events. The Invoker classes wrap Java objects
 * that implement the listener interfaces, so C# can call them; the two rich-page events share one
 * weakly held implementor that is registered through SetRichPageListener.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Solnetra
{
	[global::Android.Runtime.RegisterAttribute ("com/solnetra/PushManager", DoNotGenerateAcw=true)]
	public partial class PushManager : global::Java.Lang.Object {
		/// <summary>
		/// JNI field ID for the Java static int field; it stays IntPtr.Zero until the first get or
		/// set resolves it.
		/// </summary>
		static IntPtr PUSH_HISTORY_CAPACITY_jfieldId;

		/// <java-name>
		/// PUSH_HISTORY_CAPACITY
		/// </java-name>
		[global::Android.Runtime.Register ("PUSH_HISTORY_CAPACITY")]
		public static int PushHistoryCapacity {
			// Resolves the field ID lazily with the JNI type signature "I" (Java int), then reads
			// the live static value from the Java class on every access, so the value is never
			// cached on the C# side.
			get {
				if (PUSH_HISTORY_CAPACITY_jfieldId == IntPtr.Zero)
					PUSH_HISTORY_CAPACITY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PUSH_HISTORY_CAPACITY", "I");
				return JNIEnv.GetStaticIntField (class_ref, PUSH_HISTORY_CAPACITY_jfieldId);
			}
			// Writes the Java static field itself, so the new value is seen by every Java caller
			// of the class and by later reads through the getter. It shares the lazily resolved
			// field ID with the getter, so whichever runs first performs the lookup.
			set {
				if (PUSH_HISTORY_CAPACITY_jfieldId == IntPtr.Zero)
					PUSH_HISTORY_CAPACITY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PUSH_HISTORY_CAPACITY", "I");
				try {
					JNIEnv.SetStaticField (class_ref, PUSH_HISTORY_CAPACITY_jfieldId, value);
				} finally {
				}
			}
		}

		/// <java-name>
		/// PUSH_RECEIVE_EVENT
		/// </java-name>
		[global::Android.Runtime.Register ("PUSH_RECEIVE_EVENT")]
		public const string PushReceiveEvent = "PUSH_RECEIVE_EVENT";

		/// <java-name>
		/// REGISTER_BROAD_CAST_ACTION
		/// </java-name>
		[global::Android.Runtime.Register ("REGISTER_BROAD_CAST_ACTION")]
		public const string RegisterBroadCastAction = "com.solnetra.REGISTER_BROAD_CAST_ACTION";

		/// <java-name>
		/// REGISTER_ERROR_EVENT
		/// </java-name>
		[global::Android.Runtime.Register ("REGISTER_ERROR_EVENT")]
		public const string RegisterErrorEvent = "REGISTER_ERROR_EVENT";

		/// <java-name>
		/// REGISTER_EVENT
		/// </java-name>
		[global::Android.Runtime.Register ("REGISTER_EVENT")]
		public const string RegisterEvent = "REGISTER_EVENT";

		/// <java-name>
		/// UNREGISTER_ERROR_EVENT
		/// </java-name>
		[global::Android.Runtime.Register ("UNREGISTER_ERROR_EVENT")]
		public const string UnregisterErrorEvent = "UNREGISTER_ERROR_EVENT";

		/// <java-name>
		/// UNREGISTER_EVENT
		/// </java-name>
		[global::Android.Runtime.Register ("UNREGISTER_EVENT")]
		public const string UnregisterEvent = "UNREGISTER_EVENT";
		/// <summary>
		/// Holds the JNI class handle that JNIEnv.FindClass fills in through the ref parameter.
		/// After the first lookup, later calls reuse the stored handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// The class that every field and method ID in this type is resolved against; it is also
		/// the ThresholdClass used for nonvirtual calls.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/PushManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// Method ID caches, one per Java overload. The field name spells the Java method and its
		/// parameter types, so the two scheduleLocalNotification overloads need separate entries.
		/// Each starts as IntPtr.Zero until its member resolves it.
		/// </summary>
		static IntPtr id_addBadgeNumber_I;
		static IntPtr id_clearLocalNotification_Landroid_content_Context_I;
		static IntPtr id_clearLocalNotifications_Landroid_content_Context_;
		static IntPtr id_clearNotificationCenter_Landroid_content_Context_;
		static IntPtr id_getCustomData_Landroid_os_Bundle_;
		static IntPtr id_getInstance_Landroid_content_Context_;
		static IntPtr id_getPushToken_Landroid_content_Context_;
		static IntPtr id_getSolnetraHWID_Landroid_content_Context_;
		static IntPtr id_getTagsAsync_Landroid_content_Context_Lcom_solnetra_PushManager_GetTagsListener_;
		static IntPtr id_incrementalTag_Ljava_lang_Integer_;
		static IntPtr id_initializePushManager_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_mergeUserId_Ljava_lang_String_Ljava_lang_String_ZLcom_solnetra_PushManager_MergeUserCallback_;
		static IntPtr id_onStartup_Landroid_content_Context_;
		static IntPtr id_scheduleLocalNotification_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_I;
		static IntPtr id_scheduleLocalNotification_Landroid_content_Context_Ljava_lang_String_I;
		static IntPtr id_sendTags_Landroid_content_Context_Ljava_util_Map_Lcom_solnetra_SendPushTagsCallBack_;
		static IntPtr id_setBeaconBackgroundMode_Landroid_content_Context_Z;
		static IntPtr id_setColorLED_Landroid_content_Context_I;
		static IntPtr id_setEnableLED_Landroid_content_Context_Z;
		static IntPtr id_setLightScreenOnNotification_Landroid_content_Context_Z;
		static IntPtr id_setMultiNotificationMode_Landroid_content_Context_;
		static IntPtr id_setNotificationFactory_Lcom_solnetra_notification_AbsNotificationFactory_;
		static IntPtr id_setRichPageListener_Lcom_solnetra_PushManager_RichPageListener_;
		static IntPtr id_setSimpleNotificationMode_Landroid_content_Context_;
		static IntPtr id_setSoundNotificationType_Landroid_content_Context_Lcom_solnetra_notification_SoundType_;
		static IntPtr id_setUserId_Landroid_content_Context_Ljava_lang_String_;
		static IntPtr id_setVibrateNotificationType_Landroid_content_Context_Lcom_solnetra_notification_VibrateType_;
		static IntPtr id_startTrackingGeoPushes_Landroid_content_Context_;
		static IntPtr id_stopTrackingGeoPushes_Landroid_content_Context_;
		static IntPtr id_trackInAppRequest_Landroid_content_Context_Ljava_lang_String_Ljava_math_BigDecimal_Ljava_lang_String_Ljava_util_Date_;

		/// <summary>
		/// The dispatch check in every instance member compares GetType() with ThresholdType. For
		/// an exact PushManager a normal virtual Java call is made. For a C# subclass the call is
		/// made nonvirtually against this class, so it reaches the Java implementation and does not
		/// re-enter the subclass override through the n_ callback.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() to decide between virtual and nonvirtual Java calls; a subclass
		/// always differs from this type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PushManager); }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer value says whether the wrapper takes
		/// ownership of that reference or leaves it with the caller.
		/// </summary>
		protected PushManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		/// <summary>
		/// Cached native-callback delegate. Keeping it in a static field keeps it reachable for as
		/// long as Java may call through it.
		/// </summary>
		static Delegate cb_getBadgeNumber;
		/// <summary>
		/// Connector named in the Register attribute on the BadgeNumber getter. The runtime calls
		/// it when registering the Java native method and receives the wrapped n_GetBadgeNumber
		/// delegate, which it creates once and reuses.
		/// </summary>
		static Delegate GetGetBadgeNumberHandler ()
		{
			if (cb_getBadgeNumber == null)
				cb_getBadgeNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBadgeNumber);
			return cb_getBadgeNumber;
		}

		/// <summary>
		/// Entry point for Java calls to getBadgeNumber. It maps the Java this-handle to its
		/// managed PushManager with DoNotTransfer, because Java still owns that reference, then
		/// returns the possibly overridden BadgeNumber.
		/// </summary>
		static int n_GetBadgeNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.PushManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BadgeNumber;
		}

		static Delegate cb_setBadgeNumber_I;
		static Delegate GetSetBadgeNumber_IHandler ()
		{
			if (cb_setBadgeNumber_I == null)
				cb_setBadgeNumber_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBadgeNumber_I);
			return cb_setBadgeNumber_I;
		}

		/// <summary>
		/// Entry point for Java calls to setBadgeNumber. The int argument arrives already as a C#
		/// int and is passed straight to the virtual setter.
		/// </summary>
		static void n_SetBadgeNumber_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Solnetra.PushManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BadgeNumber = p0;
		}

		/// <summary>
		/// Getter and setter resolve separate method IDs, since they map to two Java methods,
		/// getBadgeNumber and setBadgeNumber.
		/// </summary>
		static IntPtr id_getBadgeNumber;
		static IntPtr id_setBadgeNumber_I;
		/// <java-name>
		/// getBadgeNumber
		/// </java-name>
		public virtual int BadgeNumber {
			// Maps this getter to Java getBadgeNumber with signature "()I", taking no arguments
			// and returning an int. The named handler is used when a subclass overrides it.
			[global::Android.Runtime.Register ("getBadgeNumber", "()I", "GetGetBadgeNumberHandler")]
			get {
				// Resolves the ID once against class_ref. The subclass path in the else branch
				// looks the ID up again on every call instead of using this cache.
				if (id_getBadgeNumber == IntPtr.Zero)
					id_getBadgeNumber = JNIEnv.GetMethodID (class_ref, "getBadgeNumber", "()I");
				try {
					// An exact PushManager calls the Java method virtually. A subclass calls it
					// nonvirtually on ThresholdClass to avoid looping back into its own override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getBadgeNumber);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBadgeNumber", "()I"));
				} finally {
				}
			}
			// Maps the setter to Java setBadgeNumber with signature "(I)V", taking one int and
			// returning nothing.
			[global::Android.Runtime.Register ("setBadgeNumber", "(I)V", "GetSetBadgeNumber_IHandler")]
			set {
				if (id_setBadgeNumber_I == IntPtr.Zero)
					id_setBadgeNumber_I = JNIEnv.GetMethodID (class_ref, "setBadgeNumber", "(I)V");
				// JNI arguments travel in a JValue array in the order of the Java signature; here
				// the single int is the new badge value.
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (value);
				try {
					// Uses the same virtual-or-nonvirtual choice as the getter, passing the same
					// argument array on both paths.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setBadgeNumber_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBadgeNumber", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the LaunchNotification getter callback, filled on the first
		/// registration request.
		/// </summary>
		static Delegate cb_getLaunchNotification;
		static Delegate GetGetLaunchNotificationHandler ()
		{
			if (cb_getLaunchNotification == null)
				cb_getLaunchNotification = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLaunchNotification);
			return cb_getLaunchNotification;
		}

		/// <summary>
		/// Java-facing getter. It converts the C# string result into a new Java string local
		/// reference, which is handed back to the Java caller.
		/// </summary>
		static IntPtr n_GetLaunchNotification (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.PushManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LaunchNotification);
		}

		static IntPtr id_getLaunchNotification;
		/// <java-name>
		/// getLaunchNotification
		/// </java-name>
		public virtual string LaunchNotification {
			// Maps to Java getLaunchNotification, which takes no arguments and returns a
			// java.lang.String.
			[global::Android.Runtime.Register ("getLaunchNotification", "()Ljava/lang/String;", "GetGetLaunchNotificationHandler")]
			get {
				// The ID is resolved once and then reused on the exact-type path.
				if (id_getLaunchNotification == IntPtr.Zero)
					id_getLaunchNotification = JNIEnv.GetMethodID (class_ref, "getLaunchNotification", "()Ljava/lang/String;");
				try {
					// GetString with TransferLocalRef converts the returned Java string to C# and
					// takes over the local reference the call produced, so the reference is
					// released after conversion.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLaunchNotification), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLaunchNotification", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the PushHistory getter callback.
		/// </summary>
		static Delegate cb_getPushHistory;
		static Delegate GetGetPushHistoryHandler ()
		{
			if (cb_getPushHistory == null)
				cb_getPushHistory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPushHistory);
			return cb_getPushHistory;
		}

		/// <summary>
		/// Java-facing getter. It converts the C# list of strings into a Java list local handle
		/// with JavaList&lt;string&gt;.ToLocalJniHandle before returning it to Java.
		/// </summary>
		static IntPtr n_GetPushHistory (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.PushManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<string>.ToLocalJniHandle (__this.PushHistory);
		}

		static IntPtr id_getPushHistory;
		/// <java-name>
		/// getPushHistory
		/// </java-name>
		public virtual global::System.Collections.Generic.IList<string> PushHistory {
			// The Java signature returns java.util.ArrayList. The result is exposed as
			// IList<string> through JavaList<string>.FromJniHandle.
			[global::Android.Runtime.Register ("getPushHistory", "()Ljava/util/ArrayList;", "GetGetPushHistoryHandler")]
			get {
				// The ID is resolved lazily with the full return-type signature, which must match
				// the Java declaration exactly or the lookup fails.
				if (id_getPushHistory == IntPtr.Zero)
					id_getPushHistory = JNIEnv.GetMethodID (class_ref, "getPushHistory", "()Ljava/util/ArrayList;");
				try {
					// Both paths hand the returned local reference to FromJniHandle with
					// TransferLocalRef, so the wrapper owns it from then on.
					if (GetType () == ThresholdType)
						return JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getPushHistory), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPushHistory", "()Ljava/util/ArrayList;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the addBadgeNumber callback registration.
		/// </summary>
		static Delegate cb_addBadgeNumber_I;
		static Delegate GetAddBadgeNumber_IHandler ()
		{
			if (cb_addBadgeNumber_I == null)
				cb_addBadgeNumber_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_AddBadgeNumber_I);
			return cb_addBadgeNumber_I;
		}

		/// <summary>
		/// Java-to-C# entry for addBadgeNumber. It forwards the int increment to the managed
		/// AddBadgeNumber method of the resolved instance.
		/// </summary>
		static void n_AddBadgeNumber_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Solnetra.PushManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AddBadgeNumber (p0);
		}

		/// <summary>
		/// Delegate cache for the clearLaunchNotification callback.
		/// </summary>
		static Delegate cb_clearLaunchNotification;
		static Delegate GetClearLaunchNotificationHandler ()
		{
			if (cb_clearLaunchNotification == null)
				cb_clearLaunchNotification = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearLaunchNotification);
			return cb_clearLaunchNotification;
		}

		/// <summary>
		/// Java-to-C# entry for clearLaunchNotification. It takes no arguments beyond the instance
		/// handle.
		/// </summary>
		static void n_ClearLaunchNotification (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.PushManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearLaunchNotification ();
		}

		/// <summary>
		/// Method ID for Java clearLaunchNotification, which has signature "()V".
		/// </summary>
		static IntPtr id_clearLaunchNotification;
		/// <java-name>
		/// clearLaunchNotification
		/// </java-name>
		[global::Android.Runtime.Register ("clearLaunchNotification", "()V", "GetClearLaunchNotificationHandler")]
		public virtual void ClearLaunchNotification ()
		{
			// Lazily resolves the method ID on the first call.
			if (id_clearLaunchNotification == IntPtr.Zero)
				id_clearLaunchNotification = JNIEnv.GetMethodID (class_ref, "clearLaunchNotification", "()V");
			try {
				// An exact type makes a virtual call; a subclass makes a nonvirtual call so that
				// the Java body runs.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_clearLaunchNotification);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearLaunchNotification", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the clearPushHistory callback.
		/// </summary>
		static Delegate cb_clearPushHistory;
		static Delegate GetClearPushHistoryHandler ()
		{
			if (cb_clearPushHistory == null)
				cb_clearPushHistory = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearPushHistory);
			return cb_clearPushHistory;
		}

		/// <summary>
		/// Forwards a Java clearPushHistory call to the managed, possibly overridden,
		/// ClearPushHistory.
		/// </summary>
		static void n_ClearPushHistory (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.PushManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearPushHistory ();
		}

		/// <summary>
		/// Method ID for Java clearPushHistory, which takes no arguments and returns nothing.
		/// </summary>
		static IntPtr id_clearPushHistory;
		/// <java-name>
		/// clearPushHistory
		/// </java-name>
		[global::Android.Runtime.Register ("clearPushHistory", "()V", "GetClearPushHistoryHandler")]
		public virtual void ClearPushHistory ()
		{
			// Resolved once on the first call and then reused.
			if (id_clearPushHistory == IntPtr.Zero)
				id_clearPushHistory = JNIEnv.GetMethodID (class_ref, "clearPushHistory", "()V");
			try {
				// The same dispatch rule as the other members, so a subclass that calls the base
				// method reaches the Java implementation.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_clearPushHistory);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearPushHistory", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the getCustomData callback, which takes an android.os.Bundle.
		/// </summary>
		static Delegate cb_getCustomData_Landroid_os_Bundle_;
#pragma warning disable 0169
		/// <summary>
		/// Connector that creates the wrapped n_GetCustomData_Landroid_os_Bundle_ delegate once.
		/// </summary>
		static Delegate GetGetCustomData_Landroid_os_Bundle_Handler ()
		{
			if (cb_getCustomData_Landroid_os_Bundle_ == null)
				cb_getCustomData_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCustomData_Landroid_os_Bundle_);
			return cb_getCustomData_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Wraps the incoming Bundle handle without taking ownership, calls GetCustomData, and
		/// returns the C# string result as a new Java string.
		/// </summary>
		static IntPtr n_GetCustomData_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Solnetra.PushManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetCustomData (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for mergeUserId, whose Java signature is (String, String, boolean,
		/// MergeUserCallback).
		/// </summary>
		static Delegate cb_mergeUserId_Ljava_lang_String_Ljava_lang_String_ZLcom_solnetra_PushManager_MergeUserCallback_;
		/// <summary>
		/// Creates the callback delegate once. Its parameter list mirrors the Java signature after
		/// the environment and this-handle.
		/// </summary>
		static Delegate GetMergeUserId_Ljava_lang_String_Ljava_lang_String_ZLcom_solnetra_PushManager_MergeUserCallback_Handler ()
		{
			if (cb_mergeUserId_Ljava_lang_String_Ljava_lang_String_ZLcom_solnetra_PushManager_MergeUserCallback_ == null)
				cb_mergeUserId_Ljava_lang_String_Ljava_lang_String_ZLcom_solnetra_PushManager_MergeUserCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_MergeUserId_Ljava_lang_String_Ljava_lang_String_ZLcom_solnetra_PushManager_MergeUserCallback_);
			return cb_mergeUserId_Ljava_lang_String_Ljava_lang_String_ZLcom_solnetra_PushManager_MergeUserCallback_;
		}

		/// <summary>
		/// Converts both Java strings and wraps the callback handle as IMergeUserCallback, all
		/// without taking ownership, since Java owns these references for the duration of the call.
		/// The boolean arrives already as a C# bool.
		/// </summary>
		static void n_MergeUserId_Ljava_lang_String_Ljava_lang_String_ZLcom_solnetra_PushManager_MergeUserCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, IntPtr native_p3)
		{
			global::Solnetra.PushManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Solnetra.PushManager.IMergeUserCallback p3 = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager.IMergeUserCallback> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.MergeUserId (p0, p1, p2, p3);
		}

		/// <summary>
		/// Delegate cache for the onStartup(Context) callback.
		/// </summary>
		static Delegate cb_onStartup_Landroid_content_Context_;
		static Delegate GetOnStartup_Landroid_content_Context_Handler ()
		{
			if (cb_onStartup_Landroid_content_Context_ == null)
				cb_onStartup_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnStartup_Landroid_content_Context_);
			return cb_onStartup_Landroid_content_Context_;
		}

		/// <summary>
		/// Resolves the Android Context wrapper for the incoming handle and forwards it to
		/// OnStartup.
		/// </summary>
		static void n_OnStartup_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Solnetra.PushManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.OnStartup (context);
		}

		/// <summary>
		/// Delegate cache for the registerForPushNotifications callback.
		/// </summary>
		static Delegate cb_registerForPushNotifications;
		static Delegate GetRegisterForPushNotificationsHandler ()
		{
			if (cb_registerForPushNotifications == null)
				cb_registerForPushNotifications = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RegisterForPushNotifications);
			return cb_registerForPushNotifications;
		}

		/// <summary>
		/// Forwards a Java registerForPushNotifications call to the managed method.
		/// </summary>
		static void n_RegisterForPushNotifications (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.PushManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RegisterForPushNotifications ();
		}

		/// <summary>
		/// Method ID for Java registerForPushNotifications, which has signature "()V".
		/// </summary>
		static IntPtr id_registerForPushNotifications;
		/// <java-name>
		/// registerForPushNotifications
		/// </java-name>
		[global::Android.Runtime.Register ("registerForPushNotifications", "()V", "GetRegisterForPushNotificationsHandler")]
		public virtual void RegisterForPushNotifications ()
		{
			// Lazily resolves the method ID on the first call.
			if (id_registerForPushNotifications == IntPtr.Zero)
				id_registerForPushNotifications = JNIEnv.GetMethodID (class_ref, "registerForPushNotifications", "()V");
			try {
				// Virtual call for an exact PushManager; nonvirtual on ThresholdClass for a
				// subclass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_registerForPushNotifications);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerForPushNotifications", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for setNotificationFactory, which takes an AbsNotificationFactory.
		/// </summary>
		static Delegate cb_setNotificationFactory_Lcom_solnetra_notification_AbsNotificationFactory_;
		static Delegate GetSetNotificationFactory_Lcom_solnetra_notification_AbsNotificationFactory_Handler ()
		{
			if (cb_setNotificationFactory_Lcom_solnetra_notification_AbsNotificationFactory_ == null)
				cb_setNotificationFactory_Lcom_solnetra_notification_AbsNotificationFactory_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetNotificationFactory_Lcom_solnetra_notification_AbsNotificationFactory_);
			return cb_setNotificationFactory_Lcom_solnetra_notification_AbsNotificationFactory_;
		}

		/// <summary>
		/// Wraps the Java factory handle as its C# type and passes it to SetNotificationFactory.
		/// </summary>
		static void n_SetNotificationFactory_Lcom_solnetra_notification_AbsNotificationFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Solnetra.PushManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Solnetra.Notification.AbsNotificationFactory p0 = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Notification.AbsNotificationFactory> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetNotificationFactory (p0);
		}

		/// <summary>
		/// Delegate cache for the setRichPageListener callback.
		/// </summary>
		static Delegate cb_setRichPageListener_Lcom_solnetra_PushManager_RichPageListener_;
		static Delegate GetSetRichPageListener_Lcom_solnetra_PushManager_RichPageListener_Handler ()
		{
			if (cb_setRichPageListener_Lcom_solnetra_PushManager_RichPageListener_ == null)
				cb_setRichPageListener_Lcom_solnetra_PushManager_RichPageListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRichPageListener_Lcom_solnetra_PushManager_RichPageListener_);
			return cb_setRichPageListener_Lcom_solnetra_PushManager_RichPageListener_;
		}

		/// <summary>
		/// Wraps the incoming listener handle as IRichPageListener, giving the managed implementor
		/// if one exists, and forwards it. The RichPage events below also register their
		/// implementor through SetRichPageListener.
		/// </summary>
		static void n_SetRichPageListener_Lcom_solnetra_PushManager_RichPageListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Solnetra.PushManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Solnetra.PushManager.IRichPageListener p0 = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager.IRichPageListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRichPageListener (p0);
		}

		/// <summary>
		/// Delegate cache for setUserId(Context, String).
		/// </summary>
		static Delegate cb_setUserId_Landroid_content_Context_Ljava_lang_String_;
		static Delegate GetSetUserId_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_setUserId_Landroid_content_Context_Ljava_lang_String_ == null)
				cb_setUserId_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetUserId_Landroid_content_Context_Ljava_lang_String_);
			return cb_setUserId_Landroid_content_Context_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Context and the user-ID string from their Java handles, then forwards both
		/// in the original order.
		/// </summary>
		static void n_SetUserId_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Solnetra.PushManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetUserId (p0, p1);
		}

		/// <summary>
		/// Delegate cache for the startTrackingBeaconPushes callback.
		/// </summary>
		static Delegate cb_startTrackingBeaconPushes;
		static Delegate GetStartTrackingBeaconPushesHandler ()
		{
			if (cb_startTrackingBeaconPushes == null)
				cb_startTrackingBeaconPushes = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartTrackingBeaconPushes);
			return cb_startTrackingBeaconPushes;
		}

		/// <summary>
		/// Forwards a Java startTrackingBeaconPushes call to the managed method.
		/// </summary>
		static void n_StartTrackingBeaconPushes (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.PushManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartTrackingBeaconPushes ();
		}

		/// <summary>
		/// Method ID for Java startTrackingBeaconPushes, which has signature "()V".
		/// </summary>
		static IntPtr id_startTrackingBeaconPushes;
		/// <java-name>
		/// startTrackingBeaconPushes
		/// </java-name>
		[global::Android.Runtime.Register ("startTrackingBeaconPushes", "()V", "GetStartTrackingBeaconPushesHandler")]
		public virtual void StartTrackingBeaconPushes ()
		{
			// Resolved once on the first call.
			if (id_startTrackingBeaconPushes == IntPtr.Zero)
				id_startTrackingBeaconPushes = JNIEnv.GetMethodID (class_ref, "startTrackingBeaconPushes", "()V");
			try {
				// The usual virtual-or-nonvirtual choice based on the runtime type.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_startTrackingBeaconPushes);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startTrackingBeaconPushes", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the startTrackingGeoPushes callback.
		/// </summary>
		static Delegate cb_startTrackingGeoPushes;
		static Delegate GetStartTrackingGeoPushesHandler ()
		{
			if (cb_startTrackingGeoPushes == null)
				cb_startTrackingGeoPushes = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartTrackingGeoPushes);
			return cb_startTrackingGeoPushes;
		}

		/// <summary>
		/// Forwards a Java startTrackingGeoPushes call to the managed method.
		/// </summary>
		static void n_StartTrackingGeoPushes (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.PushManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartTrackingGeoPushes ();
		}

		/// <summary>
		/// Method ID for Java startTrackingGeoPushes. The Context overload has its own separate ID
		/// field.
		/// </summary>
		static IntPtr id_startTrackingGeoPushes;
		/// <java-name>
		/// startTrackingGeoPushes
		/// </java-name>
		[global::Android.Runtime.Register ("startTrackingGeoPushes", "()V", "GetStartTrackingGeoPushesHandler")]
		public virtual void StartTrackingGeoPushes ()
		{
			// Resolved once on the first call.
			if (id_startTrackingGeoPushes == IntPtr.Zero)
				id_startTrackingGeoPushes = JNIEnv.GetMethodID (class_ref, "startTrackingGeoPushes", "()V");
			try {
				// An exact type calls the method virtually; a subclass calls it nonvirtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_startTrackingGeoPushes);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startTrackingGeoPushes", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the stopTrackingBeaconPushes callback.
		/// </summary>
		static Delegate cb_stopTrackingBeaconPushes;
		static Delegate GetStopTrackingBeaconPushesHandler ()
		{
			if (cb_stopTrackingBeaconPushes == null)
				cb_stopTrackingBeaconPushes = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopTrackingBeaconPushes);
			return cb_stopTrackingBeaconPushes;
		}

		/// <summary>
		/// Forwards a Java stopTrackingBeaconPushes call to the managed method.
		/// </summary>
		static void n_StopTrackingBeaconPushes (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.PushManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopTrackingBeaconPushes ();
		}

		/// <summary>
		/// Method ID for Java stopTrackingBeaconPushes, which takes no arguments.
		/// </summary>
		static IntPtr id_stopTrackingBeaconPushes;
		/// <java-name>
		/// stopTrackingBeaconPushes
		/// </java-name>
		[global::Android.Runtime.Register ("stopTrackingBeaconPushes", "()V", "GetStopTrackingBeaconPushesHandler")]
		public virtual void StopTrackingBeaconPushes ()
		{
			// Resolved once on the first call.
			if (id_stopTrackingBeaconPushes == IntPtr.Zero)
				id_stopTrackingBeaconPushes = JNIEnv.GetMethodID (class_ref, "stopTrackingBeaconPushes", "()V");
			try {
				// The same dispatch rule as the other members.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_stopTrackingBeaconPushes);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopTrackingBeaconPushes", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the stopTrackingGeoPushes callback.
		/// </summary>
		static Delegate cb_stopTrackingGeoPushes;
		static Delegate GetStopTrackingGeoPushesHandler ()
		{
			if (cb_stopTrackingGeoPushes == null)
				cb_stopTrackingGeoPushes = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopTrackingGeoPushes);
			return cb_stopTrackingGeoPushes;
		}

		/// <summary>
		/// Forwards a Java stopTrackingGeoPushes call to the managed method.
		/// </summary>
		static void n_StopTrackingGeoPushes (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.PushManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopTrackingGeoPushes ();
		}

		/// <summary>
		/// Method ID for the no-argument Java stopTrackingGeoPushes.
		/// </summary>
		static IntPtr id_stopTrackingGeoPushes;
		/// <java-name>
		/// stopTrackingGeoPushes
		/// </java-name>
		[global::Android.Runtime.Register ("stopTrackingGeoPushes", "()V", "GetStopTrackingGeoPushesHandler")]
		public virtual void StopTrackingGeoPushes ()
		{
			// Resolved once on the first call.
			if (id_stopTrackingGeoPushes == IntPtr.Zero)
				id_stopTrackingGeoPushes = JNIEnv.GetMethodID (class_ref, "stopTrackingGeoPushes", "()V");
			try {
				// An exact type calls the method virtually; a subclass calls it nonvirtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_stopTrackingGeoPushes);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopTrackingGeoPushes", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the unregisterForPushNotifications callback.
		/// </summary>
		static Delegate cb_unregisterForPushNotifications;
		static Delegate GetUnregisterForPushNotificationsHandler ()
		{
			if (cb_unregisterForPushNotifications == null)
				cb_unregisterForPushNotifications = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnregisterForPushNotifications);
			return cb_unregisterForPushNotifications;
		}

		/// <summary>
		/// Forwards a Java unregisterForPushNotifications call to the managed method.
		/// </summary>
		static void n_UnregisterForPushNotifications (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.PushManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterForPushNotifications ();
		}

		/// <summary>
		/// Method ID for Java unregisterForPushNotifications, which has signature "()V".
		/// </summary>
		static IntPtr id_unregisterForPushNotifications;
		/// <java-name>
		/// unregisterForPushNotifications
		/// </java-name>
		[global::Android.Runtime.Register ("unregisterForPushNotifications", "()V", "GetUnregisterForPushNotificationsHandler")]
		public virtual void UnregisterForPushNotifications ()
		{
			// Resolved once on the first call.
			if (id_unregisterForPushNotifications == IntPtr.Zero)
				id_unregisterForPushNotifications = JNIEnv.GetMethodID (class_ref, "unregisterForPushNotifications", "()V");
			try {
				// The same virtual-or-nonvirtual dispatch as registerForPushNotifications.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_unregisterForPushNotifications);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unregisterForPushNotifications", "()V"));
			} finally {
			}
		}
		/// <summary>
		/// Factory passed to EventHelper. It passes this PushManager as sender, so rich-page event
		/// handlers receive the manager as their sender argument.
		/// </summary>
		private PushManager.IRichPageListenerImplementor __CreateIRichPageListenerImplementor ()
		{
			return new PushManager.IRichPageListenerImplementor (this);
		}

		/// <summary>
		/// Carries the one string argument of the Java onRichPageAction callback as P0.
		/// </summary>
		public class RichPageActionEventArgs : global::System.EventArgs {
			public RichPageActionEventArgs (string p0)
			{
				this.p0 = p0;
			}
			string p0;
		 public string P0 {
			get { return p0; }
		}
		}

		/// <summary>
		/// Carries the Java exception that GetTagsListener.onError reports.
		/// </summary>
		public class ErrorEventArgs : global::System.EventArgs {
			public ErrorEventArgs (global::Java.Lang.Exception p0)
			{
				this.p0 = p0;
			}
			global::Java.Lang.Exception p0;
		 public global::Java.Lang.Exception P0 {
			get { return p0; }
		}
		}

		/// <summary>
		/// Carries the tag map that GetTagsListener.onTagsReceived delivers, keyed by string, with
		/// Java object values.
		/// </summary>
		public class TagsReceivedEventArgs : global::System.EventArgs {
			public TagsReceivedEventArgs (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0)
			{
				this.p0 = p0;
			}
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0;
		 public global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> P0 {
			get { return p0; }
		}
		}

		/// <summary>
		/// Shared by both rich-page events, so only one implementor is created and registered for
		/// the pair. Because the reference is weak, this field alone does not keep the implementor
		/// alive.
		/// </summary>
		WeakReference weak_implementor_SetRichPageListener;

		public event EventHandler<global::Solnetra.PushManager.RichPageActionEventArgs> RichPageAction {
			// EventHelper reuses the implementor if the weak reference still holds one. Otherwise
			// it creates one with __CreateIRichPageListenerImplementor and registers it through
			// SetRichPageListener. In both cases it then adds the handler to
			// OnRichPageActionHandler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Solnetra.PushManager.IRichPageListener, global::Solnetra.PushManager.IRichPageListenerImplementor>(
						ref weak_implementor_SetRichPageListener,
						__CreateIRichPageListenerImplementor,
						SetRichPageListener,
						__h => __h.OnRichPageActionHandler += value);
			}
			// Removes the handler. Once __IsEmpty reports that both delegates are null,
			// EventHelper calls SetRichPageListener(null) to unregister the listener on the Java
			// side.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Solnetra.PushManager.IRichPageListener, global::Solnetra.PushManager.IRichPageListenerImplementor>(
						ref weak_implementor_SetRichPageListener,
						global::Solnetra.PushManager.IRichPageListenerImplementor.__IsEmpty,
						__v => SetRichPageListener (null),
						__h => __h.OnRichPageActionHandler -= value);
			}
		}

		/// <summary>
		/// Uses the same weak field and implementor as RichPageAction. For example, subscribing to
		/// RichPageAction and then to RichPageClosed registers one listener, and
		/// SetRichPageListener is called once.
		/// </summary>
		public event EventHandler RichPageClosed {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Solnetra.PushManager.IRichPageListener, global::Solnetra.PushManager.IRichPageListenerImplementor>(
						ref weak_implementor_SetRichPageListener,
						__CreateIRichPageListenerImplementor,
						SetRichPageListener,
						__h => __h.OnRichPageClosedHandler += value);
			}
			// Removing only this handler leaves the listener registered while a RichPageAction
			// handler remains, because __IsEmpty checks both delegates.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Solnetra.PushManager.IRichPageListener, global::Solnetra.PushManager.IRichPageListenerImplementor>(
						ref weak_implementor_SetRichPageListener,
						global::Solnetra.PushManager.IRichPageListenerImplementor.__IsEmpty,
						__v => SetRichPageListener (null),
						__h => __h.OnRichPageClosedHandler -= value);
			}
		}

		/// <summary>
		/// A Java-visible class registered under the name shown. Java calls its onRichPageAction
		/// and onRichPageClosed methods, and those raise the C# delegates.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/solnetra/PushManager_RichPageListenerImplementor")]
		internal sealed class IRichPageListenerImplementor : global::Java.Lang.Object, IRichPageListener {
			/// <summary>
			/// Passed as sender to every raised event; it is set to the owning PushManager by the
			/// factory.
			/// </summary>
			object sender;

			/// <summary>
			/// StartCreateInstance creates the Java peer with its no-argument constructor before
			/// the managed base is built. FinishCreateInstance must then run on the resulting
			/// handle to complete construction, and only after that is sender stored.
			/// </summary>
			public IRichPageListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/solnetra/PushManager_RichPageListenerImplementor", "()V"), 
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Public delegate field combined with += by the event accessors; it is null when there
			/// are no subscribers.
			/// </summary>
			public EventHandler<global::Solnetra.PushManager.RichPageActionEventArgs> OnRichPageActionHandler;

			public void OnRichPageAction (string p0)
			{
				// Copying the delegate to a local before the null check means a handler removed
				// between the check and the call cannot cause a null dereference.
				EventHandler<global::Solnetra.PushManager.RichPageActionEventArgs> __h = OnRichPageActionHandler;
				if (__h != null)
					__h (sender, new global::Solnetra.PushManager.RichPageActionEventArgs (p0));
			}

			/// <summary>
			/// Delegate for onRichPageClosed; it is null when no RichPageClosed handler is
			/// attached.
			/// </summary>
			public EventHandler OnRichPageClosedHandler;

			public void OnRichPageClosed ()
			{
				// The same copy-then-check pattern; handlers receive a fresh, empty EventArgs.
				EventHandler __h = OnRichPageClosedHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// True only when neither rich-page delegate has a handler. The remove accessors use
			/// this to decide when to unregister.
			/// </summary>
			internal static bool __IsEmpty (IRichPageListenerImplementor value)
			{
				return value.OnRichPageActionHandler == null && value.OnRichPageClosedHandler == null;
			}
		}
		/// <summary>
		/// C# view of the Java RichPageListener interface. The third Register argument names
		/// IRichPageListenerInvoker, which wraps Java objects that were not created from C#.
		/// </summary>
		[global::Android.Runtime.Register ("com/solnetra/PushManager$RichPageListener", "", "Solnetra.PushManager/IRichPageListenerInvoker")]
		public interface IRichPageListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

			[global::Android.Runtime.Register ("onRichPageAction", "(Ljava/lang/String;)V", "GetOnRichPageAction_Ljava_lang_String_Handler:Solnetra.PushManager/IRichPageListenerInvoker, SolnetraSDK")]
			void OnRichPageAction (string p0);

			[global::Android.Runtime.Register ("onRichPageClosed", "()V", "GetOnRichPageClosedHandler:Solnetra.PushManager/IRichPageListenerInvoker, SolnetraSDK")]
			void OnRichPageClosed ();
		}

		[global::Android.Runtime.Register ("com/solnetra/PushManager$RichPageListener", DoNotGenerateAcw=true)]
		internal partial class IRichPageListenerInvoker : global::Java.Lang.Object, IRichPageListener {
			/// <summary>
			/// Resolved once when the type is initialized; Validate uses it for the instance-of
			/// check.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/PushManager$RichPageListener");
			/// <summary>
			/// Global reference to the wrapped object's actual runtime class. Method IDs for this
			/// instance are resolved against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed object for a handle, which is either an existing C# implementor
			/// or a new invoker.
			/// </summary>
			public static IRichPageListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IRichPageListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, so a handle whose object does not implement
			/// the Java interface is rejected before any wrapper state exists. The error message
			/// names the actual Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.PushManager.RichPageListener"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference and zeroes it first, so a second Dispose does
			/// not delete the same reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference, which is valid only for the current JNI
			/// frame. It is promoted to a global reference for the lifetime of the invoker, and the
			/// local reference is then freed.
			/// </summary>
			public IRichPageListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Returns the concrete runtime class, not the interface class, so the threshold
			/// matches the object that is actually wrapped.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			/// <summary>
			/// Compared with GetType() in the same way as the outer type's ThresholdType.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (IRichPageListenerInvoker); }
			}

			static Delegate cb_onRichPageAction_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for onRichPageAction that creates the wrapped delegate once.
			/// </summary>
			static Delegate GetOnRichPageAction_Ljava_lang_String_Handler ()
			{
				if (cb_onRichPageAction_Ljava_lang_String_ == null)
					cb_onRichPageAction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRichPageAction_Ljava_lang_String_);
				return cb_onRichPageAction_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point used when Java calls onRichPageAction on a C# implementor. It converts
			/// the string argument and dispatches through the interface.
			/// </summary>
			static void n_OnRichPageAction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Solnetra.PushManager.IRichPageListener __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager.IRichPageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnRichPageAction (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance rather than static, because IDs are resolved against each instance's
			/// own class_ref.
			/// </summary>
			IntPtr id_onRichPageAction_Ljava_lang_String_;
			static Delegate cb_onRichPageClosed;
#pragma warning disable 0169
			/// <summary>
			/// Connector for onRichPageClosed, cached in a static field.
			/// </summary>
			static Delegate GetOnRichPageClosedHandler ()
			{
				if (cb_onRichPageClosed == null)
					cb_onRichPageClosed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRichPageClosed);
				return cb_onRichPageClosed;
			}

			/// <summary>
			/// Dispatches a Java onRichPageClosed call to the managed IRichPageListener resolved
			/// from the handle.
			/// </summary>
			static void n_OnRichPageClosed (IntPtr jnienv, IntPtr native__this)
			{
				global::Solnetra.PushManager.IRichPageListener __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager.IRichPageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnRichPageClosed ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Calls the Java method on the wrapped object directly, with no nonvirtual branch,
			/// since invokers are not subclassed.
			/// </summary>
			public void OnRichPageClosed ()
			{
				if (id_onRichPageClosed == IntPtr.Zero)
					id_onRichPageClosed = JNIEnv.GetMethodID (class_ref, "onRichPageClosed", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onRichPageClosed);
			}

			/// <summary>
			/// Per-instance cache filled on the first OnRichPageClosed call.
			/// </summary>
			IntPtr id_onRichPageClosed;
		}

		/// <summary>
		/// Java-visible implementor for GetTagsListener. It raises ErrorEventArgs or
		/// TagsReceivedEventArgs to the attached delegates.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/solnetra/PushManager_GetTagsListenerImplementor")]
		internal sealed class IGetTagsListenerImplementor : global::Java.Lang.Object, IGetTagsListener {
			/// <summary>
			/// Stored as the sender for every event this implementor raises.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates and finishes the Java peer with its no-argument constructor, in the same
			/// order as the rich-page implementor.
			/// </summary>
			public IGetTagsListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/solnetra/PushManager_GetTagsListenerImplementor", "()V"), 
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Delegate field for onError; it stays null until a handler is added.
			/// </summary>
			public EventHandler<global::Solnetra.PushManager.ErrorEventArgs> OnErrorHandler;

			public void OnError (global::Java.Lang.Exception p0)
			{
				// The local copy guards against the delegate changing to null between the check
				// and the call.
				EventHandler<global::Solnetra.PushManager.ErrorEventArgs> __h = OnErrorHandler;
				if (__h != null)
					__h (sender, new global::Solnetra.PushManager.ErrorEventArgs (p0));
			}

			/// <summary>
			/// Delegate field for onTagsReceived; it stays null until a handler is added.
			/// </summary>
			public EventHandler<global::Solnetra.PushManager.TagsReceivedEventArgs> OnTagsReceivedHandler;

			public void OnTagsReceived (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0)
			{
				// Passes the tag dictionary unchanged to the handlers, inside
				// TagsReceivedEventArgs.
				EventHandler<global::Solnetra.PushManager.TagsReceivedEventArgs> __h = OnTagsReceivedHandler;
				if (__h != null)
					__h (sender, new global::Solnetra.PushManager.TagsReceivedEventArgs (p0));
			}

			/// <summary>
			/// True only when both the error and tags delegates are empty.
			/// </summary>
			internal static bool __IsEmpty (IGetTagsListenerImplementor value)
			{
				return value.OnErrorHandler == null && value.OnTagsReceivedHandler == null;
			}
		}
		/// <summary>
		/// C# view of the Java GetTagsListener interface, with one method for failure and one for
		/// the received tag map.
		/// </summary>
		[global::Android.Runtime.Register ("com/solnetra/PushManager$GetTagsListener", "", "Solnetra.PushManager/IGetTagsListenerInvoker")]
		public interface IGetTagsListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

			[global::Android.Runtime.Register ("onError", "(Ljava/lang/Exception;)V", "GetOnError_Ljava_lang_Exception_Handler:Solnetra.PushManager/IGetTagsListenerInvoker, SolnetraSDK")]
			void OnError (global::Java.Lang.Exception p0);

			[global::Android.Runtime.Register ("onTagsReceived", "(Ljava/util/Map;)V", "GetOnTagsReceived_Ljava_util_Map_Handler:Solnetra.PushManager/IGetTagsListenerInvoker, SolnetraSDK")]
			void OnTagsReceived (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0);
		}
		
		[global::Android.Runtime.Register ("com/solnetra/PushManager$GetTagsListener", DoNotGenerateAcw=true)]
		internal partial class IGetTagsListenerInvoker : global::Java.Lang.Object, IGetTagsListener {
			/// <summary>
			/// Interface class resolved once at type initialization and used by Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/PushManager$GetTagsListener");
			/// <summary>
			/// Global reference to the wrapped object's concrete class, created in the constructor
			/// and freed in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Maps a handle to its managed IGetTagsListener, which is either an implementor or an
			/// invoker.
			/// </summary>
			public static IGetTagsListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IGetTagsListener> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException when the handle's object does not implement
			/// GetTagsListener. Because it runs before the base constructor, no wrapper is left
			/// half built.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.PushManager.GetTagsListener"));
				return handle;
			}

			/// <summary>
			/// Frees the class global reference once and then defers to the base Dispose.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the object's class from a local to a global reference and frees the local
			/// one.
			/// </summary>
			public IGetTagsListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// The concrete class of the wrapped object.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			/// <summary>
			/// The invoker's own type, used for the dispatch comparison.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (IGetTagsListenerInvoker); }
			}

			static Delegate cb_onError_Ljava_lang_Exception_;
			/// <summary>
			/// Connector that creates the onError(Exception) callback delegate once.
			/// </summary>
			static Delegate GetOnError_Ljava_lang_Exception_Handler ()
			{
				if (cb_onError_Ljava_lang_Exception_ == null)
					cb_onError_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnError_Ljava_lang_Exception_);
				return cb_onError_Ljava_lang_Exception_;
			}

			/// <summary>
			/// Wraps the incoming Java exception without taking ownership and forwards it through
			/// the interface.
			/// </summary>
			static void n_OnError_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Solnetra.PushManager.IGetTagsListener __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager.IGetTagsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Exception p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnError (p0);
			}

			IntPtr id_onError_Ljava_lang_Exception_;
			/// <summary>
			/// Delegate cache for onTagsReceived(Map).
			/// </summary>
			static Delegate cb_onTagsReceived_Ljava_util_Map_;
			static Delegate GetOnTagsReceived_Ljava_util_Map_Handler ()
			{
				if (cb_onTagsReceived_Ljava_util_Map_ == null)
					cb_onTagsReceived_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTagsReceived_Ljava_util_Map_);
				return cb_onTagsReceived_Ljava_util_Map_;
			}

			/// <summary>
			/// JavaDictionary.FromJniHandle exposes the incoming java.util.Map as IDictionary.
			/// DoNotTransfer leaves the reference with Java.
			/// </summary>
			static void n_OnTagsReceived_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Solnetra.PushManager.IGetTagsListener __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager.IGetTagsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnTagsReceived (p0);
			}

			IntPtr id_onTagsReceived_Ljava_util_Map_;
		}
		/// <summary>
		/// C# view of the Java MergeUserCallback. OnError receives a string message rather than an
		/// exception.
		/// </summary>
		[global::Android.Runtime.Register ("com/solnetra/PushManager$MergeUserCallback", "", "Solnetra.PushManager/IMergeUserCallbackInvoker")]
		public interface IMergeUserCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable {

			[global::Android.Runtime.Register ("onError", "(Ljava/lang/String;)V", "GetOnError_Ljava_lang_String_Handler:Solnetra.PushManager/IMergeUserCallbackInvoker, SolnetraSDK")]
			void OnError (string p0);

			[global::Android.Runtime.Register ("onSuccess", "()V", "GetOnSuccessHandler:Solnetra.PushManager/IMergeUserCallbackInvoker, SolnetraSDK")]
			void OnSuccess ();
		}
		
		[global::Android.Runtime.Register ("com/solnetra/PushManager$MergeUserCallback", DoNotGenerateAcw=true)]
		internal partial class IMergeUserCallbackInvoker : global::Java.Lang.Object, IMergeUserCallback {
			/// <summary>
			/// Interface class resolved once and used only by Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/PushManager$MergeUserCallback");
			/// <summary>
			/// Global reference to the concrete runtime class, released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed IMergeUserCallback for a handle, which is an existing C# object
			/// or an invoker.
			/// </summary>
			public static IMergeUserCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IMergeUserCallback> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles whose object does not implement MergeUserCallback, before the base
			/// wrapper is built.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.PushManager.MergeUserCallback"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference at most once by zeroing it afterward.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Turns the local class reference into a global one that lasts as long as this
			/// invoker, then frees the local reference.
			/// </summary>
			public IMergeUserCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// The concrete class; method IDs for this invoker resolve against it.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			/// <summary>
			/// The invoker type used in the dispatch comparison.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (IMergeUserCallbackInvoker); }
			}

			static Delegate cb_onError_Ljava_lang_String_;
			/// <summary>
			/// Connector that creates the onError(String) callback delegate once.
			/// </summary>
			static Delegate GetOnError_Ljava_lang_String_Handler ()
			{
				if (cb_onError_Ljava_lang_String_ == null)
					cb_onError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnError_Ljava_lang_String_);
				return cb_onError_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the Java error string to C# without taking ownership and forwards it.
			/// </summary>
			static void n_OnError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Solnetra.PushManager.IMergeUserCallback __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager.IMergeUserCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnError (p0);
			}

			IntPtr id_onError_Ljava_lang_String_;
			static Delegate cb_onSuccess;
			/// <summary>
			/// Connector that creates the onSuccess callback delegate once.
			/// </summary>
			static Delegate GetOnSuccessHandler ()
			{
				if (cb_onSuccess == null)
					cb_onSuccess = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSuccess);
				return cb_onSuccess;
			}

			/// <summary>
			/// Dispatches a Java onSuccess call to the managed callback for the handle.
			/// </summary>
			static void n_OnSuccess (IntPtr jnienv, IntPtr native__this)
			{
				global::Solnetra.PushManager.IMergeUserCallback __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushManager.IMergeUserCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnSuccess ();
			}

			/// <summary>
			/// Calls onSuccess on the wrapped Java object, resolving its "()V" method ID against
			/// this instance's class on the first use.
			/// </summary>
			public void OnSuccess ()
			{
				if (id_onSuccess == IntPtr.Zero)
					id_onSuccess = JNIEnv.GetMethodID (class_ref, "onSuccess", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onSuccess);
			}

			/// <summary>
			/// Per-instance method ID cache, since class_ref differs between instances.
			/// </summary>
			IntPtr id_onSuccess;
		}
	}
}
