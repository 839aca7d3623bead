/*
 * Binds the Java class honeywell.connection.Connection_Bluetooth to managed code in both
 * directions. Calls from C# use JNI method IDs cached in static fields. Each instance member calls
 * virtually when the object is exactly Connection_Bluetooth, and non-virtually on the Java class
 * otherwise, so a managed subclass reaching the base implementation does not loop back into its
 * own override. Calls from Java to an overridable member arrive through a static n_ callback,
 * named by the handler in its Register attribute, which recovers the managed object and runs the
 * managed member. Static CreateClient and CreateServer factories return wrappers around
 * Java-created instances.
 */
using System;
using Android.Runtime;

namespace Honeywell.Connection
{
	// Metadata.xml XPath class reference: path="/api/package[@name='honeywell.connection']/class[@name='Connection_Bluetooth']"
	[global::Android.Runtime.Register ("honeywell/connection/Connection_Bluetooth", DoNotGenerateAcw=true)]
	public class Connection_Bluetooth : global::Honeywell.Connection.ConnectionBase {
		/// <summary>
		/// Cached JNI class reference filled in by the first FindClass call; the new modifier hides
		/// the field and property of the same name inherited from ConnectionBase, so this class
		/// resolves its own Java class.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				// The cache field is passed by ref so FindClass can store the looked-up class and
				// reuse it on later reads.
				return JNIEnv.FindClass ("honeywell/connection/Connection_Bluetooth", ref java_class_handle);
			}
		}
		/// <summary>
		/// ThresholdClass and ThresholdType identify the Java class and managed type this binding
		/// targets; members compare GetType() with ThresholdType to choose between virtual and
		/// non-virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Connection_Bluetooth); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of constructing a new one; transfer says
		/// how ownership of javaReference is handled.
		/// </summary>
		protected Connection_Bluetooth (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor ID for the (boolean, boolean, String) signature, looked up only on the path
		/// that builds a plain Connection_Bluetooth.
		/// </summary>
		static IntPtr id_ctor_ZZLjava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='honeywell.connection']/class[@name='Connection_Bluetooth']/constructor[@name='Connection_Bluetooth' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(ZZLjava/lang/String;)V", "")]
		protected unsafe Connection_Bluetooth (bool p0, bool p1, string p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this wrapper, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// The string becomes a Java local reference that must stay valid until the Java
			// constructor has run; the finally block deletes it whether creation succeeds or
			// throws.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				// For a managed subclass, creation goes by the subclass's own type, so the Java
				// class instantiated is the one matching that subclass rather than plain
				// Connection_Bluetooth, with the same signature and arguments.
				if (GetType () != typeof (Connection_Bluetooth)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(ZZLjava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// SetHandle attaches the new reference to this wrapper, taking over the local
					// reference, before FinishCreateInstance completes construction with the same
					// arguments.
					JNIEnv.FinishCreateInstance (Handle, "(ZZLjava/lang/String;)V", __args);
					return;
				}

				// A plain Connection_Bluetooth uses the constructor ID from class_ref, resolved on
				// first use and then cached.
				if (id_ctor_ZZLjava_lang_String_ == IntPtr.Zero)
					id_ctor_ZZLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(ZZLjava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_ZZLjava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_ZZLjava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}


		/// <summary>
		/// Delegate for Java's getFriendlyName callback, kept in a static field so it is built once
		/// and stays reachable while Java may call it.
		/// </summary>
		static Delegate cb_getFriendlyName;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on FriendlyName; the delegate is
		/// created lazily on the first request and returned from the cache afterwards.
		/// </summary>
		static Delegate GetGetFriendlyNameHandler ()
		{
			if (cb_getFriendlyName == null)
				cb_getFriendlyName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFriendlyName);
			return cb_getFriendlyName;
		}

		static IntPtr n_GetFriendlyName (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference still belongs to the Java caller; GetObject
			// yields the managed wrapper for that Java object.
			Connection_Bluetooth __this = global::Java.Lang.Object.GetObject<Honeywell.Connection.Connection_Bluetooth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is handed back to Java as a newly created Java string reference.
			return JNIEnv.NewString (__this.FriendlyName);
		}
#pragma warning restore 0169

		static IntPtr id_getFriendlyName;
		/// <summary>
		/// Virtual, so a managed subclass may override it; Java calls on such an object reach the
		/// override through n_GetFriendlyName.
		/// </summary>
		public virtual unsafe string FriendlyName {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='Connection_Bluetooth']/method[@name='getFriendlyName' and count(parameter)=0]"
			[Register ("getFriendlyName", "()Ljava/lang/String;", "GetGetFriendlyNameHandler")]
			get {
				if (id_getFriendlyName == IntPtr.Zero)
					id_getFriendlyName = JNIEnv.GetMethodID (class_ref, "getFriendlyName", "()Ljava/lang/String;");
				try {
				
					// If the object is exactly Connection_Bluetooth, an ordinary virtual call is
					// made. Otherwise the object is a managed subclass whose Java side routes
					// getFriendlyName back to the override, so the Java implementation is called
					// non-virtually on ThresholdClass. That branch looks up the method ID again on
					// every call instead of using the cached one.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFriendlyName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFriendlyName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getHasData;
#pragma warning disable 0169
		static Delegate GetGetHasDataHandler ()
		{
			if (cb_getHasData == null)
				cb_getHasData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetHasData);
			return cb_getHasData;
		}

		/// <summary>
		/// Lets Java read HasData from a managed subclass that overrides it.
		/// </summary>
		static bool n_GetHasData (IntPtr jnienv, IntPtr native__this)
		{
			Connection_Bluetooth __this = global::Java.Lang.Object.GetObject<Honeywell.Connection.Connection_Bluetooth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasData;
		}
#pragma warning restore 0169

		static IntPtr id_getHasData;
		protected override unsafe bool HasData {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='Connection_Bluetooth']/method[@name='getHasData' and count(parameter)=0]"
			[Register ("getHasData", "()Z", "GetGetHasDataHandler")]
			get {
				if (id_getHasData == IntPtr.Zero)
					id_getHasData = JNIEnv.GetMethodID (class_ref, "getHasData", "()Z");
				try {
				
					// Same dispatch rule as FriendlyName: a virtual call for the exact type, and a
					// non-virtual call on the Java class for subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_getHasData);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHasData", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_getRemoteEnd;
#pragma warning disable 0169
		static Delegate GetGetRemoteEndHandler ()
		{
			if (cb_getRemoteEnd == null)
				cb_getRemoteEnd = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRemoteEnd);
			return cb_getRemoteEnd;
		}

		/// <summary>
		/// Forwards Java's getRemoteEnd to the managed RemoteEnd property and converts the result
		/// to a Java string.
		/// </summary>
		static IntPtr n_GetRemoteEnd (IntPtr jnienv, IntPtr native__this)
		{
			Connection_Bluetooth __this = global::Java.Lang.Object.GetObject<Honeywell.Connection.Connection_Bluetooth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RemoteEnd);
		}
#pragma warning restore 0169

		static IntPtr id_getRemoteEnd;
		/// <summary>
		/// Read-only from C#; a subclass override is what Java sees through n_GetRemoteEnd.
		/// </summary>
		public virtual unsafe string RemoteEnd {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='Connection_Bluetooth']/method[@name='getRemoteEnd' and count(parameter)=0]"
			[Register ("getRemoteEnd", "()Ljava/lang/String;", "GetGetRemoteEndHandler")]
			get {
				if (id_getRemoteEnd == IntPtr.Zero)
					id_getRemoteEnd = JNIEnv.GetMethodID (class_ref, "getRemoteEnd", "()Ljava/lang/String;");
				try {
				
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRemoteEnd), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRemoteEnd", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_close_Z;
#pragma warning disable 0169
		static Delegate GetClose_ZHandler ()
		{
			if (cb_close_Z == null)
				cb_close_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Close_Z);
			return cb_close_Z;
		}

		/// <summary>
		/// Forwards Java's close(boolean) to the managed Close, so a subclass override also runs
		/// for calls made on the Java side.
		/// </summary>
		static void n_Close_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Connection_Bluetooth __this = global::Java.Lang.Object.GetObject<Honeywell.Connection.Connection_Bluetooth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close (p0);
		}
#pragma warning restore 0169

		static IntPtr id_close_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='Connection_Bluetooth']/method[@name='close' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("close", "(Z)V", "GetClose_ZHandler")]
		protected override unsafe void Close (bool p0)
		{
			if (id_close_Z == IntPtr.Zero)
				id_close_Z = JNIEnv.GetMethodID (class_ref, "close", "(Z)V");
			try {
				// One JValue slot for the boolean argument, used by both dispatch branches below.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_close_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "(Z)V"), __args);
			} finally {
			}
		}

		static Delegate cb_configCompact;
#pragma warning disable 0169
		static Delegate GetConfigCompactHandler ()
		{
			if (cb_configCompact == null)
				cb_configCompact = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ConfigCompact);
			return cb_configCompact;
		}

		/// <summary>
		/// The three config callbacks share one shape: recover the wrapper, call the managed
		/// method, and return its string as a new Java string.
		/// </summary>
		static IntPtr n_ConfigCompact (IntPtr jnienv, IntPtr native__this)
		{
			Connection_Bluetooth __this = global::Java.Lang.Object.GetObject<Honeywell.Connection.Connection_Bluetooth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ConfigCompact ());
		}
#pragma warning restore 0169

		static IntPtr id_configCompact;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='Connection_Bluetooth']/method[@name='configCompact' and count(parameter)=0]"
		[Register ("configCompact", "()Ljava/lang/String;", "GetConfigCompactHandler")]
		protected override unsafe string ConfigCompact ()
		{
			if (id_configCompact == IntPtr.Zero)
				id_configCompact = JNIEnv.GetMethodID (class_ref, "configCompact", "()Ljava/lang/String;");
			try {
				// Exact-type objects take the cached-ID virtual call; subclasses call the Java
				// implementation non-virtually so an override that calls base does not recurse.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_configCompact), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "configCompact", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_configDetail;
#pragma warning disable 0169
		static Delegate GetConfigDetailHandler ()
		{
			if (cb_configDetail == null)
				cb_configDetail = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ConfigDetail);
			return cb_configDetail;
		}

		static IntPtr n_ConfigDetail (IntPtr jnienv, IntPtr native__this)
		{
			Connection_Bluetooth __this = global::Java.Lang.Object.GetObject<Honeywell.Connection.Connection_Bluetooth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ConfigDetail ());
		}
#pragma warning restore 0169

		static IntPtr id_configDetail;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='Connection_Bluetooth']/method[@name='configDetail' and count(parameter)=0]"
		[Register ("configDetail", "()Ljava/lang/String;", "GetConfigDetailHandler")]
		protected override unsafe string ConfigDetail ()
		{
			if (id_configDetail == IntPtr.Zero)
				id_configDetail = JNIEnv.GetMethodID (class_ref, "configDetail", "()Ljava/lang/String;");
			try {
				// Same branch as ConfigCompact, differing only in the Java method name.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_configDetail), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "configDetail", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_configSummary;
#pragma warning disable 0169
		static Delegate GetConfigSummaryHandler ()
		{
			if (cb_configSummary == null)
				cb_configSummary = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ConfigSummary);
			return cb_configSummary;
		}

		static IntPtr n_ConfigSummary (IntPtr jnienv, IntPtr native__this)
		{
			Connection_Bluetooth __this = global::Java.Lang.Object.GetObject<Honeywell.Connection.Connection_Bluetooth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ConfigSummary ());
		}
#pragma warning restore 0169

		static IntPtr id_configSummary;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='Connection_Bluetooth']/method[@name='configSummary' and count(parameter)=0]"
		[Register ("configSummary", "()Ljava/lang/String;", "GetConfigSummaryHandler")]
		protected override unsafe string ConfigSummary ()
		{
			if (id_configSummary == IntPtr.Zero)
				id_configSummary = JNIEnv.GetMethodID (class_ref, "configSummary", "()Ljava/lang/String;");
			try {
				// Same branch as ConfigCompact and ConfigDetail, differing only in the Java method
				// name.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_configSummary), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "configSummary", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Static methods need no choice of dispatch; the ID comes from GetStaticMethodID and is
		/// cached like the instance method IDs.
		/// </summary>
		static IntPtr id_createClient_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='Connection_Bluetooth']/method[@name='createClient' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("createClient", "(Ljava/lang/String;)Lhoneywell/connection/Connection_Bluetooth;", "")]
		public static unsafe Honeywell.Connection.Connection_Bluetooth CreateClient (string p0)
		{
			if (id_createClient_Ljava_lang_String_ == IntPtr.Zero)
				id_createClient_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "createClient", "(Ljava/lang/String;)Lhoneywell/connection/Connection_Bluetooth;");
			// Local reference for the argument string, deleted in finally once the static call has
			// returned.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// TransferLocalRef gives the returned local reference to the wrapper that
				// GetObject produces for the caller.
				global::Honeywell.Connection.Connection_Bluetooth __ret = global::Java.Lang.Object.GetObject<global::Honeywell.Connection.Connection_Bluetooth> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createClient_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The two-argument overload keeps its own cached ID because its JNI signature adds a
		/// trailing boolean.
		/// </summary>
		static IntPtr id_createClient_Ljava_lang_String_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='Connection_Bluetooth']/method[@name='createClient' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("createClient", "(Ljava/lang/String;Z)Lhoneywell/connection/Connection_Bluetooth;", "")]
		public static unsafe Honeywell.Connection.Connection_Bluetooth CreateClient (string p0, bool p1)
		{
			if (id_createClient_Ljava_lang_String_Z == IntPtr.Zero)
				id_createClient_Ljava_lang_String_Z = JNIEnv.GetStaticMethodID (class_ref, "createClient", "(Ljava/lang/String;Z)Lhoneywell/connection/Connection_Bluetooth;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				global::Honeywell.Connection.Connection_Bluetooth __ret = global::Java.Lang.Object.GetObject<global::Honeywell.Connection.Connection_Bluetooth> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createClient_Ljava_lang_String_Z, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_createServer_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='Connection_Bluetooth']/method[@name='createServer' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("createServer", "(I)Lhoneywell/connection/Connection_Bluetooth;", "")]
		public static unsafe Honeywell.Connection.Connection_Bluetooth CreateServer (int p0)
		{
			// Only an int argument is passed, so there is no Java reference to create or delete.
			if (id_createServer_I == IntPtr.Zero)
				id_createServer_I = JNIEnv.GetStaticMethodID (class_ref, "createServer", "(I)Lhoneywell/connection/Connection_Bluetooth;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return global::Java.Lang.Object.GetObject<Honeywell.Connection.Connection_Bluetooth> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createServer_I, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_innerListen;
#pragma warning disable 0169
		static Delegate GetInnerListenHandler ()
		{
			if (cb_innerListen == null)
				cb_innerListen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_InnerListen);
			return cb_innerListen;
		}

		/// <summary>
		/// Java calls to innerListen on a managed subclass reach its override here.
		/// </summary>
		static bool n_InnerListen (IntPtr jnienv, IntPtr native__this)
		{
			Connection_Bluetooth __this = global::Java.Lang.Object.GetObject<Honeywell.Connection.Connection_Bluetooth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.InnerListen ();
		}
#pragma warning restore 0169

		static IntPtr id_innerListen;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='Connection_Bluetooth']/method[@name='innerListen' and count(parameter)=0]"
		[Register ("innerListen", "()Z", "GetInnerListenHandler")]
		protected override unsafe bool InnerListen ()
		{
			if (id_innerListen == IntPtr.Zero)
				id_innerListen = JNIEnv.GetMethodID (class_ref, "innerListen", "()Z");
			try {
			
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_innerListen);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "innerListen", "()Z"));
			} finally {
			}
		}

		static Delegate cb_innerOpen;
#pragma warning disable 0169
		static Delegate GetInnerOpenHandler ()
		{
			if (cb_innerOpen == null)
				cb_innerOpen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_InnerOpen);
			return cb_innerOpen;
		}

		/// <summary>
		/// Java calls to innerOpen on a managed subclass reach its override here.
		/// </summary>
		static bool n_InnerOpen (IntPtr jnienv, IntPtr native__this)
		{
			Connection_Bluetooth __this = global::Java.Lang.Object.GetObject<Honeywell.Connection.Connection_Bluetooth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.InnerOpen ();
		}
#pragma warning restore 0169

		static IntPtr id_innerOpen;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='Connection_Bluetooth']/method[@name='innerOpen' and count(parameter)=0]"
		[Register ("innerOpen", "()Z", "GetInnerOpenHandler")]
		protected override unsafe bool InnerOpen ()
		{
			if (id_innerOpen == IntPtr.Zero)
				id_innerOpen = JNIEnv.GetMethodID (class_ref, "innerOpen", "()Z");
			try {
			
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_innerOpen);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "innerOpen", "()Z"));
			} finally {
			}
		}

		static Delegate cb_innerRead_arrayB;
#pragma warning disable 0169
		static Delegate GetInnerRead_arrayBHandler ()
		{
			if (cb_innerRead_arrayB == null)
				cb_innerRead_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_InnerRead_arrayB);
			return cb_innerRead_arrayB;
		}

		/// <summary>
		/// Java passes in an array; GetArray copies it into a managed byte[] for the override to
		/// work on.
		/// </summary>
		static int n_InnerRead_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Connection_Bluetooth __this = global::Java.Lang.Object.GetObject<Honeywell.Connection.Connection_Bluetooth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.InnerRead (p0);
			// Copying back makes the override's writes visible to the Java caller; without it the
			// Java array would keep its old contents. When p0 is null nothing is copied.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_innerRead_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='Connection_Bluetooth']/method[@name='innerRead' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("innerRead", "([B)I", "GetInnerRead_arrayBHandler")]
		protected override unsafe int InnerRead (byte[] p0)
		{
			if (id_innerRead_arrayB == IntPtr.Zero)
				id_innerRead_arrayB = JNIEnv.GetMethodID (class_ref, "innerRead", "([B)I");
			// The managed buffer is copied into a new Java array for the duration of the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				int __ret;
				// The int result comes from whichever dispatch branch runs and is returned after
				// the finally block has copied the array back.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_innerRead_arrayB, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "innerRead", "([B)I"), __args);
				return __ret;
			} finally {
				// The Java array's contents overwrite p0, so bytes the Java method stored reach
				// the caller; the temporary local reference is then deleted.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		static Delegate cb_innerWrite_arrayB;
#pragma warning disable 0169
		static Delegate GetInnerWrite_arrayBHandler ()
		{
			if (cb_innerWrite_arrayB == null)
				cb_innerWrite_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InnerWrite_arrayB);
			return cb_innerWrite_arrayB;
		}

		/// <summary>
		/// Mirrors n_InnerRead_arrayB: the array is copied in for the managed InnerWrite and copied
		/// back afterwards, with no return value.
		/// </summary>
		static void n_InnerWrite_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Connection_Bluetooth __this = global::Java.Lang.Object.GetObject<Honeywell.Connection.Connection_Bluetooth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.InnerWrite (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		static IntPtr id_innerWrite_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='Connection_Bluetooth']/method[@name='innerWrite' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("innerWrite", "([B)V", "GetInnerWrite_arrayBHandler")]
		protected override unsafe void InnerWrite (byte[] p0)
		{
			if (id_innerWrite_arrayB == IntPtr.Zero)
				id_innerWrite_arrayB = JNIEnv.GetMethodID (class_ref, "innerWrite", "([B)V");
			// As in InnerRead, the buffer crosses as a temporary Java array.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_innerWrite_arrayB, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "innerWrite", "([B)V"), __args);
			} finally {
				// Copying back happens even for a write, so any change the Java side made to the
				// array shows up in p0.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

	}
}
