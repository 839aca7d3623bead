/*
 * Binds a Java stored-format object, derived from MemoryModules_DPL, to managed code. The
 * constructor creates its Java peer from a ConnectionBase. GetStoredFormats sends a string to the
 * Java getStoredFormats and turns the returned Java array into managed FileInformation objects. A
 * static callback lets Java route the same call to a managed override, and ThresholdType with
 * ThresholdClass picks a virtual or a nonvirtual call.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Honeywell.Printer.Configuration.Dpl
{
	[Register ("honeywell/printer/configuration/dpl/StoredFormat_DPL", DoNotGenerateAcw=true)]
	public class StoredFormat_DPL : MemoryModules_DPL
	{
		static IntPtr id_ctor_Lhoneywell_connection_ConnectionBase_;
		[Register (".ctor", "(Lhoneywell/connection/ConnectionBase;)V", "")]
		public unsafe StoredFormat_DPL (global::Honeywell.Connection.ConnectionBase p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A managed subclass builds its own Java class from the runtime type, not this
				// one.
				if (GetType () != typeof (StoredFormat_DPL)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lhoneywell/connection/ConnectionBase;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lhoneywell/connection/ConnectionBase;)V", __args);
					return;
				}

				// Looks up the constructor ID once and caches it for later instances of exactly
				// this class.
				if (id_ctor_Lhoneywell_connection_ConnectionBase_ == IntPtr.Zero)
					id_ctor_Lhoneywell_connection_ConnectionBase_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lhoneywell/connection/ConnectionBase;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lhoneywell_connection_ConnectionBase_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lhoneywell_connection_ConnectionBase_, __args);
			} finally {
			}
		}

		static IntPtr id_getStoredFormats_Ljava_lang_String_;
		[Register ("getStoredFormats", "(Ljava/lang/String;)[Lhoneywell/printer/configuration/dpl/MemoryModules_DPL$FileInformation;", "GetGetStoredFormats_Ljava_lang_String_Handler")]
		public virtual unsafe global::Honeywell.Printer.Configuration.Dpl.MemoryModules_DPL.FileInformation[] GetStoredFormats (string p0)
		{
			// Looks up the method ID on first call and keeps it in the static field for all later
			// calls.
			if (id_getStoredFormats_Ljava_lang_String_ == IntPtr.Zero)
				id_getStoredFormats_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getStoredFormats", "(Ljava/lang/String;)[Lhoneywell/printer/configuration/dpl/MemoryModules_DPL$FileInformation;");

			// The argument is copied into a new Java string local reference, which the finally
			// block deletes whether the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Honeywell.Printer.Configuration.Dpl.MemoryModules_DPL.FileInformation[] __rsval;
				// A virtual call is made when no managed subclass is involved, and otherwise a
				// nonvirtual one to this class's Java method. GetArray converts the elements to
				// FileInformation, and TransferLocalRef releases the Java array reference.
				if (GetType () == ThresholdType)
					__rsval = (global::Honeywell.Printer.Configuration.Dpl.MemoryModules_DPL.FileInformation[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getStoredFormats_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef, typeof (global::Honeywell.Printer.Configuration.Dpl.MemoryModules_DPL.FileInformation));
				else
					__rsval = (global::Honeywell.Printer.Configuration.Dpl.MemoryModules_DPL.FileInformation[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStoredFormats", "(Ljava/lang/String;)[Lhoneywell/printer/configuration/dpl/MemoryModules_DPL$FileInformation;"), __args), JniHandleOwnership.TransferLocalRef, typeof (global::Honeywell.Printer.Configuration.Dpl.MemoryModules_DPL.FileInformation));
				return __rsval;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_getStoredFormats_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate once and returns that same delegate on every call.
		/// </summary>
		static Delegate GetGetStoredFormats_Ljava_lang_String_Handler ()
		{
			if (cb_getStoredFormats_Ljava_lang_String_ == null)
				cb_getStoredFormats_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetStoredFormats_Ljava_lang_String_);
			return cb_getStoredFormats_Ljava_lang_String_;
		}

		/// <summary>
		/// Java enters here for a managed subclass. The string argument is read without taking
		/// ownership of Java's reference, and the managed result is copied into a new Java array.
		/// </summary>
		static IntPtr n_GetStoredFormats_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Dpl.StoredFormat_DPL __this = global::Java.Lang.Object.GetObject<Dpl.StoredFormat_DPL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.GetStoredFormats (p0));
			return __ret;
		}
#pragma warning restore 0169

		internal static IntPtr java_class_handle;

		/// <summary>
		/// Resolves and caches the Java class by name; the method and constructor IDs above are
		/// looked up against it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("honeywell/printer/configuration/dpl/StoredFormat_DPL", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StoredFormat_DPL); }
		}

		/// <summary>
		/// Wraps an existing Java reference under the given ownership rule instead of creating a
		/// new object.
		/// </summary>
		protected StoredFormat_DPL (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
