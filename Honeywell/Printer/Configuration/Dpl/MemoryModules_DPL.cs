/*
 * Binds the Java class MemoryModules_DPL and its nested class FileInformation, each resolving and
 * caching its own Java class handle. FileInformation exposes FileName and FileSize, each of which
 * calls the matching Java getter. Each getter has a handler that lets Java reach a managed
 * override. Neither type creates a Java object from C#; both only wrap Java objects that already
 * exist.
 */
using System;
using Android.Runtime;

namespace Honeywell.Printer.Configuration.Dpl
{
	// Metadata.xml XPath class reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='MemoryModules_DPL']"
	[global::Android.Runtime.Register ("honeywell/printer/configuration/dpl/MemoryModules_DPL", DoNotGenerateAcw=true)]
	public class MemoryModules_DPL : global::Honeywell.Printer.Configuration.Dpl.PrinterState_DPL {

		/// <summary>
		/// The base of the DPL classes that list the files in the printer's memory modules
		/// (StoredFormat_DPL). `new` hides the PrinterState_DPL cache, so this type resolves its
		/// own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("honeywell/printer/configuration/dpl/MemoryModules_DPL", ref java_class_handle);
			}
		}

		/// <summary>
		/// Because class_ref here is the hidden, class-specific one, nonvirtual calls from a
		/// further subclass target MemoryModules_DPL's Java class rather than PrinterState_DPL's.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MemoryModules_DPL); }
		}

		/// <summary>
		/// This is the only constructor, so each instance wraps an existing Java object, with
		/// ownership of the reference set by transfer.
		/// </summary>
		protected MemoryModules_DPL (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='MemoryModules_DPL.FileInformation']"
		[global::Android.Runtime.Register ("honeywell/printer/configuration/dpl/MemoryModules_DPL$FileInformation", DoNotGenerateAcw=true)]
		public class FileInformation : global::Java.Lang.Object {

			/// <summary>
			/// One file in a memory module, as StoredFormat_DPL.GetStoredFormats returns it.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// The $ is how JNI names a nested Java class. FileInformation caches its own handle,
			/// separate from the outer class's java_class_handle.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("honeywell/printer/configuration/dpl/MemoryModules_DPL$FileInformation", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (FileInformation); }
			}

			/// <summary>
			/// The runtime wraps each element of a returned Java array through this constructor.
			/// </summary>
			protected FileInformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate cb_getFileName;
#pragma warning disable 0169
			static Delegate GetGetFileNameHandler ()
			{
				if (cb_getFileName == null)
					cb_getFileName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFileName);
				return cb_getFileName;
			}

			/// <summary>
			/// Java's getFileName() on a managed subclass returns through here. The override's
			/// string becomes a new Java string reference.
			/// </summary>
			static IntPtr n_GetFileName (IntPtr jnienv, IntPtr native__this)
			{
				global::Honeywell.Printer.Configuration.Dpl.MemoryModules_DPL.FileInformation __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.MemoryModules_DPL.FileInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.FileName);
			}
#pragma warning restore 0169

			/// <summary>
			/// Resolved on the first read of FileName and then shared by every instance.
			/// </summary>
			static IntPtr id_getFileName;
			public virtual unsafe string FileName {
				// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='MemoryModules_DPL.FileInformation']/method[@name='getFileName' and count(parameter)=0]"
				[Register ("getFileName", "()Ljava/lang/String;", "GetGetFileNameHandler")]
				get {
					if (id_getFileName == IntPtr.Zero)
						id_getFileName = JNIEnv.GetMethodID (class_ref, "getFileName", "()Ljava/lang/String;");
					try {

						// TransferLocalRef lets GetString take over and release the Java string
						// reference it converts. Each read therefore makes a fresh JNI call and
						// returns a new managed string, leaving no reference behind.
						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFileName), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFileName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static Delegate cb_getFileSize;
#pragma warning disable 0169
			static Delegate GetGetFileSizeHandler ()
			{
				if (cb_getFileSize == null)
					cb_getFileSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetFileSize);
				return cb_getFileSize;
			}

			/// <summary>
			/// Java's getFileSize() on a managed subclass gets that subclass's FileSize through
			/// here; the long crosses JNI unchanged.
			/// </summary>
			static long n_GetFileSize (IntPtr jnienv, IntPtr native__this)
			{
				global::Honeywell.Printer.Configuration.Dpl.MemoryModules_DPL.FileInformation __this = global::Java.Lang.Object.GetObject<global::Honeywell.Printer.Configuration.Dpl.MemoryModules_DPL.FileInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.FileSize;
			}
#pragma warning restore 0169

			static IntPtr id_getFileSize;
			public virtual unsafe long FileSize {
				// Metadata.xml XPath method reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='MemoryModules_DPL.FileInformation']/method[@name='getFileSize' and count(parameter)=0]"
				[Register ("getFileSize", "()J", "GetGetFileSizeHandler")]
				get {
					// "()J" is a Java long, so the size arrives as a 64-bit value with no
					// narrowing.
					if (id_getFileSize == IntPtr.Zero)
						id_getFileSize = JNIEnv.GetMethodID (class_ref, "getFileSize", "()J");
					try {

						// Same virtual or nonvirtual choice as FileName, decided by comparing
						// GetType() with ThresholdType.
						if (GetType () == ThresholdType)
							return JNIEnv.CallLongMethod (Handle, id_getFileSize);
						else
							return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFileSize", "()J"));
					} finally {
					}
				}
			}
		}
	}
}
