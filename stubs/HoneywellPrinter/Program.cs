// Stand-in for the printer (a device, not a real one): runs the loopback printer of Printer.cs.
// Usage: HoneywellPrinter <port> <state.json> [output file, default printer-output.txt]
using System;
using System.Threading;

namespace HoneywellPrinter
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2 || !int.TryParse(args[0], out var port)) {
                Console.Error.WriteLine("usage: HoneywellPrinter <port> <state.json> [output file]");
                return 2;
            }
            var output = args.Length > 2 ? args[2] : "printer-output.txt";
            using var printer = Printer.Start(port, args[1], output, Console.OpenStandardOutput());
            Console.Error.WriteLine($"printer: listening on 127.0.0.1:{printer.Port}, state {args[1]}, printing to {output} and stdout");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
