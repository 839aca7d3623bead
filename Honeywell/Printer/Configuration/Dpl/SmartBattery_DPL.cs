/*
 * Exposes a Java smart-battery status object to managed code as read-only string properties called
 * over JNI. Each getter caches a Java method ID, calls the matching Java getter and converts the
 * returned Java string into a managed string. Each property also has a lazily built delegate and a
 * static n_ callback, so Java can call back into a managed override of that property.
 * ThresholdType and ThresholdClass decide whether a getter makes a virtual or a nonvirtual Java
 * call. The public constructor creates the Java peer from a ConnectionBase, and every getter works
 * through that peer's Handle.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Honeywell.Printer.Configuration.Dpl
{
	/// <summary>
	/// Register ties this type to the named Java class, and DoNotGenerateAcw keeps a Java wrapper
	/// from being emitted for this type itself.
	/// </summary>
	[Register ("honeywell/printer/configuration/dpl/SmartBattery_DPL", DoNotGenerateAcw=true)]
	public class SmartBattery_DPL : PrinterState_DPL
	{
		/// <summary>
		/// Calls the Java getAverageCurrent through the peer in Handle and returns its string.
		/// </summary>
		public virtual unsafe string AverageCurrent {
			[Register ("getAverageCurrent", "()Ljava/lang/String;", "GetGetAverageCurrentHandler")]
			get {
				// The method ID is looked up once per process and kept in the static field, which
				// stays IntPtr.Zero until the first read.
				if (id_getAverageCurrent == IntPtr.Zero)
					id_getAverageCurrent = JNIEnv.GetMethodID (class_ref, "getAverageCurrent", "()Ljava/lang/String;");
				try {

					// When the runtime type is exactly this class, a normal virtual call is made.
					// For a managed subclass, a nonvirtual call reaches this Java class's own
					// getAverageCurrent, so an override reached through n_GetAverageCurrent does
					// not call back into itself. That path looks up its method ID on every call.
					// TransferLocalRef lets GetString release the local reference to the returned
					// Java string.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAverageCurrent), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAverageCurrent", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the delegate handed to the JNI layer, built at most once by the handler below.
		/// </summary>
		static Delegate cb_getAverageCurrent;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the getter's Register attribute; it wraps n_GetAverageCurrent on first
		/// use and returns the same delegate afterward.
		/// </summary>
		static Delegate GetGetAverageCurrentHandler ()
		{
			if (cb_getAverageCurrent == null)
				cb_getAverageCurrent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAverageCurrent);
			return cb_getAverageCurrent;
		}

		/// <summary>
		/// Java enters here when it calls getAverageCurrent on a managed subclass. The managed
		/// wrapper is found without taking ownership of Java's reference, the possibly overridden
		/// property is read, and a new Java string is returned.
		/// </summary>
		static IntPtr n_GetAverageCurrent (IntPtr jnienv, IntPtr native__this)
		{
			Dpl.SmartBattery_DPL __this = global::Java.Lang.Object.GetObject<Dpl.SmartBattery_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AverageCurrent);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getAverageCurrent, shared by every instance.
		/// </summary>
		static IntPtr id_getAverageCurrent;
		/// <summary>
		/// Same virtual-or-nonvirtual call pattern as AverageCurrent, for the Java getCurrent.
		/// </summary>
		public virtual unsafe string Current {
			[Register ("getCurrent", "()Ljava/lang/String;", "GetGetCurrentHandler")]
			get {
				if (id_getCurrent == IntPtr.Zero)
					id_getCurrent = JNIEnv.GetMethodID (class_ref, "getCurrent", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCurrent), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrent", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getCurrent;
#pragma warning disable 0169
		static Delegate GetGetCurrentHandler ()
		{
			if (cb_getCurrent == null)
				cb_getCurrent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrent);
			return cb_getCurrent;
		}

		/// <summary>
		/// Callback for Java calls to getCurrent on a managed subclass; it returns the managed
		/// Current as a new Java string.
		/// </summary>
		static IntPtr n_GetCurrent (IntPtr jnienv, IntPtr native__this)
		{
			Dpl.SmartBattery_DPL __this = global::Java.Lang.Object.GetObject<Dpl.SmartBattery_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Current);
		}
#pragma warning restore 0169

		static IntPtr id_getCurrent;
		/// <summary>
		/// CycleCount comes back from Java as a string, not a number, and is passed on unparsed.
		/// </summary>
		public virtual unsafe string CycleCount {
			[Register ("getCycleCount", "()Ljava/lang/String;", "GetGetCycleCountHandler")]
			get {
				if (id_getCycleCount == IntPtr.Zero)
					id_getCycleCount = JNIEnv.GetMethodID (class_ref, "getCycleCount", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCycleCount), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCycleCount", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getCycleCount;
#pragma warning disable 0169
		static Delegate GetGetCycleCountHandler ()
		{
			if (cb_getCycleCount == null)
				cb_getCycleCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCycleCount);
			return cb_getCycleCount;
		}

		/// <summary>
		/// Routes Java's getCycleCount to the managed CycleCount property.
		/// </summary>
		static IntPtr n_GetCycleCount (IntPtr jnienv, IntPtr native__this)
		{
			Dpl.SmartBattery_DPL __this = global::Java.Lang.Object.GetObject<Dpl.SmartBattery_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CycleCount);
		}
#pragma warning restore 0169

		static IntPtr id_getCycleCount;
		/// <summary>
		/// ManufactureDate is passed through exactly as the Java getter formats it, with no date
		/// parsing.
		/// </summary>
		public virtual unsafe string ManufactureDate {
			[Register ("getManufactureDate", "()Ljava/lang/String;", "GetGetManufactureDateHandler")]
			get {
				if (id_getManufactureDate == IntPtr.Zero)
					id_getManufactureDate = JNIEnv.GetMethodID (class_ref, "getManufactureDate", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getManufactureDate), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getManufactureDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getManufactureDate;
#pragma warning disable 0169
		static Delegate GetGetManufactureDateHandler ()
		{
			if (cb_getManufactureDate == null)
				cb_getManufactureDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetManufactureDate);
			return cb_getManufactureDate;
		}

		static IntPtr n_GetManufactureDate (IntPtr jnienv, IntPtr native__this)
		{
			Dpl.SmartBattery_DPL __this = global::Java.Lang.Object.GetObject<Dpl.SmartBattery_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ManufactureDate);
		}
#pragma warning restore 0169

		static IntPtr id_getManufactureDate;
		/// <summary>
		/// PercentCharge is also a string, so callers must parse it to use it as a number.
		/// </summary>
		public virtual unsafe string PercentCharge {
			[Register ("getPercentCharge", "()Ljava/lang/String;", "GetGetPercentChargeHandler")]
			get {
				if (id_getPercentCharge == IntPtr.Zero)
					id_getPercentCharge = JNIEnv.GetMethodID (class_ref, "getPercentCharge", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPercentCharge), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPercentCharge", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getPercentCharge;
#pragma warning disable 0169
		static Delegate GetGetPercentChargeHandler ()
		{
			if (cb_getPercentCharge == null)
				cb_getPercentCharge = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPercentCharge);
			return cb_getPercentCharge;
		}

		static IntPtr n_GetPercentCharge (IntPtr jnienv, IntPtr native__this)
		{
			Dpl.SmartBattery_DPL __this = global::Java.Lang.Object.GetObject<Dpl.SmartBattery_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PercentCharge);
		}
#pragma warning restore 0169

		static IntPtr id_getPercentCharge;
		/// <summary>
		/// Reads SerialNumber through the Java getSerialNumber with the same cached method ID
		/// scheme.
		/// </summary>
		public virtual unsafe string SerialNumber {
			[Register ("getSerialNumber", "()Ljava/lang/String;", "GetGetSerialNumberHandler")]
			get {
				if (id_getSerialNumber == IntPtr.Zero)
					id_getSerialNumber = JNIEnv.GetMethodID (class_ref, "getSerialNumber", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSerialNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSerialNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getSerialNumber;
#pragma warning disable 0169
		static Delegate GetGetSerialNumberHandler ()
		{
			if (cb_getSerialNumber == null)
				cb_getSerialNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSerialNumber);
			return cb_getSerialNumber;
		}

		static IntPtr n_GetSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			Dpl.SmartBattery_DPL __this = global::Java.Lang.Object.GetObject<Dpl.SmartBattery_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SerialNumber);
		}
#pragma warning restore 0169

		static IntPtr id_getSerialNumber;
		/// <summary>
		/// StatusBit is returned as the raw Java string, with no bit decoding here.
		/// </summary>
		public virtual unsafe string StatusBit {
			[Register ("getStatusBit", "()Ljava/lang/String;", "GetGetStatusBitHandler")]
			get {
				if (id_getStatusBit == IntPtr.Zero)
					id_getStatusBit = JNIEnv.GetMethodID (class_ref, "getStatusBit", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getStatusBit), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStatusBit", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getStatusBit;
#pragma warning disable 0169
		static Delegate GetGetStatusBitHandler ()
		{
			if (cb_getStatusBit == null)
				cb_getStatusBit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStatusBit);
			return cb_getStatusBit;
		}

		static IntPtr n_GetStatusBit (IntPtr jnienv, IntPtr native__this)
		{
			Dpl.SmartBattery_DPL __this = global::Java.Lang.Object.GetObject<Dpl.SmartBattery_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.StatusBit);
		}
#pragma warning restore 0169

		static IntPtr id_getStatusBit;
		/// <summary>
		/// Temperature is a string from the Java getter; this code attaches no unit to it.
		/// </summary>
		public virtual unsafe string Temperature {
			[Register ("getTemperature", "()Ljava/lang/String;", "GetGetTemperatureHandler")]
			get {
				if (id_getTemperature == IntPtr.Zero)
					id_getTemperature = JNIEnv.GetMethodID (class_ref, "getTemperature", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTemperature), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTemperature", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getTemperature;
#pragma warning disable 0169
		static Delegate GetGetTemperatureHandler ()
		{
			if (cb_getTemperature == null)
				cb_getTemperature = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTemperature);
			return cb_getTemperature;
		}

		static IntPtr n_GetTemperature (IntPtr jnienv, IntPtr native__this)
		{
			Dpl.SmartBattery_DPL __this = global::Java.Lang.Object.GetObject<Dpl.SmartBattery_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Temperature);
		}
#pragma warning restore 0169

		static IntPtr id_getTemperature;
		/// <summary>
		/// Voltage follows the same pattern; it is the last of the string properties.
		/// </summary>
		public virtual unsafe string Voltage {
			[Register ("getVoltage", "()Ljava/lang/String;", "GetGetVoltageHandler")]
			get {
				if (id_getVoltage == IntPtr.Zero)
					id_getVoltage = JNIEnv.GetMethodID (class_ref, "getVoltage", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getVoltage), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVoltage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getVoltage;
#pragma warning disable 0169
		static Delegate GetGetVoltageHandler ()
		{
			if (cb_getVoltage == null)
				cb_getVoltage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVoltage);
			return cb_getVoltage;
		}

		/// <summary>
		/// Callback for Java calls to getVoltage on a managed subclass.
		/// </summary>
		static IntPtr n_GetVoltage (IntPtr jnienv, IntPtr native__this)
		{
			Dpl.SmartBattery_DPL __this = global::Java.Lang.Object.GetObject<Dpl.SmartBattery_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Voltage);
		}
#pragma warning restore 0169

		static IntPtr id_getVoltage;
		/// <summary>
		/// Holds the Java class reference once FindClass has resolved it.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Resolves the Java class by name on first access and returns the cached java_class_handle
		/// afterward. Every cached method ID is looked up against this class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("honeywell/printer/configuration/dpl/SmartBattery_DPL", ref java_class_handle);
			}
		}

		/// <summary>
		/// Target class for the nonvirtual calls the getters make for managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each getter; a match means no managed subclass is involved.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SmartBattery_DPL); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base class whether to take
		/// over the reference.
		/// </summary>
		protected SmartBattery_DPL (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the Java constructor that takes a ConnectionBase.
		/// </summary>
		static IntPtr id_ctor_Lhoneywell_connection_ConnectionBase_;
		[Register (".ctor", "(Lhoneywell/connection/ConnectionBase;)V", "")]
		public unsafe SmartBattery_DPL (global::Honeywell.Connection.ConnectionBase p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One stack-allocated JValue carries the single constructor argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// For a managed subclass the Java object is created from the runtime type, so its
				// own Java class is the one instantiated.
				if (GetType () != typeof (SmartBattery_DPL)) {
					// StartCreateInstance allocates the object and SetHandle takes over its local
					// reference. FinishCreateInstance then runs the constructor with the same
					// arguments.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lhoneywell/connection/ConnectionBase;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lhoneywell/connection/ConnectionBase;)V", __args);
					return;
				}

				// For exactly this class the <init> method ID is looked up once and reused by
				// later constructions.
				if (id_ctor_Lhoneywell_connection_ConnectionBase_ == IntPtr.Zero)
					id_ctor_Lhoneywell_connection_ConnectionBase_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lhoneywell/connection/ConnectionBase;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lhoneywell_connection_ConnectionBase_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lhoneywell_connection_ConnectionBase_, __args);
			} finally {
			}
		}

	}
}
