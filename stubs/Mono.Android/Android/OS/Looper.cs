// Stand-in of android.os.Looper: the main thread and its message queue. Work posted from any
// thread runs on the main thread in order; await continuations started there come back to it.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public sealed class Looper
    {
        static Looper mainLooper;

        readonly Queue<Action> queue = new Queue<Action>();
        readonly Thread thread;
        readonly List<Action> idleHandlers = new List<Action>();
        int running;

        Looper()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
        }

        /// <summary>The main thread's looper; Android starts it before the first activity.</summary>
        public static Looper MainLooper
        {
            get
            {
                lock (typeof(Looper))
                {
                    if (mainLooper == null)
                    {
                        mainLooper = new Looper();
                        mainLooper.thread.Start();
                    }
                    return mainLooper;
                }
            }
        }

        public Thread Thread => thread;

        public bool IsCurrentThread => Thread.CurrentThread == thread;

        /// <summary>True while nothing is queued or running on the main thread.</summary>
        public bool IsIdle
        {
            get { lock (queue) return queue.Count == 0 && running == 0; }
        }

        /// <summary>Ticks of the last time the queue ran something.</summary>
        public long LastActivity { get; private set; } = DateTime.UtcNow.Ticks;

        public void Post(Action action)
        {
            lock (queue)
            {
                queue.Enqueue(action);
                Monitor.Pulse(queue);
            }
        }

        /// <summary>Runs each time the queue has emptied, on the main thread (like an IdleHandler).</summary>
        public void AddIdleHandler(Action handler) => idleHandlers.Add(handler);

        /// <summary>Runs the action on the main thread and waits for it.</summary>
        public T Send<T>(Func<T> func)
        {
            if (IsCurrentThread) return func();
            T result = default;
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
            if (error != null) throw new AggregateException(error);
            return result;
        }

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new MainContext(this));
            while (true)
            {
                Action next;
                lock (queue)
                {
                    while (queue.Count == 0) Monitor.Wait(queue);
                    next = queue.Dequeue();
                    running = 1;
                }
                try
                {
                    next();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Uncaught exception on the main thread: " + e);
                }
                bool empty;
                lock (queue) empty = queue.Count == 0;
                if (empty)
                {
                    foreach (var handler in idleHandlers.ToArray())
                    {
                        try { handler(); }
                        catch (Exception e) { Console.Error.WriteLine("Uncaught exception in an idle handler: " + e); }
                    }
                }
                LastActivity = DateTime.UtcNow.Ticks;
                lock (queue) running = 0;
            }
        }

        sealed class MainContext : SynchronizationContext
        {
            readonly Looper looper;

            public MainContext(Looper looper) { this.looper = looper; }

            public override void Post(SendOrPostCallback d, object state) => looper.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state) => looper.Send(() => { d(state); return 0; });

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
