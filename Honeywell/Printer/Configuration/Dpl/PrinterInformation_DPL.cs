/*
 * Makes a Java printer-information object usable from C#. Each read-only property calls the Java
 * getter of the same name on the wrapped instance through JNI and converts the result: a Java
 * String becomes a string, a Java long stays a long, and a Java boolean becomes a bool. The
 * constructor creates the Java object from a ConnectionBase and binds its handle to this wrapper.
 * Every getter caches its JNI method ID in a static field on first use. It then calls virtually
 * when the object is exactly this type, and non-virtually on ThresholdClass when it is a managed
 * subclass. Each getter also has a static connector and an n_ callback, so Java code that calls an
 * overridden getter reaches the managed override.
 */
using System;
using Android.Runtime;

namespace Honeywell.Printer.Configuration.Dpl
{
	// Metadata.xml XPath class reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']"
	[global::Android.Runtime.Register ("honeywell/printer/configuration/dpl/PrinterInformation_DPL", DoNotGenerateAcw=true)]
	public class PrinterInformation_DPL : global::Honeywell.Printer.Configuration.Dpl.PrinterState_DPL {
		/// <summary>
		/// Cache for this type's Java class reference. The 'new' modifier hides the base class
		/// field of the same name, so this class and its base keep separate class handles. The
		/// field starts as IntPtr.Zero and is filled on the first read of class_ref.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method-ID lookup and the exact-type constructor path go through this property. The
		/// getters therefore all resolve against the same Java class, whatever the runtime type of
		/// the instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// FindClass does the lookup only while java_class_handle is still zero and writes
				// the result back through ref. Later reads return the stored reference without
				// another class search.
				return JNIEnv.FindClass ("honeywell/printer/configuration/dpl/PrinterInformation_DPL", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by the getters as the Java class for non-virtual calls made on behalf of managed
		/// subclasses. Returning class_ref means those calls run this class's Java implementation,
		/// not an override further down.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The getters compare GetType() against this value. An exact match means no managed
		/// override can exist, so an ordinary virtual JNI call is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PrinterInformation_DPL); }
		}

		/// <summary>
		/// Wraps an already existing Java object instead of creating one. The transfer value tells
		/// the base class whether to take over javaReference (for example TransferLocalRef) or
		/// leave it with the caller (DoNotTransfer).
		/// </summary>
		protected PrinterInformation_DPL (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java constructor that takes a ConnectionBase. It is looked up on the
		/// first direct construction of exactly this type and then reused by later instances.
		/// </summary>
		static IntPtr id_ctor_Lhoneywell_connection_ConnectionBase_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/constructor[@name='PrinterInformation_DPL' and count(parameter)=1 and parameter[1][@type='honeywell.connection.ConnectionBase']]"
		[Register (".ctor", "(Lhoneywell/connection/ConnectionBase;)V", "")]
		public unsafe PrinterInformation_DPL (global::Honeywell.Connection.ConnectionBase p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached to this wrapper. The
			// constructor then stops, because creating a second Java object would leave one of the
			// two unbound.
			if (Handle != IntPtr.Zero)
				return;

			// The try/finally only brackets the creation steps. Nothing is released in the finally
			// block, so a failure in any JNI call propagates to the caller with the Handle
			// possibly still zero.
			try {
				// The single argument is packed into a stack-allocated JValue array. That is
				// enough because both creation calls below finish before the constructor returns
				// and the stack memory goes away.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A managed subclass has its own Java class, so the instance is created from
				// GetType() rather than from class_ref. Otherwise the Java object would be of this
				// base class, and Java could not call back into the subclass's overrides.
				if (GetType () != typeof (PrinterInformation_DPL)) {
					// Creation runs in two steps. StartCreateInstance allocates the Java object,
					// and SetHandle binds it to this wrapper while taking ownership of the local
					// reference. Only afterwards does FinishCreateInstance run the Java
					// constructor, so a constructor that calls overridden members already finds
					// its managed peer.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lhoneywell/connection/ConnectionBase;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// This completes the subclass object with the same JNI signature and argument
					// array used to start it. Both calls must agree, or the wrong Java constructor
					// would run.
					JNIEnv.FinishCreateInstance (Handle, "(Lhoneywell/connection/ConnectionBase;)V", __args);
					// Returning here skips the class_ref path below, which would otherwise create
					// a second Java object for the same wrapper.
					return;
				}

				// The constructor ID is found by the name <init> and its JNI signature. If two
				// threads race here, both store the same ID, so the only cost is a repeated
				// lookup.
				if (id_ctor_Lhoneywell_connection_ConnectionBase_ == IntPtr.Zero)
					id_ctor_Lhoneywell_connection_ConnectionBase_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lhoneywell/connection/ConnectionBase;)V");
				// This is the same two-step creation as for subclasses, but it uses the cached
				// constructor ID on class_ref, because the object is exactly
				// PrinterInformation_DPL.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lhoneywell_connection_ConnectionBase_, __args),
						JniHandleOwnership.TransferLocalRef);
				// After this call Handle refers to a fully constructed Java object, and every
				// getter below depends on that: they all pass Handle as the JNI receiver.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lhoneywell_connection_ConnectionBase_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the connector delegate for AVRVersionInformation in a static field. This keeps the
		/// delegate reachable for as long as Java may call through the native method registered
		/// with it.
		/// </summary>
		static Delegate cb_getAVRVersionInformation;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on AVRVersionInformation names this method. The runtime calls it
		/// by that name when a managed subclass overrides the property and its Java class needs the
		/// native method bound.
		/// </summary>
		static Delegate GetGetAVRVersionInformationHandler ()
		{
			// The delegate is built once. JNINativeWrapper.CreateDelegate wraps
			// n_GetAVRVersionInformation so that a managed exception thrown during the callback is
			// handled at the JNI boundary rather than unwinding through Java frames.
			if (cb_getAVRVersionInformation == null)
				cb_getAVRVersionInformation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAVRVersionInformation);
			return cb_getAVRVersionInformation;
		}

		/// <summary>
		/// Java enters here when it calls getAVRVersionInformation on an object whose class comes
		/// from a managed subclass. jnienv and native__this are the usual JNI environment and
		/// receiver arguments.
		/// </summary>
		static IntPtr n_GetAVRVersionInformation (IntPtr jnienv, IntPtr native__this)
		{
			// GetObject finds or creates the managed wrapper for native__this. DoNotTransfer
			// leaves that reference owned by the JNI caller, which releases it when the native
			// method returns.
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the property dispatches to any managed override. NewString turns the managed
			// result into a new Java String local reference, which becomes the value Java
			// receives.
			return JNIEnv.NewString (__this.AVRVersionInformation);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI method ID for getAVRVersionInformation. It is resolved against class_ref on first
		/// use and shared by all instances, because method IDs belong to the class, not to an
		/// object.
		/// </summary>
		static IntPtr id_getAVRVersionInformation;
		/// <summary>
		/// Each read crosses into Java; only the method ID is kept on the managed side, so the
		/// string reflects what the Java object returns at that moment.
		/// </summary>
		public virtual unsafe string AVRVersionInformation {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getAVRVersionInformation' and count(parameter)=0]"
			[Register ("getAVRVersionInformation", "()Ljava/lang/String;", "GetGetAVRVersionInformationHandler")]
			get {
				// The ID from class_ref serves only the exact-type branch. The subclass branch
				// looks up its own ID from ThresholdClass on every read.
				if (id_getAVRVersionInformation == IntPtr.Zero)
					id_getAVRVersionInformation = JNIEnv.GetMethodID (class_ref, "getAVRVersionInformation", "()Ljava/lang/String;");
				// The empty finally block adds no cleanup. A Java exception raised by the call is
				// left to the JNI call helpers, and nothing here catches it.
				try {

					// A plain virtual call is right for exactly this type. For a subclass, the
					// Java override would route back through n_GetAVRVersionInformation into the
					// managed override, so a base.AVRVersionInformation call from that override
					// would recurse without end. The non-virtual call on ThresholdClass runs the
					// Java implementation instead. GetString with TransferLocalRef converts the
					// returned reference and then releases it.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAVRVersionInformation), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAVRVersionInformation", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for AbsoluteCounter. If two threads create it at once, the
		/// later store wins, and both delegates wrap the same callback.
		/// </summary>
		static Delegate cb_getAbsoluteCounter;
#pragma warning disable 0169
		static Delegate GetGetAbsoluteCounterHandler ()
		{
			if (cb_getAbsoluteCounter == null)
				cb_getAbsoluteCounter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetAbsoluteCounter);
			return cb_getAbsoluteCounter;
		}

		/// <summary>
		/// Callback for getAbsoluteCounter from Java on a managed-subclass instance. The long from
		/// the managed property goes back as a JNI jlong unchanged, since both are signed 64-bit
		/// and there is no reference to create or release.
		/// </summary>
		static long n_GetAbsoluteCounter (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AbsoluteCounter;
		}
#pragma warning restore 0169

		static IntPtr id_getAbsoluteCounter;
		/// <summary>
		/// The Java signature ()J means the value is read with CallLongMethod and returned as is.
		/// Unlike the string getters, there is no local reference to release afterwards.
		/// </summary>
		public virtual unsafe long AbsoluteCounter {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getAbsoluteCounter' and count(parameter)=0]"
			[Register ("getAbsoluteCounter", "()J", "GetGetAbsoluteCounterHandler")]
			get {
				if (id_getAbsoluteCounter == IntPtr.Zero)
					id_getAbsoluteCounter = JNIEnv.GetMethodID (class_ref, "getAbsoluteCounter", "()J");
				try {

					// Same dispatch rule as the string getters. An override in a subclass that
					// reads base.AbsoluteCounter reaches the Java implementation on ThresholdClass
					// and does not loop back into itself.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getAbsoluteCounter);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAbsoluteCounter", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for AbsoluteCounterDate, referenced by name from the Register
		/// attribute below and built on the first request.
		/// </summary>
		static Delegate cb_getAbsoluteCounterDate;
#pragma warning disable 0169
		static Delegate GetGetAbsoluteCounterDateHandler ()
		{
			if (cb_getAbsoluteCounterDate == null)
				cb_getAbsoluteCounterDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAbsoluteCounterDate);
			return cb_getAbsoluteCounterDate;
		}

		static IntPtr n_GetAbsoluteCounterDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result, including an override's value, becomes a new Java String for the
			// JNI caller.
			return JNIEnv.NewString (__this.AbsoluteCounterDate);
		}
#pragma warning restore 0169

		static IntPtr id_getAbsoluteCounterDate;
		/// <summary>
		/// The Java getter returns this date as a String, so the property hands back the text
		/// exactly as Java formatted it. No DateTime parsing happens here.
		/// </summary>
		public virtual unsafe string AbsoluteCounterDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getAbsoluteCounterDate' and count(parameter)=0]"
			[Register ("getAbsoluteCounterDate", "()Ljava/lang/String;", "GetGetAbsoluteCounterDateHandler")]
			get {
				if (id_getAbsoluteCounterDate == IntPtr.Zero)
					id_getAbsoluteCounterDate = JNIEnv.GetMethodID (class_ref, "getAbsoluteCounterDate", "()Ljava/lang/String;");
				try {

					// The exact-type branch uses the cached ID. The subclass branch resolves
					// getAbsoluteCounterDate on ThresholdClass and calls it non-virtually, so the
					// Java code runs rather than a managed override.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAbsoluteCounterDate), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAbsoluteCounterDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for AutoUpdateErrorString, filled lazily by
		/// GetGetAutoUpdateErrorStringHandler.
		/// </summary>
		static Delegate cb_getAutoUpdateErrorString;
#pragma warning disable 0169
		static Delegate GetGetAutoUpdateErrorStringHandler ()
		{
			if (cb_getAutoUpdateErrorString == null)
				cb_getAutoUpdateErrorString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAutoUpdateErrorString);
			return cb_getAutoUpdateErrorString;
		}

		static IntPtr n_GetAutoUpdateErrorString (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string from AutoUpdateErrorString, including a subclass override's
			// value, is turned into a new Java String local reference that Java receives as the
			// return value.
			return JNIEnv.NewString (__this.AutoUpdateErrorString);
		}
#pragma warning restore 0169

		static IntPtr id_getAutoUpdateErrorString;
		/// <summary>
		/// Another Java String getter on the same receiver. The string conversion and the reference
		/// release follow the pattern described for AVRVersionInformation.
		/// </summary>
		public virtual unsafe string AutoUpdateErrorString {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getAutoUpdateErrorString' and count(parameter)=0]"
			[Register ("getAutoUpdateErrorString", "()Ljava/lang/String;", "GetGetAutoUpdateErrorStringHandler")]
			get {
				// The ID is resolved against class_ref, the Java class of this type, and is reused
				// by every later read on any instance.
				if (id_getAutoUpdateErrorString == IntPtr.Zero)
					id_getAutoUpdateErrorString = JNIEnv.GetMethodID (class_ref, "getAutoUpdateErrorString", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAutoUpdateErrorString), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAutoUpdateErrorString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for Boot1Architecture.
		/// </summary>
		static Delegate cb_getBoot1Architecture;
#pragma warning disable 0169
		static Delegate GetGetBoot1ArchitectureHandler ()
		{
			if (cb_getBoot1Architecture == null)
				cb_getBoot1Architecture = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoot1Architecture);
			return cb_getBoot1Architecture;
		}

		static IntPtr n_GetBoot1Architecture (IntPtr jnienv, IntPtr native__this)
		{
			// GetObject maps native__this to its managed peer without taking the reference over,
			// so the JNI caller still owns native__this after this callback.
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Boot1Architecture);
		}
#pragma warning restore 0169

		static IntPtr id_getBoot1Architecture;
		/// <summary>
		/// Reads getBoot1Architecture on the wrapped Java object through JNI, with a new call on
		/// each read of the property.
		/// </summary>
		public virtual unsafe string Boot1Architecture {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getBoot1Architecture' and count(parameter)=0]"
			[Register ("getBoot1Architecture", "()Ljava/lang/String;", "GetGetBoot1ArchitectureHandler")]
			get {
				if (id_getBoot1Architecture == IntPtr.Zero)
					id_getBoot1Architecture = JNIEnv.GetMethodID (class_ref, "getBoot1Architecture", "()Ljava/lang/String;");
				try {

					// Exact-type instances call virtually with the cached ID. Subclass instances
					// call non-virtually on ThresholdClass, so a base call from an override runs
					// the Java getter.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBoot1Architecture), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoot1Architecture", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for Boot1PartNumber, returned by GetGetBoot1PartNumberHandler.
		/// </summary>
		static Delegate cb_getBoot1PartNumber;
#pragma warning disable 0169
		static Delegate GetGetBoot1PartNumberHandler ()
		{
			if (cb_getBoot1PartNumber == null)
				cb_getBoot1PartNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoot1PartNumber);
			return cb_getBoot1PartNumber;
		}

		static IntPtr n_GetBoot1PartNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed property, possibly overridden, to Java as a new String
			// reference.
			return JNIEnv.NewString (__this.Boot1PartNumber);
		}
#pragma warning restore 0169

		static IntPtr id_getBoot1PartNumber;
		/// <summary>
		/// The part number arrives as a Java String and is converted with GetString. A managed
		/// subclass may override this virtual property, and Java callers then reach that override
		/// through n_GetBoot1PartNumber.
		/// </summary>
		public virtual unsafe string Boot1PartNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getBoot1PartNumber' and count(parameter)=0]"
			[Register ("getBoot1PartNumber", "()Ljava/lang/String;", "GetGetBoot1PartNumberHandler")]
			get {
				if (id_getBoot1PartNumber == IntPtr.Zero)
					id_getBoot1PartNumber = JNIEnv.GetMethodID (class_ref, "getBoot1PartNumber", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBoot1PartNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoot1PartNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for Boot1Version.
		/// </summary>
		static Delegate cb_getBoot1Version;
#pragma warning disable 0169
		static Delegate GetGetBoot1VersionHandler ()
		{
			if (cb_getBoot1Version == null)
				cb_getBoot1Version = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoot1Version);
			return cb_getBoot1Version;
		}

		static IntPtr n_GetBoot1Version (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Boot1Version);
		}
#pragma warning restore 0169

		static IntPtr id_getBoot1Version;
		/// <summary>
		/// The version comes back as text. Any ordering or comparison of versions is left to the
		/// caller.
		/// </summary>
		public virtual unsafe string Boot1Version {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getBoot1Version' and count(parameter)=0]"
			[Register ("getBoot1Version", "()Ljava/lang/String;", "GetGetBoot1VersionHandler")]
			get {
				if (id_getBoot1Version == IntPtr.Zero)
					id_getBoot1Version = JNIEnv.GetMethodID (class_ref, "getBoot1Version", "()Ljava/lang/String;");
				try {

					// The subclass branch performs a GetMethodID lookup on every read instead of
					// using id_getBoot1Version. That is the only per-call lookup in this getter.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBoot1Version), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoot1Version", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for Boot2Architecture.
		/// </summary>
		static Delegate cb_getBoot2Architecture;
#pragma warning disable 0169
		static Delegate GetGetBoot2ArchitectureHandler ()
		{
			if (cb_getBoot2Architecture == null)
				cb_getBoot2Architecture = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoot2Architecture);
			return cb_getBoot2Architecture;
		}

		/// <summary>
		/// Java-to-managed bridge for getBoot2Architecture. It is reached only through the native
		/// method bound with the delegate from GetGetBoot2ArchitectureHandler.
		/// </summary>
		static IntPtr n_GetBoot2Architecture (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Boot2Architecture);
		}
#pragma warning restore 0169

		static IntPtr id_getBoot2Architecture;
		/// <summary>
		/// Same shape as Boot1Architecture but bound to the separate Java getter
		/// getBoot2Architecture. The two properties share no state beyond the class reference.
		/// </summary>
		public virtual unsafe string Boot2Architecture {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getBoot2Architecture' and count(parameter)=0]"
			[Register ("getBoot2Architecture", "()Ljava/lang/String;", "GetGetBoot2ArchitectureHandler")]
			get {
				if (id_getBoot2Architecture == IntPtr.Zero)
					id_getBoot2Architecture = JNIEnv.GetMethodID (class_ref, "getBoot2Architecture", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBoot2Architecture), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoot2Architecture", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for Boot2PartNumber.
		/// </summary>
		static Delegate cb_getBoot2PartNumber;
#pragma warning disable 0169
		static Delegate GetGetBoot2PartNumberHandler ()
		{
			if (cb_getBoot2PartNumber == null)
				cb_getBoot2PartNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoot2PartNumber);
			return cb_getBoot2PartNumber;
		}

		static IntPtr n_GetBoot2PartNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Boot2PartNumber);
		}
#pragma warning restore 0169

		static IntPtr id_getBoot2PartNumber;
		/// <summary>
		/// A Java String getter read through the cached ID for this exact type. For subclasses the
		/// Java implementation is called non-virtually.
		/// </summary>
		public virtual unsafe string Boot2PartNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getBoot2PartNumber' and count(parameter)=0]"
			[Register ("getBoot2PartNumber", "()Ljava/lang/String;", "GetGetBoot2PartNumberHandler")]
			get {
				if (id_getBoot2PartNumber == IntPtr.Zero)
					id_getBoot2PartNumber = JNIEnv.GetMethodID (class_ref, "getBoot2PartNumber", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBoot2PartNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoot2PartNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for Boot2Version.
		/// </summary>
		static Delegate cb_getBoot2Version;
#pragma warning disable 0169
		static Delegate GetGetBoot2VersionHandler ()
		{
			if (cb_getBoot2Version == null)
				cb_getBoot2Version = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoot2Version);
			return cb_getBoot2Version;
		}

		static IntPtr n_GetBoot2Version (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Boot2Version);
		}
#pragma warning restore 0169

		static IntPtr id_getBoot2Version;
		/// <summary>
		/// Returns getBoot2Version as a managed string. The returned local reference is released as
		/// soon as it has been converted.
		/// </summary>
		public virtual unsafe string Boot2Version {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getBoot2Version' and count(parameter)=0]"
			[Register ("getBoot2Version", "()Ljava/lang/String;", "GetGetBoot2VersionHandler")]
			get {
				if (id_getBoot2Version == IntPtr.Zero)
					id_getBoot2Version = JNIEnv.GetMethodID (class_ref, "getBoot2Version", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBoot2Version), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoot2Version", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for BuildDateTime.
		/// </summary>
		static Delegate cb_getBuildDateTime;
#pragma warning disable 0169
		static Delegate GetGetBuildDateTimeHandler ()
		{
			if (cb_getBuildDateTime == null)
				cb_getBuildDateTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBuildDateTime);
			return cb_getBuildDateTime;
		}

		static IntPtr n_GetBuildDateTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BuildDateTime);
		}
#pragma warning restore 0169

		static IntPtr id_getBuildDateTime;
		/// <summary>
		/// Date and time come back as one string from getBuildDateTime, in whatever format the Java
		/// side produces. Nothing here splits or parses it.
		/// </summary>
		public virtual unsafe string BuildDateTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getBuildDateTime' and count(parameter)=0]"
			[Register ("getBuildDateTime", "()Ljava/lang/String;", "GetGetBuildDateTimeHandler")]
			get {
				if (id_getBuildDateTime == IntPtr.Zero)
					id_getBuildDateTime = JNIEnv.GetMethodID (class_ref, "getBuildDateTime", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBuildDateTime), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBuildDateTime", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for CurrentDate.
		/// </summary>
		static Delegate cb_getCurrentDate;
#pragma warning disable 0169
		static Delegate GetGetCurrentDateHandler ()
		{
			if (cb_getCurrentDate == null)
				cb_getCurrentDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentDate);
			return cb_getCurrentDate;
		}

		static IntPtr n_GetCurrentDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CurrentDate);
		}
#pragma warning restore 0169

		static IntPtr id_getCurrentDate;
		/// <summary>
		/// Each read calls the Java getter again. Two reads can therefore return different text if
		/// the Java object's answer changes between them.
		/// </summary>
		public virtual unsafe string CurrentDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getCurrentDate' and count(parameter)=0]"
			[Register ("getCurrentDate", "()Ljava/lang/String;", "GetGetCurrentDateHandler")]
			get {
				if (id_getCurrentDate == IntPtr.Zero)
					id_getCurrentDate = JNIEnv.GetMethodID (class_ref, "getCurrentDate", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCurrentDate), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for CurrentEpochTime.
		/// </summary>
		static Delegate cb_getCurrentEpochTime;
#pragma warning disable 0169
		static Delegate GetGetCurrentEpochTimeHandler ()
		{
			if (cb_getCurrentEpochTime == null)
				cb_getCurrentEpochTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentEpochTime);
			return cb_getCurrentEpochTime;
		}

		static IntPtr n_GetCurrentEpochTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value goes back to Java as a String, not a number, matching the
			// ()Ljava/lang/String; signature declared for this getter.
			return JNIEnv.NewString (__this.CurrentEpochTime);
		}
#pragma warning restore 0169

		static IntPtr id_getCurrentEpochTime;
		/// <summary>
		/// The JNI signature is ()Ljava/lang/String;, so this value arrives as text rather than as
		/// a long like the counter getters. Callers that need arithmetic must parse it themselves.
		/// </summary>
		public virtual unsafe string CurrentEpochTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getCurrentEpochTime' and count(parameter)=0]"
			[Register ("getCurrentEpochTime", "()Ljava/lang/String;", "GetGetCurrentEpochTimeHandler")]
			get {
				if (id_getCurrentEpochTime == IntPtr.Zero)
					id_getCurrentEpochTime = JNIEnv.GetMethodID (class_ref, "getCurrentEpochTime", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCurrentEpochTime), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentEpochTime", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for CurrentTime.
		/// </summary>
		static Delegate cb_getCurrentTime;
#pragma warning disable 0169
		static Delegate GetGetCurrentTimeHandler ()
		{
			if (cb_getCurrentTime == null)
				cb_getCurrentTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentTime);
			return cb_getCurrentTime;
		}

		static IntPtr n_GetCurrentTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CurrentTime);
		}
#pragma warning restore 0169

		static IntPtr id_getCurrentTime;
		/// <summary>
		/// A separate Java call from CurrentDate. Reading both issues two JNI calls, and their
		/// results are not taken from one shared snapshot here.
		/// </summary>
		public virtual unsafe string CurrentTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getCurrentTime' and count(parameter)=0]"
			[Register ("getCurrentTime", "()Ljava/lang/String;", "GetGetCurrentTimeHandler")]
			get {
				if (id_getCurrentTime == IntPtr.Zero)
					id_getCurrentTime = JNIEnv.GetMethodID (class_ref, "getCurrentTime", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCurrentTime), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentTime", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for DotDensity. Its Func type returns long, which matches the
		/// ()J signature of the Java getter.
		/// </summary>
		static Delegate cb_getDotDensity;
#pragma warning disable 0169
		static Delegate GetGetDotDensityHandler ()
		{
			if (cb_getDotDensity == null)
				cb_getDotDensity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDotDensity);
			return cb_getDotDensity;
		}

		/// <summary>
		/// The long from the managed DotDensity property is returned to Java directly; a jlong
		/// needs no wrapping.
		/// </summary>
		static long n_GetDotDensity (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DotDensity;
		}
#pragma warning restore 0169

		static IntPtr id_getDotDensity;
		/// <summary>
		/// Reads a Java long with CallLongMethod. The number passes through unchanged, with no
		/// scaling or unit conversion in this wrapper.
		/// </summary>
		public virtual unsafe long DotDensity {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getDotDensity' and count(parameter)=0]"
			[Register ("getDotDensity", "()J", "GetGetDotDensityHandler")]
			get {
				if (id_getDotDensity == IntPtr.Zero)
					id_getDotDensity = JNIEnv.GetMethodID (class_ref, "getDotDensity", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getDotDensity);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDotDensity", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for ErrorScriptString.
		/// </summary>
		static Delegate cb_getErrorScriptString;
#pragma warning disable 0169
		static Delegate GetGetErrorScriptStringHandler ()
		{
			if (cb_getErrorScriptString == null)
				cb_getErrorScriptString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetErrorScriptString);
			return cb_getErrorScriptString;
		}

		static IntPtr n_GetErrorScriptString (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ErrorScriptString);
		}
#pragma warning restore 0169

		static IntPtr id_getErrorScriptString;
		/// <summary>
		/// A Java String getter following the same virtual or non-virtual dispatch rule as the
		/// other getters, chosen by comparing GetType() with ThresholdType.
		/// </summary>
		public virtual unsafe string ErrorScriptString {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getErrorScriptString' and count(parameter)=0]"
			[Register ("getErrorScriptString", "()Ljava/lang/String;", "GetGetErrorScriptStringHandler")]
			get {
				if (id_getErrorScriptString == IntPtr.Zero)
					id_getErrorScriptString = JNIEnv.GetMethodID (class_ref, "getErrorScriptString", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getErrorScriptString), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getErrorScriptString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for FirmwareArchitecture.
		/// </summary>
		static Delegate cb_getFirmwareArchitecture;
#pragma warning disable 0169
		static Delegate GetGetFirmwareArchitectureHandler ()
		{
			if (cb_getFirmwareArchitecture == null)
				cb_getFirmwareArchitecture = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFirmwareArchitecture);
			return cb_getFirmwareArchitecture;
		}

		static IntPtr n_GetFirmwareArchitecture (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FirmwareArchitecture);
		}
#pragma warning restore 0169

		static IntPtr id_getFirmwareArchitecture;
		/// <summary>
		/// Maps getFirmwareArchitecture to a managed string. The getter takes no arguments, so no
		/// JValue array is built.
		/// </summary>
		public virtual unsafe string FirmwareArchitecture {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getFirmwareArchitecture' and count(parameter)=0]"
			[Register ("getFirmwareArchitecture", "()Ljava/lang/String;", "GetGetFirmwareArchitectureHandler")]
			get {
				if (id_getFirmwareArchitecture == IntPtr.Zero)
					id_getFirmwareArchitecture = JNIEnv.GetMethodID (class_ref, "getFirmwareArchitecture", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFirmwareArchitecture), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFirmwareArchitecture", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for FirmwareBuild.
		/// </summary>
		static Delegate cb_getFirmwareBuild;
#pragma warning disable 0169
		static Delegate GetGetFirmwareBuildHandler ()
		{
			if (cb_getFirmwareBuild == null)
				cb_getFirmwareBuild = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFirmwareBuild);
			return cb_getFirmwareBuild;
		}

		static IntPtr n_GetFirmwareBuild (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FirmwareBuild);
		}
#pragma warning restore 0169

		static IntPtr id_getFirmwareBuild;
		/// <summary>
		/// Firmware build text as returned by Java. This is a separate call from FirmwareVersion
		/// and BuildDateTime, and each makes its own trip into Java.
		/// </summary>
		public virtual unsafe string FirmwareBuild {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getFirmwareBuild' and count(parameter)=0]"
			[Register ("getFirmwareBuild", "()Ljava/lang/String;", "GetGetFirmwareBuildHandler")]
			get {
				if (id_getFirmwareBuild == IntPtr.Zero)
					id_getFirmwareBuild = JNIEnv.GetMethodID (class_ref, "getFirmwareBuild", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFirmwareBuild), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFirmwareBuild", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for FirmwareVersion.
		/// </summary>
		static Delegate cb_getFirmwareVersion;
#pragma warning disable 0169
		static Delegate GetGetFirmwareVersionHandler ()
		{
			if (cb_getFirmwareVersion == null)
				cb_getFirmwareVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFirmwareVersion);
			return cb_getFirmwareVersion;
		}

		static IntPtr n_GetFirmwareVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FirmwareVersion);
		}
#pragma warning restore 0169

		static IntPtr id_getFirmwareVersion;
		/// <summary>
		/// Subclass reads resolve getFirmwareVersion on ThresholdClass and call it non-virtually,
		/// so an override that defers to the base gets the Java value.
		/// </summary>
		public virtual unsafe string FirmwareVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getFirmwareVersion' and count(parameter)=0]"
			[Register ("getFirmwareVersion", "()Ljava/lang/String;", "GetGetFirmwareVersionHandler")]
			get {
				if (id_getFirmwareVersion == IntPtr.Zero)
					id_getFirmwareVersion = JNIEnv.GetMethodID (class_ref, "getFirmwareVersion", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFirmwareVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFirmwareVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for IsExternalPowerConnected. Its Func type returns bool to
		/// match the ()Z signature.
		/// </summary>
		static Delegate cb_getIsExternalPowerConnected;
#pragma warning disable 0169
		static Delegate GetGetIsExternalPowerConnectedHandler ()
		{
			if (cb_getIsExternalPowerConnected == null)
				cb_getIsExternalPowerConnected = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetIsExternalPowerConnected);
			return cb_getIsExternalPowerConnected;
		}

		/// <summary>
		/// Returns the managed bool to Java as a JNI boolean. A subclass override's value is what
		/// Java code sees.
		/// </summary>
		static bool n_GetIsExternalPowerConnected (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsExternalPowerConnected;
		}
#pragma warning restore 0169

		static IntPtr id_getIsExternalPowerConnected;
		/// <summary>
		/// Signature ()Z maps the Java boolean to a bool via CallBooleanMethod, or via
		/// CallNonvirtualBooleanMethod for subclasses. There is no reference to release.
		/// </summary>
		public virtual unsafe bool IsExternalPowerConnected {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getIsExternalPowerConnected' and count(parameter)=0]"
			[Register ("getIsExternalPowerConnected", "()Z", "GetGetIsExternalPowerConnectedHandler")]
			get {
				if (id_getIsExternalPowerConnected == IntPtr.Zero)
					id_getIsExternalPowerConnected = JNIEnv.GetMethodID (class_ref, "getIsExternalPowerConnected", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getIsExternalPowerConnected);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIsExternalPowerConnected", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for LCDErrorNumber.
		/// </summary>
		static Delegate cb_getLCDErrorNumber;
#pragma warning disable 0169
		static Delegate GetGetLCDErrorNumberHandler ()
		{
			if (cb_getLCDErrorNumber == null)
				cb_getLCDErrorNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLCDErrorNumber);
			return cb_getLCDErrorNumber;
		}

		static IntPtr n_GetLCDErrorNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LCDErrorNumber);
		}
#pragma warning restore 0169

		static IntPtr id_getLCDErrorNumber;
		/// <summary>
		/// The Java signature returns a String here, not a number. Callers that compare or compute
		/// with it must convert it themselves.
		/// </summary>
		public virtual unsafe string LCDErrorNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getLCDErrorNumber' and count(parameter)=0]"
			[Register ("getLCDErrorNumber", "()Ljava/lang/String;", "GetGetLCDErrorNumberHandler")]
			get {
				if (id_getLCDErrorNumber == IntPtr.Zero)
					id_getLCDErrorNumber = JNIEnv.GetMethodID (class_ref, "getLCDErrorNumber", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLCDErrorNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLCDErrorNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for LCDErrorString1.
		/// </summary>
		static Delegate cb_getLCDErrorString1;
#pragma warning disable 0169
		static Delegate GetGetLCDErrorString1Handler ()
		{
			if (cb_getLCDErrorString1 == null)
				cb_getLCDErrorString1 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLCDErrorString1);
			return cb_getLCDErrorString1;
		}

		static IntPtr n_GetLCDErrorString1 (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LCDErrorString1);
		}
#pragma warning restore 0169

		static IntPtr id_getLCDErrorString1;
		/// <summary>
		/// One of two separate Java getters, with LCDErrorString2 below. Each is read through its
		/// own method ID and its own call.
		/// </summary>
		public virtual unsafe string LCDErrorString1 {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getLCDErrorString1' and count(parameter)=0]"
			[Register ("getLCDErrorString1", "()Ljava/lang/String;", "GetGetLCDErrorString1Handler")]
			get {
				if (id_getLCDErrorString1 == IntPtr.Zero)
					id_getLCDErrorString1 = JNIEnv.GetMethodID (class_ref, "getLCDErrorString1", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLCDErrorString1), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLCDErrorString1", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for LCDErrorString2.
		/// </summary>
		static Delegate cb_getLCDErrorString2;
#pragma warning disable 0169
		static Delegate GetGetLCDErrorString2Handler ()
		{
			if (cb_getLCDErrorString2 == null)
				cb_getLCDErrorString2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLCDErrorString2);
			return cb_getLCDErrorString2;
		}

		static IntPtr n_GetLCDErrorString2 (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LCDErrorString2);
		}
#pragma warning restore 0169

		static IntPtr id_getLCDErrorString2;
		/// <summary>
		/// Reads getLCDErrorString2 independently of LCDErrorString1. Reading both takes two JNI
		/// calls.
		/// </summary>
		public virtual unsafe string LCDErrorString2 {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getLCDErrorString2' and count(parameter)=0]"
			[Register ("getLCDErrorString2", "()Ljava/lang/String;", "GetGetLCDErrorString2Handler")]
			get {
				if (id_getLCDErrorString2 == IntPtr.Zero)
					id_getLCDErrorString2 = JNIEnv.GetMethodID (class_ref, "getLCDErrorString2", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLCDErrorString2), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLCDErrorString2", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for LastErrorString.
		/// </summary>
		static Delegate cb_getLastErrorString;
#pragma warning disable 0169
		static Delegate GetGetLastErrorStringHandler ()
		{
			if (cb_getLastErrorString == null)
				cb_getLastErrorString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLastErrorString);
			return cb_getLastErrorString;
		}

		static IntPtr n_GetLastErrorString (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LastErrorString);
		}
#pragma warning restore 0169

		static IntPtr id_getLastErrorString;
		/// <summary>
		/// Returns getLastErrorString converted to a managed string. The Java local reference is
		/// released right after the conversion.
		/// </summary>
		public virtual unsafe string LastErrorString {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getLastErrorString' and count(parameter)=0]"
			[Register ("getLastErrorString", "()Ljava/lang/String;", "GetGetLastErrorStringHandler")]
			get {
				if (id_getLastErrorString == IntPtr.Zero)
					id_getLastErrorString = JNIEnv.GetMethodID (class_ref, "getLastErrorString", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLastErrorString), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLastErrorString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for LuaCurrentState.
		/// </summary>
		static Delegate cb_getLuaCurrentState;
#pragma warning disable 0169
		static Delegate GetGetLuaCurrentStateHandler ()
		{
			if (cb_getLuaCurrentState == null)
				cb_getLuaCurrentState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLuaCurrentState);
			return cb_getLuaCurrentState;
		}

		static IntPtr n_GetLuaCurrentState (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LuaCurrentState);
		}
#pragma warning restore 0169

		static IntPtr id_getLuaCurrentState;
		/// <summary>
		/// A Java String getter bound by the name getLuaCurrentState. The name and signature here
		/// must match the Java method exactly, or GetMethodID fails on the first read.
		/// </summary>
		public virtual unsafe string LuaCurrentState {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getLuaCurrentState' and count(parameter)=0]"
			[Register ("getLuaCurrentState", "()Ljava/lang/String;", "GetGetLuaCurrentStateHandler")]
			get {
				if (id_getLuaCurrentState == IntPtr.Zero)
					id_getLuaCurrentState = JNIEnv.GetMethodID (class_ref, "getLuaCurrentState", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLuaCurrentState), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLuaCurrentState", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for ModelNumber.
		/// </summary>
		static Delegate cb_getModelNumber;
#pragma warning disable 0169
		static Delegate GetGetModelNumberHandler ()
		{
			if (cb_getModelNumber == null)
				cb_getModelNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetModelNumber);
			return cb_getModelNumber;
		}

		static IntPtr n_GetModelNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ModelNumber);
		}
#pragma warning restore 0169

		static IntPtr id_getModelNumber;
		/// <summary>
		/// Reads getModelNumber. PrinterModel further down calls a different Java getter; neither
		/// value is derived from the other in this class.
		/// </summary>
		public virtual unsafe string ModelNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getModelNumber' and count(parameter)=0]"
			[Register ("getModelNumber", "()Ljava/lang/String;", "GetGetModelNumberHandler")]
			get {
				if (id_getModelNumber == IntPtr.Zero)
					id_getModelNumber = JNIEnv.GetMethodID (class_ref, "getModelNumber", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getModelNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getModelNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for PrintHeadWidth. Its Func type returns long for the ()J
		/// signature.
		/// </summary>
		static Delegate cb_getPrintHeadWidth;
#pragma warning disable 0169
		static Delegate GetGetPrintHeadWidthHandler ()
		{
			if (cb_getPrintHeadWidth == null)
				cb_getPrintHeadWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetPrintHeadWidth);
			return cb_getPrintHeadWidth;
		}

		/// <summary>
		/// The long from the managed PrintHeadWidth property, possibly overridden, goes straight
		/// back to Java as a jlong.
		/// </summary>
		static long n_GetPrintHeadWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PrintHeadWidth;
		}
#pragma warning restore 0169

		static IntPtr id_getPrintHeadWidth;
		/// <summary>
		/// The width is a Java long, passed through unchanged from CallLongMethod or
		/// CallNonvirtualLongMethod.
		/// </summary>
		public virtual unsafe long PrintHeadWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getPrintHeadWidth' and count(parameter)=0]"
			[Register ("getPrintHeadWidth", "()J", "GetGetPrintHeadWidthHandler")]
			get {
				if (id_getPrintHeadWidth == IntPtr.Zero)
					id_getPrintHeadWidth = JNIEnv.GetMethodID (class_ref, "getPrintHeadWidth", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getPrintHeadWidth);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPrintHeadWidth", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for PrinterModel.
		/// </summary>
		static Delegate cb_getPrinterModel;
#pragma warning disable 0169
		static Delegate GetGetPrinterModelHandler ()
		{
			if (cb_getPrinterModel == null)
				cb_getPrinterModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPrinterModel);
			return cb_getPrinterModel;
		}

		static IntPtr n_GetPrinterModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PrinterModel);
		}
#pragma warning restore 0169

		static IntPtr id_getPrinterModel;
		/// <summary>
		/// Maps getPrinterModel to a managed string. It is separate from ModelNumber, with its own
		/// cached method ID.
		/// </summary>
		public virtual unsafe string PrinterModel {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getPrinterModel' and count(parameter)=0]"
			[Register ("getPrinterModel", "()Ljava/lang/String;", "GetGetPrinterModelHandler")]
			get {
				if (id_getPrinterModel == IntPtr.Zero)
					id_getPrinterModel = JNIEnv.GetMethodID (class_ref, "getPrinterModel", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPrinterModel), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPrinterModel", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for PrinterSerialNumber.
		/// </summary>
		static Delegate cb_getPrinterSerialNumber;
#pragma warning disable 0169
		static Delegate GetGetPrinterSerialNumberHandler ()
		{
			if (cb_getPrinterSerialNumber == null)
				cb_getPrinterSerialNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPrinterSerialNumber);
			return cb_getPrinterSerialNumber;
		}

		static IntPtr n_GetPrinterSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PrinterSerialNumber);
		}
#pragma warning restore 0169

		static IntPtr id_getPrinterSerialNumber;
		/// <summary>
		/// The serial number is read as a Java String on each access through the cached ID, or
		/// through ThresholdClass for subclasses.
		/// </summary>
		public virtual unsafe string PrinterSerialNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getPrinterSerialNumber' and count(parameter)=0]"
			[Register ("getPrinterSerialNumber", "()Ljava/lang/String;", "GetGetPrinterSerialNumberHandler")]
			get {
				if (id_getPrinterSerialNumber == IntPtr.Zero)
					id_getPrinterSerialNumber = JNIEnv.GetMethodID (class_ref, "getPrinterSerialNumber", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPrinterSerialNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPrinterSerialNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for ResettableCounter. Its Func type returns long.
		/// </summary>
		static Delegate cb_getResettableCounter;
#pragma warning disable 0169
		static Delegate GetGetResettableCounterHandler ()
		{
			if (cb_getResettableCounter == null)
				cb_getResettableCounter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetResettableCounter);
			return cb_getResettableCounter;
		}

		/// <summary>
		/// Returns the managed counter value to Java as a jlong without conversion.
		/// </summary>
		static long n_GetResettableCounter (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResettableCounter;
		}
#pragma warning restore 0169

		static IntPtr id_getResettableCounter;
		/// <summary>
		/// A separate Java long getter from AbsoluteCounter. Both use the same call helpers but
		/// their own method IDs.
		/// </summary>
		public virtual unsafe long ResettableCounter {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getResettableCounter' and count(parameter)=0]"
			[Register ("getResettableCounter", "()J", "GetGetResettableCounterHandler")]
			get {
				if (id_getResettableCounter == IntPtr.Zero)
					id_getResettableCounter = JNIEnv.GetMethodID (class_ref, "getResettableCounter", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getResettableCounter);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResettableCounter", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for ResettableCounterDate.
		/// </summary>
		static Delegate cb_getResettableCounterDate;
#pragma warning disable 0169
		static Delegate GetGetResettableCounterDateHandler ()
		{
			if (cb_getResettableCounterDate == null)
				cb_getResettableCounterDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResettableCounterDate);
			return cb_getResettableCounterDate;
		}

		static IntPtr n_GetResettableCounterDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ResettableCounterDate);
		}
#pragma warning restore 0169

		static IntPtr id_getResettableCounterDate;
		/// <summary>
		/// Like AbsoluteCounterDate, the Java getter returns this date as a String. The text is
		/// passed to the caller without parsing.
		/// </summary>
		public virtual unsafe string ResettableCounterDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getResettableCounterDate' and count(parameter)=0]"
			[Register ("getResettableCounterDate", "()Ljava/lang/String;", "GetGetResettableCounterDateHandler")]
			get {
				if (id_getResettableCounterDate == IntPtr.Zero)
					id_getResettableCounterDate = JNIEnv.GetMethodID (class_ref, "getResettableCounterDate", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getResettableCounterDate), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResettableCounterDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for VersionInformation.
		/// </summary>
		static Delegate cb_getVersionInformation;
#pragma warning disable 0169
		static Delegate GetGetVersionInformationHandler ()
		{
			if (cb_getVersionInformation == null)
				cb_getVersionInformation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVersionInformation);
			return cb_getVersionInformation;
		}

		static IntPtr n_GetVersionInformation (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.VersionInformation);
		}
#pragma warning restore 0169

		static IntPtr id_getVersionInformation;
		/// <summary>
		/// Reads getVersionInformation as a single string. AVRVersionInformation and
		/// XAVRVersionInformation are separate Java getters with their own IDs.
		/// </summary>
		public virtual unsafe string VersionInformation {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getVersionInformation' and count(parameter)=0]"
			[Register ("getVersionInformation", "()Ljava/lang/String;", "GetGetVersionInformationHandler")]
			get {
				if (id_getVersionInformation == IntPtr.Zero)
					id_getVersionInformation = JNIEnv.GetMethodID (class_ref, "getVersionInformation", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getVersionInformation), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVersionInformation", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for XAVRVersionInformation, the last connector in this class.
		/// </summary>
		static Delegate cb_getXAVRVersionInformation;
#pragma warning disable 0169
		static Delegate GetGetXAVRVersionInformationHandler ()
		{
			if (cb_getXAVRVersionInformation == null)
				cb_getXAVRVersionInformation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetXAVRVersionInformation);
			return cb_getXAVRVersionInformation;
		}

		static IntPtr n_GetXAVRVersionInformation (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.PrinterInformation_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed XAVRVersionInformation value, including any override, into a
			// new Java String for the JNI caller.
			return JNIEnv.NewString (__this.XAVRVersionInformation);
		}
#pragma warning restore 0169

		static IntPtr id_getXAVRVersionInformation;
		/// <summary>
		/// Last Java String getter in the class. It caches its ID in id_getXAVRVersionInformation
		/// and dispatches virtually for the exact type or non-virtually for subclasses, like the
		/// getters above.
		/// </summary>
		public virtual unsafe string XAVRVersionInformation {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterInformation_DPL']/method[@name='getXAVRVersionInformation' and count(parameter)=0]"
			[Register ("getXAVRVersionInformation", "()Ljava/lang/String;", "GetGetXAVRVersionInformationHandler")]
			get {
				if (id_getXAVRVersionInformation == IntPtr.Zero)
					id_getXAVRVersionInformation = JNIEnv.GetMethodID (class_ref, "getXAVRVersionInformation", "()Ljava/lang/String;");
				try {

					// GetString with TransferLocalRef converts the reference returned by either
					// branch and then frees it, so repeated reads do not build up JNI local
					// references.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getXAVRVersionInformation), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getXAVRVersionInformation", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
