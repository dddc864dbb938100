// Tells when the app is idle: nothing queued on the main thread, no HTTP request running, and
// both quiet for a moment, so a command's effects have landed before the screen is shown.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Android.OS;

namespace Stubs.Device
{
    public static class Idle
    {
        static int requests;
        static long lastChange = DateTime.UtcNow.Ticks;
        static bool listening;

        public static int RequestsRunning => Volatile.Read(ref requests);

        /// <summary>Starts counting the app's HTTP requests.</summary>
        public static void Listen()
        {
            if (listening) return;
            listening = true;
            DiagnosticListener.AllListeners.Subscribe(new Observer<DiagnosticListener>(listener =>
            {
                if (listener.Name != "HttpHandlerDiagnosticListener") return;
                listener.Subscribe(new Observer<KeyValuePair<string, object>>(e =>
                {
                    if (e.Key.EndsWith("HttpRequestOut.Start")) Interlocked.Increment(ref requests);
                    else if (e.Key.EndsWith("HttpRequestOut.Stop")) Interlocked.Decrement(ref requests);
                    else return;
                    Interlocked.Exchange(ref lastChange, DateTime.UtcNow.Ticks);
                }), (name, a, b) => true);
            }));
        }

        /// <summary>Waits until idle and quiet for <paramref name="quiet"/>; gives up after <paramref name="limit"/>.</summary>
        public static void Wait(TimeSpan quiet, TimeSpan limit)
        {
            var looper = Looper.MainLooper;
            var deadline = DateTime.UtcNow + limit;
            while (DateTime.UtcNow < deadline)
            {
                var last = Math.Max(looper.LastActivity, Interlocked.Read(ref lastChange));
                if (looper.IsIdle && RequestsRunning == 0 && DateTime.UtcNow.Ticks - last >= quiet.Ticks)
                    return;
                Thread.Sleep(20);
            }
        }

        sealed class Observer<T> : IObserver<T>
        {
            readonly Action<T> next;
            public Observer(Action<T> next) { this.next = next; }
            public void OnCompleted() { }
            public void OnError(Exception error) { }
            public void OnNext(T value) => next(value);
        }
    }
}
