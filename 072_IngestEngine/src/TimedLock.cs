/*
 * Wraps Monitor.TryEnter so a lock wait fails with LockTimeoutException after a timeout, ten
 * seconds by default. Dispose releases the lock, typically from a using block. Each lock holds a
 * Sentinel whose finalizer calls Debug.Fail if the lock is collected undisposed.
 */
using System;
using System.Diagnostics;
using System.Threading;

public struct TimedLock : IDisposable
{
    private class Sentinel
    {
        ~Sentinel()
        {
            System.Diagnostics.Debug.Fail("Undisposed lock");
        }
    }
    private object target;
    private Sentinel leakDetector;
    public static TimedLock Lock(object o)
    {
        return Lock(o, TimeSpan.FromSeconds(10));
    }
    public static TimedLock Lock(object o, TimeSpan timeout)
    {
        TimedLock tl = new TimedLock(o);
        if (!Monitor.TryEnter(o, timeout))
        {
            // The lock was never taken, so the leak warning is silenced before throwing.
            GC.SuppressFinalize(tl.leakDetector);
            throw new LockTimeoutException();
        }
        return tl;
    }
    private TimedLock(object o)
    {
        target = o;
        leakDetector = new Sentinel();
    }
    public void Dispose()
    {
        Monitor.Exit(target);
        GC.SuppressFinalize(leakDetector);
    }
}
public class LockTimeoutException : System.ApplicationException
{
    public LockTimeoutException()
        : base("Timeout waiting for lock")
    { }
}
