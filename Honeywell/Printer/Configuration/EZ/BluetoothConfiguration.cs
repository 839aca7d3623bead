/*
 * Exposes a Java Bluetooth configuration object to managed code on Android through JNI, as a
 * subclass of PrinterState. Each property getter or Set method resolves a Java method ID against
 * class_ref once, caches it in a static field shared by all instances, and calls that method on
 * Handle, converting strings across the boundary. The reverse path runs through the n_ methods:
 * each Register attribute names a Get...Handler that builds a cached delegate, and Java calls that
 * delegate to reach the managed member, so managed overrides answer Java callers. Every call
 * passes Handle, so an instance must be constructed or wrapped before any member is used. Whether
 * a call is virtual or nonvirtual depends on whether the runtime type is exactly
 * BluetoothConfiguration.
 */
using System;
using Android.Runtime;

namespace Honeywell.Printer.Configuration.EZ
{
	// Metadata.xml XPath class reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']"
	[global::Android.Runtime.Register ("honeywell/printer/configuration/ez/BluetoothConfiguration", DoNotGenerateAcw=true)]
	public class BluetoothConfiguration : global::Honeywell.Printer.Configuration.EZ.PrinterState {

		/// <summary>
		/// Holds the JNI class reference once found, starting at IntPtr.Zero and shared by every
		/// instance. The `new` modifier hides PrinterState's field of the same name, so this class
		/// resolves its own Java class and not the base one.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Each read calls JNIEnv.FindClass, which fills java_class_handle by ref on the first
		/// lookup. Every cached method ID below is resolved against the class returned here.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("honeywell/printer/configuration/ez/BluetoothConfiguration", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together mark where dispatch changes. Members compare
		/// GetType() with ThresholdType, and for any other managed type they call the Java method
		/// on ThresholdClass nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Returns exactly BluetoothConfiguration. For a managed subclass, say MyConfig, GetType()
		/// == ThresholdType is false, so every call below takes its nonvirtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BluetoothConfiguration); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. javaReference is its handle, and transfer says
		/// whether this wrapper takes over that reference; no Java constructor runs on this path.
		/// </summary>
		protected BluetoothConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the Java constructor that takes one ConnectionBase. It is filled on the
		/// first construction of an exact BluetoothConfiguration and reused by every later one.
		/// </summary>
		static IntPtr id_ctor_Lhoneywell_connection_ConnectionBase_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/constructor[@name='BluetoothConfiguration' and count(parameter)=1 and parameter[1][@type='honeywell.connection.ConnectionBase']]"
		[Register (".ctor", "(Lhoneywell/connection/ConnectionBase;)V", "")]
		public unsafe BluetoothConfiguration (global::Honeywell.Connection.ConnectionBase p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle can already be non-zero when the Java side created the object first and is
			// now activating this managed peer. In that case no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A single stack-allocated JValue carries p0 to the Java constructor. It only has
				// to outlive the create calls, and those finish inside this method.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// For a managed subclass, the Java object must be an instance of that subclass's
				// own Java peer class. Creation therefore goes by GetType() and the signature
				// string, not by this class's cached constructor ID.
				if (GetType () != typeof (BluetoothConfiguration)) {
					// StartCreateInstance allocates the object and returns a local reference.
					// TransferLocalRef hands that reference to SetHandle, so this code must not
					// delete it.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lhoneywell/connection/ConnectionBase;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance runs the Java constructor with __args on the object
					// Handle now points to. Handle is therefore already set when the Java
					// constructor code runs.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lhoneywell/connection/ConnectionBase;)V", __args);
					// Returning here skips the exact-type path, because its cached constructor ID
					// belongs to BluetoothConfiguration's Java class and not to the subclass's.
					return;
				}

				// "<init>" is the JNI name for constructors. The signature means one
				// ConnectionBase argument and a void result; the ID is looked up only once.
				if (id_ctor_Lhoneywell_connection_ConnectionBase_ == IntPtr.Zero)
					id_ctor_Lhoneywell_connection_ConnectionBase_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lhoneywell/connection/ConnectionBase;)V");
				// This is the same allocate-then-construct sequence as the subclass branch, but it
				// uses class_ref and the cached constructor ID.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lhoneywell_connection_ConnectionBase_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lhoneywell_connection_ConnectionBase_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate Java uses to call getAuthentication on a managed object. It is
		/// static, so it is built once and stays referenced while native code may still call it.
		/// </summary>
		static Delegate cb_getAuthentication;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Authentication names this method. It creates the delegate from
		/// n_GetAuthentication on the first request and returns that same instance afterwards.
		/// </summary>
		static Delegate GetGetAuthenticationHandler ()
		{
			if (cb_getAuthentication == null)
				cb_getAuthentication = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetAuthentication);
			return cb_getAuthentication;
		}

		/// <summary>
		/// Runs when Java invokes getAuthentication on the Java peer of a managed object. It maps
		/// native__this to its wrapper and returns that wrapper's Authentication value.
		/// </summary>
		static bool n_GetAuthentication (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the JNI caller. The lookup
			// must neither take over nor free it.
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so a managed subclass override of Authentication
			// is what the Java caller receives.
			return __this.Authentication;
		}
#pragma warning restore 0169
		/// <summary>
		/// Method ID for getAuthentication, with signature "()Z": no arguments and a boolean
		/// result. It is resolved once against class_ref and shared by all instances.
		/// </summary>
		static IntPtr id_getAuthentication;
		/// <summary>
		/// The property is virtual, so managed subclasses may override it. Java reaches such an
		/// override through n_GetAuthentication.
		/// </summary>
		public virtual unsafe bool Authentication {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getAuthentication' and count(parameter)=0]"
			[Register ("getAuthentication", "()Z", "GetGetAuthenticationHandler")]
			get {
				// IntPtr.Zero means the ID is not yet resolved. If two threads arrive here
				// together, each resolves and stores the same ID.
				if (id_getAuthentication == IntPtr.Zero)
					id_getAuthentication = JNIEnv.GetMethodID (class_ref, "getAuthentication", "()Z");
				try {
					// For an exact BluetoothConfiguration the call goes virtually through the
					// cached ID. For a managed subclass it is nonvirtual on ThresholdClass, so a
					// base call made from an override reaches this Java implementation instead of
					// looping back into the override. The nonvirtual branch looks up its method ID
					// again on every call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getAuthentication);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAuthentication", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java-side calls to getAuthentication_IsPresent.
		/// GetGetAuthentication_IsPresentHandler creates it on first use and reuses it afterwards.
		/// </summary>
		static Delegate cb_getAuthentication_IsPresent;
#pragma warning disable 0169
		static Delegate GetGetAuthentication_IsPresentHandler ()
		{
			if (cb_getAuthentication_IsPresent == null)
				cb_getAuthentication_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetAuthentication_IsPresent);
			return cb_getAuthentication_IsPresent;
		}

		/// <summary>
		/// Java-to-managed path for the presence check: finds the wrapper for native__this and
		/// returns its Authentication_IsPresent as a JNI boolean.
		/// </summary>
		static bool n_GetAuthentication_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Authentication_IsPresent;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getAuthentication_IsPresent, "()Z". Each of the fourteen value properties in this
		/// class has a boolean _IsPresent companion read by this same pattern.
		/// </summary>
		static IntPtr id_getAuthentication_IsPresent;
		public virtual unsafe bool Authentication_IsPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getAuthentication_IsPresent' and count(parameter)=0]"
			[Register ("getAuthentication_IsPresent", "()Z", "GetGetAuthentication_IsPresentHandler")]
			get {
				if (id_getAuthentication_IsPresent == IntPtr.Zero)
					id_getAuthentication_IsPresent = JNIEnv.GetMethodID (class_ref, "getAuthentication_IsPresent", "()Z");
				try {
					// Uses the same dispatch rule as Authentication: virtual through the cached ID
					// for the exact type, and nonvirtual with a fresh lookup for a managed
					// subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getAuthentication_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAuthentication_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getBluetoothAddress. Its Func returns IntPtr because a Java string
		/// travels across JNI as a reference, not as a value.
		/// </summary>
		static Delegate cb_getBluetoothAddress;
#pragma warning disable 0169
		static Delegate GetGetBluetoothAddressHandler ()
		{
			if (cb_getBluetoothAddress == null)
				cb_getBluetoothAddress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBluetoothAddress);
			return cb_getBluetoothAddress;
		}

		/// <summary>
		/// Called by Java for getBluetoothAddress on a managed peer. It reads the managed property
		/// and must hand back a Java string reference.
		/// </summary>
		static IntPtr n_GetBluetoothAddress (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a new Java string reference from the managed value. That reference
			// is returned to Java as the method's result.
			return JNIEnv.NewString (__this.BluetoothAddress);
		}
#pragma warning restore 0169
		/// <summary>
		/// Signature "()Ljava/lang/String;" means no arguments and an object result. The call
		/// therefore uses CallObjectMethod and gets back a handle, not a value.
		/// </summary>
		static IntPtr id_getBluetoothAddress;
		public virtual unsafe string BluetoothAddress {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getBluetoothAddress' and count(parameter)=0]"
			[Register ("getBluetoothAddress", "()Ljava/lang/String;", "GetGetBluetoothAddressHandler")]
			get {
				if (id_getBluetoothAddress == IntPtr.Zero)
					id_getBluetoothAddress = JNIEnv.GetMethodID (class_ref, "getBluetoothAddress", "()Ljava/lang/String;");
				try {
					// GetString with TransferLocalRef converts the returned handle into a managed
					// string and releases that local reference. Repeated reads therefore do not
					// build up references.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBluetoothAddress), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBluetoothAddress", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getBluetoothAddress_IsPresent. It is cached statically like the other
		/// callback delegates, so each is created at most once per process.
		/// </summary>
		static Delegate cb_getBluetoothAddress_IsPresent;
#pragma warning disable 0169
		static Delegate GetGetBluetoothAddress_IsPresentHandler ()
		{
			if (cb_getBluetoothAddress_IsPresent == null)
				cb_getBluetoothAddress_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetBluetoothAddress_IsPresent);
			return cb_getBluetoothAddress_IsPresent;
		}

		/// <summary>
		/// Returns the wrapper's BluetoothAddress_IsPresent to Java. This is the counterpart of the
		/// string property above but yields only a boolean.
		/// </summary>
		static bool n_GetBluetoothAddress_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BluetoothAddress_IsPresent;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getBluetoothAddress_IsPresent, "()Z". It is resolved lazily on the first read of
		/// BluetoothAddress_IsPresent.
		/// </summary>
		static IntPtr id_getBluetoothAddress_IsPresent;
		public virtual unsafe bool BluetoothAddress_IsPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getBluetoothAddress_IsPresent' and count(parameter)=0]"
			[Register ("getBluetoothAddress_IsPresent", "()Z", "GetGetBluetoothAddress_IsPresentHandler")]
			get {
				if (id_getBluetoothAddress_IsPresent == IntPtr.Zero)
					id_getBluetoothAddress_IsPresent = JNIEnv.GetMethodID (class_ref, "getBluetoothAddress_IsPresent", "()Z");
				try {
					// Dispatch depends on the runtime type, as in Authentication. Only the
					// exact-type branch benefits from the cached ID.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getBluetoothAddress_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBluetoothAddress_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getBondable callbacks. The Func's three type arguments are the JNI
		/// environment, the Java object and the boolean result.
		/// </summary>
		static Delegate cb_getBondable;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on Bondable. It builds the delegate from n_GetBondable
		/// once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetBondableHandler ()
		{
			if (cb_getBondable == null)
				cb_getBondable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetBondable);
			return cb_getBondable;
		}

		/// <summary>
		/// Called from Java for getBondable. It returns the managed Bondable, including any managed
		/// override.
		/// </summary>
		static bool n_GetBondable (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Bondable;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getBondable, "()Z". A boolean result means CallBooleanMethod is used, and no
		/// reference conversion is needed.
		/// </summary>
		static IntPtr id_getBondable;
		public virtual unsafe bool Bondable {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getBondable' and count(parameter)=0]"
			[Register ("getBondable", "()Z", "GetGetBondableHandler")]
			get {
				if (id_getBondable == IntPtr.Zero)
					id_getBondable = JNIEnv.GetMethodID (class_ref, "getBondable", "()Z");
				try {
					// An exact type gives a virtual call; a managed subclass gives a nonvirtual
					// call on ThresholdClass so its base call cannot recurse.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getBondable);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBondable", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getBondable_IsPresent. It is kept in a static field so the delegate object
		/// stays alive for native callers.
		/// </summary>
		static Delegate cb_getBondable_IsPresent;
#pragma warning disable 0169
		static Delegate GetGetBondable_IsPresentHandler ()
		{
			if (cb_getBondable_IsPresent == null)
				cb_getBondable_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetBondable_IsPresent);
			return cb_getBondable_IsPresent;
		}

		/// <summary>
		/// Answers Java's getBondable_IsPresent from the managed property of the wrapper found for
		/// native__this.
		/// </summary>
		static bool n_GetBondable_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Bondable_IsPresent;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getBondable_IsPresent, "()Z", cached after its first lookup.
		/// </summary>
		static IntPtr id_getBondable_IsPresent;
		public virtual unsafe bool Bondable_IsPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getBondable_IsPresent' and count(parameter)=0]"
			[Register ("getBondable_IsPresent", "()Z", "GetGetBondable_IsPresentHandler")]
			get {
				if (id_getBondable_IsPresent == IntPtr.Zero)
					id_getBondable_IsPresent = JNIEnv.GetMethodID (class_ref, "getBondable_IsPresent", "()Z");
				try {
					// Same virtual or nonvirtual choice as the other getters, keyed on GetType()
					// == ThresholdType.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getBondable_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBondable_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getConnectable callbacks, created once by GetGetConnectableHandler.
		/// </summary>
		static Delegate cb_getConnectable;
#pragma warning disable 0169
		static Delegate GetGetConnectableHandler ()
		{
			if (cb_getConnectable == null)
				cb_getConnectable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetConnectable);
			return cb_getConnectable;
		}

		/// <summary>
		/// Java-to-managed entry for getConnectable. It returns the wrapper's Connectable value as
		/// a boolean.
		/// </summary>
		static bool n_GetConnectable (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Connectable;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getConnectable, "()Z": no parameters and a boolean result.
		/// </summary>
		static IntPtr id_getConnectable;
		public virtual unsafe bool Connectable {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getConnectable' and count(parameter)=0]"
			[Register ("getConnectable", "()Z", "GetGetConnectableHandler")]
			get {
				if (id_getConnectable == IntPtr.Zero)
					id_getConnectable = JNIEnv.GetMethodID (class_ref, "getConnectable", "()Z");
				try {
					// Calls are virtual for the exact type. For a managed subclass they are
					// nonvirtual, so the Java body of this class runs.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getConnectable);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConnectable", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getConnectable_IsPresent, built lazily and reused.
		/// </summary>
		static Delegate cb_getConnectable_IsPresent;
#pragma warning disable 0169
		static Delegate GetGetConnectable_IsPresentHandler ()
		{
			if (cb_getConnectable_IsPresent == null)
				cb_getConnectable_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetConnectable_IsPresent);
			return cb_getConnectable_IsPresent;
		}

		/// <summary>
		/// Returns Connectable_IsPresent of the managed wrapper to the Java caller.
		/// </summary>
		static bool n_GetConnectable_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Connectable_IsPresent;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getConnectable_IsPresent, "()Z", shared by all instances once resolved.
		/// </summary>
		static IntPtr id_getConnectable_IsPresent;
		public virtual unsafe bool Connectable_IsPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getConnectable_IsPresent' and count(parameter)=0]"
			[Register ("getConnectable_IsPresent", "()Z", "GetGetConnectable_IsPresentHandler")]
			get {
				if (id_getConnectable_IsPresent == IntPtr.Zero)
					id_getConnectable_IsPresent = JNIEnv.GetMethodID (class_ref, "getConnectable_IsPresent", "()Z");
				try {
					// Only the virtual branch uses the cached ID. The nonvirtual branch resolves
					// its ID against ThresholdClass on every call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getConnectable_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConnectable_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getDeviceClass. It returns IntPtr because the result is a Java string
		/// reference.
		/// </summary>
		static Delegate cb_getDeviceClass;
#pragma warning disable 0169
		static Delegate GetGetDeviceClassHandler ()
		{
			if (cb_getDeviceClass == null)
				cb_getDeviceClass = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceClass);
			return cb_getDeviceClass;
		}

		/// <summary>
		/// Called from Java for getDeviceClass. It takes the managed DeviceClass string and turns
		/// it into a Java string for the return.
		/// </summary>
		static IntPtr n_GetDeviceClass (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The new local reference from NewString becomes the method's result on the Java side.
			return JNIEnv.NewString (__this.DeviceClass);
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getDeviceClass, "()Ljava/lang/String;". DeviceClass is exposed as text, not as a
		/// number.
		/// </summary>
		static IntPtr id_getDeviceClass;
		public virtual unsafe string DeviceClass {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getDeviceClass' and count(parameter)=0]"
			[Register ("getDeviceClass", "()Ljava/lang/String;", "GetGetDeviceClassHandler")]
			get {
				if (id_getDeviceClass == IntPtr.Zero)
					id_getDeviceClass = JNIEnv.GetMethodID (class_ref, "getDeviceClass", "()Ljava/lang/String;");
				try {
					// The returned string reference is converted and released by GetString with
					// TransferLocalRef, in both branches.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDeviceClass), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeviceClass", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getDeviceClass_IsPresent, cached statically after its first creation.
		/// </summary>
		static Delegate cb_getDeviceClass_IsPresent;
#pragma warning disable 0169
		static Delegate GetGetDeviceClass_IsPresentHandler ()
		{
			if (cb_getDeviceClass_IsPresent == null)
				cb_getDeviceClass_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetDeviceClass_IsPresent);
			return cb_getDeviceClass_IsPresent;
		}

		/// <summary>
		/// Reports the wrapper's DeviceClass_IsPresent back to Java.
		/// </summary>
		static bool n_GetDeviceClass_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DeviceClass_IsPresent;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getDeviceClass_IsPresent, "()Z", resolved lazily on the first read.
		/// </summary>
		static IntPtr id_getDeviceClass_IsPresent;
		public virtual unsafe bool DeviceClass_IsPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getDeviceClass_IsPresent' and count(parameter)=0]"
			[Register ("getDeviceClass_IsPresent", "()Z", "GetGetDeviceClass_IsPresentHandler")]
			get {
				if (id_getDeviceClass_IsPresent == IntPtr.Zero)
					id_getDeviceClass_IsPresent = JNIEnv.GetMethodID (class_ref, "getDeviceClass_IsPresent", "()Z");
				try {
					// Dispatch follows the same exact-type test as DeviceClass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getDeviceClass_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeviceClass_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getDiscoverable callbacks from Java.
		/// </summary>
		static Delegate cb_getDiscoverable;
#pragma warning disable 0169
		static Delegate GetGetDiscoverableHandler ()
		{
			if (cb_getDiscoverable == null)
				cb_getDiscoverable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetDiscoverable);
			return cb_getDiscoverable;
		}

		/// <summary>
		/// Java-side getDiscoverable calls on a managed peer land here and read Discoverable.
		/// </summary>
		static bool n_GetDiscoverable (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Discoverable;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getDiscoverable, "()Z", cached after the first lookup against class_ref.
		/// </summary>
		static IntPtr id_getDiscoverable;
		public virtual unsafe bool Discoverable {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getDiscoverable' and count(parameter)=0]"
			[Register ("getDiscoverable", "()Z", "GetGetDiscoverableHandler")]
			get {
				if (id_getDiscoverable == IntPtr.Zero)
					id_getDiscoverable = JNIEnv.GetMethodID (class_ref, "getDiscoverable", "()Z");
				try {
					// The virtual call lets a Java override run. The nonvirtual call pins the call
					// to ThresholdClass when the wrapper is a managed subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getDiscoverable);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDiscoverable", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getDiscoverable_IsPresent, made once by its handler method.
		/// </summary>
		static Delegate cb_getDiscoverable_IsPresent;
#pragma warning disable 0169
		static Delegate GetGetDiscoverable_IsPresentHandler ()
		{
			if (cb_getDiscoverable_IsPresent == null)
				cb_getDiscoverable_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetDiscoverable_IsPresent);
			return cb_getDiscoverable_IsPresent;
		}

		/// <summary>
		/// Returns Discoverable_IsPresent of the managed wrapper as a JNI boolean.
		/// </summary>
		static bool n_GetDiscoverable_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Discoverable_IsPresent;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getDiscoverable_IsPresent, "()Z".
		/// </summary>
		static IntPtr id_getDiscoverable_IsPresent;
		public virtual unsafe bool Discoverable_IsPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getDiscoverable_IsPresent' and count(parameter)=0]"
			[Register ("getDiscoverable_IsPresent", "()Z", "GetGetDiscoverable_IsPresentHandler")]
			get {
				if (id_getDiscoverable_IsPresent == IntPtr.Zero)
					id_getDiscoverable_IsPresent = JNIEnv.GetMethodID (class_ref, "getDiscoverable_IsPresent", "()Z");
				try {
					// Same branch on runtime type as every other getter in this class.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getDiscoverable_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDiscoverable_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getEncryption callbacks, built by GetGetEncryptionHandler on first request.
		/// </summary>
		static Delegate cb_getEncryption;
#pragma warning disable 0169
		static Delegate GetGetEncryptionHandler ()
		{
			if (cb_getEncryption == null)
				cb_getEncryption = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetEncryption);
			return cb_getEncryption;
		}

		/// <summary>
		/// Called by Java for getEncryption. It returns the managed Encryption value.
		/// </summary>
		static bool n_GetEncryption (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Encryption;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getEncryption, "()Z", with a boolean result.
		/// </summary>
		static IntPtr id_getEncryption;
		public virtual unsafe bool Encryption {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getEncryption' and count(parameter)=0]"
			[Register ("getEncryption", "()Z", "GetGetEncryptionHandler")]
			get {
				if (id_getEncryption == IntPtr.Zero)
					id_getEncryption = JNIEnv.GetMethodID (class_ref, "getEncryption", "()Z");
				try {
					// The exact type goes through the cached ID. A subclass gets a nonvirtual call
					// with a per-call ID lookup.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getEncryption);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEncryption", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getEncryption_IsPresent, kept alive in a static field.
		/// </summary>
		static Delegate cb_getEncryption_IsPresent;
#pragma warning disable 0169
		static Delegate GetGetEncryption_IsPresentHandler ()
		{
			if (cb_getEncryption_IsPresent == null)
				cb_getEncryption_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetEncryption_IsPresent);
			return cb_getEncryption_IsPresent;
		}

		/// <summary>
		/// Answers getEncryption_IsPresent from the managed property.
		/// </summary>
		static bool n_GetEncryption_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Encryption_IsPresent;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getEncryption_IsPresent, "()Z", resolved once.
		/// </summary>
		static IntPtr id_getEncryption_IsPresent;
		public virtual unsafe bool Encryption_IsPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getEncryption_IsPresent' and count(parameter)=0]"
			[Register ("getEncryption_IsPresent", "()Z", "GetGetEncryption_IsPresentHandler")]
			get {
				if (id_getEncryption_IsPresent == IntPtr.Zero)
					id_getEncryption_IsPresent = JNIEnv.GetMethodID (class_ref, "getEncryption_IsPresent", "()Z");
				try {
					// Uses the same virtual or nonvirtual selection as Encryption.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getEncryption_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEncryption_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getFriendlyName. Its IntPtr result carries a Java string reference.
		/// </summary>
		static Delegate cb_getFriendlyName;
#pragma warning disable 0169
		static Delegate GetGetFriendlyNameHandler ()
		{
			if (cb_getFriendlyName == null)
				cb_getFriendlyName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFriendlyName);
			return cb_getFriendlyName;
		}

		/// <summary>
		/// Java-to-managed path for getFriendlyName. It converts the managed string before
		/// returning it.
		/// </summary>
		static IntPtr n_GetFriendlyName (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates the Java string that Java receives as the result of
			// getFriendlyName.
			return JNIEnv.NewString (__this.FriendlyName);
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getFriendlyName, "()Ljava/lang/String;". SetFriendlyName further down writes the
		/// same setting through a string parameter.
		/// </summary>
		static IntPtr id_getFriendlyName;
		public virtual unsafe string FriendlyName {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getFriendlyName' and count(parameter)=0]"
			[Register ("getFriendlyName", "()Ljava/lang/String;", "GetGetFriendlyNameHandler")]
			get {
				if (id_getFriendlyName == IntPtr.Zero)
					id_getFriendlyName = JNIEnv.GetMethodID (class_ref, "getFriendlyName", "()Ljava/lang/String;");
				try {
					// GetString with TransferLocalRef both converts the result and frees the local
					// reference the call produced.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFriendlyName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFriendlyName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getFriendlyName_IsPresent, created once and reused.
		/// </summary>
		static Delegate cb_getFriendlyName_IsPresent;
#pragma warning disable 0169
		static Delegate GetGetFriendlyName_IsPresentHandler ()
		{
			if (cb_getFriendlyName_IsPresent == null)
				cb_getFriendlyName_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetFriendlyName_IsPresent);
			return cb_getFriendlyName_IsPresent;
		}

		/// <summary>
		/// Returns FriendlyName_IsPresent of the wrapper found for native__this.
		/// </summary>
		static bool n_GetFriendlyName_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FriendlyName_IsPresent;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getFriendlyName_IsPresent, "()Z".
		/// </summary>
		static IntPtr id_getFriendlyName_IsPresent;
		public virtual unsafe bool FriendlyName_IsPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getFriendlyName_IsPresent' and count(parameter)=0]"
			[Register ("getFriendlyName_IsPresent", "()Z", "GetGetFriendlyName_IsPresentHandler")]
			get {
				if (id_getFriendlyName_IsPresent == IntPtr.Zero)
					id_getFriendlyName_IsPresent = JNIEnv.GetMethodID (class_ref, "getFriendlyName_IsPresent", "()Z");
				try {
					// The exact-type test picks the virtual or nonvirtual boolean call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getFriendlyName_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFriendlyName_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getInactivityTimeout. Its Func returns long to match the Java long result.
		/// </summary>
		static Delegate cb_getInactivityTimeout;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate from n_GetInactivityTimeout on first request. Later calls return the
		/// same delegate.
		/// </summary>
		static Delegate GetGetInactivityTimeoutHandler ()
		{
			if (cb_getInactivityTimeout == null)
				cb_getInactivityTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetInactivityTimeout);
			return cb_getInactivityTimeout;
		}

		/// <summary>
		/// Called by Java for getInactivityTimeout. It passes the managed 64-bit value back
		/// unchanged.
		/// </summary>
		static long n_GetInactivityTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.InactivityTimeout;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getInactivityTimeout, "()J". J is JNI's code for a 64-bit long, which maps
		/// directly to C# long, so no conversion happens.
		/// </summary>
		static IntPtr id_getInactivityTimeout;
		public virtual unsafe long InactivityTimeout {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getInactivityTimeout' and count(parameter)=0]"
			[Register ("getInactivityTimeout", "()J", "GetGetInactivityTimeoutHandler")]
			get {
				if (id_getInactivityTimeout == IntPtr.Zero)
					id_getInactivityTimeout = JNIEnv.GetMethodID (class_ref, "getInactivityTimeout", "()J");
				try {
					// CallLongMethod and CallNonvirtualLongMethod return the Java long as is. Any
					// value Java returns arrives intact in 64 bits.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getInactivityTimeout);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInactivityTimeout", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getInactivityTimeout_IsPresent, cached statically.
		/// </summary>
		static Delegate cb_getInactivityTimeout_IsPresent;
#pragma warning disable 0169
		static Delegate GetGetInactivityTimeout_IsPresentHandler ()
		{
			if (cb_getInactivityTimeout_IsPresent == null)
				cb_getInactivityTimeout_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetInactivityTimeout_IsPresent);
			return cb_getInactivityTimeout_IsPresent;
		}

		/// <summary>
		/// Returns InactivityTimeout_IsPresent to Java as a boolean.
		/// </summary>
		static bool n_GetInactivityTimeout_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.InactivityTimeout_IsPresent;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getInactivityTimeout_IsPresent, "()Z". Unlike its value property, it returns a
		/// boolean, not a long.
		/// </summary>
		static IntPtr id_getInactivityTimeout_IsPresent;
		public virtual unsafe bool InactivityTimeout_IsPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getInactivityTimeout_IsPresent' and count(parameter)=0]"
			[Register ("getInactivityTimeout_IsPresent", "()Z", "GetGetInactivityTimeout_IsPresentHandler")]
			get {
				if (id_getInactivityTimeout_IsPresent == IntPtr.Zero)
					id_getInactivityTimeout_IsPresent = JNIEnv.GetMethodID (class_ref, "getInactivityTimeout_IsPresent", "()Z");
				try {
					// Dispatch is chosen by runtime type, as in the other getters.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getInactivityTimeout_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInactivityTimeout_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getPasskey callbacks. Its Func returns bool, following the getter's "()Z"
		/// signature.
		/// </summary>
		static Delegate cb_getPasskey;
#pragma warning disable 0169
		static Delegate GetGetPasskeyHandler ()
		{
			if (cb_getPasskey == null)
				cb_getPasskey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetPasskey);
			return cb_getPasskey;
		}

		/// <summary>
		/// Called by Java for getPasskey. It returns the wrapper's Passkey as a boolean.
		/// </summary>
		static bool n_GetPasskey (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Passkey;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getPasskey, "()Z". This getter returns a boolean, while SetPasskey below sends a
		/// java.lang.String.
		/// </summary>
		static IntPtr id_getPasskey;
		public virtual unsafe bool Passkey {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getPasskey' and count(parameter)=0]"
			[Register ("getPasskey", "()Z", "GetGetPasskeyHandler")]
			get {
				if (id_getPasskey == IntPtr.Zero)
					id_getPasskey = JNIEnv.GetMethodID (class_ref, "getPasskey", "()Z");
				try {
					// The virtual or nonvirtual boolean call is selected by GetType() ==
					// ThresholdType.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getPasskey);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPasskey", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getPasskey_IsPresent, made once by its handler.
		/// </summary>
		static Delegate cb_getPasskey_IsPresent;
#pragma warning disable 0169
		static Delegate GetGetPasskey_IsPresentHandler ()
		{
			if (cb_getPasskey_IsPresent == null)
				cb_getPasskey_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetPasskey_IsPresent);
			return cb_getPasskey_IsPresent;
		}

		/// <summary>
		/// Reports Passkey_IsPresent of the managed wrapper back to Java.
		/// </summary>
		static bool n_GetPasskey_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Passkey_IsPresent;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getPasskey_IsPresent, "()Z", resolved on first use.
		/// </summary>
		static IntPtr id_getPasskey_IsPresent;
		public virtual unsafe bool Passkey_IsPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getPasskey_IsPresent' and count(parameter)=0]"
			[Register ("getPasskey_IsPresent", "()Z", "GetGetPasskey_IsPresentHandler")]
			get {
				if (id_getPasskey_IsPresent == IntPtr.Zero)
					id_getPasskey_IsPresent = JNIEnv.GetMethodID (class_ref, "getPasskey_IsPresent", "()Z");
				try {
					// Follows the same dispatch rule as Passkey.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getPasskey_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPasskey_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getPower callbacks from Java into managed code.
		/// </summary>
		static Delegate cb_getPower;
#pragma warning disable 0169
		static Delegate GetGetPowerHandler ()
		{
			if (cb_getPower == null)
				cb_getPower = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetPower);
			return cb_getPower;
		}

		/// <summary>
		/// Returns the managed Power value when Java calls getPower on a managed peer.
		/// </summary>
		static bool n_GetPower (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Power;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getPower, "()Z". No setter for Power appears in this class, so it is read-only
		/// here.
		/// </summary>
		static IntPtr id_getPower;
		public virtual unsafe bool Power {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getPower' and count(parameter)=0]"
			[Register ("getPower", "()Z", "GetGetPowerHandler")]
			get {
				if (id_getPower == IntPtr.Zero)
					id_getPower = JNIEnv.GetMethodID (class_ref, "getPower", "()Z");
				try {
					// The exact type calls virtually through the cached ID; a subclass calls
					// nonvirtually on ThresholdClass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getPower);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPower", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getPower_IsPresent, held statically after creation.
		/// </summary>
		static Delegate cb_getPower_IsPresent;
#pragma warning disable 0169
		static Delegate GetGetPower_IsPresentHandler ()
		{
			if (cb_getPower_IsPresent == null)
				cb_getPower_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetPower_IsPresent);
			return cb_getPower_IsPresent;
		}

		/// <summary>
		/// Answers getPower_IsPresent from the wrapper's property.
		/// </summary>
		static bool n_GetPower_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Power_IsPresent;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getPower_IsPresent, "()Z".
		/// </summary>
		static IntPtr id_getPower_IsPresent;
		public virtual unsafe bool Power_IsPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getPower_IsPresent' and count(parameter)=0]"
			[Register ("getPower_IsPresent", "()Z", "GetGetPower_IsPresentHandler")]
			get {
				if (id_getPower_IsPresent == IntPtr.Zero)
					id_getPower_IsPresent = JNIEnv.GetMethodID (class_ref, "getPower_IsPresent", "()Z");
				try {
					// Same runtime-type branch as Power.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getPower_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPower_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getProfile. It returns a Java string reference as IntPtr.
		/// </summary>
		static Delegate cb_getProfile;
#pragma warning disable 0169
		static Delegate GetGetProfileHandler ()
		{
			if (cb_getProfile == null)
				cb_getProfile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProfile);
			return cb_getProfile;
		}

		/// <summary>
		/// Java-to-managed path for getProfile. It converts the managed Profile string into a Java
		/// string.
		/// </summary>
		static IntPtr n_GetProfile (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The reference from NewString is the value Java receives from getProfile.
			return JNIEnv.NewString (__this.Profile);
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getProfile, "()Ljava/lang/String;". Like Power, Profile has no setter in this
		/// class.
		/// </summary>
		static IntPtr id_getProfile;
		public virtual unsafe string Profile {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getProfile' and count(parameter)=0]"
			[Register ("getProfile", "()Ljava/lang/String;", "GetGetProfileHandler")]
			get {
				if (id_getProfile == IntPtr.Zero)
					id_getProfile = JNIEnv.GetMethodID (class_ref, "getProfile", "()Ljava/lang/String;");
				try {
					// The returned handle is converted, and its local reference released, by
					// GetString with TransferLocalRef.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProfile), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProfile", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getProfile_IsPresent, built lazily.
		/// </summary>
		static Delegate cb_getProfile_IsPresent;
#pragma warning disable 0169
		static Delegate GetGetProfile_IsPresentHandler ()
		{
			if (cb_getProfile_IsPresent == null)
				cb_getProfile_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetProfile_IsPresent);
			return cb_getProfile_IsPresent;
		}

		/// <summary>
		/// Returns Profile_IsPresent of the managed wrapper to Java.
		/// </summary>
		static bool n_GetProfile_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Profile_IsPresent;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getProfile_IsPresent, "()Z".
		/// </summary>
		static IntPtr id_getProfile_IsPresent;
		public virtual unsafe bool Profile_IsPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getProfile_IsPresent' and count(parameter)=0]"
			[Register ("getProfile_IsPresent", "()Z", "GetGetProfile_IsPresentHandler")]
			get {
				if (id_getProfile_IsPresent == IntPtr.Zero)
					id_getProfile_IsPresent = JNIEnv.GetMethodID (class_ref, "getProfile_IsPresent", "()Z");
				try {
					// Dispatch mirrors Profile: cached ID for the exact type, per-call lookup for
					// a subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getProfile_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProfile_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getServiceName, returning a Java string reference.
		/// </summary>
		static Delegate cb_getServiceName;
#pragma warning disable 0169
		static Delegate GetGetServiceNameHandler ()
		{
			if (cb_getServiceName == null)
				cb_getServiceName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetServiceName);
			return cb_getServiceName;
		}

		/// <summary>
		/// Called by Java for getServiceName. It reads the managed string and converts it for the
		/// return.
		/// </summary>
		static IntPtr n_GetServiceName (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ServiceName);
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getServiceName, "()Ljava/lang/String;". ServiceName is read-only here, with no
		/// Set method.
		/// </summary>
		static IntPtr id_getServiceName;
		public virtual unsafe string ServiceName {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getServiceName' and count(parameter)=0]"
			[Register ("getServiceName", "()Ljava/lang/String;", "GetGetServiceNameHandler")]
			get {
				if (id_getServiceName == IntPtr.Zero)
					id_getServiceName = JNIEnv.GetMethodID (class_ref, "getServiceName", "()Ljava/lang/String;");
				try {
					// Both branches hand the result to GetString with TransferLocalRef, which
					// converts it and releases the reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getServiceName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getServiceName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getServiceName_IsPresent, kept in a static field.
		/// </summary>
		static Delegate cb_getServiceName_IsPresent;
#pragma warning disable 0169
		static Delegate GetGetServiceName_IsPresentHandler ()
		{
			if (cb_getServiceName_IsPresent == null)
				cb_getServiceName_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetServiceName_IsPresent);
			return cb_getServiceName_IsPresent;
		}

		/// <summary>
		/// Answers getServiceName_IsPresent from the managed property.
		/// </summary>
		static bool n_GetServiceName_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ServiceName_IsPresent;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getServiceName_IsPresent, "()Z".
		/// </summary>
		static IntPtr id_getServiceName_IsPresent;
		public virtual unsafe bool ServiceName_IsPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getServiceName_IsPresent' and count(parameter)=0]"
			[Register ("getServiceName_IsPresent", "()Z", "GetGetServiceName_IsPresentHandler")]
			get {
				if (id_getServiceName_IsPresent == IntPtr.Zero)
					id_getServiceName_IsPresent = JNIEnv.GetMethodID (class_ref, "getServiceName_IsPresent", "()Z");
				try {
					// Same dispatch choice as ServiceName.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getServiceName_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getServiceName_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getWatchdogPeriod callbacks. It returns bool to match the "()Z" signature.
		/// </summary>
		static Delegate cb_getWatchdogPeriod;
#pragma warning disable 0169
		static Delegate GetGetWatchdogPeriodHandler ()
		{
			if (cb_getWatchdogPeriod == null)
				cb_getWatchdogPeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetWatchdogPeriod);
			return cb_getWatchdogPeriod;
		}

		/// <summary>
		/// Returns the managed WatchdogPeriod as a boolean when Java calls getWatchdogPeriod.
		/// </summary>
		static bool n_GetWatchdogPeriod (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WatchdogPeriod;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getWatchdogPeriod, "()Z". Both the getter and SetWatchdogPeriod use a boolean.
		/// </summary>
		static IntPtr id_getWatchdogPeriod;
		public virtual unsafe bool WatchdogPeriod {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getWatchdogPeriod' and count(parameter)=0]"
			[Register ("getWatchdogPeriod", "()Z", "GetGetWatchdogPeriodHandler")]
			get {
				if (id_getWatchdogPeriod == IntPtr.Zero)
					id_getWatchdogPeriod = JNIEnv.GetMethodID (class_ref, "getWatchdogPeriod", "()Z");
				try {
					// For the exact type the call is virtual; for a managed subclass it is
					// nonvirtual on ThresholdClass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getWatchdogPeriod);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWatchdogPeriod", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getWatchdogPeriod_IsPresent, the last of the fourteen presence checks.
		/// </summary>
		static Delegate cb_getWatchdogPeriod_IsPresent;
#pragma warning disable 0169
		static Delegate GetGetWatchdogPeriod_IsPresentHandler ()
		{
			if (cb_getWatchdogPeriod_IsPresent == null)
				cb_getWatchdogPeriod_IsPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetWatchdogPeriod_IsPresent);
			return cb_getWatchdogPeriod_IsPresent;
		}

		/// <summary>
		/// Reports WatchdogPeriod_IsPresent back to the Java caller.
		/// </summary>
		static bool n_GetWatchdogPeriod_IsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WatchdogPeriod_IsPresent;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for getWatchdogPeriod_IsPresent, "()Z".
		/// </summary>
		static IntPtr id_getWatchdogPeriod_IsPresent;
		public virtual unsafe bool WatchdogPeriod_IsPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='getWatchdogPeriod_IsPresent' and count(parameter)=0]"
			[Register ("getWatchdogPeriod_IsPresent", "()Z", "GetGetWatchdogPeriod_IsPresentHandler")]
			get {
				if (id_getWatchdogPeriod_IsPresent == IntPtr.Zero)
					id_getWatchdogPeriod_IsPresent = JNIEnv.GetMethodID (class_ref, "getWatchdogPeriod_IsPresent", "()Z");
				try {
					// Same runtime-type dispatch as every other getter.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getWatchdogPeriod_IsPresent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWatchdogPeriod_IsPresent", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for setAuthentication callbacks. Its Func takes the boolean argument and
		/// returns the int result.
		/// </summary>
		static Delegate cb_setAuthentication_Z;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on SetAuthentication. It builds the delegate once from
		/// n_SetAuthentication_Z.
		/// </summary>
		static Delegate GetSetAuthentication_ZHandler ()
		{
			if (cb_setAuthentication_Z == null)
				cb_setAuthentication_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int>) n_SetAuthentication_Z);
			return cb_setAuthentication_Z;
		}

		/// <summary>
		/// Called by Java for setAuthentication on a managed peer. It receives p0 as a boolean and
		/// forwards it to the virtual SetAuthentication.
		/// </summary>
		static int n_SetAuthentication_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int from the managed method, overridden or not, is what the Java caller gets
			// back.
			return __this.SetAuthentication (p0);
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for setAuthentication, "(Z)I": one boolean parameter and an int result. The Set
		/// methods return the Java int as is, with no checks.
		/// </summary>
		static IntPtr id_setAuthentication_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='setAuthentication' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAuthentication", "(Z)I", "GetSetAuthentication_ZHandler")]
		public virtual unsafe int SetAuthentication (bool p0)
		{
			// Resolved lazily against class_ref, like the getter IDs.
			if (id_setAuthentication_Z == IntPtr.Zero)
				id_setAuthentication_Z = JNIEnv.GetMethodID (class_ref, "setAuthentication", "(Z)I");
			try {
				// One JValue slot holds p0 for the call. Index 0 matches the single Z in the
				// signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// An exact type makes a virtual CallIntMethod. A managed subclass makes a
				// nonvirtual call on ThresholdClass, so a base call from an override does not
				// recurse.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_setAuthentication_Z, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAuthentication", "(Z)I"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for setBondable callbacks, taking a boolean and returning int.
		/// </summary>
		static Delegate cb_setBondable_Z;
#pragma warning disable 0169
		static Delegate GetSetBondable_ZHandler ()
		{
			if (cb_setBondable_Z == null)
				cb_setBondable_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int>) n_SetBondable_Z);
			return cb_setBondable_Z;
		}

		/// <summary>
		/// Java-to-managed entry for setBondable. It forwards p0 and returns the managed int
		/// result.
		/// </summary>
		static int n_SetBondable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetBondable (p0);
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for setBondable, "(Z)I", shared by every instance once resolved.
		/// </summary>
		static IntPtr id_setBondable_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='setBondable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setBondable", "(Z)I", "GetSetBondable_ZHandler")]
		public virtual unsafe int SetBondable (bool p0)
		{
			if (id_setBondable_Z == IntPtr.Zero)
				id_setBondable_Z = JNIEnv.GetMethodID (class_ref, "setBondable", "(Z)I");
			try {
				// The boolean argument travels in a one-element stack array of JValue.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Uses the same virtual or nonvirtual choice as the getters, with the int result
				// passed through.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_setBondable_Z, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBondable", "(Z)I"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for setConnectable, created on first use and reused.
		/// </summary>
		static Delegate cb_setConnectable_Z;
#pragma warning disable 0169
		static Delegate GetSetConnectable_ZHandler ()
		{
			if (cb_setConnectable_Z == null)
				cb_setConnectable_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int>) n_SetConnectable_Z);
			return cb_setConnectable_Z;
		}

		/// <summary>
		/// Forwards Java's setConnectable argument to the managed SetConnectable and returns its
		/// int.
		/// </summary>
		static int n_SetConnectable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetConnectable (p0);
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for setConnectable, "(Z)I".
		/// </summary>
		static IntPtr id_setConnectable_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='setConnectable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setConnectable", "(Z)I", "GetSetConnectable_ZHandler")]
		public virtual unsafe int SetConnectable (bool p0)
		{
			if (id_setConnectable_Z == IntPtr.Zero)
				id_setConnectable_Z = JNIEnv.GetMethodID (class_ref, "setConnectable", "(Z)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The exact type uses the cached ID; a subclass resolves the ID on ThresholdClass
				// for each call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_setConnectable_Z, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConnectable", "(Z)I"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for setDiscoverable callbacks, held statically.
		/// </summary>
		static Delegate cb_setDiscoverable_Z;
#pragma warning disable 0169
		static Delegate GetSetDiscoverable_ZHandler ()
		{
			if (cb_setDiscoverable_Z == null)
				cb_setDiscoverable_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int>) n_SetDiscoverable_Z);
			return cb_setDiscoverable_Z;
		}

		/// <summary>
		/// Passes p0 from Java to the managed SetDiscoverable and returns its int.
		/// </summary>
		static int n_SetDiscoverable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetDiscoverable (p0);
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for setDiscoverable, "(Z)I".
		/// </summary>
		static IntPtr id_setDiscoverable_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='setDiscoverable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDiscoverable", "(Z)I", "GetSetDiscoverable_ZHandler")]
		public virtual unsafe int SetDiscoverable (bool p0)
		{
			if (id_setDiscoverable_Z == IntPtr.Zero)
				id_setDiscoverable_Z = JNIEnv.GetMethodID (class_ref, "setDiscoverable", "(Z)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The dispatch rule is keyed on GetType() == ThresholdType, as everywhere in this
				// class.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_setDiscoverable_Z, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDiscoverable", "(Z)I"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for setEncryption, built once by GetSetEncryption_ZHandler.
		/// </summary>
		static Delegate cb_setEncryption_Z;
#pragma warning disable 0169
		static Delegate GetSetEncryption_ZHandler ()
		{
			if (cb_setEncryption_Z == null)
				cb_setEncryption_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int>) n_SetEncryption_Z);
			return cb_setEncryption_Z;
		}

		/// <summary>
		/// Java-side setEncryption calls land here and forward p0 to SetEncryption.
		/// </summary>
		static int n_SetEncryption_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetEncryption (p0);
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for setEncryption, "(Z)I", resolved on first call.
		/// </summary>
		static IntPtr id_setEncryption_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='setEncryption' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEncryption", "(Z)I", "GetSetEncryption_ZHandler")]
		public virtual unsafe int SetEncryption (bool p0)
		{
			if (id_setEncryption_Z == IntPtr.Zero)
				id_setEncryption_Z = JNIEnv.GetMethodID (class_ref, "setEncryption", "(Z)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Calls virtually for the exact type and nonvirtually for a subclass; the int
				// result is returned as is.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_setEncryption_Z, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEncryption", "(Z)I"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for setFriendlyName. Its Func takes the argument as an IntPtr because it
		/// arrives as a Java string reference.
		/// </summary>
		static Delegate cb_setFriendlyName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetFriendlyName_Ljava_lang_String_Handler ()
		{
			if (cb_setFriendlyName_Ljava_lang_String_ == null)
				cb_setFriendlyName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_SetFriendlyName_Ljava_lang_String_);
			return cb_setFriendlyName_Ljava_lang_String_;
		}

		/// <summary>
		/// Called by Java for setFriendlyName. It must convert native_p0 to a managed string before
		/// calling the virtual SetFriendlyName.
		/// </summary>
		static int n_SetFriendlyName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer converts the string without deleting native_p0, which belongs to the
			// Java caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override, if any, sees an ordinary managed string, and its int result goes back
			// to Java.
			int __ret = __this.SetFriendlyName (p0);
			return __ret;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for setFriendlyName, "(Ljava/lang/String;)I": one string parameter and an int result.
		/// </summary>
		static IntPtr id_setFriendlyName_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='setFriendlyName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setFriendlyName", "(Ljava/lang/String;)I", "GetSetFriendlyName_Ljava_lang_String_Handler")]
		public virtual unsafe int SetFriendlyName (string p0)
		{
			if (id_setFriendlyName_Ljava_lang_String_ == IntPtr.Zero)
				id_setFriendlyName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setFriendlyName", "(Ljava/lang/String;)I");
			// NewString creates a local Java string from p0 before the try, so the finally block
			// can always release it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				// The JValue carries the string reference, not the managed string.
				__args [0] = new JValue (native_p0);
				int __ret;
				// __ret is assigned in either branch and returned inside the try, so the finally
				// block runs after the Java call has finished.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_setFriendlyName_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFriendlyName", "(Ljava/lang/String;)I"), __args);
				// The reference must stay valid until here, because the Java call reads it
				// synchronously.
				return __ret;
			} finally {
				// Deleting the local reference on every exit, normal or by exception, keeps each
				// call from leaving one more reference behind; after 100 calls, none remain.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for setInactivityTimeout. Its Func takes a 64-bit long and returns int.
		/// </summary>
		static Delegate cb_setInactivityTimeout_J;
#pragma warning disable 0169
		static Delegate GetSetInactivityTimeout_JHandler ()
		{
			if (cb_setInactivityTimeout_J == null)
				cb_setInactivityTimeout_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int>) n_SetInactivityTimeout_J);
			return cb_setInactivityTimeout_J;
		}

		/// <summary>
		/// Forwards Java's long argument to the managed SetInactivityTimeout unchanged and returns
		/// its int.
		/// </summary>
		static int n_SetInactivityTimeout_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetInactivityTimeout (p0);
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for setInactivityTimeout, "(J)I": one long parameter and an int result.
		/// </summary>
		static IntPtr id_setInactivityTimeout_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='setInactivityTimeout' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setInactivityTimeout", "(J)I", "GetSetInactivityTimeout_JHandler")]
		public virtual unsafe int SetInactivityTimeout (long p0)
		{
			if (id_setInactivityTimeout_J == IntPtr.Zero)
				id_setInactivityTimeout_J = JNIEnv.GetMethodID (class_ref, "setInactivityTimeout", "(J)I");
			try {
				// new JValue(p0) stores the full 64-bit value, so a timeout beyond the int range
				// still reaches Java without truncation.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Uses the same dispatch choice as the boolean setters; only the argument type
				// differs.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_setInactivityTimeout_J, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInactivityTimeout", "(J)I"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for setPasskey. It receives the argument as a Java string reference.
		/// </summary>
		static Delegate cb_setPasskey_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPasskey_Ljava_lang_String_Handler ()
		{
			if (cb_setPasskey_Ljava_lang_String_ == null)
				cb_setPasskey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_SetPasskey_Ljava_lang_String_);
			return cb_setPasskey_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setPasskey. It converts the string and forwards it to the
		/// virtual SetPasskey.
		/// </summary>
		static int n_SetPasskey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The caller owns native_p0, so DoNotTransfer leaves that reference alone.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SetPasskey (p0);
			return __ret;
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for setPasskey, "(Ljava/lang/String;)I". This setter takes a string, though the
		/// Passkey getter returns a boolean.
		/// </summary>
		static IntPtr id_setPasskey_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='setPasskey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPasskey", "(Ljava/lang/String;)I", "GetSetPasskey_Ljava_lang_String_Handler")]
		public virtual unsafe int SetPasskey (string p0)
		{
			if (id_setPasskey_Ljava_lang_String_ == IntPtr.Zero)
				id_setPasskey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPasskey", "(Ljava/lang/String;)I");
			// Creates the Java string for p0 before the try, so it is released in the finally
			// block even if the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				int __ret;
				// The exact type calls virtually; a managed subclass calls nonvirtually on
				// ThresholdClass with a freshly resolved ID.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_setPasskey_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPasskey", "(Ljava/lang/String;)I"), __args);
				return __ret;
			} finally {
				// Frees the local string reference once the Java call has returned or thrown, as
				// in SetFriendlyName.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for setWatchdogPeriod callbacks, the last Java-to-managed entry in this class.
		/// </summary>
		static Delegate cb_setWatchdogPeriod_Z;
#pragma warning disable 0169
		static Delegate GetSetWatchdogPeriod_ZHandler ()
		{
			if (cb_setWatchdogPeriod_Z == null)
				cb_setWatchdogPeriod_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int>) n_SetWatchdogPeriod_Z);
			return cb_setWatchdogPeriod_Z;
		}

		/// <summary>
		/// Forwards Java's boolean to the managed SetWatchdogPeriod and returns its int.
		/// </summary>
		static int n_SetWatchdogPeriod_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.EZ.BluetoothConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetWatchdogPeriod (p0);
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for setWatchdogPeriod, "(Z)I", matching the boolean WatchdogPeriod getter.
		/// </summary>
		static IntPtr id_setWatchdogPeriod_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='BluetoothConfiguration']/method[@name='setWatchdogPeriod' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setWatchdogPeriod", "(Z)I", "GetSetWatchdogPeriod_ZHandler")]
		public virtual unsafe int SetWatchdogPeriod (bool p0)
		{
			if (id_setWatchdogPeriod_Z == IntPtr.Zero)
				id_setWatchdogPeriod_Z = JNIEnv.GetMethodID (class_ref, "setWatchdogPeriod", "(Z)I");
			try {
				// The one-slot argument array holds p0 for the duration of the call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The dispatch rule is unchanged: virtual through the cached ID for the exact
				// type, nonvirtual on ThresholdClass otherwise.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_setWatchdogPeriod_Z, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWatchdogPeriod", "(Z)I"), __args);
			} finally {
			}
		}

	}
}
