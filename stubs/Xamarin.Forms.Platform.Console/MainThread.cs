// Stand-in for the phone's main (UI) thread: one dedicated thread running a queue of work, with a
// SynchronizationContext so awaits begun on it come back to it, counting the async void methods begun
// on it that have not finished (not a real platform).
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

namespace Xamarin.Forms.Platform.Console
{
    class MainThread
    {
        readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        readonly Thread _thread;
        readonly Stopwatch _clock = Stopwatch.StartNew();
        long _lastActivity;
        volatile bool _busy;
        int _operations;

        public MainThread(Action onIdle, Action<Exception> onError)
        {
            _thread = new Thread(() => Loop(onIdle, onError)) { IsBackground = true, Name = "Phone main thread" };
            _thread.Start();
        }

        public bool IsCurrent => Thread.CurrentThread == _thread;

        /// <summary>The async void methods begun on this thread that have not finished yet.</summary>
        public int Operations => Volatile.Read(ref _operations);

        public void Post(Action action)
        {
            _queue.Add(action);
        }

        public T Invoke<T>(Func<T> func)
        {
            if (IsCurrent)
                return func();
            T result = default(T);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { result = func(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                throw new InvalidOperationException(error.Message, error);
            return result;
        }

        /// <summary>
        /// Waits until the queue has been empty and the thread idle for quietMs, and busy() is false
        /// (at most maxMs).
        /// </summary>
        public void Settle(int quietMs, int maxMs, Func<bool> busy)
        {
            long start = _clock.ElapsedMilliseconds;
            while (_clock.ElapsedMilliseconds - start < maxMs)
            {
                if (!_busy && _queue.Count == 0 && !busy() && _clock.ElapsedMilliseconds - Interlocked.Read(ref _lastActivity) >= quietMs)
                    return;
                Thread.Sleep(5);
            }
        }

        void Loop(Action onIdle, Action<Exception> onError)
        {
            SynchronizationContext.SetSynchronizationContext(new Context(this));
            while (true)
            {
                if (!_queue.TryTake(out Action action))
                {
                    _busy = true;
                    Run(onIdle, onError);
                    _busy = false;
                    action = _queue.Take();
                }
                _busy = true;
                Run(action, onError);
                _busy = false;
            }
        }

        void Run(Action action, Action<Exception> onError)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                onError(e);
            }
            Interlocked.Exchange(ref _lastActivity, _clock.ElapsedMilliseconds);
        }

        class Context : SynchronizationContext
        {
            readonly MainThread _main;

            public Context(MainThread main)
            {
                _main = main;
            }

            public override void Post(SendOrPostCallback d, object state) => _main.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state) => _main.Invoke(() => { d(state); return 0; });

            public override SynchronizationContext CreateCopy() => this;

            public override void OperationStarted() => Interlocked.Increment(ref _main._operations);

            public override void OperationCompleted() => Interlocked.Decrement(ref _main._operations);
        }
    }
}
