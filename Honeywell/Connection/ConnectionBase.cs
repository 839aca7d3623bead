/*
 * Binds the Java class ConnectionBase for .NET in both directions. Calls from C# on Open, Close,
 * Read and Write go through JNI to the Java methods. For each registered member, a handler lets
 * Java's calls reach a managed override. Each public method resolves its method ID once into a
 * static field, then calls either virtually or, for another runtime type, nonvirtually on
 * ThresholdClass. Byte arrays cross as a new Java array that is copied back into the managed one
 * afterwards. The protected abstract members have only the Java-to-managed path, and subclasses
 * supply their bodies.
 */
using System;
using Android.Runtime;

namespace Honeywell.Connection
{
	// Metadata.xml XPath class reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']"
	[global::Android.Runtime.Register ("honeywell/connection/ConnectionBase", DoNotGenerateAcw=true)]
	public abstract class ConnectionBase : Java.Lang.Object {

		/// <summary>
		/// Filled in by FindClass on first use. Connection_Bluetooth and ConnectionBaseInvoker
		/// resolve their method IDs against this class unless they hide it with their own.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// JNIEnv.FindClass gets java_class_handle by ref, so the first read looks the class up and
		/// stores the handle, and later reads return the stored one. Every cached method ID below
		/// is resolved against this class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("honeywell/connection/ConnectionBase", ref java_class_handle);
			}
		}

		/// <summary>
		/// Open, Close, Read and Write compare GetType() with ThresholdType. When they differ, the
		/// call goes nonvirtually to this Java class. So a managed subclass that calls the base
		/// member runs the Java implementation instead of being dispatched back into its own
		/// override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ConnectionBase); }
		}

		/// <summary>
		/// Wraps an existing Java object. The class is abstract, so a Java object whose class has
		/// no binding of its own is wrapped in ConnectionBaseInvoker.
		/// </summary>
		protected ConnectionBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Created on the first GetOpenHandler call and then kept, so the same delegate is handed
		/// out on every later call.
		/// </summary>
		static Delegate cb_open;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in Open's Register attribute. The delegate it returns is how
		/// Java's open() on a managed subclass is routed into n_Open.
		/// </summary>
		static Delegate GetOpenHandler ()
		{
			if (cb_open == null)
				cb_open = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Open);
			return cb_open;
		}

		/// <summary>
		/// GetObject finds the managed object behind native__this without taking over the JNI
		/// reference, which stays with the calling Java frame. The call to Open is virtual, so a
		/// subclass override runs.
		/// </summary>
		static bool n_Open (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Connection.ConnectionBase __this = global::Java.Lang.Object.GetObject<global::Honeywell.Connection.ConnectionBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Open ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first Open call resolves it; after that the ID is reused for every
		/// instance.
		/// </summary>
		static IntPtr id_open;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='open' and count(parameter)=0]"
		/// <summary>
		/// Opens the connection to the remote end. True once it is open; a failure to reach the
		/// remote end comes back as the Java exception the library throws.
		/// </summary>
		[Register ("open", "()Z", "GetOpenHandler")]
		public virtual unsafe bool Open ()
		{
			if (id_open == IntPtr.Zero)
				id_open = JNIEnv.GetMethodID (class_ref, "open", "()Z");
			try {

				// For an object whose runtime type is ThresholdType, the cached id_open is used.
				// For any other type, the ID is looked up on ThresholdClass on every call, because
				// id_open belongs to class_ref and a subclass may name a different class.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_open);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "open", "()Z"));
			} finally {
			}
		}

		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Same route as n_Open, for Java's close() with no argument.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Connection.ConnectionBase __this = global::Java.Lang.Object.GetObject<global::Honeywell.Connection.ConnectionBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		static IntPtr id_close;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='close' and count(parameter)=0]"
		/// <summary>
		/// Closes the connection once the remote end has taken everything written to it.
		/// </summary>
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Resolved with the "()V" signature, so this ID is distinct from the close(boolean)
			// overload further down.
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_close);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
			} finally {
			}
		}

		static Delegate cb_read_arrayB;
#pragma warning disable 0169
		static Delegate GetRead_arrayBHandler ()
		{
			if (cb_read_arrayB == null)
				cb_read_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_Read_arrayB);
			return cb_read_arrayB;
		}

		/// <summary>
		/// Bridges Java's read(byte[]) into a managed override of Read.
		/// </summary>
		static int n_Read_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Honeywell.Connection.ConnectionBase __this = global::Java.Lang.Object.GetObject<global::Honeywell.Connection.ConnectionBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a managed byte[] from the Java array, so the override works on a
			// copy rather than on Java's array.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.Read (p0);
			// Copying the managed array back into the Java array is what hands the bytes the
			// override stored to the Java caller; for a null array there is nothing to copy.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_read_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='read' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		/// <summary>
		/// Reads what the remote end has sent into p0 and returns the number of bytes read (0 when
		/// nothing came in time). The bytes reach p0 through the copy-back in finally.
		/// </summary>
		[Register ("read", "([B)I", "GetRead_arrayBHandler")]
		public virtual unsafe int Read (byte[] p0)
		{
			if (id_read_arrayB == IntPtr.Zero)
				id_read_arrayB = JNIEnv.GetMethodID (class_ref, "read", "([B)I");
			// NewArray creates a Java array holding p0's bytes as a local reference. The Java read
			// fills that array, not p0 itself.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// One JValue slot for read's single argument. The stack memory lasts until Read
				// returns, which covers the JNI call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_read_arrayB, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "read", "([B)I"), __args);
				return __ret;
			} finally {
				if (p0 != null) {
					// Example: p0 has 64 bytes, and the Java read fills 10 and returns 10. All 64
					// bytes are copied back, so p0[0..9] hold the new data and p0[10..63] keep
					// what they held; the caller uses the returned 10 to know how many count. The
					// local reference is then deleted so repeated reads do not build up local
					// references.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		static Delegate cb_write_arrayB;
#pragma warning disable 0169
		static Delegate GetWrite_arrayBHandler ()
		{
			if (cb_write_arrayB == null)
				cb_write_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Write_arrayB);
			return cb_write_arrayB;
		}

		/// <summary>
		/// Bridges Java's write(byte[]) into a managed override of Write, with the same copy-in and
		/// copy-back as n_Read_arrayB.
		/// </summary>
		static void n_Write_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Honeywell.Connection.ConnectionBase __this = global::Java.Lang.Object.GetObject<global::Honeywell.Connection.ConnectionBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Write (p0);
			// If the override changed bytes in p0, the copy-back makes those changes visible in
			// the Java caller's array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		static IntPtr id_write_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='write' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		/// <summary>
		/// Sends p0 to the remote end (for a printer: the job to print). Throws the library's
		/// Java exception when the connection is not open.
		/// </summary>
		[Register ("write", "([B)V", "GetWrite_arrayBHandler")]
		public virtual unsafe void Write (byte[] p0)
		{
			if (id_write_arrayB == IntPtr.Zero)
				id_write_arrayB = JNIEnv.GetMethodID (class_ref, "write", "([B)V");
			// As in Read, p0 travels as a new Java array. The finally below also copies that array
			// back into p0 before releasing it, so any change the Java write makes to its argument
			// shows up in p0.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_write_arrayB, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "write", "([B)V"), __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// The members below are what each kind of connection implements (Connection_Bluetooth
		// overrides them; ConnectionBaseInvoker calls the Java object's own implementation).

		static Delegate cb_getHasData;
#pragma warning disable 0169
		static Delegate GetGetHasDataHandler ()
		{
			if (cb_getHasData == null)
				cb_getHasData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetHasData);
			return cb_getHasData;
		}

		/// <summary>
		/// Java's getHasData() on a managed subclass lands here and returns that subclass's HasData
		/// override.
		/// </summary>
		static bool n_GetHasData (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Connection.ConnectionBase __this = global::Java.Lang.Object.GetObject<global::Honeywell.Connection.ConnectionBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasData;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='getHasData' and count(parameter)=0]"
		protected abstract bool HasData {
			// The Register attribute sits on the getter, since the Java side is the method
			// getHasData.
			[Register ("getHasData", "()Z", "GetGetHasDataHandler")] get;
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
		/// The Java boolean arrives already as a C# bool, so p0 is passed straight to the
		/// Close(bool) override; its "(Z)V" signature keeps it apart from Close().
		/// </summary>
		static void n_Close_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Honeywell.Connection.ConnectionBase __this = global::Java.Lang.Object.GetObject<global::Honeywell.Connection.ConnectionBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='close' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("close", "(Z)V", "GetClose_ZHandler")]
		protected abstract void Close (bool p0);

		static Delegate cb_configCompact;
#pragma warning disable 0169
		static Delegate GetConfigCompactHandler ()
		{
			if (cb_configCompact == null)
				cb_configCompact = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ConfigCompact);
			return cb_configCompact;
		}

		static IntPtr n_ConfigCompact (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Connection.ConnectionBase __this = global::Java.Lang.Object.GetObject<global::Honeywell.Connection.ConnectionBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString turns the override's string into a new Java string reference, which is
			// returned to the Java caller.
			return JNIEnv.NewString (__this.ConfigCompact ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='configCompact' and count(parameter)=0]"
		[Register ("configCompact", "()Ljava/lang/String;", "GetConfigCompactHandler")]
		protected abstract string ConfigCompact ();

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
			global::Honeywell.Connection.ConnectionBase __this = global::Java.Lang.Object.GetObject<global::Honeywell.Connection.ConnectionBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's string to Java the same way as n_ConfigCompact.
			return JNIEnv.NewString (__this.ConfigDetail ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='configDetail' and count(parameter)=0]"
		[Register ("configDetail", "()Ljava/lang/String;", "GetConfigDetailHandler")]
		protected abstract string ConfigDetail ();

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
			global::Honeywell.Connection.ConnectionBase __this = global::Java.Lang.Object.GetObject<global::Honeywell.Connection.ConnectionBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same string return path as n_ConfigCompact, for configSummary().
			return JNIEnv.NewString (__this.ConfigSummary ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='configSummary' and count(parameter)=0]"
		[Register ("configSummary", "()Ljava/lang/String;", "GetConfigSummaryHandler")]
		protected abstract string ConfigSummary ();

		static Delegate cb_innerListen;
#pragma warning disable 0169
		static Delegate GetInnerListenHandler ()
		{
			if (cb_innerListen == null)
				cb_innerListen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_InnerListen);
			return cb_innerListen;
		}

		static bool n_InnerListen (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Connection.ConnectionBase __this = global::Java.Lang.Object.GetObject<global::Honeywell.Connection.ConnectionBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's innerListen() on a managed subclass reaches the InnerListen override through
			// here.
			return __this.InnerListen ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='innerListen' and count(parameter)=0]"
		[Register ("innerListen", "()Z", "GetInnerListenHandler")]
		protected abstract bool InnerListen ();

		static Delegate cb_innerOpen;
#pragma warning disable 0169
		static Delegate GetInnerOpenHandler ()
		{
			if (cb_innerOpen == null)
				cb_innerOpen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_InnerOpen);
			return cb_innerOpen;
		}

		static bool n_InnerOpen (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Connection.ConnectionBase __this = global::Java.Lang.Object.GetObject<global::Honeywell.Connection.ConnectionBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's innerOpen() on a managed subclass reaches the InnerOpen override through
			// here.
			return __this.InnerOpen ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='innerOpen' and count(parameter)=0]"
		[Register ("innerOpen", "()Z", "GetInnerOpenHandler")]
		protected abstract bool InnerOpen ();

		static Delegate cb_innerRead_arrayB;
#pragma warning disable 0169
		static Delegate GetInnerRead_arrayBHandler ()
		{
			if (cb_innerRead_arrayB == null)
				cb_innerRead_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_InnerRead_arrayB);
			return cb_innerRead_arrayB;
		}

		static int n_InnerRead_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Honeywell.Connection.ConnectionBase __this = global::Java.Lang.Object.GetObject<global::Honeywell.Connection.ConnectionBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// InnerRead works on the managed copy made by GetArray. The copy-back below is the
			// only way the bytes it stores reach the Java caller's array.
			int __ret = __this.InnerRead (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='innerRead' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("innerRead", "([B)I", "GetInnerRead_arrayBHandler")]
		protected abstract int InnerRead (byte[] p0);

		static Delegate cb_innerWrite_arrayB;
#pragma warning disable 0169
		static Delegate GetInnerWrite_arrayBHandler ()
		{
			if (cb_innerWrite_arrayB == null)
				cb_innerWrite_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InnerWrite_arrayB);
			return cb_innerWrite_arrayB;
		}

		static void n_InnerWrite_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Honeywell.Connection.ConnectionBase __this = global::Java.Lang.Object.GetObject<global::Honeywell.Connection.ConnectionBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// After InnerWrite returns, the managed array is copied back, so changes the override
			// made to p0 reach the Java array.
			__this.InnerWrite (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='innerWrite' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("innerWrite", "([B)V", "GetInnerWrite_arrayBHandler")]
		protected abstract void InnerWrite (byte[] p0);
	}
}
