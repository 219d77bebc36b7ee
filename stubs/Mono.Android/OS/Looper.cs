// Stand-in for Android.OS.Looper and Handler: the one UI thread of the phone stand-in.
// Work posted here (RunOnUiThread, Handler.Post/PostDelayed, async continuations through the
// looper's SynchronizationContext) runs when the host runs the looper (DeviceHost.RunLooper).
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public sealed class Looper : Java.Lang.Object
    {
        sealed class Item { public long Due; public long Seq; public Action Work; public object Token; }

        static readonly Looper main = new Looper();
        readonly List<Item> queue = new List<Item>();
        long seq;
        internal long Ran; // work items run so far (the device waits until this stops growing)
        internal System.Threading.Thread Thread;
        internal readonly SynchronizationContext Context;

        Looper() { Context = new LooperSynchronizationContext(this); }

        public static Looper MainLooper => main;
        internal bool IsCurrentThread => Thread == System.Threading.Thread.CurrentThread;

        /// <summary>
        /// TickCount64 keeps running during sleep, while Android's handler delays use uptime, which
        /// pauses in deep sleep.
        /// </summary>
        static long Now => System.Environment.TickCount64;

        internal void Post(Action work, long delayMillis = 0, object token = null)
        {
            lock (queue)
            {
                queue.Add(new Item { Due = Now + System.Math.Max(0, delayMillis), Seq = seq++, Work = work, Token = token });
                Monitor.PulseAll(queue);
            }
        }

        internal void Remove(object token)
        {
            lock (queue) queue.RemoveAll(i => token == null ? i.Token != null : i.Token == token);
        }

        // Drops all pending work (the app's process has ended).
        internal void Clear()
        {
            lock (queue) queue.Clear();
        }

        internal void RemoveAll(Predicate<object> tokenMatch)
        {
            lock (queue) queue.RemoveAll(i => i.Token != null && tokenMatch(i.Token));
        }

        Item TakeDue(long now)
        {
            Item best = null;
            foreach (var i in queue)
                if (i.Due <= now && (best == null || i.Due < best.Due || (i.Due == best.Due && i.Seq < best.Seq))) best = i;
            if (best != null) queue.Remove(best);
            return best;
        }

        // Makes the calling thread the UI thread and installs the looper's SynchronizationContext.
        internal void Attach()
        {
            Thread = System.Threading.Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(Context);
        }

        // Runs due work until the deadline (waiting for delayed or newly posted work in real time);
        // with untilIdle, returns as soon as nothing is due.
        internal void Run(TimeSpan duration, bool untilIdle)
        {
            Attach();
            long end = Now + (long)duration.TotalMilliseconds;
            while (true)
            {
                Item item;
                lock (queue)
                {
                    item = TakeDue(Now);
                    if (item == null)
                    {
                        long left = end - Now;
                        if (untilIdle || left <= 0) return;
                        long next = long.MaxValue;
                        foreach (var i in queue) next = System.Math.Min(next, i.Due);
                        Monitor.Wait(queue, (int)System.Math.Max(1, System.Math.Min(left, next - Now)));
                        continue;
                    }
                }
                Ran++;
                item.Work();
            }
        }

        internal void RunOnThread(Action work)
        {
            if (IsCurrentThread) work(); else Post(work);
        }
    }

    sealed class LooperSynchronizationContext : SynchronizationContext
    {
        readonly Looper looper;
        public LooperSynchronizationContext(Looper looper) { this.looper = looper; }
        public override void Post(SendOrPostCallback d, object state) => looper.Post(() => d(state));
        public override void Send(SendOrPostCallback d, object state)
        {
            if (looper.IsCurrentThread) { d(state); return; }
            using var done = new ManualResetEventSlim();
            looper.Post(() => { try { d(state); } finally { done.Set(); } });
            done.Wait();
        }
        public override SynchronizationContext CreateCopy() => this;
    }

    public class Handler : Java.Lang.Object
    {
        readonly Looper looper;
        public Handler() : this(Looper.MainLooper) { }
        /// <summary>
        /// A null looper falls back to the main looper here; Android throws on a null looper.
        /// </summary>
        public Handler(Looper looper) { this.looper = looper ?? Looper.MainLooper; }

        public Looper Looper => looper;
        /// <summary>
        /// Always true here; Android returns false when the looper is quitting.
        /// </summary>
        public bool Post(Action action) { looper.Post(action, 0, this); return true; }
        public bool Post(Java.Lang.IRunnable r) { looper.Post(r.Run, 0, new Token(this, r)); return true; }
        public bool PostDelayed(Action action, long delayMillis) { looper.Post(action, delayMillis, this); return true; }
        public bool PostDelayed(Java.Lang.IRunnable r, long delayMillis) { looper.Post(r.Run, delayMillis, new Token(this, r)); return true; }
        public void RemoveCallbacks(Java.Lang.IRunnable r) => looper.RemoveAll(t => t is Token k && k.Handler == this && k.Runnable == r);

        sealed record Token(Handler Handler, Java.Lang.IRunnable Runnable);
    }
}
