// Stand-in for the printer maker's Java library, package honeywell.printer.configuration.dpl (not the real
// library): written from the binding's calls only. Each class asks the printer (over the connection it is
// given, see PrinterLink) for one section of its state and parses the answer.
using System.Linq;
using honeywell.connection;
using honeywell.printer.configuration;

namespace honeywell.printer.configuration.dpl
{
    public class PrinterState_DPL
    {
        internal readonly ConnectionBase connection;
        internal readonly PrinterLink link;

        internal PrinterState_DPL(ConnectionBase connection, string section)
        {
            this.connection = connection;
            link = new PrinterLink(connection, section);
        }
    }

    /// <summary>The printer's identity, firmware, counters and error state ("info").</summary>
    public class PrinterInformation_DPL : PrinterState_DPL
    {
        public PrinterInformation_DPL(ConnectionBase connection) : base(connection, "info") { }

        public string getAVRVersionInformation() => link.Text("AVRVersionInformation");
        public long getAbsoluteCounter() => link.Number("AbsoluteCounter");
        public string getAbsoluteCounterDate() => link.Text("AbsoluteCounterDate");
        public string getAutoUpdateErrorString() => link.Text("AutoUpdateErrorString");
        public string getBoot1Architecture() => link.Text("Boot1Architecture");
        public string getBoot1PartNumber() => link.Text("Boot1PartNumber");
        public string getBoot1Version() => link.Text("Boot1Version");
        public string getBoot2Architecture() => link.Text("Boot2Architecture");
        public string getBoot2PartNumber() => link.Text("Boot2PartNumber");
        public string getBoot2Version() => link.Text("Boot2Version");
        public string getBuildDateTime() => link.Text("BuildDateTime");
        public string getCurrentDate() => link.Text("CurrentDate");
        public string getCurrentEpochTime() => link.Text("CurrentEpochTime");
        public string getCurrentTime() => link.Text("CurrentTime");
        public long getDotDensity() => link.Number("DotDensity");
        public string getErrorScriptString() => link.Text("ErrorScriptString");
        public string getFirmwareArchitecture() => link.Text("FirmwareArchitecture");
        public string getFirmwareBuild() => link.Text("FirmwareBuild");
        public string getFirmwareVersion() => link.Text("FirmwareVersion");
        public bool getIsExternalPowerConnected() => link.Flag("IsExternalPowerConnected");
        public string getLCDErrorNumber() => link.Text("LCDErrorNumber");
        public string getLCDErrorString1() => link.Text("LCDErrorString1");
        public string getLCDErrorString2() => link.Text("LCDErrorString2");
        public string getLastErrorString() => link.Text("LastErrorString");
        public string getLuaCurrentState() => link.Text("LuaCurrentState");
        public string getModelNumber() => link.Text("ModelNumber");
        public long getPrintHeadWidth() => link.Number("PrintHeadWidth");
        public string getPrinterModel() => link.Text("PrinterModel");
        public string getPrinterSerialNumber() => link.Text("PrinterSerialNumber");
        public long getResettableCounter() => link.Number("ResettableCounter");
        public string getResettableCounterDate() => link.Text("ResettableCounterDate");
        public string getVersionInformation() => link.Text("VersionInformation");
        public string getXAVRVersionInformation() => link.Text("XAVRVersionInformation");
    }

    /// <summary>The smart battery's readings ("battery").</summary>
    public class SmartBattery_DPL : PrinterState_DPL
    {
        public SmartBattery_DPL(ConnectionBase connection) : base(connection, "battery") { }

        public string getAverageCurrent() => link.Text("AverageCurrent");
        public string getCurrent() => link.Text("Current");
        public string getCycleCount() => link.Text("CycleCount");
        public string getManufactureDate() => link.Text("ManufactureDate");
        public string getPercentCharge() => link.Text("PercentCharge");
        public string getSerialNumber() => link.Text("SerialNumber");
        public string getStatusBit() => link.Text("StatusBit");
        public string getTemperature() => link.Text("Temperature");
        public string getVoltage() => link.Text("Voltage");
    }

    /// <summary>Files in the printer's memory modules; the printer lists a module as "name=type,size" lines.</summary>
    public class MemoryModules_DPL : PrinterState_DPL
    {
        internal MemoryModules_DPL(ConnectionBase connection) : base(connection, "files") { }

        internal FileInformation[] Files(string module, string type) =>
            PrinterLink.Ask(connection, "Q files " + module)
                .Select(f => (name: f.Key, info: f.Value.Split(',')))
                .Where(f => f.info.Length == 2 && f.info[0] == type)
                .Select(f => new FileInformation(f.name, long.Parse(f.info[1])))
                .ToArray();

        public class FileInformation
        {
            readonly string name;
            readonly long size;

            internal FileInformation(string name, long size)
            {
                this.name = name;
                this.size = size;
            }

            public string getFileName() => name;
            public long getFileSize() => size;
        }
    }

    /// <summary>The label formats stored in a memory module.</summary>
    public class StoredFormat_DPL : MemoryModules_DPL
    {
        public StoredFormat_DPL(ConnectionBase connection) : base(connection) { }

        public FileInformation[] getStoredFormats(string module) => Files(module, "format");
    }
}
