/*
 * Wraps one Thread, always created with IsBackground true so it does not keep the process alive;
 * Name, ThreadState and both Start overloads forward to it, and Dispose only calls Stop.
 */
using System;
using System.Threading;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// A background worker thread. Stop aborts it: the loops it runs have no other exit.
    /// </summary>
    public class IPThread : IDisposable
    {
        public Thread Thread { get; private set; }

        public IPThread(ThreadStart _start)
        {
            Thread = new Thread(_start) { IsBackground = true };
        }

        public IPThread(ThreadStart _start, string _name) : this(_start)
        {
            Thread.Name = _name;
        }

        public IPThread(ParameterizedThreadStart _start)
        {
            Thread = new Thread(_start) { IsBackground = true };
        }

        public string Name
        {
            get { return Thread.Name; }
            set { Thread.Name = value; }
        }

        public ThreadState ThreadState
        {
            get { return Thread.ThreadState; }
        }

        public void Start()
        {
            Thread.Start();
        }

        public void Start(object _parameter)
        {
            Thread.Start(_parameter);
        }

        public void Stop()
        {
            // A thread that has not started or has already ended is skipped, and so is a call made
            // from the wrapped thread itself, which would abort its own caller.
            if (Thread.IsAlive && Thread != Thread.CurrentThread)
            {
                try
                {
                    // Where the runtime rejects Abort, the exception is swallowed and the thread
                    // keeps running.
                    Thread.Abort();
                }
                catch (PlatformNotSupportedException)
                {
                }
            }
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
