// Stand-in for the printer maker's Java library, package honeywell.connection (not the real library): written
// from the binding's calls only. A class here is the Java class of the same name, run by the JNI stand-in
// (stubs/Mono.Android). Bluetooth is played by loopback TCP: the environment variable HONEYWELL_BT_PORTS maps
// Bluetooth addresses to ports on 127.0.0.1, e.g. "AA:BB:CC:DD:EE:FF=9101;11:22:33:44:55:66=9102".
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace honeywell.connection
{
    /// <summary>A connection to a remote end: open, write, read, close; the kinds implement the inner* steps.</summary>
    public abstract class ConnectionBase
    {
        bool isOpen;

        public bool open() => isOpen = isOpen || innerOpen();

        /// <summary>Closes once the remote end has taken everything written.</summary>
        public void close()
        {
            if (!isOpen)
                return;
            isOpen = false;
            close(true);
        }

        public void write(byte[] data)
        {
            RequireOpen();
            innerWrite(data);
        }

        /// <summary>Reads into buffer what has arrived (waiting a while for it); returns the count, 0 if nothing came.</summary>
        public int read(byte[] buffer)
        {
            RequireOpen();
            return innerRead(buffer);
        }

        void RequireOpen()
        {
            if (!isOpen)
                throw new IOException("Connection is not open: " + configCompact());
        }

        protected abstract bool getHasData();
        /// <summary>Closes the link; waitForRemote: first let the remote end take what was sent.</summary>
        protected abstract void close(bool waitForRemote);
        protected abstract string configCompact();
        protected abstract string configDetail();
        protected abstract string configSummary();
        protected abstract bool innerListen();
        protected abstract bool innerOpen();
        protected abstract int innerRead(byte[] buffer);
        protected abstract void innerWrite(byte[] data);
    }

    /// <summary>A Bluetooth (serial profile) connection: a client to a device address, or a server on a channel.</summary>
    public class Connection_Bluetooth : ConnectionBase
    {
        const string PortsVariable = "HONEYWELL_BT_PORTS";
        const int ReadTimeoutMs = 5000;
        readonly bool server, secure;
        readonly string address;
        int channel;
        TcpClient client;
        NetworkStream stream;

        protected Connection_Bluetooth(bool server, bool secure, string address)
        {
            this.server = server;
            this.secure = secure;
            this.address = address;
        }

        public static Connection_Bluetooth createClient(string address) => createClient(address, true);

        public static Connection_Bluetooth createClient(string address, bool secure)
        {
            if (string.IsNullOrWhiteSpace(address))
                throw new ArgumentException("Bluetooth address is empty");
            return new Connection_Bluetooth(false, secure, address.Trim());
        }

        public static Connection_Bluetooth createServer(int port) => new Connection_Bluetooth(true, false, null) { channel = port };

        /// <summary>The remote device's name, as the device gives it; null before the connection is open.</summary>
        public string getFriendlyName() =>
            server || stream == null ? null : new honeywell.printer.configuration.PrinterLink(this, "bluetooth").Text("FriendlyName");

        public string getRemoteEnd() => server ? client?.Client.RemoteEndPoint?.ToString() : address;

        protected override bool getHasData() => client != null && client.Available > 0;

        protected override void close(bool waitForRemote)
        {
            try {
                if (waitForRemote && client != null) {
                    // Half-close, then wait for the remote end to close after taking everything.
                    client.Client.Shutdown(SocketShutdown.Send);
                    var rest = new byte[256];
                    while (stream.Read(rest, 0, rest.Length) > 0) { }
                }
            } catch (IOException) {
            } catch (SocketException) {
            } finally {
                stream?.Dispose();
                client?.Dispose();
                stream = null;
                client = null;
            }
        }

        protected override string configCompact() => server ? "BT server:" + channel : "BT:" + address;

        protected override string configDetail() =>
            $"Bluetooth {(server ? "server, channel " + channel : "client, device " + address)}, secure={secure}, open={stream != null}";

        protected override string configSummary() => server ? "Bluetooth server " + channel : "Bluetooth " + address;

        protected override bool innerListen()
        {
            var listener = new TcpListener(IPAddress.Loopback, channel);
            listener.Start();
            try {
                Attach(listener.AcceptTcpClient());
            } finally {
                listener.Stop();
            }
            return true;
        }

        protected override bool innerOpen()
        {
            if (server)
                return innerListen();
            int port = PortOf(address) ?? throw new IOException($"Bluetooth device {address} not found (not paired or out of range)");
            var tcp = new TcpClient();
            try {
                tcp.Connect(IPAddress.Loopback, port);
            } catch (SocketException e) {
                tcp.Dispose();
                throw new IOException($"Bluetooth device {address} does not answer: {e.Message}");
            }
            Attach(tcp);
            return true;
        }

        void Attach(TcpClient tcp)
        {
            client = tcp;
            client.ReceiveTimeout = ReadTimeoutMs;
            stream = client.GetStream();
        }

        // The loopback port that HONEYWELL_BT_PORTS gives the address.
        static int? PortOf(string address)
        {
            foreach (var entry in (Environment.GetEnvironmentVariable(PortsVariable) ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries)) {
                var pair = entry.Split('=');
                if (pair.Length == 2 && string.Equals(pair[0].Trim(), address, StringComparison.OrdinalIgnoreCase) && int.TryParse(pair[1], out var port))
                    return port;
            }
            return null;
        }

        protected override int innerRead(byte[] buffer)
        {
            try {
                return stream.Read(buffer, 0, buffer.Length);
            } catch (IOException e) when (e.InnerException is SocketException s && s.SocketErrorCode == SocketError.TimedOut) {
                return 0;
            }
        }

        protected override void innerWrite(byte[] data) => stream.Write(data, 0, data.Length);
    }
}
