using System;
using System.IO;
using System.Linq;
using System.Text;
using Android.Runtime;
using Honeywell.Connection;
using Honeywell.Printer.Configuration.Dpl;
using Honeywell.Printer.Configuration.EZ;
using StandInPrinter = HoneywellPrinter.Printer;
using Xunit;

namespace Honeywell.Tests
{
    // One printer stand-in on a free loopback port, reached at Address through HONEYWELL_BT_PORTS.
    public sealed class PrinterFixture : IDisposable
    {
        public const string Address = "00:1D:DF:00:00:01";
        public readonly string Output = Path.Combine(Path.GetTempPath(), $"printer-{Guid.NewGuid():N}.txt");
        readonly string statePath = Path.Combine(Path.GetTempPath(), $"printer-{Guid.NewGuid():N}.json");
        readonly StandInPrinter printer;

        public PrinterFixture()
        {
            // This JSON is the printer's whole state, and the tests below assert its exact values:
            // model TEST-4, battery 64 and 7.90, three files in module G of which two are formats,
            // and InactivityTimeout 600. A change here means changing those asserts.
            File.WriteAllText(statePath, @"{
  ""info"": { ""PrinterModel"": ""TEST-4"", ""DotDensity"": 203, ""IsExternalPowerConnected"": true },
  ""battery"": { ""PercentCharge"": ""64"", ""Voltage"": ""7.90"" },
  ""files"": { ""G"": [ { ""name"": ""CITATION"", ""type"": ""format"", ""size"": 1843 },
                        { ""name"": ""LOGO"", ""type"": ""image"", ""size"": 5120 },
                        { ""name"": ""WARNING"", ""type"": ""format"", ""size"": 900 } ] },
  ""bluetooth"": { ""FriendlyName"": ""PRN-1"", ""Discoverable"": true, ""InactivityTimeout"": 600 },
  ""options"": { ""PrinterType"": ""OC3"", ""SDIODevice"": ""Bluetooth"" }
}");
            printer = StandInPrinter.Start(0, statePath, Output);
            // 11:22:33:44:55:66 is mapped to port 1, and the unreachable-address test expects Open
            // to fail there. Addresses missing from this list, such as AA:BB:CC:DD:EE:FF, are the
            // unknown case.
            Environment.SetEnvironmentVariable("HONEYWELL_BT_PORTS", $"11:22:33:44:55:66=1;{Address}={printer.Port}");
        }

        public ConnectionBase Open()
        {
            var connection = Connection_Bluetooth.CreateClient(Address);
            // Open reports failure as false, so asserting here makes a failed connection stop the
            // test at once instead of at its first read or write.
            Assert.True(connection.Open());
            return connection;
        }

        public void Dispose()
        {
            // The printer is stopped first, before the files it reads and writes are deleted.
            printer.Dispose();
            File.Delete(statePath);
            File.Delete(Output);
        }
    }

    public class BindingTests : IClassFixture<PrinterFixture>
    {
        readonly PrinterFixture printer;

        public BindingTests(PrinterFixture printer) => this.printer = printer;

        [Fact]
        public void Connection_WritesReadsAndPrints()
        {
            var connection = printer.Open();
            // Sends ESC, then "Q battery" and a newline, as a query. Only the start of the reply
            // is checked, so more lines may follow within the 64-byte buffer.
            connection.Write(Encoding.ASCII.GetBytes("\u001bQ battery\n"));
            var buffer = new byte[64];
            int count = connection.Read(buffer);
            Assert.StartsWith("PercentCharge=64\n", Encoding.ASCII.GetString(buffer, 0, count));

            connection.Write(Encoding.ASCII.GetBytes("CITATION 42\r\n"));
            // The output file is read only after Close. After Close, Write must throw the Java
            // IOException, not a .NET one.
            connection.Close();
            Assert.Contains("CITATION 42\r\n", File.ReadAllText(printer.Output));
            Assert.Throws<Java.IO.IOException>(() => connection.Write(new byte[] { 1 }));
        }

        [Fact]
        public void Connection_UnknownOrUnreachableAddressFailsWithLibraryError()
        {
            var unknown = Connection_Bluetooth.CreateClient("AA:BB:CC:DD:EE:FF");
            Assert.Contains("AA:BB:CC:DD:EE:FF", Assert.Throws<Java.IO.IOException>(() => unknown.Open()).Message);
            Assert.Throws<Java.IO.IOException>(() => Connection_Bluetooth.CreateClient("11:22:33:44:55:66").Open());
        }

        [Fact]
        public void PrinterInformation_ComesFromThePrinter()
        {
            var info = new PrinterInformation_DPL(printer.Open());
            Assert.Equal("TEST-4", info.PrinterModel);
            Assert.Equal(203, info.DotDensity);
            Assert.True(info.IsExternalPowerConnected);
            // The state's info section has no firmware entry, so the property stays null.
            Assert.Null(info.FirmwareVersion);
        }

        [Fact]
        public void SmartBattery_ComesFromThePrinter()
        {
            var battery = new SmartBattery_DPL(printer.Open());
            Assert.Equal("64", battery.PercentCharge);
            Assert.Equal("7.90", battery.Voltage);
        }

        [Fact]
        public void StoredFormats_ListsOnlyTheFormatsOfTheModule()
        {
            var formats = new StoredFormat_DPL(printer.Open());
            var g = formats.GetStoredFormats("G");
            // LOGO is excluded because its type is image, not format. The names are sorted because
            // the order is not part of the contract. Module Z does not exist, and it gives an
            // empty list, not an error.
            Assert.Equal(new[] { "CITATION:1843", "WARNING:900" }, g.Select(f => $"{f.FileName}:{f.FileSize}").OrderBy(s => s));
            Assert.Empty(formats.GetStoredFormats("Z"));
        }

        [Fact]
        public void BluetoothConfiguration_GetsAndSetsOnThePrinter()
        {
            var connection = printer.Open();
            var bluetooth = new BluetoothConfiguration(connection);
            Assert.Equal("PRN-1", bluetooth.FriendlyName);
            Assert.True(bluetooth.Discoverable && bluetooth.Discoverable_IsPresent);
            Assert.False(bluetooth.Encryption_IsPresent);

            // A set returns 0 on success. Reading the value back through a new
            // BluetoothConfiguration on the same connection shows it reached the printer. This
            // changes the shared printer, but no other test here reads InactivityTimeout.
            Assert.Equal(0, bluetooth.SetInactivityTimeout(900));
            Assert.Equal(900, new BluetoothConfiguration(connection).InactivityTimeout);
            // A setting the printer lacks makes the set return 1 and leaves the value unchanged.
            Assert.Equal(1, bluetooth.SetEncryption(true));     // the printer has no such setting
            Assert.False(new BluetoothConfiguration(connection).Encryption);
        }

        [Fact]
        public void PrinterOptions_EnumsAreTheJavaConstants()
        {
            var options = new PrinterOptions(printer.Open());
            // Assert.Same shows each option value is a single shared instance, like a Java enum
            // constant. CFDevice is missing from the state, so it gives None with IsPresent false.
            // ValueOf matches case exactly, so "oc3" throws, and there are 9 model values in all.
            Assert.Same(PrinterOptions.PrinterModelValue.Oc3, options.PrinterType);
            Assert.Equal("OC3", options.PrinterType.ToString());
            Assert.Same(PrinterOptions.SDIODeviceValue.Bluetooth, options.SDIODevice);
            Assert.Same(PrinterOptions.CompactFlashValue.None, options.CFDevice);
            Assert.False(options.CFDevice_IsPresent);
            Assert.Same(PrinterOptions.PrinterModelValue.Oc3, PrinterOptions.PrinterModelValue.ValueOf("OC3"));
            Assert.Throws<Java.Lang.IllegalArgumentException>(() => PrinterOptions.PrinterModelValue.ValueOf("oc3"));
            Assert.Equal(9, PrinterOptions.PrinterModelValue.Values().Length);
        }

        [Fact]
        public void Jni_NamesAndSignaturesMustMatchTheJavaClass()
        {
            IntPtr klass = IntPtr.Zero;
            JNIEnv.FindClass("honeywell/connection/Connection_Bluetooth", ref klass);
            // A JNI lookup must match the name's case, the signature and whether the member is
            // static. "()Z" means no arguments and a boolean result; each mismatch below raises
            // the Java error, not a .NET one.
            Assert.NotEqual(IntPtr.Zero, JNIEnv.GetMethodID(klass, "open", "()Z"));
            Assert.Throws<Java.Lang.NoSuchMethodError>(() => JNIEnv.GetMethodID(klass, "open", "()I"));
            Assert.Throws<Java.Lang.NoSuchMethodError>(() => JNIEnv.GetMethodID(klass, "Open", "()Z"));
            Assert.Throws<Java.Lang.NoSuchMethodError>(() => JNIEnv.GetStaticMethodID(klass, "open", "()Z"));
            Assert.Throws<Java.Lang.NoSuchFieldError>(() => JNIEnv.GetStaticFieldID(klass, "open", "Z"));
            IntPtr missing = IntPtr.Zero;
            Assert.Throws<Java.Lang.NoClassDefFoundError>(() => JNIEnv.FindClass("honeywell/connection/Connection_Wifi", ref missing));
        }

        [Fact]
        public unsafe void Jni_ByteArraysCrossAsCopiesAndCopyArrayBringsThemBack()
        {
            var connection = printer.Open();
            connection.Write(Encoding.ASCII.GetBytes("\u001bQ battery\n"));
            IntPtr klass = IntPtr.Zero;
            // "([B)I" is read(byte[]) returning int, looked up on ConnectionBase and called on the
            // Bluetooth connection's handle.
            var read = JNIEnv.GetMethodID(JNIEnv.FindClass("honeywell/connection/ConnectionBase", ref klass), "read", "([B)I");

            var buffer = new byte[16];
            IntPtr javaArray = JNIEnv.NewArray(buffer);
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(javaArray);
            int count = JNIEnv.CallIntMethod(connection.Handle, read, args);
            Assert.True(count > 0);
            // JNIEnv.NewArray made a separate Java array, so the managed buffer stays all zero
            // until CopyArray copies the Java contents back. With 16 bytes, only the 13-character
            // "PercentCharge" prefix is checked.
            Assert.All(buffer, b => Assert.Equal(0, b));        // Java filled its own copy
            JNIEnv.CopyArray(javaArray, buffer);
            Assert.StartsWith("PercentCharge", Encoding.ASCII.GetString(buffer, 0, count));
            // Frees the local reference to the Java array that NewArray created.
            JNIEnv.DeleteLocalRef(javaArray);
        }
    }
}
