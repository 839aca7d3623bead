// Stand-in for the phone: starts Xamarin.Forms on a text-screen "platform" and drives it with text
// commands (tap N, set N text, pick N i, back, quit) from a person, a script or a test (not a real platform).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Console
{
    public static class Phone
    {
        static readonly object InitLock = new object();
        static MainThread _main;
        static TextScreen _screen;

        /// <summary>How long the main thread must stay idle before a command counts as done (ms).</summary>
        const int SettleMilliseconds = 60;

        /// <summary>The longest a command waits for the main thread to become idle (ms).</summary>
        const int MaxSettleMilliseconds = 10000;

        /// <summary>
        /// Starts the platform once: Device.PlatformServices, Device.Info, the system resources
        /// provider, the main thread and the page-alert listeners. Calling it again does nothing.
        /// </summary>
        public static void Init()
        {
            lock (InitLock)
            {
                if (_main != null)
                    return;
                _screen = new TextScreen();
                _main = new MainThread(() => _screen.UpdateAppearing(), e => _screen.ShowError(e));
                Device.PlatformServices = new PlatformServices(_main);
                Device.Info = new ConsoleDeviceInfo();
                Device.SetIdiom(TargetIdiom.Phone);
                DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
                _main.Invoke(() => { _screen.Subscribe(); return 0; });
            }
        }

        /// <summary>
        /// Creates the application on the main thread, starts it and returns the first screen. What an
        /// app started before left on the screen (dialogs, toasts, loading message) is cleared first.
        /// </summary>
        public static string Start(Func<Application> createApp)
        {
            Init();
            Invoke(() =>
            {
                _screen.Reset();
                createApp().SendStart();
            });
            return Screen();
        }

        /// <summary>
        /// Runs one command (tap N, set N text, pick N i, back, or an empty line), waits until the main
        /// thread is idle, and returns the screen printed after it (preceded by a "?? ..." line if the
        /// command could not be done).
        /// </summary>
        public static string Execute(string command)
        {
            Init();
            string message = _main.Invoke(() => _screen.Execute(command));
            string screen = Screen();
            return message == null ? screen : message + Environment.NewLine + screen;
        }

        /// <summary>
        /// Waits until the main thread is idle, the work begun on it (async void methods: commands,
        /// timers, the app's start) is done and no loading message is shown, unless a dialog is open,
        /// and returns the text screen.
        /// </summary>
        public static string Screen()
        {
            Init();
            _main.Settle(SettleMilliseconds, MaxSettleMilliseconds, () => _screen.Busy(_main.Operations));
            return _main.Invoke(() => _screen.Render());
        }

        /// <summary>Returns the screen once it contains text (waiting up to timeoutMs); throws if it never does.</summary>
        public static string WaitFor(string text, int timeoutMs = 10000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            string screen = Screen();
            while (!screen.Contains(text))
            {
                if (DateTime.UtcNow > end)
                    throw new TimeoutException("The screen never showed \"" + text + "\":" + Environment.NewLine + screen);
                Thread.Sleep(50);
                screen = Screen();
            }
            return screen;
        }

        /// <summary>
        /// The number of the first element on the screen whose line contains text (e.g.
        /// Execute("tap " + NumberOf("button: Search"))); throws if there is none.
        /// </summary>
        public static int NumberOf(string text)
        {
            foreach (var line in Screen().Split('\n'))
            {
                string trimmed = line.Trim();
                int close = trimmed.IndexOf("] ", StringComparison.Ordinal);
                if (trimmed.StartsWith("[") && close > 0 && trimmed.Contains(text))
                    return int.Parse(trimmed.Substring(1, close - 1));
            }
            throw new InvalidOperationException("No element shows \"" + text + "\":" + Environment.NewLine + Screen());
        }

        /// <summary>Runs an action on the phone's main thread and waits for it.</summary>
        public static void Invoke(Action action)
        {
            Init();
            _main.Invoke(() => { action(); return 0; });
        }

        /// <summary>Runs a function on the phone's main thread and returns its result.</summary>
        public static T Invoke<T>(Func<T> func)
        {
            Init();
            return _main.Invoke(func);
        }

        /// <summary>The page shown now (top of the modal stack, else the navigation page's current page).</summary>
        public static Page CurrentPage => Invoke(() => TextScreen.DisplayedPage());

        /// <summary>
        /// The screen loop: prints the screen, then reads commands line by line until "quit" or the end
        /// of input, printing the screen after each command and whenever it changes by itself.
        /// Commands are echoed when the input is not a terminal, so a transcript reads well.
        /// </summary>
        public static void Run(TextReader input, TextWriter output, bool echo)
        {
            Init();
            var lines = new BlockingCollection<string>();
            var reader = new Thread(() =>
            {
                string line;
                while ((line = input.ReadLine()) != null)
                    lines.Add(line);
                lines.CompleteAdding();
            }) { IsBackground = true };
            reader.Start();

            string last = Screen();
            output.WriteLine(last);
            output.Flush();
            while (true)
            {
                if (lines.TryTake(out string line, 250))
                {
                    if (echo)
                        output.WriteLine("> " + line);
                    if (line.Trim() == "quit")
                        break;
                    last = Execute(line);
                    output.WriteLine(last);
                    output.Flush();
                }
                else if (lines.IsCompleted)
                {
                    break;
                }
                else
                {
                    string screen = Screen();
                    if (screen != last)
                    {
                        last = screen;
                        output.WriteLine(screen);
                        output.Flush();
                    }
                }
            }
        }

        /// <summary>Shows a one-off line on the next screen (e.g. a device stand-in's message).</summary>
        public static void Notice(string text)
        {
            Init();
            _screen.AddNotice(text);
            _main.Post(() => { });
        }
    }
}
