// Stand-in for the printer maker's Java library, package honeywell.printer.configuration.ez (not the real
// library): written from the binding's calls only. Each class asks the printer (over the connection it is
// given, see PrinterLink) for one section of its state and parses the answer; a setter sends the change and
// returns the printer's result code (0 = done, 1 = no such setting on this printer, 2 = value refused).
using honeywell.connection;
using honeywell.printer.configuration;

namespace honeywell.printer.configuration.ez
{
    public class PrinterState
    {
        internal readonly PrinterLink link;

        internal PrinterState(ConnectionBase connection, string section)
        {
            link = new PrinterLink(connection, section);
        }
    }

    /// <summary>The printer's Bluetooth settings ("bluetooth"); each getter has an _IsPresent twin.</summary>
    public class BluetoothConfiguration : PrinterState
    {
        public BluetoothConfiguration(ConnectionBase connection) : base(connection, "bluetooth") { }

        public bool getAuthentication() => link.Flag("Authentication");
        public bool getAuthentication_IsPresent() => link.Has("Authentication");
        public string getBluetoothAddress() => link.Text("BluetoothAddress");
        public bool getBluetoothAddress_IsPresent() => link.Has("BluetoothAddress");
        public bool getBondable() => link.Flag("Bondable");
        public bool getBondable_IsPresent() => link.Has("Bondable");
        public bool getConnectable() => link.Flag("Connectable");
        public bool getConnectable_IsPresent() => link.Has("Connectable");
        public string getDeviceClass() => link.Text("DeviceClass");
        public bool getDeviceClass_IsPresent() => link.Has("DeviceClass");
        public bool getDiscoverable() => link.Flag("Discoverable");
        public bool getDiscoverable_IsPresent() => link.Has("Discoverable");
        public bool getEncryption() => link.Flag("Encryption");
        public bool getEncryption_IsPresent() => link.Has("Encryption");
        public string getFriendlyName() => link.Text("FriendlyName");
        public bool getFriendlyName_IsPresent() => link.Has("FriendlyName");
        public long getInactivityTimeout() => link.Number("InactivityTimeout");
        public bool getInactivityTimeout_IsPresent() => link.Has("InactivityTimeout");
        public bool getPasskey_IsPresent() => link.Has("Passkey");
        public bool getPower() => link.Flag("Power");
        public bool getPower_IsPresent() => link.Has("Power");
        public string getProfile() => link.Text("Profile");
        public bool getProfile_IsPresent() => link.Has("Profile");
        public string getServiceName() => link.Text("ServiceName");
        public bool getServiceName_IsPresent() => link.Has("ServiceName");
        public bool getWatchdogPeriod() => link.Flag("WatchdogPeriod");
        public bool getWatchdogPeriod_IsPresent() => link.Has("WatchdogPeriod");
        /// <summary>Whether a passkey is set (the printer keeps the passkey itself).</summary>
        public bool getPasskey() => !string.IsNullOrEmpty(link.Text("Passkey"));

        public int setAuthentication(bool value) => link.Change("Authentication", value ? "true" : "false");
        public int setBondable(bool value) => link.Change("Bondable", value ? "true" : "false");
        public int setConnectable(bool value) => link.Change("Connectable", value ? "true" : "false");
        public int setDiscoverable(bool value) => link.Change("Discoverable", value ? "true" : "false");
        public int setEncryption(bool value) => link.Change("Encryption", value ? "true" : "false");
        public int setFriendlyName(string value) => link.Change("FriendlyName", value);
        public int setInactivityTimeout(long value) => link.Change("InactivityTimeout", value.ToString());
        public int setPasskey(string value) => link.Change("Passkey", value);
        public int setWatchdogPeriod(bool value) => link.Change("WatchdogPeriod", value ? "true" : "false");
    }

    /// <summary>The printer's model and fitted options ("options").</summary>
    public class PrinterOptions : PrinterState
    {
        public PrinterOptions(ConnectionBase connection) : base(connection, "options") { }

        public CompactFlashValue getCFDevice() => link.Choice("CFDevice", CompactFlashValue.None);
        public bool getCFDevice_IsPresent() => link.Has("CFDevice");
        public bool getCertificationFlagStatus() => link.Flag("CertificationFlagStatus");
        public bool getCertificationFlagStatus_IsPresent() => link.Has("CertificationFlagStatus");
        public string getManufacturingDate() => link.Text("ManufacturingDate");
        public bool getManufacturingDate_IsPresent() => link.Has("ManufacturingDate");
        public string getPartNumber() => link.Text("PartNumber");
        public bool getPartNumber_IsPresent() => link.Has("PartNumber");
        public string getPrinterDescription() => link.Text("PrinterDescription");
        public bool getPrinterDescription_IsPresent() => link.Has("PrinterDescription");
        public PrinterModelValue getPrinterType() => link.Choice("PrinterType", PrinterModelValue.None);
        public bool getPrinterType_IsPresent() => link.Has("PrinterType");
        public SerialBusDeviceValue getSCRDevice() => link.Choice("SCRDevice", SerialBusDeviceValue.None);
        public bool getSCRDevice_IsPresent() => link.Has("SCRDevice");
        public SDIODeviceValue getSDIODevice() => link.Choice("SDIODevice", SDIODeviceValue.None);
        public bool getSDIODevice_IsPresent() => link.Has("SDIODevice");
        public long getSPIDevice() => link.Number("SPIDevice");
        public bool getSPIDevice_IsPresent() => link.Has("SPIDevice");
        public string getSerialNumber() => link.Text("SerialNumber");
        public bool getSerialNumber_IsPresent() => link.Has("SerialNumber");
        public string getTextFixtureString() => link.Text("TextFixtureString");
        public bool getTextFixtureString_IsPresent() => link.Has("TextFixtureString");

        public enum CompactFlashValue { None }
        public enum PrinterModelValue { None, LP3, MF2T, MF2Te, MF4Te, OC2, OC3, OC4, PrintPad }
        public enum SDIODeviceValue { None, Bluetooth, IrDA, Phaser, Silex }
        public enum SerialBusDeviceValue { None, Direct_Smart_Card, SCR, USB_DEX }
    }
}
