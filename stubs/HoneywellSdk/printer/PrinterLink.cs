// Stand-in for the printer maker's Java library (not the real library): how its configuration classes ask the
// printer over a connection. One command line goes out, ESC first: "Q <section> [module]" asks for a section,
// "S <section> <key>=<value>" changes a setting; the printer answers "key=value" lines and a "." line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using honeywell.connection;

namespace honeywell.printer.configuration
{
    sealed class PrinterLink
    {
        readonly ConnectionBase connection;
        readonly string section;
        Dictionary<string, string> values;

        internal PrinterLink(ConnectionBase connection, string section)
        {
            this.connection = connection ?? throw new NullReferenceException("connection is null");
            this.section = section;
        }

        // The section is asked for on first use and kept; a successful change updates it.
        Dictionary<string, string> Values => values ??= Ask(connection, "Q " + section);

        internal bool Has(string key) => Values.ContainsKey(key);

        internal string Text(string key) => Values.TryGetValue(key, out var value) ? value : null;

        internal bool Flag(string key) => Text(key) == "true";

        internal long Number(string key) => long.TryParse(Text(key), out var number) ? number : 0;

        internal T Choice<T>(string key, T none) where T : struct, Enum => Has(key) ? Enum.Parse<T>(Text(key)) : none;

        /// <summary>Sends a change; returns the printer's result code (0 = done).</summary>
        internal int Change(string key, string value)
        {
            var code = int.Parse(Ask(connection, $"S {section} {key}={value}")["result"]);
            if (code == 0 && values != null)
                values[key] = value;
            return code;
        }

        internal static Dictionary<string, string> Ask(ConnectionBase connection, string command)
        {
            connection.write(Encoding.UTF8.GetBytes("\u001b" + command + "\n"));
            var answer = new MemoryStream();
            var buffer = new byte[512];
            while (!Complete(answer)) {
                int count = connection.read(buffer);
                if (count <= 0)
                    throw new IOException("Printer did not answer: " + command);
                answer.Write(buffer, 0, count);
            }
            var result = new Dictionary<string, string>();
            foreach (var line in Encoding.UTF8.GetString(answer.ToArray()).Split('\n')) {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    result[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
            return result;
        }

        static bool Complete(MemoryStream answer)
        {
            var bytes = answer.GetBuffer();
            long n = answer.Length;
            return n >= 2 && bytes[n - 1] == '\n' && bytes[n - 2] == '.' && (n == 2 || bytes[n - 3] == '\n');
        }
    }
}
