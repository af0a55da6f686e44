// Windows Runtime stand-in (the phone's platform): the UI thread's dispatcher and DispatcherTimer.
// Work posted to it (awaits, async void methods, taps) runs on the thread that calls Run, until the
// app is idle: nothing queued, no async void method running, and nothing new for a short while.
// Timers tick only while it runs.
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Xaml;

namespace Windows.UI.Core
{
    /// <summary>
    /// Unlike the platform's CoreDispatcher, this one is itself the SynchronizationContext, so
    /// awaits resume through Post.
    /// </summary>
    public sealed class CoreDispatcher : SynchronizationContext
    {
        private static readonly TimeSpan Quiet = TimeSpan.FromMilliseconds(150);

        private readonly Queue<Action> _work = new Queue<Action>();
        internal readonly List<DispatcherTimer> Timers = new List<DispatcherTimer>();
        private int _operations;

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (_work)
            {
                _work.Enqueue(() => d(state));
                Monitor.Pulse(_work);
            }
        }

        public override void OperationStarted()
        {
            Interlocked.Increment(ref _operations);
        }

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref _operations);
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }

        /// <summary>Does what a tap does: runs the action, then returns when the app is idle.</summary>
        public void Run(Action action)
        {
            Post(_ => action(), null);
            RunUntilIdle();
        }

        /// <summary>Runs the call as a view's async void handler would, then returns when the app is idle.</summary>
        public void Run(Func<Task> call)
        {
            Post(async _ => await call(), null);
            RunUntilIdle();
        }

        private void RunUntilIdle()
        {
            var previous = Current;
            SetSynchronizationContext(this);
            try
            {
                var lastWork = DateTime.UtcNow;
                while (true)
                {
                    Action next = null;
                    lock (_work)
                    {
                        if (_work.Count > 0)
                            next = _work.Dequeue();
                        else if (Volatile.Read(ref _operations) == 0 && DateTime.UtcNow - lastWork >= Quiet)
                            return;
                        else
                            Monitor.Wait(_work, 10);
                    }

                    if (next != null)
                    {
                        Invoke(next);
                        lastWork = DateTime.UtcNow;
                    }

                    // Timers fire only from this loop, so they stop ticking once Run returns;
                    // platform timers keep ticking while the app runs.
                    foreach (var timer in Timers.ToArray())
                    {
                        if (timer.IsDue())
                            Invoke(timer.RaiseTick);
                    }
                }
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }

        private static void Invoke(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                if (Application.Current == null || !Application.Current.OnUnhandledException(exception))
                    ExceptionDispatchInfo.Capture(exception).Throw();
            }
        }
    }
}

namespace Windows.UI.Xaml
{
    public class DispatcherTimer
    {
        private DateTime _due;

        public TimeSpan Interval { get; set; }

        public event EventHandler<object> Tick;

        private Windows.UI.Core.CoreDispatcher _dispatcher;

        public void Start()
        {
            Stop();
            _due = DateTime.UtcNow + Interval;
            _dispatcher = (Windows.UI.Core.CoreDispatcher)global::System.Threading.SynchronizationContext.Current;
            _dispatcher.Timers.Add(this);
        }

        public void Stop()
        {
            _dispatcher?.Timers.Remove(this);
        }

        internal bool IsDue()
        {
            return DateTime.UtcNow >= _due;
        }

        internal void RaiseTick()
        {
            _due = DateTime.UtcNow + Interval;
            Tick?.Invoke(this, null);
        }
    }
}
