// Stand-in for the printer (a device reached over Bluetooth, not a real one): a TCP server on 127.0.0.1 that
// answers the library stand-in's queries from a JSON state file and prints everything else.
// State file: { "<section>": { "<key>": value, ... }, ..., "files": { "<module>": [ { "name", "type", "size" } ] } }.
// A line starting with ESC is a command: "Q <section>" answers "key=value" lines, "Q files <module>" answers
// "name=type,size" lines, "S <section> <key>=<value>" changes a setting (kept for this run, the file is not
// rewritten) and answers "result=<code>" (0 done, 1 no such setting, 2 value of the wrong kind); every answer
// ends with a "." line. All other bytes are print data: written to the echo stream and appended to the output file.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace HoneywellPrinter
{
    public sealed class Printer : IDisposable
    {
        const byte Esc = 0x1B;
        readonly object gate = new object();
        readonly JsonObject state;
        readonly string outputPath;
        readonly Stream echo;
        readonly TcpListener listener;

        Printer(int port, string statePath, string outputPath, Stream echo)
        {
            state = JsonNode.Parse(File.ReadAllText(statePath)).AsObject();
            this.outputPath = Path.GetFullPath(outputPath);
            Directory.CreateDirectory(Path.GetDirectoryName(this.outputPath));
            this.echo = echo;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>The port it listens on (the one asked for, or the free one given for 0).</summary>
        public int Port => ((IPEndPoint) listener.LocalEndpoint).Port;

        public static Printer Start(int port, string statePath, string outputPath, Stream echo = null)
        {
            var printer = new Printer(port, statePath, outputPath, echo);
            printer.listener.Start();
            _ = printer.AcceptLoop();
            return printer;
        }

        async Task AcceptLoop()
        {
            try {
                while (true) {
                    var client = await listener.AcceptTcpClientAsync();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            } catch (ObjectDisposedException) {
            } catch (SocketException) {
            }
        }

        void Serve(TcpClient client)
        {
            using (client) {
                var stream = client.GetStream();
                var buffer = new byte[4096];
                var command = new MemoryStream();
                bool lineStart = true, inCommand = false;
                try {
                    int count;
                    while ((count = stream.Read(buffer, 0, buffer.Length)) > 0) {
                        var printed = new MemoryStream();
                        for (int i = 0; i < count; i++) {
                            byte b = buffer[i];
                            if (inCommand) {
                                if (b != '\n') {
                                    command.WriteByte(b);
                                    continue;
                                }
                                Print(printed);
                                var answer = Encoding.UTF8.GetBytes(Answer(Encoding.UTF8.GetString(command.ToArray()).TrimEnd('\r')));
                                stream.Write(answer, 0, answer.Length);
                                command.SetLength(0);
                                inCommand = false;
                                lineStart = true;
                            } else if (lineStart && b == Esc) {
                                inCommand = true;
                            } else {
                                printed.WriteByte(b);
                                lineStart = b == '\n';
                            }
                        }
                        Print(printed);
                    }
                } catch (IOException) {
                }
            }
        }

        void Print(MemoryStream printed)
        {
            if (printed.Length == 0)
                return;
            lock (gate) {
                using (var file = new FileStream(outputPath, FileMode.Append, FileAccess.Write))
                    printed.WriteTo(file);
                if (echo != null) {
                    printed.WriteTo(echo);
                    echo.Flush();
                }
            }
            printed.SetLength(0);
        }

        string Answer(string line)
        {
            var words = line.Split(' ', 3);
            var answer = new StringBuilder();
            lock (gate) {
                if (words[0] == "Q" && words.Length == 3 && words[1] == "files") {
                    if (state["files"]?[words[2]] is JsonArray files)
                        foreach (var file in files)
                            answer.Append($"{file["name"]}={file["type"]},{file["size"]}\n");
                } else if (words[0] == "Q" && words.Length == 2) {
                    if (state[words[1]] is JsonObject section)
                        foreach (var setting in section)
                            answer.Append($"{setting.Key}={setting.Value}\n");
                } else if (words[0] == "S" && words.Length == 3) {
                    answer.Append($"result={Change(words[1], words[2])}\n");
                }
            }
            return answer.Append(".\n").ToString();
        }

        int Change(string sectionName, string assignment)
        {
            int eq = assignment.IndexOf('=');
            if (eq <= 0 || !(state[sectionName] is JsonObject section) || !section.ContainsKey(assignment.Substring(0, eq)))
                return 1;
            string key = assignment.Substring(0, eq), value = assignment.Substring(eq + 1);
            switch (section[key]?.GetValueKind()) {
            case JsonValueKind.True:
            case JsonValueKind.False:
                if (!bool.TryParse(value, out var flag))
                    return 2;
                section[key] = flag;
                break;
            case JsonValueKind.Number:
                if (!long.TryParse(value, out var number))
                    return 2;
                section[key] = number;
                break;
            default:
                section[key] = value;
                break;
            }
            return 0;
        }

        public void Dispose() => listener.Stop();
    }
}
