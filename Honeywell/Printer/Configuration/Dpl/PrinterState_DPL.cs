using System;
using Android.Runtime;

namespace Honeywell.Printer.Configuration.Dpl
{
	// Metadata.xml XPath class reference: path="/api/package[@name='honeywell.printer.configuration.dpl']/class[@name='PrinterState_DPL']"
	[global::Android.Runtime.Register ("honeywell/printer/configuration/dpl/PrinterState_DPL", DoNotGenerateAcw=true)]
	public class PrinterState_DPL : global::Java.Lang.Object {

		/// <summary>
		/// The base of the DPL configuration classes (PrinterInformation_DPL, SmartBattery_DPL,
		/// MemoryModules_DPL). The Java object keeps the connection it was made with and asks the
		/// printer over it. Each subclass hides java_class_handle and class_ref with its own.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("honeywell/printer/configuration/dpl/PrinterState_DPL", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PrinterState_DPL); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists.
		/// </summary>
		protected PrinterState_DPL (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
