/*
 * Wraps a Java object of the honeywell.connection.ConnectionBase type so its protected members can
 * be called from managed code. Each override looks up its Java method ID once and caches it in a
 * static field. It then invokes the Java method of the same name and signature on Handle through
 * JNI, converting arguments and results between managed and Java forms. Byte arrays cross as
 * temporary Java copies whose contents are copied back into the managed buffer after the call.
 */
using System;
using Android.Runtime;

namespace Honeywell.Connection
{
	// Metadata.xml XPath class reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']"
	[global::Android.Runtime.Register ("honeywell/connection/ConnectionBase", DoNotGenerateAcw=true)]
	internal class ConnectionBaseInvoker : global::Honeywell.Connection.ConnectionBase {


		/// <summary>
		/// Method IDs, one per bound Java method, each resolved from class_ref on first use and
		/// reused afterwards; IntPtr.Zero means the lookup has not happened yet.
		/// </summary>
		static  IntPtr id_getHasData;
		static  IntPtr id_close_Z;
		static  IntPtr id_configCompact;
		static  IntPtr id_configDetail;
		static  IntPtr id_configSummary;
		static  IntPtr id_innerListen;
		static  IntPtr id_innerOpen;
		static  IntPtr id_innerRead_arrayB;
		static  IntPtr id_innerWrite_arrayB;
		/// <summary>
		/// Wraps a Java reference that already exists; transfer tells the base class how to treat
		/// ownership of that handle.
		/// </summary>
		public ConnectionBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
		
		/// <summary>
		/// Names the invoker itself as the managed type bound to the wrapped Java object.
		/// </summary>
		protected override System.Type ThresholdType { get { return typeof (ConnectionBaseInvoker); } }
		
	// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='getHasData' and count(parameter)=0]"
	protected override unsafe bool HasData {
		[Register ("getHasData", "()Z", "GetGetHasDataHandler")]
		get {
			// The first call pays for GetMethodID and stores the ID, so every later call skips the
			// lookup.
			if (id_getHasData == IntPtr.Zero)
				id_getHasData = JNIEnv.GetMethodID (class_ref, "getHasData", "()Z");
			try {

				// A plain virtual JNI call, so Java dispatches to whatever class the wrapped
				// object really has.
				return JNIEnv.CallBooleanMethod (Handle, id_getHasData);
			} finally {
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='close' and count(parameter)=1 and parameter[1][@type='boolean']]"
	[Register ("close", "(Z)V", "GetClose_ZHandler")]
	protected override unsafe void Close (bool p0)
	{
		if (id_close_Z == IntPtr.Zero)
			id_close_Z = JNIEnv.GetMethodID (class_ref, "close", "(Z)V");
		try {
			// The JValue array lives on the stack and holds exactly one slot, matching the single
			// boolean in the (Z)V signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
						JNIEnv.CallVoidMethod  (Handle, id_close_Z, __args);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='configCompact' and count(parameter)=0]"
	[Register ("configCompact", "()Ljava/lang/String;", "GetConfigCompactHandler")]
	protected override unsafe string ConfigCompact ()
	{
		if (id_configCompact == IntPtr.Zero)
			id_configCompact = JNIEnv.GetMethodID (class_ref, "configCompact", "()Ljava/lang/String;");
		try {
			// The Java string comes back as a local reference; TransferLocalRef lets GetString
			// convert it and release that reference, so repeated calls do not pile up local
			// references.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_configCompact), JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='configDetail' and count(parameter)=0]"
	[Register ("configDetail", "()Ljava/lang/String;", "GetConfigDetailHandler")]
	protected override unsafe string ConfigDetail ()
	{
		if (id_configDetail == IntPtr.Zero)
			id_configDetail = JNIEnv.GetMethodID (class_ref, "configDetail", "()Ljava/lang/String;");
		try {
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_configDetail), JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='configSummary' and count(parameter)=0]"
	[Register ("configSummary", "()Ljava/lang/String;", "GetConfigSummaryHandler")]
	protected override unsafe string ConfigSummary ()
	{
		if (id_configSummary == IntPtr.Zero)
			id_configSummary = JNIEnv.GetMethodID (class_ref, "configSummary", "()Ljava/lang/String;");
		try {
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_configSummary), JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='innerListen' and count(parameter)=0]"
	[Register ("innerListen", "()Z", "GetInnerListenHandler")]
	protected override unsafe bool InnerListen ()
	{
		if (id_innerListen == IntPtr.Zero)
			id_innerListen = JNIEnv.GetMethodID (class_ref, "innerListen", "()Z");
		try {

			return JNIEnv.CallBooleanMethod (Handle, id_innerListen);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='innerOpen' and count(parameter)=0]"
	[Register ("innerOpen", "()Z", "GetInnerOpenHandler")]
	protected override unsafe bool InnerOpen ()
	{
		if (id_innerOpen == IntPtr.Zero)
			id_innerOpen = JNIEnv.GetMethodID (class_ref, "innerOpen", "()Z");
		try {

			return JNIEnv.CallBooleanMethod (Handle, id_innerOpen);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='innerRead' and count(parameter)=1 and parameter[1][@type='byte[]']]"
	[Register ("innerRead", "([B)I", "GetInnerRead_arrayBHandler")]
	protected override unsafe int InnerRead (byte[] p0)
	{
		if (id_innerRead_arrayB == IntPtr.Zero)
			id_innerRead_arrayB = JNIEnv.GetMethodID (class_ref, "innerRead", "([B)I");
		// The managed buffer is copied into a new Java byte array, since the Java method can only
		// work on a Java array.
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			int __ret = JNIEnv.CallIntMethod (Handle, id_innerRead_arrayB, __args);
			return __ret;
		} finally {
			// Copying back after the call lets the caller see any bytes the Java method stored in
			// the array; with a null buffer nothing is copied back.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.connection']/class[@name='ConnectionBase']/method[@name='innerWrite' and count(parameter)=1 and parameter[1][@type='byte[]']]"
	[Register ("innerWrite", "([B)V", "GetInnerWrite_arrayBHandler")]
	protected override unsafe void InnerWrite (byte[] p0)
	{
		if (id_innerWrite_arrayB == IntPtr.Zero)
			id_innerWrite_arrayB = JNIEnv.GetMethodID (class_ref, "innerWrite", "([B)V");
		// innerWrite gets the same copy-in and copy-back handling as innerRead, so any change the
		// Java side makes to the array reaches the managed buffer.
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_innerWrite_arrayB, __args);
		} finally {
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}

		}
}
