/*
 * Wraps four Java classes from the com.solnetra.inapp package so managed code can use them through
 * JNI: the InAppLayout enum, the InAppUpdateEvent with three lists of InAppDTO, and two
 * PushRequest subclasses that expose a request method string. Each class resolves its Java class
 * once through class_ref. Each member caches its JNI field or method ID in a static IntPtr that
 * stays zero until its first use. Getters call into Java and wrap the returned local reference,
 * taking ownership of it. Overridable members also carry a handler delegate and an n_ callback so
 * Java can reach managed overrides, and their getters call Java nonvirtually when the instance is
 * a managed subclass.
 */
using System;
using Android.Runtime;

namespace Com.Solnetra.Inapp {

	// Metadata.xml XPath enum reference: path="/api/package[@name='com.solnetra.inapp']/class[@name='InAppLayout']"
	[global::Android.Runtime.Register ("com/solnetra/inapp/InAppLayout", DoNotGenerateAcw = true)]
	public sealed class InAppLayout : global::Java.Lang.Enum {

		/// <summary>
		/// Static field IDs for the four Java constants; each stays IntPtr.Zero until its getter
		/// first runs, then serves every later read.
		/// </summary>
		static IntPtr TOP_jfieldId;
		static IntPtr BOTTOM_jfieldId;
		static IntPtr FULLSCREEN_jfieldId;
		static IntPtr DIALOG_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solnetra.inapp']/class[@name='InAppLayout']/field[@name='TOP']"
		[Register ("TOP")]
		public static global::Com.Solnetra.Inapp.InAppLayout Top {
			get {
				// The TOP field ID is looked up only on first access. After that, each read
				// fetches the static object from Java again and wraps it.
				if (TOP_jfieldId == IntPtr.Zero)
					TOP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP", "Lcom/solnetra/inapp/InAppLayout;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TOP_jfieldId);
				// TransferLocalRef hands the local reference returned by GetStaticObjectField to
				// the wrapper, which then owns it and releases it.
				return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inapp.InAppLayout> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solnetra.inapp']/class[@name='InAppLayout']/field[@name='BOTTOM']"
		[Register ("BOTTOM")]
		public static global::Com.Solnetra.Inapp.InAppLayout Bottom {
			get {
				// Same lookup-once, read and wrap sequence as Top, for the BOTTOM field.
				if (BOTTOM_jfieldId == IntPtr.Zero)
					BOTTOM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM", "Lcom/solnetra/inapp/InAppLayout;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BOTTOM_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inapp.InAppLayout> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solnetra.inapp']/class[@name='InAppLayout']/field[@name='FULLSCREEN']"
		[Register ("FULLSCREEN")]
		public static global::Com.Solnetra.Inapp.InAppLayout Fullscreen {
			get {
				// Same lookup-once, read and wrap sequence as Top, for the FULLSCREEN field.
				if (FULLSCREEN_jfieldId == IntPtr.Zero)
					FULLSCREEN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FULLSCREEN", "Lcom/solnetra/inapp/InAppLayout;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FULLSCREEN_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inapp.InAppLayout> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solnetra.inapp']/class[@name='InAppLayout']/field[@name='DIALOG']"
		[Register ("DIALOG")]
		public static global::Com.Solnetra.Inapp.InAppLayout Dialog {
			get {
				// Same lookup-once, read and wrap sequence as Top, for the DIALOG field.
				if (DIALOG_jfieldId == IntPtr.Zero)
					DIALOG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DIALOG", "Lcom/solnetra/inapp/InAppLayout;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DIALOG_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inapp.InAppLayout> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Backing store for class_ref. FindClass fills it on the first read and returns the stored
		/// handle afterwards, so every ID lookup in this class uses one class reference.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/inapp/InAppLayout", ref java_class_handle);
			}
		}

		/// <summary>
		/// Internal, so managed callers never construct instances; wrappers come only from Java
		/// references obtained by the getters and Values. The transfer argument says whether the
		/// wrapper takes ownership of javaReference.
		/// </summary>
		internal InAppLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper is
		/// bound to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (InAppLayout); }
		}

		static IntPtr id_getCode;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inapp']/class[@name='InAppLayout']/method[@name='getCode' and count(parameter)=0]"
		public unsafe string Code {
			[Register ("getCode", "()Ljava/lang/String;", "GetGetCodeHandler")]
			get {
				const string __id = "getCode.()Ljava/lang/String;";
				// Unlike the overridable getters elsewhere, this getter has no runtime-type check.
				// The class is sealed, so Handle always belongs to the bound Java class, and a
				// plain virtual call reaches Java's getCode.
				if (id_getCode == IntPtr.Zero)
					id_getCode = JNIEnv.GetMethodID (class_ref, "getCode", "()Ljava/lang/String;");
				try {
					// GetString converts the returned Java string into a managed string and, with
					// TransferLocalRef, releases the local reference.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCode), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inapp']/class[@name='InAppLayout']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/solnetra/inapp/InAppLayout;", "")]
		public static unsafe global::Com.Solnetra.Inapp.InAppLayout[] Values ()
		{
			// Calls the static Java values() method. JNIEnv.GetArray then builds a managed
			// InAppLayout[] from the returned Java array on each call, taking over its local
			// reference.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/solnetra/inapp/InAppLayout;");
			try {
				return (InAppLayout[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (InAppLayout));
			} finally {
			}
		}

		static IntPtr id_of_Ljava_lang_String_;
	}

	/// <summary>
	/// Wraps a Java event that carries three lists of InAppDTO. The protected constructor allows
	/// managed subclasses, which is why each list getter has a callback path from Java back into
	/// managed code.
	/// </summary>
	[global::Android.Runtime.Register ("com/solnetra/inapp/InAppUpdateEvent", DoNotGenerateAcw = true)]
	public class InAppUpdateEvent : global::Com.Solnetra.Inapp.AbsInAppDeployEvent {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/inapp/InAppUpdateEvent", ref java_class_handle);
			}
		}

		protected InAppUpdateEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (InAppUpdateEvent); }
		}

		static IntPtr id_ctor_Lcom_solnetra_inapp_AbsInAppDeployEvent_DeployEventType_Ljava_util_ArrayList_Ljava_util_ArrayList_Ljava_util_ArrayList_;
		static Delegate cb_getDownloadList;
#pragma warning disable 0169
		/// <summary>
		/// Returns one shared delegate for n_GetDownloadList, created on the first call. The
		/// runtime finds this method by the name given in the getter's Register attribute and uses
		/// the delegate to route Java calls of getDownloadList into managed code.
		/// </summary>
		static Delegate GetGetDownloadListHandler ()
		{
			if (cb_getDownloadList == null)
				cb_getDownloadList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDownloadList);
			return cb_getDownloadList;
		}

		/// <summary>
		/// Runs when Java calls getDownloadList on an object backed by a managed subclass. It wraps
		/// native__this with DoNotTransfer because Java still owns that reference. It then reads
		/// the managed DownloadList and returns it to Java as a new local reference to a Java list.
		/// </summary>
		static IntPtr n_GetDownloadList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Inapp.InAppUpdateEvent __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inapp.InAppUpdateEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Solnetra.Inapp.InAppDTO>.ToLocalJniHandle (__this.DownloadList);
		}
#pragma warning restore 0169

		static IntPtr id_getDownloadList;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inapp']/class[@name='InAppUpdateEvent']/method[@name='getDownloadList' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Solnetra.Inapp.InAppDTO> DownloadList {
			[Register ("getDownloadList", "()Ljava/util/ArrayList;", "GetGetDownloadListHandler")]
			get {
				const string __id = "getDownloadList.()Ljava/util/ArrayList;";
				// The cached method ID serves only the virtual-call branch, used when the instance
				// is exactly InAppUpdateEvent.
				if (id_getDownloadList == IntPtr.Zero)
					id_getDownloadList = JNIEnv.GetMethodID (class_ref, "getDownloadList", "()Ljava/util/ArrayList;");
				try {

					// For a managed subclass, a virtual call could dispatch to the subclass
					// override. If that override calls base.DownloadList, it would lead back here
					// endlessly. The nonvirtual call on ThresholdClass runs the Java class's own
					// getDownloadList instead.
					if (GetType () == ThresholdType)
						return JavaList<global::Com.Solnetra.Inapp.InAppDTO>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getDownloadList), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::Com.Solnetra.Inapp.InAppDTO>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDownloadList", "()Ljava/util/ArrayList;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getFailList;
#pragma warning disable 0169
		/// <summary>
		/// Same one-time delegate caching as GetGetDownloadListHandler, for getFailList.
		/// </summary>
		static Delegate GetGetFailListHandler ()
		{
			if (cb_getFailList == null)
				cb_getFailList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFailList);
			return cb_getFailList;
		}

		/// <summary>
		/// Java-to-managed callback for getFailList, with the same ownership handling as
		/// n_GetDownloadList.
		/// </summary>
		static IntPtr n_GetFailList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Inapp.InAppUpdateEvent __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inapp.InAppUpdateEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Solnetra.Inapp.InAppDTO>.ToLocalJniHandle (__this.FailList);
		}
#pragma warning restore 0169

		static IntPtr id_getFailList;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inapp']/class[@name='InAppUpdateEvent']/method[@name='getFailList' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Solnetra.Inapp.InAppDTO> FailList {
			[Register ("getFailList", "()Ljava/util/ArrayList;", "GetGetFailListHandler")]
			get {
				const string __id = "getFailList.()Ljava/util/ArrayList;";
				if (id_getFailList == IntPtr.Zero)
					id_getFailList = JNIEnv.GetMethodID (class_ref, "getFailList", "()Ljava/util/ArrayList;");
				try {

					// Same exact-type check as DownloadList, so a managed override that calls
					// base.FailList reaches Java's own getFailList rather than looping.
					if (GetType () == ThresholdType)
						return JavaList<global::Com.Solnetra.Inapp.InAppDTO>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getFailList), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::Com.Solnetra.Inapp.InAppDTO>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFailList", "()Ljava/util/ArrayList;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getSuccess;
#pragma warning disable 0169
		/// <summary>
		/// Same one-time delegate caching as GetGetDownloadListHandler, for getSuccess.
		/// </summary>
		static Delegate GetGetSuccessHandler ()
		{
			if (cb_getSuccess == null)
				cb_getSuccess = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSuccess);
			return cb_getSuccess;
		}

		/// <summary>
		/// Java-to-managed callback for getSuccess. It borrows native__this without ownership and
		/// returns the managed Success list as a new local Java list reference.
		/// </summary>
		static IntPtr n_GetSuccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Inapp.InAppUpdateEvent __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inapp.InAppUpdateEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Solnetra.Inapp.InAppDTO>.ToLocalJniHandle (__this.Success);
		}
#pragma warning restore 0169

		static IntPtr id_getSuccess;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inapp']/class[@name='InAppUpdateEvent']/method[@name='getSuccess' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Solnetra.Inapp.InAppDTO> Success {
			[Register ("getSuccess", "()Ljava/util/ArrayList;", "GetGetSuccessHandler")]
			get {
				const string __id = "getSuccess.()Ljava/util/ArrayList;";
				if (id_getSuccess == IntPtr.Zero)
					id_getSuccess = JNIEnv.GetMethodID (class_ref, "getSuccess", "()Ljava/util/ArrayList;");
				try {

					// Same exact-type check as DownloadList, so a managed override that calls
					// base.Success reaches Java nonvirtually.
					if (GetType () == ThresholdType)
						return JavaList<global::Com.Solnetra.Inapp.InAppDTO>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSuccess), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::Com.Solnetra.Inapp.InAppDTO>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSuccess", "()Ljava/util/ArrayList;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}

	/// <summary>
	/// Binds the Java MergeUserRequest, a PushRequest whose bound member here is its override of
	/// Method.
	/// </summary>
	[global::Android.Runtime.Register ("com/solnetra/inapp/MergeUserRequest", DoNotGenerateAcw = true)]
	public class MergeUserRequest : global::Com.Solnetra.Internal.Request.PushRequest {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/inapp/MergeUserRequest", ref java_class_handle);
			}
		}

		protected MergeUserRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MergeUserRequest); }
		}

		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Z;
		static Delegate cb_getMethod;
#pragma warning disable 0169
		/// <summary>
		/// Creates the n_GetMethod delegate once and reuses it; the runtime locates this method by
		/// the name in the Register attribute on Method's getter.
		/// </summary>
		static Delegate GetGetMethodHandler ()
		{
			if (cb_getMethod == null)
				cb_getMethod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMethod);
			return cb_getMethod;
		}

		/// <summary>
		/// Called from Java for a managed subclass. NewString turns the managed Method value into a
		/// new Java string and returns its local reference to the Java caller.
		/// </summary>
		static IntPtr n_GetMethod (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Inapp.MergeUserRequest __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inapp.MergeUserRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Method);
		}
#pragma warning restore 0169

		static IntPtr id_getMethod;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inapp']/class[@name='MergeUserRequest']/method[@name='getMethod' and count(parameter)=0]"
		public override unsafe string Method {
			[Register ("getMethod", "()Ljava/lang/String;", "GetGetMethodHandler")]
			get {
				const string __id = "getMethod.()Ljava/lang/String;";
				if (id_getMethod == IntPtr.Zero)
					id_getMethod = JNIEnv.GetMethodID (class_ref, "getMethod", "()Ljava/lang/String;");
				try {

					// A plain wrapper gets a virtual call. A managed subclass gets a nonvirtual
					// call on ThresholdClass, so an override that calls base.Method does not loop
					// back through Java into itself.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMethod), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMethod", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}

	/// <summary>
	/// Binds the Java RegisterUserRequest. Its Method member follows the same callback and
	/// virtual/nonvirtual pattern as MergeUserRequest. Its IDs and delegate are separate statics
	/// because getMethod is looked up on this class's own Java class.
	/// </summary>
	[global::Android.Runtime.Register ("com/solnetra/inapp/RegisterUserRequest", DoNotGenerateAcw = true)]
	public class RegisterUserRequest : global::Com.Solnetra.Internal.Request.PushRequest {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/inapp/RegisterUserRequest", ref java_class_handle);
			}
		}

		protected RegisterUserRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RegisterUserRequest); }
		}

		static IntPtr id_ctor_Ljava_lang_String_;
		static Delegate cb_getMethod;
#pragma warning disable 0169
		static Delegate GetGetMethodHandler ()
		{
			if (cb_getMethod == null)
				cb_getMethod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMethod);
			return cb_getMethod;
		}

		static IntPtr n_GetMethod (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Inapp.RegisterUserRequest __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inapp.RegisterUserRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed Method value into a new Java string whose local reference is
			// returned to the Java caller.
			return JNIEnv.NewString (__this.Method);
		}
#pragma warning restore 0169

		static IntPtr id_getMethod;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inapp']/class[@name='RegisterUserRequest']/method[@name='getMethod' and count(parameter)=0]"
		public override unsafe string Method {
			[Register ("getMethod", "()Ljava/lang/String;", "GetGetMethodHandler")]
			get {
				const string __id = "getMethod.()Ljava/lang/String;";
				if (id_getMethod == IntPtr.Zero)
					id_getMethod = JNIEnv.GetMethodID (class_ref, "getMethod", "()Ljava/lang/String;");
				try {

					// Exact-type check as in MergeUserRequest: a virtual call for plain wrappers,
					// a nonvirtual one for managed subclasses.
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
