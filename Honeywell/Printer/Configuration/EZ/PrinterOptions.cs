/*
 * Lets C# code read a Java printer-options object through JNI. Each property getter resolves and
 * caches a Java method ID, calls the matching Java getter on the peer object, and turns the result
 * into a string, bool, long or wrapped enum constant. The public constructor passes a
 * ConnectionBase straight to the Java constructor, and the class takes its peer handling from
 * PrinterState. Every instance property also has a static handler factory and an n_ callback, so
 * Java code can reach a C# override of that property. Four nested types wrap Java enum classes:
 * each offers ValueOf, Values and one static getter per constant, and each getter reads the Java
 * static field on demand.
 */
using System;
using System.Text;
using Android.Runtime;


namespace Honeywell.Printer.Configuration.EZ {
	// <java-name>honeywell/printer/configuration/ez/PrinterOptions</java-name>
	[global::Android.Runtime.RegisterAttribute ("honeywell/printer/configuration/ez/PrinterOptions", DoNotGenerateAcw=true)]
	public class PrinterOptions : global::Honeywell.Printer.Configuration.EZ.PrinterState {
		/// <summary>
		/// Cached JNI class reference for this Java class. It stays zero until class_ref first
		/// resolves it, and it is declared new so that it does not share the base type's cache.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// On first access this looks up the Java class by its JNI name and stores the reference in
		/// java_class_handle, so later reads return the cached handle. Every method ID and
		/// constructor ID in this class is resolved against this reference.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("honeywell/printer/configuration/ez/PrinterOptions", ref java_class_handle);
			}
		}

		/// <summary>
		/// Marks where the bound Java class ends. When the runtime type is a C# subclass, the
		/// getters below call this class non-virtually, so that Java dispatch does not route back
		/// into the subclass override.
		/// </summary>
		protected override IntPtr ThresholdClass { get { return class_ref; } }

		/// <summary>
		/// Every getter compares this with GetType(). If they are equal, the object is exactly
		/// PrinterOptions and a normal virtual Java call is made.
		/// </summary>
		protected override global::System.Type ThresholdType { get { return typeof (PrinterOptions); } }

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value says whether the wrapper
		/// takes over the JNI reference it is given or only borrows it. This path is used when a
		/// Java reference surfaces in C#, not when C# creates the object.
		/// </summary>
		protected PrinterOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		/// <summary>
		/// Method ID of the Java constructor that takes a ConnectionBase. It is resolved on the
		/// first direct construction of PrinterOptions and reused after that.
		/// </summary>
		static IntPtr id_ctor_Lhoneywell_connection_ConnectionBase_;
		// <java-name>honeywell/printer/configuration/ez/PrinterOptions</java-name>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lhoneywell/connection/ConnectionBase;)V", "")]
		public unsafe PrinterOptions (global::Honeywell.Connection.ConnectionBase p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the Java object already exists, because the peer is
			// being activated from the Java side. Creating a second Java instance must then be
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One-slot argument array on the stack that holds the connection as a JNI value.
				// It only needs to live for this constructor, because both creation calls below
				// use it synchronously.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// For a C# subclass, the Java object must be created from the subclass's own Java
				// type, found through GetType(), and not from PrinterOptions. Otherwise the
				// subclass overrides could not be reached from Java.
				if (GetType () != typeof (PrinterOptions)) {
					// StartCreateInstance allocates the Java object and returns a local reference.
					// SetHandle with TransferLocalRef takes over that reference, so the handle
					// stays valid after this constructor returns.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lhoneywell/connection/ConnectionBase;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the newly allocated object, using the same
					// signature and arguments. The return that follows stops the direct-class path
					// below from creating a second object.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lhoneywell/connection/ConnectionBase;)V", __args);
					return;
				}

				// This is the direct construction of PrinterOptions itself. The <init> method ID
				// is resolved once against class_ref and then reused.
				if (id_ctor_Lhoneywell_connection_ConnectionBase_ == IntPtr.Zero)
					id_ctor_Lhoneywell_connection_ConnectionBase_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lhoneywell/connection/ConnectionBase;)V");
				// Same two-step creation as the subclass branch, but it uses the class reference
				// and the cached method ID instead of the managed type and a signature string.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lhoneywell_connection_ConnectionBase_, __args),
						JniHandleOwnership.TransferLocalRef);
				// The Java constructor has only run once this call returns. Property reads through
				// Handle depend on the connection having been passed in here.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lhoneywell_connection_ConnectionBase_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the Java-to-C# callback of CFDevice. It is created on the first request and
		/// reused afterwards, and keeping it in a static field keeps it alive while Java may still
		/// call it.
		/// </summary>
		static Delegate cb_getCFDevice;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this factory, named in the getter's RegisterAttribute, when a Java
		/// subclass peer needs to call back into CFDevice. JNINativeWrapper.CreateDelegate wraps
		/// n_GetCFDevice so that managed exceptions are handled at the native boundary.
		/// </summary>
		static Delegate GetGetCFDeviceHandler ()
		{
			if (cb_getCFDevice == null)
				cb_getCFDevice = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCFDevice);
			return cb_getCFDevice;
		}

		/// <summary>
		/// Entry point when Java calls getCFDevice on a peer whose C# type overrides the property.
		/// The receiver handle is mapped to its managed wrapper without taking ownership
		/// (DoNotTransfer), and then the managed property is read.
		/// </summary>
		static IntPtr n_GetCFDevice (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed enum wrapper is turned back into a new local JNI reference for the Java
			// caller. A null result becomes a null reference.
			return JNIEnv.ToLocalJniHandle (__this.CFDevice);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getCFDevice. Only the virtual call path uses it.
		/// </summary>
		static IntPtr id_getCFDevice;
		// <java-name>getCFDevice</java-name>
		public virtual unsafe global::Honeywell.Printer.Configuration.EZ.PrinterOptions.CompactFlashValue CFDevice {
			// Returns the compact flash setting as a wrapped Java enum constant of
			// CompactFlashValue. A null from Java comes back as null.
			[global::Android.Runtime.RegisterAttribute ("getCFDevice", "()Lhoneywell/printer/configuration/ez/PrinterOptions$CompactFlashValue;", "GetGetCFDeviceHandler")]
			get {
				// The method ID is resolved lazily. If two threads race on first use, the lookup
				// only runs twice, and both store the same ID.
				if (id_getCFDevice == IntPtr.Zero)
					id_getCFDevice = JNIEnv.GetMethodID (class_ref, "getCFDevice", "()Lhoneywell/printer/configuration/ez/PrinterOptions$CompactFlashValue;");
				try {

					// For exactly PrinterOptions, the getter makes a virtual call with the cached
					// ID. Otherwise it looks the ID up again against ThresholdClass on each read
					// and calls non-virtually. This means a C# override that calls base.CFDevice
					// runs this class's Java getter and does not loop back into itself through the
					// Java peer.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.CompactFlashValue> (JNIEnv.CallObjectMethod  (Handle, id_getCFDevice), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.CompactFlashValue> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCFDevice", "()Lhoneywell/printer/configuration/ez/PrinterOptions$CompactFlashValue;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for CFDevice_IsPresent. The handler below builds it lazily.
		/// </summary>
		static Delegate cb_getCFDevice_IsPresent;
#pragma warning disable 0169
		/// <summary>
		/// Handler factory named in the getter's RegisterAttribute. Every call after the first
		/// returns the same delegate.
		/// </summary>
		static Delegate GetGetCFDevice_IsPresentHandler ()
		{
			if (cb_getCFDevice_IsPresent == null)
				cb_getCFDevice_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCFDevice_IsPresent);
			return cb_getCFDevice_IsPresent;
		}

		/// <summary>
		/// Java-side call into a C# override of CFDevice_IsPresent. The receiver's existing wrapper
		/// is looked up, and its bool result goes straight back as a JNI boolean.
		/// </summary>
		static bool n_GetCFDevice_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CFDevice_IsPresent;
		}
#pragma warning restore 0169

		static IntPtr id_getCFDevice_IsPresent;
		// <java-name>getCFDevice_IsPresent</java-name>
		public virtual unsafe bool CFDevice_IsPresent {
			// Asks the Java object through getCFDevice_IsPresent, a boolean method with no
			// arguments. This is a separate JNI call from CFDevice, so reading both costs two
			// independent round trips, and the two reads need not see the same Java state.
			[global::Android.Runtime.RegisterAttribute ("getCFDevice_IsPresent", "()Z", "GetGetCFDevice_IsPresentHandler")]
			get {
				if (id_getCFDevice_IsPresent == IntPtr.Zero)
					id_getCFDevice_IsPresent = JNIEnv.GetMethodID (class_ref, "getCFDevice_IsPresent", "()Z");
				try {

					// The exact type gets a virtual call, while subclasses get a non-virtual call
					// against ThresholdClass that resolves the method ID again on each read.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_getCFDevice_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCFDevice_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Static slot for the CertificationFlagStatus callback delegate. One delegate serves every
		/// instance, because the callback receives the receiver handle as an argument.
		/// </summary>
		static Delegate cb_getCertificationFlagStatus;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once through JNINativeWrapper.CreateDelegate and returns the cached
		/// one after that.
		/// </summary>
		static Delegate GetGetCertificationFlagStatusHandler ()
		{
			if (cb_getCertificationFlagStatus == null)
				cb_getCertificationFlagStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCertificationFlagStatus);
			return cb_getCertificationFlagStatus;
		}

		/// <summary>
		/// Called from Java with the JNI environment and the Java receiver. DoNotTransfer leaves
		/// the receiver reference owned by the caller, so nothing is released here.
		/// </summary>
		static bool n_GetCertificationFlagStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CertificationFlagStatus;
		}
#pragma warning restore 0169

		static IntPtr id_getCertificationFlagStatus;
		// <java-name>getCertificationFlagStatus</java-name>
		public virtual unsafe bool CertificationFlagStatus {
			// Reads a Java boolean, matching the ()Z signature. Primitives come back by value, so
			// there is no reference to convert or release.
			[global::Android.Runtime.RegisterAttribute ("getCertificationFlagStatus", "()Z", "GetGetCertificationFlagStatusHandler")]
			get {
				// The ID cached here is only valid against class_ref, which is why the subclass
				// branch looks its own ID up against ThresholdClass.
				if (id_getCertificationFlagStatus == IntPtr.Zero)
					id_getCertificationFlagStatus = JNIEnv.GetMethodID (class_ref, "getCertificationFlagStatus", "()Z");
				try {

					// The type check picks the dispatch. Only the exact class may use Java virtual
					// dispatch; otherwise a C# override reached through Java would end up calling
					// itself.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_getCertificationFlagStatus);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCertificationFlagStatus", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate slot for CertificationFlagStatus_IsPresent, filled on first request.
		/// </summary>
		static Delegate cb_getCertificationFlagStatus_IsPresent;
#pragma warning disable 0169
		/// <summary>
		/// Returns the shared delegate that the runtime binds when a Java subclass peer needs this
		/// getter.
		/// </summary>
		static Delegate GetGetCertificationFlagStatus_IsPresentHandler ()
		{
			if (cb_getCertificationFlagStatus_IsPresent == null)
				cb_getCertificationFlagStatus_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCertificationFlagStatus_IsPresent);
			return cb_getCertificationFlagStatus_IsPresent;
		}

		/// <summary>
		/// Maps the Java receiver to its managed wrapper and returns the managed property value to
		/// Java unchanged.
		/// </summary>
		static bool n_GetCertificationFlagStatus_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CertificationFlagStatus_IsPresent;
		}
#pragma warning restore 0169

		static IntPtr id_getCertificationFlagStatus_IsPresent;
		// <java-name>getCertificationFlagStatus_IsPresent</java-name>
		public virtual unsafe bool CertificationFlagStatus_IsPresent {
			// Boolean getter with no arguments on the Java object. It is independent of
			// CertificationFlagStatus, so each one costs its own JNI call.
			[global::Android.Runtime.RegisterAttribute ("getCertificationFlagStatus_IsPresent", "()Z", "GetGetCertificationFlagStatus_IsPresentHandler")]
			get {
				if (id_getCertificationFlagStatus_IsPresent == IntPtr.Zero)
					id_getCertificationFlagStatus_IsPresent = JNIEnv.GetMethodID (class_ref, "getCertificationFlagStatus_IsPresent", "()Z");
				try {

					// Same dispatch rule as the other getters: a virtual call for exactly
					// PrinterOptions, and a non-virtual call against ThresholdClass for a C#
					// subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_getCertificationFlagStatus_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCertificationFlagStatus_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for ManufacturingDate.
		/// </summary>
		static Delegate cb_getManufacturingDate;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_GetManufacturingDate so Java can reach a C# override of the property.
		/// </summary>
		static Delegate GetGetManufacturingDateHandler ()
		{
			if (cb_getManufacturingDate == null)
				cb_getManufacturingDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetManufacturingDate);
			return cb_getManufacturingDate;
		}

		/// <summary>
		/// Runs when Java calls getManufacturingDate on a peer whose C# type overrides
		/// ManufacturingDate.
		/// </summary>
		static IntPtr n_GetManufacturingDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a new Java string local reference from the managed value. A null
			// managed string becomes a null Java reference.
			return JNIEnv.NewString (__this.ManufacturingDate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getManufacturingDate, resolved against class_ref on first use.
		/// </summary>
		static IntPtr id_getManufacturingDate;
		// <java-name>getManufacturingDate</java-name>
		public virtual unsafe string ManufacturingDate {
			// Returns whatever text the Java getter produces. Nothing here parses it or checks its
			// format.
			[global::Android.Runtime.RegisterAttribute ("getManufacturingDate", "()Ljava/lang/String;", "GetGetManufacturingDateHandler")]
			get {
				if (id_getManufacturingDate == IntPtr.Zero)
					id_getManufacturingDate = JNIEnv.GetMethodID (class_ref, "getManufacturingDate", "()Ljava/lang/String;");
				try {

					// GetString converts the returned Java string to a managed string, and
					// TransferLocalRef releases the local reference afterwards. A null from Java
					// becomes null.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getManufacturingDate), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getManufacturingDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate slot for ManufacturingDate_IsPresent.
		/// </summary>
		static Delegate cb_getManufacturingDate_IsPresent;
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapped callback on the first request and then returns the cached delegate.
		/// </summary>
		static Delegate GetGetManufacturingDate_IsPresentHandler ()
		{
			if (cb_getManufacturingDate_IsPresent == null)
				cb_getManufacturingDate_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetManufacturingDate_IsPresent);
			return cb_getManufacturingDate_IsPresent;
		}

		/// <summary>
		/// Java-to-C# bridge for ManufacturingDate_IsPresent. The receiver is borrowed, not owned.
		/// </summary>
		static bool n_GetManufacturingDate_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ManufacturingDate_IsPresent;
		}
#pragma warning restore 0169

		static IntPtr id_getManufacturingDate_IsPresent;
		// <java-name>getManufacturingDate_IsPresent</java-name>
		public virtual unsafe bool ManufacturingDate_IsPresent {
			// Separate boolean query on the Java object, read independently of ManufacturingDate.
			[global::Android.Runtime.RegisterAttribute ("getManufacturingDate_IsPresent", "()Z", "GetGetManufacturingDate_IsPresentHandler")]
			get {
				if (id_getManufacturingDate_IsPresent == IntPtr.Zero)
					id_getManufacturingDate_IsPresent = JNIEnv.GetMethodID (class_ref, "getManufacturingDate_IsPresent", "()Z");
				try {

					// The subclass branch resolves getManufacturingDate_IsPresent on
					// ThresholdClass on every read instead of using the cached ID.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_getManufacturingDate_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getManufacturingDate_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for PartNumber.
		/// </summary>
		static Delegate cb_getPartNumber;
#pragma warning disable 0169
		/// <summary>
		/// Lazily created wrapper around n_GetPartNumber, looked up through the connector name in
		/// the getter's attribute.
		/// </summary>
		static Delegate GetGetPartNumberHandler ()
		{
			if (cb_getPartNumber == null)
				cb_getPartNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPartNumber);
			return cb_getPartNumber;
		}

		/// <summary>
		/// Bridges a Java call of getPartNumber into the managed property of a C# subclass.
		/// </summary>
		static IntPtr n_GetPartNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the managed string back to Java as a new local string reference, or as null.
			return JNIEnv.NewString (__this.PartNumber);
		}
#pragma warning restore 0169

		static IntPtr id_getPartNumber;
		// <java-name>getPartNumber</java-name>
		public virtual unsafe string PartNumber {
			// String getter on the Java object. The value is passed through as returned, with no
			// trimming or validation here.
			[global::Android.Runtime.RegisterAttribute ("getPartNumber", "()Ljava/lang/String;", "GetGetPartNumberHandler")]
			get {
				if (id_getPartNumber == IntPtr.Zero)
					id_getPartNumber = JNIEnv.GetMethodID (class_ref, "getPartNumber", "()Ljava/lang/String;");
				try {

					// The returned local string reference is converted and then released through
					// TransferLocalRef, so repeated reads do not build up local references.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getPartNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPartNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate slot for PartNumber_IsPresent.
		/// </summary>
		static Delegate cb_getPartNumber_IsPresent;
#pragma warning disable 0169
		/// <summary>
		/// Returns the single shared delegate, creating it the first time it is needed.
		/// </summary>
		static Delegate GetGetPartNumber_IsPresentHandler ()
		{
			if (cb_getPartNumber_IsPresent == null)
				cb_getPartNumber_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetPartNumber_IsPresent);
			return cb_getPartNumber_IsPresent;
		}

		/// <summary>
		/// Borrows the Java receiver and returns the managed bool to Java.
		/// </summary>
		static bool n_GetPartNumber_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PartNumber_IsPresent;
		}
#pragma warning restore 0169

		static IntPtr id_getPartNumber_IsPresent;
		// <java-name>getPartNumber_IsPresent</java-name>
		public virtual unsafe bool PartNumber_IsPresent {
			// Boolean query that is separate from PartNumber; callers that read both make two JNI
			// calls.
			[global::Android.Runtime.RegisterAttribute ("getPartNumber_IsPresent", "()Z", "GetGetPartNumber_IsPresentHandler")]
			get {
				if (id_getPartNumber_IsPresent == IntPtr.Zero)
					id_getPartNumber_IsPresent = JNIEnv.GetMethodID (class_ref, "getPartNumber_IsPresent", "()Z");
				try {

					// Exact type gets a virtual call with the cached ID; a C# subclass gets a
					// non-virtual call with an ID looked up again each time.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_getPartNumber_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPartNumber_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for PrinterDescription.
		/// </summary>
		static Delegate cb_getPrinterDescription;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once for the connector named in the PrinterDescription getter's
		/// attribute.
		/// </summary>
		static Delegate GetGetPrinterDescriptionHandler ()
		{
			if (cb_getPrinterDescription == null)
				cb_getPrinterDescription = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPrinterDescription);
			return cb_getPrinterDescription;
		}

		/// <summary>
		/// Java-side entry into a C# override of PrinterDescription.
		/// </summary>
		static IntPtr n_GetPrinterDescription (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result to a new Java string; null becomes a null reference.
			return JNIEnv.NewString (__this.PrinterDescription);
		}
#pragma warning restore 0169

		static IntPtr id_getPrinterDescription;
		// <java-name>getPrinterDescription</java-name>
		public virtual unsafe string PrinterDescription {
			// Reads the description text from the Java object through a string getter with no
			// arguments.
			[global::Android.Runtime.RegisterAttribute ("getPrinterDescription", "()Ljava/lang/String;", "GetGetPrinterDescriptionHandler")]
			get {
				if (id_getPrinterDescription == IntPtr.Zero)
					id_getPrinterDescription = JNIEnv.GetMethodID (class_ref, "getPrinterDescription", "()Ljava/lang/String;");
				try {

					// Converts the Java string and frees its local reference. A Java null comes
					// back as a C# null.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getPrinterDescription), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPrinterDescription", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate slot for PrinterDescription_IsPresent.
		/// </summary>
		static Delegate cb_getPrinterDescription_IsPresent;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_GetPrinterDescription_IsPresent and caches the delegate for reuse.
		/// </summary>
		static Delegate GetGetPrinterDescription_IsPresentHandler ()
		{
			if (cb_getPrinterDescription_IsPresent == null)
				cb_getPrinterDescription_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetPrinterDescription_IsPresent);
			return cb_getPrinterDescription_IsPresent;
		}

		/// <summary>
		/// Maps the Java receiver to its existing wrapper and returns the managed property as a JNI
		/// boolean.
		/// </summary>
		static bool n_GetPrinterDescription_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PrinterDescription_IsPresent;
		}
#pragma warning restore 0169

		static IntPtr id_getPrinterDescription_IsPresent;
		// <java-name>getPrinterDescription_IsPresent</java-name>
		public virtual unsafe bool PrinterDescription_IsPresent {
			// Boolean query on the Java object, read independently of PrinterDescription.
			[global::Android.Runtime.RegisterAttribute ("getPrinterDescription_IsPresent", "()Z", "GetGetPrinterDescription_IsPresentHandler")]
			get {
				if (id_getPrinterDescription_IsPresent == IntPtr.Zero)
					id_getPrinterDescription_IsPresent = JNIEnv.GetMethodID (class_ref, "getPrinterDescription_IsPresent", "()Z");
				try {

					// Same virtual or non-virtual choice as the other getters, based on whether
					// the runtime type is exactly PrinterOptions.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_getPrinterDescription_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPrinterDescription_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for PrinterType.
		/// </summary>
		static Delegate cb_getPrinterType;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that the runtime binds for getPrinterType on a Java subclass peer.
		/// </summary>
		static Delegate GetGetPrinterTypeHandler ()
		{
			if (cb_getPrinterType == null)
				cb_getPrinterType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPrinterType);
			return cb_getPrinterType;
		}

		/// <summary>
		/// Reached from Java when a C# subclass overrides PrinterType.
		/// </summary>
		static IntPtr n_GetPrinterType (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Java object behind the managed enum wrapper, or
			// null.
			return JNIEnv.ToLocalJniHandle (__this.PrinterType);
		}
#pragma warning restore 0169

		static IntPtr id_getPrinterType;
		// <java-name>getPrinterType</java-name>
		public virtual unsafe global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue PrinterType {
			// Returns the printer model as one of the PrinterModelValue constants wrapped from
			// Java. A null from Java gives null.
			[global::Android.Runtime.RegisterAttribute ("getPrinterType", "()Lhoneywell/printer/configuration/ez/PrinterOptions$PrinterModelValue;", "GetGetPrinterTypeHandler")]
			get {
				if (id_getPrinterType == IntPtr.Zero)
					id_getPrinterType = JNIEnv.GetMethodID (class_ref, "getPrinterType", "()Lhoneywell/printer/configuration/ez/PrinterOptions$PrinterModelValue;");
				try {

					// GetObject with TransferLocalRef wraps the returned enum reference and takes
					// ownership of it. On the subclass path the method ID is looked up again
					// against ThresholdClass each time.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue> (JNIEnv.CallObjectMethod (Handle, id_getPrinterType), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPrinterType", "()Lhoneywell/printer/configuration/ez/PrinterOptions$PrinterModelValue;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate slot for PrinterType_IsPresent.
		/// </summary>
		static Delegate cb_getPrinterType_IsPresent;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback wrapper on first use and reuses it after that.
		/// </summary>
		static Delegate GetGetPrinterType_IsPresentHandler ()
		{
			if (cb_getPrinterType_IsPresent == null)
				cb_getPrinterType_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetPrinterType_IsPresent);
			return cb_getPrinterType_IsPresent;
		}

		/// <summary>
		/// Borrows the Java receiver and returns the managed bool unchanged.
		/// </summary>
		static bool n_GetPrinterType_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PrinterType_IsPresent;
		}
#pragma warning restore 0169

		static IntPtr id_getPrinterType_IsPresent;
		// <java-name>getPrinterType_IsPresent</java-name>
		public virtual unsafe bool PrinterType_IsPresent {
			// Boolean query separate from PrinterType; each costs its own JNI call.
			[global::Android.Runtime.RegisterAttribute ("getPrinterType_IsPresent", "()Z", "GetGetPrinterType_IsPresentHandler")]
			get {
				if (id_getPrinterType_IsPresent == IntPtr.Zero)
					id_getPrinterType_IsPresent = JNIEnv.GetMethodID (class_ref, "getPrinterType_IsPresent", "()Z");
				try {

					// Virtual call for the exact type, non-virtual call against ThresholdClass for
					// subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_getPrinterType_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPrinterType_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for SCRDevice.
		/// </summary>
		static Delegate cb_getSCRDevice;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_GetSCRDevice once so the runtime can register it for Java callers.
		/// </summary>
		static Delegate GetGetSCRDeviceHandler ()
		{
			if (cb_getSCRDevice == null)
				cb_getSCRDevice = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSCRDevice);
			return cb_getSCRDevice;
		}

		/// <summary>
		/// Java-to-C# bridge for an overridden SCRDevice.
		/// </summary>
		static IntPtr n_GetSCRDevice (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the managed SerialBusDeviceValue back to Java as a new local reference, or
			// null.
			return JNIEnv.ToLocalJniHandle (__this.SCRDevice);
		}
#pragma warning restore 0169

		static IntPtr id_getSCRDevice;
		// <java-name>getSCRDevice</java-name>
		public virtual unsafe global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SerialBusDeviceValue SCRDevice {
			// Returns the constant as a SerialBusDeviceValue wrapper, which is the enum type named
			// in the JNI signature here.
			[global::Android.Runtime.RegisterAttribute ("getSCRDevice", "()Lhoneywell/printer/configuration/ez/PrinterOptions$SerialBusDeviceValue;", "GetGetSCRDeviceHandler")]
			get {
				if (id_getSCRDevice == IntPtr.Zero)
					id_getSCRDevice = JNIEnv.GetMethodID (class_ref, "getSCRDevice", "()Lhoneywell/printer/configuration/ez/PrinterOptions$SerialBusDeviceValue;");
				try {

					// Wraps the returned local reference and takes ownership of it. The subclass
					// branch resolves getSCRDevice on ThresholdClass on every read.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SerialBusDeviceValue> (JNIEnv.CallObjectMethod (Handle, id_getSCRDevice), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SerialBusDeviceValue> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSCRDevice", "()Lhoneywell/printer/configuration/ez/PrinterOptions$SerialBusDeviceValue;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate slot for SCRDevice_IsPresent.
		/// </summary>
		static Delegate cb_getSCRDevice_IsPresent;
#pragma warning disable 0169
		/// <summary>
		/// Lazily created delegate, shared by all instances.
		/// </summary>
		static Delegate GetGetSCRDevice_IsPresentHandler ()
		{
			if (cb_getSCRDevice_IsPresent == null)
				cb_getSCRDevice_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetSCRDevice_IsPresent);
			return cb_getSCRDevice_IsPresent;
		}

		/// <summary>
		/// Maps the receiver handle to its wrapper without taking ownership, then returns the
		/// managed bool.
		/// </summary>
		static bool n_GetSCRDevice_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SCRDevice_IsPresent;
		}
#pragma warning restore 0169

		static IntPtr id_getSCRDevice_IsPresent;
		// <java-name>getSCRDevice_IsPresent</java-name>
		public virtual unsafe bool SCRDevice_IsPresent {
			// Separate boolean query on the Java object, read independently of SCRDevice.
			[global::Android.Runtime.RegisterAttribute ("getSCRDevice_IsPresent", "()Z", "GetGetSCRDevice_IsPresentHandler")]
			get {
				if (id_getSCRDevice_IsPresent == IntPtr.Zero)
					id_getSCRDevice_IsPresent = JNIEnv.GetMethodID (class_ref, "getSCRDevice_IsPresent", "()Z");
				try {

					// Dispatch follows the same exact-type rule as every other getter in this
					// class.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_getSCRDevice_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSCRDevice_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for SDIODevice.
		/// </summary>
		static Delegate cb_getSDIODevice;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request for the connector named in the SDIODevice getter's
		/// attribute.
		/// </summary>
		static Delegate GetGetSDIODeviceHandler ()
		{
			if (cb_getSDIODevice == null)
				cb_getSDIODevice = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSDIODevice);
			return cb_getSDIODevice;
		}

		/// <summary>
		/// Entry from Java into a C# override of SDIODevice.
		/// </summary>
		static IntPtr n_GetSDIODevice (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed SDIODeviceValue into a new local JNI reference for the Java
			// caller; null stays null.
			return JNIEnv.ToLocalJniHandle (__this.SDIODevice);
		}
#pragma warning restore 0169

		static IntPtr id_getSDIODevice;
		// <java-name>getSDIODevice</java-name>
		public virtual unsafe global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SDIODeviceValue SDIODevice {
			// Returns one of the SDIODeviceValue constants wrapped from Java, or null.
			[global::Android.Runtime.RegisterAttribute ("getSDIODevice", "()Lhoneywell/printer/configuration/ez/PrinterOptions$SDIODeviceValue;", "GetGetSDIODeviceHandler")]
			get {
				if (id_getSDIODevice == IntPtr.Zero)
					id_getSDIODevice = JNIEnv.GetMethodID (class_ref, "getSDIODevice", "()Lhoneywell/printer/configuration/ez/PrinterOptions$SDIODeviceValue;");
				try {

					// Takes ownership of the returned enum reference through TransferLocalRef. The
					// subclass path looks up the method ID each time.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SDIODeviceValue> (JNIEnv.CallObjectMethod (Handle, id_getSDIODevice), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SDIODeviceValue> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSDIODevice", "()Lhoneywell/printer/configuration/ez/PrinterOptions$SDIODeviceValue;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate slot for SDIODevice_IsPresent.
		/// </summary>
		static Delegate cb_getSDIODevice_IsPresent;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback wrapper once and then returns the cached delegate.
		/// </summary>
		static Delegate GetGetSDIODevice_IsPresentHandler ()
		{
			if (cb_getSDIODevice_IsPresent == null)
				cb_getSDIODevice_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetSDIODevice_IsPresent);
			return cb_getSDIODevice_IsPresent;
		}

		/// <summary>
		/// Borrows the Java receiver and returns the managed bool as a JNI boolean.
		/// </summary>
		static bool n_GetSDIODevice_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SDIODevice_IsPresent;
		}
#pragma warning restore 0169

		static IntPtr id_getSDIODevice_IsPresent;
		// <java-name>getSDIODevice_IsPresent</java-name>
		public virtual unsafe bool SDIODevice_IsPresent {
			// Boolean query separate from SDIODevice.
			[global::Android.Runtime.RegisterAttribute ("getSDIODevice_IsPresent", "()Z", "GetGetSDIODevice_IsPresentHandler")]
			get {
				if (id_getSDIODevice_IsPresent == IntPtr.Zero)
					id_getSDIODevice_IsPresent = JNIEnv.GetMethodID (class_ref, "getSDIODevice_IsPresent", "()Z");
				try {

					// Virtual call for the exact type, non-virtual call against ThresholdClass
					// otherwise.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_getSDIODevice_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSDIODevice_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for SPIDevice. Its delegate type returns a long, not a
		/// reference.
		/// </summary>
		static Delegate cb_getSPIDevice;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_GetSPIDevice as a delegate that returns a long, matching the Java method's J
		/// return type.
		/// </summary>
		static Delegate GetGetSPIDeviceHandler ()
		{
			if (cb_getSPIDevice == null)
				cb_getSPIDevice = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSPIDevice);
			return cb_getSPIDevice;
		}

		/// <summary>
		/// Java-to-C# bridge for an overridden SPIDevice. The 64-bit value goes back directly with
		/// no reference handling.
		/// </summary>
		static long n_GetSPIDevice (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SPIDevice;
		}
#pragma warning restore 0169

		static IntPtr id_getSPIDevice;
		// <java-name>getSPIDevice</java-name>
		public virtual unsafe long SPIDevice {
			// Reads a Java long (the ()J signature), which maps one-to-one onto a C# long. No JNI
			// reference is created, so there is nothing to release.
			[global::Android.Runtime.RegisterAttribute ("getSPIDevice", "()J", "GetGetSPIDeviceHandler")]
			get {
				if (id_getSPIDevice == IntPtr.Zero)
					id_getSPIDevice = JNIEnv.GetMethodID (class_ref, "getSPIDevice", "()J");
				try {

					// CallLongMethod for the exact type; for a subclass, CallNonvirtualLongMethod
					// with an ID resolved against ThresholdClass on each read.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getSPIDevice);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSPIDevice", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate slot for SPIDevice_IsPresent.
		/// </summary>
		static Delegate cb_getSPIDevice_IsPresent;
#pragma warning disable 0169
		/// <summary>
		/// Lazily created delegate, reused on every later request.
		/// </summary>
		static Delegate GetGetSPIDevice_IsPresentHandler ()
		{
			if (cb_getSPIDevice_IsPresent == null)
				cb_getSPIDevice_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetSPIDevice_IsPresent);
			return cb_getSPIDevice_IsPresent;
		}

		/// <summary>
		/// Maps the Java receiver to its managed wrapper and returns the managed bool.
		/// </summary>
		static bool n_GetSPIDevice_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SPIDevice_IsPresent;
		}
#pragma warning restore 0169

		static IntPtr id_getSPIDevice_IsPresent;
		// <java-name>getSPIDevice_IsPresent</java-name>
		public virtual unsafe bool SPIDevice_IsPresent {
			// Boolean query on the Java object, independent of SPIDevice. Each read is its own JNI
			// call.
			[global::Android.Runtime.RegisterAttribute ("getSPIDevice_IsPresent", "()Z", "GetGetSPIDevice_IsPresentHandler")]
			get {
				if (id_getSPIDevice_IsPresent == IntPtr.Zero)
					id_getSPIDevice_IsPresent = JNIEnv.GetMethodID (class_ref, "getSPIDevice_IsPresent", "()Z");
				try {

					// Same exact-type dispatch rule as the other getters.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_getSPIDevice_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSPIDevice_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for SerialNumber.
		/// </summary>
		static Delegate cb_getSerialNumber;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for the getSerialNumber connector the first time it is requested.
		/// </summary>
		static Delegate GetGetSerialNumberHandler ()
		{
			if (cb_getSerialNumber == null)
				cb_getSerialNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSerialNumber);
			return cb_getSerialNumber;
		}

		/// <summary>
		/// Reached when Java calls getSerialNumber on a peer whose C# type overrides SerialNumber.
		/// </summary>
		static IntPtr n_GetSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed string to Java as a new local string reference, or null.
			return JNIEnv.NewString (__this.SerialNumber);
		}
#pragma warning restore 0169

		static IntPtr id_getSerialNumber;
		// <java-name>getSerialNumber</java-name>
		public virtual unsafe string SerialNumber {
			// String getter on the Java object. The text is returned exactly as Java produces it.
			[global::Android.Runtime.RegisterAttribute ("getSerialNumber", "()Ljava/lang/String;", "GetGetSerialNumberHandler")]
			get {
				if (id_getSerialNumber == IntPtr.Zero)
					id_getSerialNumber = JNIEnv.GetMethodID (class_ref, "getSerialNumber", "()Ljava/lang/String;");
				try {

					// Converts the Java string and releases its local reference. A Java null
					// becomes a C# null.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSerialNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSerialNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate slot for SerialNumber_IsPresent.
		/// </summary>
		static Delegate cb_getSerialNumber_IsPresent;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback wrapper once and caches it.
		/// </summary>
		static Delegate GetGetSerialNumber_IsPresentHandler ()
		{
			if (cb_getSerialNumber_IsPresent == null)
				cb_getSerialNumber_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetSerialNumber_IsPresent);
			return cb_getSerialNumber_IsPresent;
		}

		/// <summary>
		/// Borrows the receiver and passes the managed bool back to Java.
		/// </summary>
		static bool n_GetSerialNumber_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SerialNumber_IsPresent;
		}
#pragma warning restore 0169

		static IntPtr id_getSerialNumber_IsPresent;
		// <java-name>getSerialNumber_IsPresent</java-name>
		public virtual unsafe bool SerialNumber_IsPresent {
			// Boolean query separate from SerialNumber, with no link to it enforced here.
			[global::Android.Runtime.RegisterAttribute ("getSerialNumber_IsPresent", "()Z", "GetGetSerialNumber_IsPresentHandler")]
			get {
				if (id_getSerialNumber_IsPresent == IntPtr.Zero)
					id_getSerialNumber_IsPresent = JNIEnv.GetMethodID (class_ref, "getSerialNumber_IsPresent", "()Z");
				try {

					// Virtual call for exactly PrinterOptions; non-virtual call against
					// ThresholdClass for a C# subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_getSerialNumber_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSerialNumber_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for TextFixtureString.
		/// </summary>
		static Delegate cb_getTextFixtureString;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_GetTextFixtureString once for registration with Java callers.
		/// </summary>
		static Delegate GetGetTextFixtureStringHandler ()
		{
			if (cb_getTextFixtureString == null)
				cb_getTextFixtureString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTextFixtureString);
			return cb_getTextFixtureString;
		}

		/// <summary>
		/// Java-side entry into a C# override of TextFixtureString.
		/// </summary>
		static IntPtr n_GetTextFixtureString (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Creates a new Java string from the managed result; null becomes a null reference.
			return JNIEnv.NewString (__this.TextFixtureString);
		}
#pragma warning restore 0169

		static IntPtr id_getTextFixtureString;
		// <java-name>getTextFixtureString</java-name>
		public virtual unsafe string TextFixtureString {
			// String getter on the Java object. The value is passed through unchanged.
			[global::Android.Runtime.RegisterAttribute ("getTextFixtureString", "()Ljava/lang/String;", "GetGetTextFixtureStringHandler")]
			get {
				if (id_getTextFixtureString == IntPtr.Zero)
					id_getTextFixtureString = JNIEnv.GetMethodID (class_ref, "getTextFixtureString", "()Ljava/lang/String;");
				try {

					// GetString with TransferLocalRef converts the result and frees the local
					// reference in a single step.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTextFixtureString), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTextFixtureString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate slot for TextFixtureString_IsPresent, the last instance getter in the
		/// class.
		/// </summary>
		static Delegate cb_getTextFixtureString_IsPresent;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_GetTextFixtureString_IsPresent and caches the delegate.
		/// </summary>
		static Delegate GetGetTextFixtureString_IsPresentHandler ()
		{
			if (cb_getTextFixtureString_IsPresent == null)
				cb_getTextFixtureString_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetTextFixtureString_IsPresent);
			return cb_getTextFixtureString_IsPresent;
		}

		/// <summary>
		/// Maps the Java receiver to its wrapper without taking ownership and returns the managed
		/// bool.
		/// </summary>
		static bool n_GetTextFixtureString_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.PrinterOptions __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TextFixtureString_IsPresent;
		}
#pragma warning restore 0169

		static IntPtr id_getTextFixtureString_IsPresent;
		// <java-name>getTextFixtureString_IsPresent</java-name>
		public virtual unsafe bool TextFixtureString_IsPresent {
			// Boolean query on the Java object, read independently of TextFixtureString.
			[global::Android.Runtime.RegisterAttribute ("getTextFixtureString_IsPresent", "()Z", "GetGetTextFixtureString_IsPresentHandler")]
			get {
				if (id_getTextFixtureString_IsPresent == IntPtr.Zero)
					id_getTextFixtureString_IsPresent = JNIEnv.GetMethodID (class_ref, "getTextFixtureString_IsPresent", "()Z");
				try {

					// Dispatch uses the same exact-type rule as every other getter in this class.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_getTextFixtureString_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTextFixtureString_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		// <java-name>honeywell/printer/configuration/ez/PrinterOptions$CompactFlashValue</java-name>
		[global::Android.Runtime.RegisterAttribute ("honeywell/printer/configuration/ez/PrinterOptions$CompactFlashValue", DoNotGenerateAcw=true)]
		public sealed class CompactFlashValue : global::Java.Lang.Enum {
			/// <summary>
			/// Class reference cache for the CompactFlashValue Java enum, kept separate from the
			/// outer class's cache.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Resolves the enum class by its nested JNI name (with a $ separator) on first access
			/// and caches the result.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("honeywell/printer/configuration/ez/PrinterOptions$CompactFlashValue", ref java_class_handle);
				}
			}

			/// <summary>
			/// The wrapper is sealed, so ThresholdType always matches GetType() for its instances.
			/// </summary>
			protected override IntPtr ThresholdClass { get { return class_ref; } }

			protected override global::System.Type ThresholdType { get { return typeof (CompactFlashValue); } }

			/// <summary>
			/// Only the runtime creates these wrappers, from references it receives; C# code gets
			/// constants through the static getters, ValueOf or Values.
			/// </summary>
			internal CompactFlashValue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{}

			/// <summary>
			/// Cached ID of the static Java valueOf method.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// <java-name>valueOf</java-name>
			[global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lhoneywell/printer/configuration/ez/PrinterOptions$CompactFlashValue;", "")]
			public static unsafe global::Honeywell.Printer.Configuration.EZ.PrinterOptions.CompactFlashValue ValueOf (string p0)
			{
				// Resolved with GetStaticMethodID because valueOf belongs to the enum class, not
				// to an instance.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lhoneywell/printer/configuration/ez/PrinterOptions$CompactFlashValue;");
				// Creates a Java string local reference for the name. The finally block deletes it
				// whether the call succeeds or throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Java's valueOf needs the exact declared constant name, including its case,
					// and throws for a name that matches no constant. The returned reference is
					// wrapped with ownership transferred.
					global::Honeywell.Printer.Configuration.EZ.PrinterOptions.CompactFlashValue __ret = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.CompactFlashValue> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Frees the argument string reference; the result reference is already owned
					// by the wrapper.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Cached ID of the static Java values method.
			/// </summary>
			static IntPtr id_values;
			// <java-name>values</java-name>
			[global::Android.Runtime.RegisterAttribute ("values", "()[Lhoneywell/printer/configuration/ez/PrinterOptions$CompactFlashValue;", "")]
			public static unsafe global::Honeywell.Printer.Configuration.EZ.PrinterOptions.CompactFlashValue[] Values ()
			{
				// Resolved once against the enum class and reused on later calls.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lhoneywell/printer/configuration/ez/PrinterOptions$CompactFlashValue;");
				try {
					// Java's values returns a new array on each call. GetArray turns it into a
					// managed array of CompactFlashValue wrappers and takes the local reference.
					return (global::Honeywell.Printer.Configuration.EZ.PrinterOptions.CompactFlashValue[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Honeywell.Printer.Configuration.EZ.PrinterOptions.CompactFlashValue));
				} finally {
				}
			}

			/// <summary>
			/// Cached field ID for the None constant.
			/// </summary>
			static IntPtr None_jfieldId;
			// <java-name>None</java-name>
			[global::Android.Runtime.RegisterAttribute ("None")]
			public static global::Honeywell.Printer.Configuration.EZ.PrinterOptions.CompactFlashValue None {
				get {
					// Only the field ID is cached here; the constant itself is read from Java on
					// every access.
					if (None_jfieldId == IntPtr.Zero)
						None_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "None", "Lhoneywell/printer/configuration/ez/PrinterOptions$CompactFlashValue;");
					// GetStaticObjectField returns a local reference to the constant.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, None_jfieldId);
					// GetObject with TransferLocalRef takes over that reference, so reading the
					// constant repeatedly does not leak local references.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.CompactFlashValue> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		// <java-name>honeywell/printer/configuration/ez/PrinterOptions$PrinterModelValue</java-name>
		[global::Android.Runtime.RegisterAttribute ("honeywell/printer/configuration/ez/PrinterOptions$PrinterModelValue", DoNotGenerateAcw=true)]
		public sealed class PrinterModelValue : global::Java.Lang.Enum {
			/// <summary>
			/// Class reference cache for the PrinterModelValue Java enum.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Looks up the enum class once by its nested JNI name and stores the handle.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("honeywell/printer/configuration/ez/PrinterOptions$PrinterModelValue", ref java_class_handle);
				}
			}

			/// <summary>
			/// Getters on instances of this sealed wrapper always take the virtual-call path.
			/// </summary>
			protected override IntPtr ThresholdClass { get { return class_ref; } }

			protected override global::System.Type ThresholdType { get { return typeof (PrinterModelValue); } }

			/// <summary>
			/// Only the runtime creates this wrapper, when it receives a reference to one of the
			/// enum constants.
			/// </summary>
			internal PrinterModelValue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{}

			/// <summary>
			/// Cached ID of valueOf on PrinterModelValue.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// <java-name>valueOf</java-name>
			[global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lhoneywell/printer/configuration/ez/PrinterOptions$PrinterModelValue;", "")]
			public static unsafe global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue ValueOf (string p0)
			{
				// Static method lookup against the enum class, done once.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lhoneywell/printer/configuration/ez/PrinterOptions$PrinterModelValue;");
				// The Java string for the name is a local reference that the finally block frees.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// The name must be the Java one, not the C# property name. For example,
					// ValueOf("LP3") returns the constant behind Lp3, but ValueOf("Lp3") matches
					// no constant and the Java call throws.
					global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue __ret = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Releases the name string on both the success path and the exception path.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Cached ID of values on PrinterModelValue.
			/// </summary>
			static IntPtr id_values;
			// <java-name>values</java-name>
			[global::Android.Runtime.RegisterAttribute ("values", "()[Lhoneywell/printer/configuration/ez/PrinterOptions$PrinterModelValue;", "")]
			public static unsafe global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue[] Values ()
			{
				// Resolved on the first call and reused after that.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lhoneywell/printer/configuration/ez/PrinterOptions$PrinterModelValue;");
				try {
					// Converts the Java array into a managed PrinterModelValue array, taking
					// ownership of the local reference.
					return (global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue));
				} finally {
				}
			}

			/// <summary>
			/// Cached field ID for the Java constant LP3, which is exposed here as Lp3.
			/// </summary>
			static IntPtr LP3_jfieldId;
			// <java-name>LP3</java-name>
			[global::Android.Runtime.RegisterAttribute ("LP3")]
			public static global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue Lp3 {
				get {
					// The field ID is looked up once; the field value is read from Java on every
					// access.
					if (LP3_jfieldId == IntPtr.Zero)
						LP3_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LP3", "Lhoneywell/printer/configuration/ez/PrinterOptions$PrinterModelValue;");
					// Local reference to the LP3 constant.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LP3_jfieldId);
					// Wrapped with ownership transferred, so each read releases its own reference.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for the Java constant MF2T, exposed as Mf2t.
			/// </summary>
			static IntPtr MF2T_jfieldId;
			// <java-name>MF2T</java-name>
			[global::Android.Runtime.RegisterAttribute ("MF2T")]
			public static global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue Mf2t {
				get {
					// The field is looked up by its exact Java name and enum type signature.
					if (MF2T_jfieldId == IntPtr.Zero)
						MF2T_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MF2T", "Lhoneywell/printer/configuration/ez/PrinterOptions$PrinterModelValue;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MF2T_jfieldId);
					// Reads the static field and wraps it, taking the local reference.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for MF2Te. The C# property keeps the Java spelling.
			/// </summary>
			static IntPtr MF2Te_jfieldId;
			// <java-name>MF2Te</java-name>
			[global::Android.Runtime.RegisterAttribute ("MF2Te")]
			public static global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue MF2Te {
				get {
					// Resolved on first access against the enum class.
					if (MF2Te_jfieldId == IntPtr.Zero)
						MF2Te_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MF2Te", "Lhoneywell/printer/configuration/ez/PrinterOptions$PrinterModelValue;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MF2Te_jfieldId);
					// Each read fetches the constant from Java and wraps it with ownership
					// transferred.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for MF4Te, whose C# name also keeps the Java spelling.
			/// </summary>
			static IntPtr MF4Te_jfieldId;
			// <java-name>MF4Te</java-name>
			[global::Android.Runtime.RegisterAttribute ("MF4Te")]
			public static global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue MF4Te {
				get {
					// Field ID lookup happens only the first time.
					if (MF4Te_jfieldId == IntPtr.Zero)
						MF4Te_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MF4Te", "Lhoneywell/printer/configuration/ez/PrinterOptions$PrinterModelValue;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MF4Te_jfieldId);
					// Wraps the returned local reference and takes it over.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for this enum's None constant. It is distinct from the None fields of
			/// the other nested enums.
			/// </summary>
			static IntPtr None_jfieldId;
			// <java-name>None</java-name>
			[global::Android.Runtime.RegisterAttribute ("None")]
			public static global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue None {
				get {
					// Lookup is scoped to PrinterModelValue's class reference, so it cannot pick
					// up another enum's None.
					if (None_jfieldId == IntPtr.Zero)
						None_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "None", "Lhoneywell/printer/configuration/ez/PrinterOptions$PrinterModelValue;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, None_jfieldId);
					// Reads and wraps the constant, taking over the local reference.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for the Java constant OC2, exposed as Oc2.
			/// </summary>
			static IntPtr OC2_jfieldId;
			// <java-name>OC2</java-name>
			[global::Android.Runtime.RegisterAttribute ("OC2")]
			public static global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue Oc2 {
				get {
					// Resolved once by name and enum type signature.
					if (OC2_jfieldId == IntPtr.Zero)
						OC2_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OC2", "Lhoneywell/printer/configuration/ez/PrinterOptions$PrinterModelValue;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OC2_jfieldId);
					// Each access reads the static field and wraps the result with ownership
					// transferred.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for OC3, exposed as Oc3.
			/// </summary>
			static IntPtr OC3_jfieldId;
			// <java-name>OC3</java-name>
			[global::Android.Runtime.RegisterAttribute ("OC3")]
			public static global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue Oc3 {
				get {
					// First access resolves the field ID; later reads reuse it.
					if (OC3_jfieldId == IntPtr.Zero)
						OC3_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OC3", "Lhoneywell/printer/configuration/ez/PrinterOptions$PrinterModelValue;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OC3_jfieldId);
					// Wraps the constant reference and takes ownership of it.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for OC4, exposed as Oc4.
			/// </summary>
			static IntPtr OC4_jfieldId;
			// <java-name>OC4</java-name>
			[global::Android.Runtime.RegisterAttribute ("OC4")]
			public static global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue Oc4 {
				get {
					// Field ID looked up once against the enum class.
					if (OC4_jfieldId == IntPtr.Zero)
						OC4_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OC4", "Lhoneywell/printer/configuration/ez/PrinterOptions$PrinterModelValue;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OC4_jfieldId);
					// Reads the constant and wraps it, taking the local reference.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for PrintPad, the last constant getter of PrinterModelValue.
			/// </summary>
			static IntPtr PrintPad_jfieldId;
			// <java-name>PrintPad</java-name>
			[global::Android.Runtime.RegisterAttribute ("PrintPad")]
			public static global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue PrintPad {
				get {
					// Resolved on first access.
					if (PrintPad_jfieldId == IntPtr.Zero)
						PrintPad_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PrintPad", "Lhoneywell/printer/configuration/ez/PrinterOptions$PrinterModelValue;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PrintPad_jfieldId);
					// Wraps the constant with ownership transferred.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.PrinterModelValue> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		// <java-name>honeywell/printer/configuration/ez/PrinterOptions$SDIODeviceValue</java-name>
		[global::Android.Runtime.RegisterAttribute ("honeywell/printer/configuration/ez/PrinterOptions$SDIODeviceValue", DoNotGenerateAcw=true)]
		public sealed class SDIODeviceValue : global::Java.Lang.Enum {
			/// <summary>
			/// Class reference cache for the SDIODeviceValue Java enum.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Resolves the nested enum class once and returns the cached handle after that.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("honeywell/printer/configuration/ez/PrinterOptions$SDIODeviceValue", ref java_class_handle);
				}
			}

			/// <summary>
			/// Always equal to the runtime type's class, because the wrapper is sealed.
			/// </summary>
			protected override IntPtr ThresholdClass { get { return class_ref; } }

			protected override global::System.Type ThresholdType { get { return typeof (SDIODeviceValue); } }

			/// <summary>
			/// Only the runtime constructs this wrapper, around an existing Java constant.
			/// </summary>
			internal SDIODeviceValue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{}

			/// <summary>
			/// Cached ID of valueOf on SDIODeviceValue.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// <java-name>valueOf</java-name>
			[global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lhoneywell/printer/configuration/ez/PrinterOptions$SDIODeviceValue;", "")]
			public static unsafe global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SDIODeviceValue ValueOf (string p0)
			{
				// One static method lookup, reused afterwards.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lhoneywell/printer/configuration/ez/PrinterOptions$SDIODeviceValue;");
				// Creates the Java name string, which is freed in the finally block.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Exact Java constant names are needed. "IrDA" matches, but "IRDA" differs in
					// case, so the Java call throws.
					global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SDIODeviceValue __ret = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SDIODeviceValue> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Deletes the argument reference whether or not valueOf threw.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Cached ID of values on SDIODeviceValue.
			/// </summary>
			static IntPtr id_values;
			// <java-name>values</java-name>
			[global::Android.Runtime.RegisterAttribute ("values", "()[Lhoneywell/printer/configuration/ez/PrinterOptions$SDIODeviceValue;", "")]
			public static unsafe global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SDIODeviceValue[] Values ()
			{
				// Resolved on first call.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lhoneywell/printer/configuration/ez/PrinterOptions$SDIODeviceValue;");
				try {
					// Returns a managed array built from the fresh Java array, taking ownership of
					// its reference.
					return (global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SDIODeviceValue[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SDIODeviceValue));
				} finally {
				}
			}

			/// <summary>
			/// Field ID cache for the Bluetooth constant.
			/// </summary>
			static IntPtr Bluetooth_jfieldId;
			// <java-name>Bluetooth</java-name>
			[global::Android.Runtime.RegisterAttribute ("Bluetooth")]
			public static global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SDIODeviceValue Bluetooth {
				get {
					// The field ID is resolved once; the constant is read on each access.
					if (Bluetooth_jfieldId == IntPtr.Zero)
						Bluetooth_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Bluetooth", "Lhoneywell/printer/configuration/ez/PrinterOptions$SDIODeviceValue;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Bluetooth_jfieldId);
					// Wraps the constant, taking its local reference.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SDIODeviceValue> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for IrDA.
			/// </summary>
			static IntPtr IrDA_jfieldId;
			// <java-name>IrDA</java-name>
			[global::Android.Runtime.RegisterAttribute ("IrDA")]
			public static global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SDIODeviceValue IrDA {
				get {
					// Lookup by exact Java name and signature on first access.
					if (IrDA_jfieldId == IntPtr.Zero)
						IrDA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IrDA", "Lhoneywell/printer/configuration/ez/PrinterOptions$SDIODeviceValue;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IrDA_jfieldId);
					// Wraps the constant with ownership transferred.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SDIODeviceValue> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for None in SDIODeviceValue.
			/// </summary>
			static IntPtr None_jfieldId;
			// <java-name>None</java-name>
			[global::Android.Runtime.RegisterAttribute ("None")]
			public static global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SDIODeviceValue None {
				get {
					// Looked up against this enum's own class reference.
					if (None_jfieldId == IntPtr.Zero)
						None_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "None", "Lhoneywell/printer/configuration/ez/PrinterOptions$SDIODeviceValue;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, None_jfieldId);
					// Reads and wraps the constant.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SDIODeviceValue> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for Phaser.
			/// </summary>
			static IntPtr Phaser_jfieldId;
			// <java-name>Phaser</java-name>
			[global::Android.Runtime.RegisterAttribute ("Phaser")]
			public static global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SDIODeviceValue Phaser {
				get {
					// Resolved once and reused.
					if (Phaser_jfieldId == IntPtr.Zero)
						Phaser_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Phaser", "Lhoneywell/printer/configuration/ez/PrinterOptions$SDIODeviceValue;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Phaser_jfieldId);
					// Wraps the constant reference, taking it over.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SDIODeviceValue> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for Silex, the last constant of SDIODeviceValue.
			/// </summary>
			static IntPtr Silex_jfieldId;
			// <java-name>Silex</java-name>
			[global::Android.Runtime.RegisterAttribute ("Silex")]
			public static global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SDIODeviceValue Silex {
				get {
					// First access resolves the field ID.
					if (Silex_jfieldId == IntPtr.Zero)
						Silex_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Silex", "Lhoneywell/printer/configuration/ez/PrinterOptions$SDIODeviceValue;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Silex_jfieldId);
					// Wraps the constant with ownership transferred.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SDIODeviceValue> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		// <java-name>honeywell/printer/configuration/ez/PrinterOptions$SerialBusDeviceValue</java-name>
		[global::Android.Runtime.RegisterAttribute ("honeywell/printer/configuration/ez/PrinterOptions$SerialBusDeviceValue", DoNotGenerateAcw=true)]
		public sealed class SerialBusDeviceValue : global::Java.Lang.Enum {
			/// <summary>
			/// Class reference cache for the SerialBusDeviceValue Java enum, which is the type
			/// returned by SCRDevice.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Resolves the nested enum class on first access and caches it.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("honeywell/printer/configuration/ez/PrinterOptions$SerialBusDeviceValue", ref java_class_handle);
				}
			}

			/// <summary>
			/// The wrapper is sealed, so the virtual-call path always applies.
			/// </summary>
			protected override IntPtr ThresholdClass { get { return class_ref; } }

			protected override global::System.Type ThresholdType { get { return typeof (SerialBusDeviceValue); } }

			/// <summary>
			/// Only the runtime constructs this wrapper, around a Java constant reference.
			/// </summary>
			internal SerialBusDeviceValue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{}

			/// <summary>
			/// Cached ID of valueOf on SerialBusDeviceValue.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// <java-name>valueOf</java-name>
			[global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lhoneywell/printer/configuration/ez/PrinterOptions$SerialBusDeviceValue;", "")]
			public static unsafe global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SerialBusDeviceValue ValueOf (string p0)
			{
				// Static method lookup, done once.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lhoneywell/printer/configuration/ez/PrinterOptions$SerialBusDeviceValue;");
				// Java string for the name, freed in the finally block.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Java names differ from the C# property names here. For example,
					// ValueOf("Direct_Smart_Card") returns DirectSmartCard, while
					// ValueOf("DirectSmartCard") matches no constant and throws.
					global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SerialBusDeviceValue __ret = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SerialBusDeviceValue> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Releases the argument reference on every path.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Cached ID of values on SerialBusDeviceValue.
			/// </summary>
			static IntPtr id_values;
			// <java-name>values</java-name>
			[global::Android.Runtime.RegisterAttribute ("values", "()[Lhoneywell/printer/configuration/ez/PrinterOptions$SerialBusDeviceValue;", "")]
			public static unsafe global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SerialBusDeviceValue[] Values ()
			{
				// Resolved once against the enum class.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lhoneywell/printer/configuration/ez/PrinterOptions$SerialBusDeviceValue;");
				try {
					// Converts the new Java array into managed wrappers, taking ownership of its
					// reference.
					return (global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SerialBusDeviceValue[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SerialBusDeviceValue));
				} finally {
				}
			}

			/// <summary>
			/// Field ID cache for the Java constant Direct_Smart_Card, exposed as DirectSmartCard.
			/// </summary>
			static IntPtr Direct_Smart_Card_jfieldId;
			// <java-name>Direct_Smart_Card</java-name>
			[global::Android.Runtime.RegisterAttribute ("Direct_Smart_Card")]
			public static global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SerialBusDeviceValue DirectSmartCard {
				get {
					// The lookup uses the underscored Java name, not the C# property name.
					if (Direct_Smart_Card_jfieldId == IntPtr.Zero)
						Direct_Smart_Card_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Direct_Smart_Card", "Lhoneywell/printer/configuration/ez/PrinterOptions$SerialBusDeviceValue;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Direct_Smart_Card_jfieldId);
					// Wraps the constant, taking the local reference.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SerialBusDeviceValue> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for None in SerialBusDeviceValue.
			/// </summary>
			static IntPtr None_jfieldId;
			// <java-name>None</java-name>
			[global::Android.Runtime.RegisterAttribute ("None")]
			public static global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SerialBusDeviceValue None {
				get {
					// Scoped to this enum's class reference.
					if (None_jfieldId == IntPtr.Zero)
						None_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "None", "Lhoneywell/printer/configuration/ez/PrinterOptions$SerialBusDeviceValue;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, None_jfieldId);
					// Reads and wraps the constant with ownership transferred.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SerialBusDeviceValue> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for the Java constant SCR, exposed as Scr.
			/// </summary>
			static IntPtr SCR_jfieldId;
			// <java-name>SCR</java-name>
			[global::Android.Runtime.RegisterAttribute ("SCR")]
			public static global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SerialBusDeviceValue Scr {
				get {
					// Resolved on first access and reused after that.
					if (SCR_jfieldId == IntPtr.Zero)
						SCR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SCR", "Lhoneywell/printer/configuration/ez/PrinterOptions$SerialBusDeviceValue;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SCR_jfieldId);
					// Wraps the constant reference.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SerialBusDeviceValue> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for the Java constant USB_DEX, exposed as UsbDex.
			/// </summary>
			static IntPtr USB_DEX_jfieldId;
			// <java-name>USB_DEX</java-name>
			[global::Android.Runtime.RegisterAttribute ("USB_DEX")]
			public static global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SerialBusDeviceValue UsbDex {
				get {
					// The lookup uses the Java name USB_DEX; ValueOf needs that same spelling.
					if (USB_DEX_jfieldId == IntPtr.Zero)
						USB_DEX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USB_DEX", "Lhoneywell/printer/configuration/ez/PrinterOptions$SerialBusDeviceValue;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USB_DEX_jfieldId);
					// Each read fetches the constant and wraps it, taking over the local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.PrinterOptions.SerialBusDeviceValue> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
