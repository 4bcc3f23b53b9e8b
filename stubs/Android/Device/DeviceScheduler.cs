// Stand-in for an app process's main thread and its Looper: one device thread runs a queue, as a
// TaskScheduler, so the app's own Task chains (which take TaskScheduler.Current) run there too, in
// order, and a run is deterministic.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Android.App
{
    sealed class DeviceScheduler : TaskScheduler
    {
        readonly Queue<Task> m_qTasks = new Queue<Task>();
        readonly object m_oLock = new object();
        readonly Thread m_thThread;
        bool m_bBusy;
        bool m_bStopped;

        public DeviceScheduler()
        {
            m_thThread = new Thread(Loop) { IsBackground = true, Name = "main" };
            m_thThread.Start();
        }

        public bool OnThread
        {
            get { return Thread.CurrentThread == m_thThread; }
        }

        public override int MaximumConcurrencyLevel
        {
            get { return 1; }
        }

        /// <summary>
        /// Queues an action of the device's own (lifecycle, command, posted runnable).
        /// </summary>
        public void Post(Action iAction)
        {
            new Task(iAction).Start(this);
        }

        /// <summary>
        /// Blocks until the queue is empty and nothing runs, or the looper has stopped.
        /// </summary>
        public void WaitIdle()
        {
            if (OnThread)
                return;
            lock (m_oLock)
                while ((m_qTasks.Count > 0 || m_bBusy) && !m_bStopped)
                    Monitor.Wait(m_oLock);
        }

        /// <summary>
        /// The looper quits: what is queued is dropped.
        /// </summary>
        public void Stop()
        {
            lock (m_oLock)
            {
                m_bStopped = true;
                m_qTasks.Clear();
                Monitor.PulseAll(m_oLock);
            }
        }

        protected override void QueueTask(Task iTask)
        {
            lock (m_oLock)
            {
                if (m_bStopped)
                    return;
                m_qTasks.Enqueue(iTask);
                Monitor.PulseAll(m_oLock);
            }
        }

        protected override bool TryExecuteTaskInline(Task iTask, bool iWasPreviouslyQueued)
        {
            // Only a Wait on the device thread itself gets here; running it avoids a deadlock.
            return OnThread && !m_bStopped && TryExecuteTask(iTask);
        }

        protected override IEnumerable<Task> GetScheduledTasks()
        {
            lock (m_oLock)
                return m_qTasks.ToArray();
        }

        void Loop()
        {
            while (true)
            {
                Task tNext;
                lock (m_oLock)
                {
                    while (m_qTasks.Count == 0 && !m_bStopped)
                    {
                        m_bBusy = false;
                        Monitor.PulseAll(m_oLock);
                        Monitor.Wait(m_oLock);
                    }
                    if (m_bStopped)
                    {
                        m_bBusy = false;
                        Monitor.PulseAll(m_oLock);
                        return;
                    }
                    tNext = m_qTasks.Dequeue();
                    m_bBusy = true;
                }

                TryExecuteTask(tNext);

                // The device's own items catch their faults; a faulted task is one of the app's,
                // reported like logcat does.
                if (tNext.IsFaulted && !(tNext.Exception.InnerException is ProcessEndedException))
                    Console.Error.WriteLine("W/System.Threading.Tasks: an app task faulted: " + tNext.Exception.InnerException);
            }
        }
    }

    /// <summary>
    /// Unwinds the app's code when its process ends (KillProcess or a crash): nothing after it runs.
    /// </summary>
    sealed class ProcessEndedException : Exception
    {
    }
}
