using System;
using Android.Runtime;

namespace Honeywell.Printer.Configuration.EZ
{
	// Metadata.xml XPath class reference: path="/api/package[@name='honeywell.printer.configuration.ez']/class[@name='PrinterState']"
	[global::Android.Runtime.Register ("honeywell/printer/configuration/ez/PrinterState", DoNotGenerateAcw=true)]
	public class PrinterState : global::Java.Lang.Object {

		/// <summary>
		/// The base of the EZ configuration classes (BluetoothConfiguration, PrinterOptions). The
		/// Java object keeps the connection it was made with and asks the printer over it. Each
		/// subclass hides java_class_handle and class_ref with its own.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("honeywell/printer/configuration/ez/PrinterState", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PrinterState); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists.
		/// </summary>
		protected PrinterState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
