/*
 * Runs at most one background IPThread that samples the current process every 10 seconds: working
 * set, private bytes, managed heap, handle count, thread count and GDI object count. It writes a
 * Memory log line only when some reading has moved past its threshold since the last logged
 * sample, and calls IPNetwork.WriteLogs on every pass. Start and Stop share one lock around the
 * static thread field. Destroy is Stop with exception logging.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Security.Principal;
using System.Net.NetworkInformation;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public static class ThreadLogMemory
    {
        #region GDI count with interop (XP/2003/Win7/2008)

        #region Static Methods

        // Keep track of handles / Thread
        private static int GetGuiResourcesGDICount()
        {
            // GetGuiResources with GR_GDIOBJECTS returns the GDI object count for the process
            // handle. The Process object is disposed right after.
            using (Process pro = System.Diagnostics.Process.GetCurrentProcess())
            {
                return NativeMethods.GetGuiResources(pro.Handle, NativeMethods.GR_GDIOBJECTS);
            }
        }
        #endregion

        #endregion

        #region Members

        /// <summary>
        /// Null while stopped. Start sets it and Stop clears it.
        /// </summary>
        static private IPThread m_ThreadLogMemory = null;
        static private string m_LogType = "InfraLibrary";

        /// <summary>
        /// Lock shared by Start and Stop so their checks and updates of the thread field do not
        /// interleave.
        /// </summary>
        static private readonly object m_Singleton = new object();
       
        #endregion

        #region Implementation

        public static void Start()
        {
            // With this Monitor.Enter overload, the flag becomes true only once the lock is held,
            // so finally releases only a lock actually taken.
            bool lockWasTakenSingleton = false;

            try
            {
                // Lock the object
                Monitor.Enter(m_Singleton, ref lockWasTakenSingleton);

                // Further Start calls do nothing while a thread is held.
                if (m_ThreadLogMemory == null)
                {
                    m_ThreadLogMemory = new IPThread(new ThreadStart(LogMemory));
                    m_ThreadLogMemory.Name = "LogMemory";
                    m_ThreadLogMemory.Start();
                }
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
            }
            finally
            {
                if (lockWasTakenSingleton)
                    Monitor.Exit(m_Singleton);
            }
        }
        #endregion

        #region Continuous Thread

        public static void Stop()
        {
            bool lockWasTakenSingleton = false;

            try
            {
                // Lock the object
                Monitor.Enter(m_Singleton, ref lockWasTakenSingleton);

                if (m_ThreadLogMemory != null)
                {
                    // The field is cleared afterwards so a later Start creates a fresh thread.
                    m_ThreadLogMemory.Stop();
                    m_ThreadLogMemory = null;
                }
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
            }
            finally
            {
                if (lockWasTakenSingleton)
                    Monitor.Exit(m_Singleton);
            }
        }

        private static void LogMemory()
        {
            // The comparison baselines start at zero, so the first pass logs as soon as any
            // reading exceeds its threshold above zero.
            long phyMemory = 0;
            long phyMemoryCompare = 0;
            int handleCount = 0;
            int compareHandleCount = 0;
            int threadCount = 0;
            int compareThreadCount = 0;
            long virtualMemory = 0;
            long virtualMemoryCompare = 0;
            int gdiCount = 0;
            int compareGDICount = 0;
            long managedMemory = 0;
            long managedMemoryCompare = 0;

            try
            {
                // The loop has no exit condition; only an exception ends it, after being logged.
                while (true)
                {
                    gdiCount = GetGuiResourcesGDICount();

                    using (Process pro = System.Diagnostics.Process.GetCurrentProcess())
                    {
                        handleCount = pro.HandleCount;
                        threadCount = pro.Threads.Count;
                        phyMemory = pro.WorkingSet64;
                        virtualMemory = pro.PrivateMemorySize64;
                        // GetTotalMemory(false) does not force a collection, so the figure
                        // includes garbage not yet collected.
                        managedMemory = GC.GetTotalMemory(false);
                    }

                    // log only if there's a difference
                    if (Math.Abs(phyMemoryCompare - phyMemory) > (1000 * 256)
                        || Math.Abs(virtualMemoryCompare - virtualMemory) > (1000 * 256)
                        || Math.Abs(managedMemoryCompare - managedMemory) > (1000 * 256)
                        || Math.Abs(compareHandleCount - handleCount) > 5
                        || Math.Abs(compareThreadCount - threadCount) > 5
                        || Math.Abs(compareGDICount - gdiCount) > 5
                    )
                    {
                        // The thresholds are 256,000 bytes for each memory figure and more than 5
                        // for each count. For example, a working set rising from 50,000 KB to
                        // 50,300 KB, a change of 307,200 bytes, writes a line. Memory figures are
                        // shown divided by 1024.
                        LogManager.Instance.AddLog("Memory", " Physical Memory : " + (phyMemory / 1024) + " ko -  Virtual Memory : "
                            + (virtualMemory / 1024) + " ko -  Handle Count : " + handleCount +
                            " -  Thread Count : " + threadCount + " -  GDI Count : " + gdiCount + " -  Total Managed Memory : " + (managedMemory / 1024) + " ko");

                        // Baselines move only when a line is written, so slow drift adds up until
                        // it crosses a threshold. For example, growing by 100 KB per pass is
                        // logged on the third pass, at 300 KB, which is past 256,000 bytes.
                        compareHandleCount = handleCount;
                        compareThreadCount = threadCount;
                        phyMemoryCompare = phyMemory;
                        virtualMemoryCompare = virtualMemory;
                        compareGDICount = gdiCount;
                        managedMemoryCompare = managedMemory;
                    }


                    // Called on every pass, whether or not a memory line was written.
                    IPNetwork.WriteLogs();

                    // Pool every 10 sec
                    System.Threading.Thread.Sleep(10000);
                }
            }
            catch (Exception anyException)
            {
                // After an exception the thread ends but the field still holds it, so Start does
                // nothing until Stop clears it.
                LogManager.Instance.AddException(anyException);
            }
        }
        #endregion

        #region IDestroy Member

        public static void Destroy()
        {
            try
            {
                Stop();
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
            }
        }

        #endregion
    }
}
