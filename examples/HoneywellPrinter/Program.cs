// Example of the printer binding (Honeywell): connects to a printer by Bluetooth address, shows what the
// printer reports, changes one Bluetooth setting and reads it back, and prints a line of text.
// Usage: HoneywellPrinterExample <bluetooth address> [text to print]
// (HONEYWELL_BT_PORTS maps the address to the printer stand-in's loopback port, see README.)
using System;
using System.Text;
using Honeywell.Connection;
using Honeywell.Printer.Configuration.Dpl;
using Honeywell.Printer.Configuration.EZ;

namespace HoneywellPrinterExample
{
    static class Program
    {
        static int Main(string[] args)
        {
            // Exit codes: 2 for a missing address, 1 for a printer error, 0 for success.
            if (args.Length < 1) {
                Console.Error.WriteLine("usage: HoneywellPrinterExample <bluetooth address> [text to print]");
                return 2;
            }
            // With no second argument, a fixed test line is printed.
            var text = args.Length > 1 ? args[1] : "PelsaZa test print";
            try {
                var connection = Connection_Bluetooth.CreateClient(args[0]);
                // The connection is opened once. Every reader and configuration object below is
                // built on this same open connection.
                connection.Open();
                Console.WriteLine($"connected: {connection.RemoteEnd} \"{connection.FriendlyName}\"");

                var info = new PrinterInformation_DPL(connection);
                Console.WriteLine($"printer: {info.PrinterModel}, model {info.ModelNumber}, serial {info.PrinterSerialNumber}");
                Console.WriteLine($"  firmware {info.FirmwareVersion} build {info.FirmwareBuild}, {info.DotDensity} dpi, head {info.PrintHeadWidth} dots");
                Console.WriteLine($"  counter {info.AbsoluteCounter}, external power {info.IsExternalPowerConnected}, state {info.LuaCurrentState}");

                var battery = new SmartBattery_DPL(connection);
                Console.WriteLine($"battery: {battery.PercentCharge}%, {battery.Voltage} V, {battery.Temperature} C, {battery.CycleCount} cycles");

                // Only formats matching "G" are listed. An empty result prints no lines.
                foreach (var format in new StoredFormat_DPL(connection).GetStoredFormats("G"))
                    Console.WriteLine($"stored format: {format.FileName} ({format.FileSize} bytes)");

                var bluetooth = new BluetoothConfiguration(connection);
                Console.WriteLine($"bluetooth: \"{bluetooth.FriendlyName}\" {bluetooth.BluetoothAddress}, discoverable {bluetooth.Discoverable}, "
                    + $"authentication {bluetooth.Authentication}, passkey {bluetooth.Passkey}, inactivity timeout {bluetooth.InactivityTimeout} s");

                var options = new PrinterOptions(connection);
                Console.WriteLine($"options: {options.PrinterType} \"{options.PrinterDescription}\", part {options.PartNumber}, "
                    + $"SDIO {options.SDIODevice}, SCR {options.SCRDevice}, CF {options.CFDevice}, SPI present {options.SPIDevice_IsPresent}");

                // The returned code is printed as is. The read-back uses a new
                // BluetoothConfiguration made after the change rather than the earlier object.
                int result = bluetooth.SetInactivityTimeout(900);
                Console.WriteLine($"set inactivity timeout 900: result {result}, printer now reports {new BluetoothConfiguration(connection).InactivityTimeout} s");

                // The text is sent as raw ASCII bytes with a CR LF ending; characters outside
                // ASCII become '?' under Encoding.ASCII.
                connection.Write(Encoding.ASCII.GetBytes(text + "\r\n"));
                connection.Close();
                Console.WriteLine($"printed: {text}");
                return 0;
            } catch (Java.Lang.Throwable e) {
                Console.Error.WriteLine($"printer error: {e.GetType().FullName}: {e.Message}");
                return 1;
            }
        }
    }
}
