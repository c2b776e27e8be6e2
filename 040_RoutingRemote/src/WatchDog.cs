/*
 * Runs a periodic health check of every known PC and XT host on one background thread. Start
 * converts its second-based settings to milliseconds, adds random jitter to the period and
 * launches WatchDogProc. Stop raises a flag and signals an event so the loop ends. Each cycle
 * sends an applications-list request to each host: PCs go over their own TCP transport, and XTs go
 * through HostRouter.Route. In the same pass it restarts failed or stuck PC connections and arms
 * host-id timers. It then sleeps for the answer timeout and marks down any host whose
 * WatchDogAnswer stamp, set by WatchDogAnswer.HandleAnswer, does not fall within that timeout
 * after its WatchDogStarted stamp.
 */
using System;
using System.Net;
using System.Threading;
using IpdComm;
using Log;

namespace RoutingRemote
{
    internal class WatchDog
    {
        #region Constants

        /// <summary>
        /// Log category used for every entry written by this class; WatchDogAnswer logs under the
        /// same value.
        /// </summary>
        static private int m_LogType = 95;
        private const int Offset = 3;
        /// <summary>
        /// One-shot delay in milliseconds for the GetHostIdTimer armed on a host stuck in the
        /// GetHostId state; 15000 ms is 15 seconds.
        /// </summary>
        private const int GetHostIdTimeout = 15000; // in milliseconds

        #endregion

        #region Singleton

        /// <summary>
        /// Lock object guarding the lazy creation of the single instance in Current.
        /// </summary>
        static private object _forLocking = new object();
        static private string _logPrefix = "WatchDog";


        /// <summary>
        /// The single instance, created on the first read of Current and then reused for the life
        /// of the process.
        /// </summary>
        static private WatchDog _current = null;

        /// <summary>
        /// Private so that Current is the only way to get an instance.
        /// </summary>
        private WatchDog()
        {
        }

        /// <summary>
        /// Double-checked creation: the outer null test avoids taking the lock on every read, and
        /// the inner test under the lock stops two racing threads from both creating an instance.
        /// If anything throws, the exception is logged and whatever _current holds is returned,
        /// which may still be null.
        /// </summary>
        public static WatchDog Current
        {
            get
            {
                try
                {
                    if (_current == null)
                    {
                        lock (_forLocking)
                        {
                            if (_current == null)
                            {
                                _current = new WatchDog();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                    catch { }
                }

                return _current;
            }
        }


        #endregion

        #region Properties

        /// <summary>
        /// Set by Stop and checked before each host in every loop, so a cycle in progress gives up
        /// between hosts instead of finishing the whole list.
        /// </summary>
        private bool _stop;

        /// <summary>
        /// Answer timeout in milliseconds, 0 until Start runs. It is static so that WatchDogAnswer
        /// can read it through AnswerTimeout without holding the instance.
        /// </summary>
        static private int _answerTimeout = 0;  // example = 10000 ms

        public static int AnswerTimeout
        {
            get { return _answerTimeout; }
        }

        /// <summary>
        /// Delay in milliseconds between cycles, after the ±10% jitter has been applied in Start.
        /// </summary>
        private int _timeoutValue = 0;


        /// <summary>
        /// Count of cycles run, raised with Interlocked in WatchDogProc and exposed through
        /// RunCount.
        /// </summary>
        private long _runCount;  // number of times watchdog was runned

        public long RunCount
        {
            get { return _runCount; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Builds the request bytes. It is shared by every send in a cycle, all of which run on the
        /// watchdog thread.
        /// </summary>
        private IpdCommProtocol _ipdCommProtocol = new IpdCommProtocol();
        /// <summary>
        /// Routing header reused for every request. The source fields are fixed in Start, and
        /// TargetHostId is overwritten for each host just before its request is built.
        /// </summary>
        private RoutingData _routingData = new RoutingData();
        /// <summary>
        /// Wait handle for the loop: WatchDogProc waits on it between cycles, and Stop signals it
        /// to end the wait early.
        /// </summary>
        private ManualResetEvent _watchDogProcEvent = new ManualResetEvent(false);

        /// <summary>
        /// Both arguments are in seconds. For example, timeout 30 and answerTimeout 10 give
        /// _answerTimeout 10000 ms and a period drawn from [27000, 33000) ms. HostRouter.Current
        /// must already know the local host id, because it is copied into the request header here.
        /// </summary>
        public void Start(int timeout, int answerTimeout)
        {
            try
            {
                _answerTimeout = answerTimeout * 1000;

                _routingData.SourceHostId = HostRouter.Current.LocalHostId;
                _routingData.SourceApplicationId = 2;

                Random rnd = new Random();
                _timeoutValue = timeout * 1000;
                // Random.Next excludes its upper bound, so with a 30000 ms base the period is
                // anywhere from 27000 to 32999 ms. The jitter is chosen once per Start, not once
                // per cycle.
                _timeoutValue = rnd.Next((int)(_timeoutValue * 0.9), (int)(_timeoutValue * 1.1)); // timeoutValue +/- 10%

                CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("Start: starting {0} {1} in ms", _answerTimeout, _timeoutValue));

                // Clears any signal left by an earlier Stop; without this the new thread's first
                // WaitOne would return true at once and the loop would exit.
                _watchDogProcEvent.Reset();
                _stop = false;
                // Dedicated thread with a 10240-byte maximum stack. It is marked background so it
                // does not keep the process alive at shutdown.
                Thread watchDogProc = new Thread(new ThreadStart(WatchDogProc), 10240);
                watchDogProc.Name = "WatchDogProc";
                watchDogProc.IsBackground = true;
                watchDogProc.Start();
            }
            catch (Exception ex)
            {
                try
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                catch { }
            }
        }

        /// <summary>
        /// Does not wait for the thread to end. The flag stops the per-host loops, and Set wakes
        /// the WaitOne so the outer loop breaks. A cycle that is inside
        /// Thread.Sleep(_answerTimeout) only notices after the sleep finishes.
        /// </summary>
        public void Stop()
        {
            try
            {
                _stop = true;
                _watchDogProcEvent.Set();
            }
            catch (Exception ex)
            {
                try
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                catch { }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Moves a PC back to ConnectingWatchDog, tells the GUI, and hands the reconnect to a new
        /// thread running TcpInit.StartRoutingConnection against the PC's IP on the configured
        /// routing port. It returns without waiting, so the outcome is only seen through the PC's
        /// status on a later cycle.
        /// </summary>
        private void RestartFailedConnection(PcHost pc)
        {
            // this method restart Tcp connection by spawning a TcpInit thread
            try
            {
                if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : RestartFailedConnection: restart failed Tcp connection " + pc);

                // Both stamps are cleared so that times from the failed session do not carry into
                // the answer check once the host is back up.
                pc.WatchDogStarted = DateTime.MinValue;
                pc.WatchDogAnswer = DateTime.MinValue;
                pc.Status = HostStatus.ConnectingWatchDog;
                pc.Message = String.Empty;
                HostRouter.Current.FirePcListChanged(pc);

                TcpInit tcpInit = new TcpInit(new TcpChannelHostOpenData(pc.IpAddress, Config.IpdRoutingTcpPort));
                if (tcpInit == null)
                {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : RestartFailedConnection: tcpInit is null");

                    pc.Status = HostStatus.HostDown;
                    pc.Message = "RestartFailedConnection failed";
                    HostRouter.Current.FirePcListChanged(pc);

                    return;
                }

                // The connect runs on its own thread because it can block for a long time, and
                // WatchDogProc must keep serving the other hosts.
                Thread tcpConnectionThread = new Thread(new ThreadStart(tcpInit.StartRoutingConnection), 10240);
                tcpConnectionThread.Name = "TcpFailed " + pc.IpAddress.ToString();
                tcpConnectionThread.Priority = ThreadPriority.Normal;
                tcpConnectionThread.IsBackground = true;
                tcpConnectionThread.Start();
            }
            catch (Exception ex)
            {
                try
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                catch { }
            }
        }

        /// <summary>
        /// Main loop: wait out the period, then send requests to all hosts, sleep for the answer
        /// timeout, and judge the answers. The inner try/catch logs an error from one cycle and
        /// keeps looping. The outer catch ends the thread without the graceful-shutdown log.
        /// </summary>
        public void WatchDogProc()
        {
            try
            {
                while(true)
                {
                    // WaitOne returns false when the period (for example 30000 ms) elapses, which
                    // runs a cycle; it returns true only after Stop signals the event, which ends
                    // the loop.
                    if (_watchDogProcEvent.WaitOne(_timeoutValue, false))
                        break;

                    try
                    {
                        // Interlocked keeps the increment atomic, since RunCount can be read from
                        // other threads while this one writes.
                        Interlocked.Increment(ref _runCount);
                        CLog.Log.AddLog(m_LogType, _logPrefix + " : WatchDogProc: started, instance #" + _runCount);

                        byte [] data;

                        // list valid pc connected and send WD data on valid connections
                        foreach (PcHost pc in HostRouter.Current.PcHosts)
                        {
                            // Checked before each host so that a Stop arriving mid-cycle skips the
                            // remaining hosts.
                            if (_stop) break;

                            // The PC's status picks the action: ping if up, abandon and retry if
                            // still connecting, restart if down or failed, arm the host-id timer
                            // if waiting for its id.
                            switch (pc.Status)
                            {
                                case HostStatus.HostUp :
                                                        // A PC that is up must have a TCP transport under
                                                        // its key. If it has none, the host is closed and
                                                        // marked ConnectionFailed, and the next cycle's
                                                        // ConnectionFailed branch restarts it.
                                                        ITransport holderPc = TransportManager.Current.GetTransport(pc.Key);
                                                        if (holderPc == null || holderPc.Type != TransportType.Tcp)    // this foolproof should never happen
                                                        {
                                                            if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : WatchDogProc: no transport available for " + pc);
                                                            TransportManager.Current.NotifyHostClosed(pc.HostId);
                                                            TransportManager.Current.GuiCloseTcpConnection(pc, HostStatus.ConnectionFailed, "Watchdog no transport available");
                                                            break;
                                                        }

                                                        // The request is addressed to the host id recorded
                                                        // on the transport, not on the PcHost object.
                                                        _routingData.TargetHostId = holderPc.HostId;

                                                        if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : WatchDogProc: ask applications list to " + holderPc);
                                                        data = _ipdCommProtocol.BuildGetApplicationsListRequest(_routingData);
                                                        // Stamped before Send, so a reply handled as soon as
                                                        // it arrives cannot carry an answer time earlier
                                                        // than this start time.
                                                        pc.WatchDogStarted = DateTime.Now;
                                                        // Any non-zero Send result counts as failure. The
                                                        // transport is closed and dropped, and the PC is
                                                        // marked ConnectionFailed so the next cycle restarts
                                                        // it.
                                                        if (holderPc.Send(data) != 0)
                                                        {
                                                            CLog.Log.AddError(m_LogType, _logPrefix + " : WatchDogProc: send failed, closing " + holderPc);
                                                            holderPc.Close();
                                                            TransportManager.Current.RemoveTransport(holderPc);
                                                            TransportManager.Current.NotifyHostClosed(pc.HostId);
                                                            TransportManager.Current.GuiCloseTcpConnection(pc, HostStatus.ConnectionFailed, "Watchdog sending failed");
                                                        }
                                                        break;
                                // A PC still connecting when a whole watchdog period has passed is
                                // treated as stuck.
                                case HostStatus.ConnectingStartUp:
                                case HostStatus.ConnectingWatchDog:
                                                        // kill current pending connexion and start another one
                                                        // waiting for this connexion could be long (eg 45 seconds)
                                                        ITransport holderPcPending = TransportManager.Current.GetTransport(pc.Key);
                                                        if (holderPcPending == null || holderPcPending.Type != TransportType.Tcp)    // this foolproof should never happen
                                                        {
                                                            if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : WatchDogProc: no transport available for " + pc);
                                                            TransportManager.Current.NotifyHostClosed(pc.HostId);
                                                            TransportManager.Current.GuiCloseTcpConnection(pc, HostStatus.ConnectionFailed, "Watchdog no transport available");
                                                            break;
                                                        }

                                                        // The pending transport is closed and removed before
                                                        // a fresh TcpInit thread starts, so the PC's key
                                                        // never has two live transports.
                                                        holderPcPending.Close();
                                                        TransportManager.Current.RemoveTransport(holderPcPending);
                                                        RestartFailedConnection(pc);
                                                        break;
                                // A down or failed PC is retried every cycle until it leaves these
                                // states.
                                case HostStatus.HostDown :
                                case HostStatus.ConnectionFailed:
                                                        RestartFailedConnection(pc);
                                                        break;
                                case HostStatus.GetHostId:
                                                        // Only one timer per PC is created. The Timer is
                                                        // kept in the PcHost so it stays referenced, and
                                                        // Timeout.Infinite makes it fire once,
                                                        // GetHostIdTimeout ms after creation.
                                                        if (pc.GetHostIdTimer == null)
                                                        {
                                                            if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, 
                                                                _logPrefix + " : " + String.Format("WatchDogProc: GetHostId start timer {0} ms", GetHostIdTimeout.ToString()));
                                                            pc.GetHostIdTimer = new Timer(new TimerCallback(pc.GetHostIdCallback), null, GetHostIdTimeout, Timeout.Infinite);
                                                        }
                                                        else CLog.Log.AddError(m_LogType, _logPrefix + " : WatchDogProc: GetHostIdTimer PC already used");

                                                        break;

                                // Undefined, ConnectingRouting and LocalHost PCs are left
                                // untouched in the send phase.
                                default:
                                    break;
                            }


                        }

                        // list valid xt connected and send wd data on valid connections
                        foreach (XtHost xt in HostRouter.Current.XtHosts)
                        {
                            if (_stop) break;

                            // XTs in GetHostId, Undefined, HostUp, HostDown or ConnectionFailed
                            // are all pinged, so an XT that is down is probed each cycle and can
                            // come back up through WatchDogAnswer.
                            switch (xt.Status)
                            {
                                // Arms the XT's one-shot host-id timer, then still sends it a
                                // request like the states below.
                                case HostStatus.GetHostId:
                                                        if (xt.GetHostIdTimer == null)
                                                        {
                                                            xt.GetHostIdTimer = new Timer(new TimerCallback(xt.GetHostIdCallback), null, GetHostIdTimeout, Timeout.Infinite);
                                                        }
                                                        else CLog.Log.AddError(m_LogType, _logPrefix + " : WatchDogProc: GetHostIdTimer XT already used");

                                                        // C# forbids implicit fall-through after statements,
                                                        // so goto case joins the shared send code.
                                                        goto case HostStatus.Undefined;

                                case HostStatus.Undefined:
                                case HostStatus.HostUp:
                                case HostStatus.HostDown:
                                case HostStatus.ConnectionFailed:
                                                        _routingData.TargetHostId = xt.HostId;

                                                        // In WinCE mode, XTs handled locally are neither
                                                        // pinged here nor judged in the answer phase.
                                                        if (HostRouter.Current.IsWinCEMode && HostRouter.Current.IsXtHandledLocally(xt.HostId))
                                                        {
                                                            // WinCE: Host1 is always up and ready to handle local XTs
                                                            // dont WD it !
                                                            if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : WatchDogProc: WinCE mode, disable WatchDog for " + xt);
                                                            break;
                                                        }

                                                        if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : WatchDogProc: ask applications list to " + xt);
                                                        data = _ipdCommProtocol.BuildGetApplicationsListRequest(_routingData);
                                                        xt.WatchDogStarted = DateTime.Now;

                                                        // XTs have no transport here; the request goes
                                                        // through the router, and a non-zero result means it
                                                        // could not be routed.
                                                        short result = HostRouter.Current.Route(data);
                                                        if (result != 0)
                                                        {
                                                            if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : " +
                                                                String.Format("WatchDogProc: Routing failed {0} for host #{1}", result, xt.HostId));

                                                            // The status test makes the down transition happen
                                                            // once: repeated routing failures on an XT already
                                                            // marked HostDown do not remove its applications or
                                                            // broadcast again.
                                                            if (xt.Status != HostStatus.HostDown)
                                                            {
                                                                xt.Status = HostStatus.HostDown;
                                                                xt.Message = "Routing failed " + result.ToString();
                                                                HostRouter.Current.FireXtListChanged(xt);
                                                                // Its applications are removed before the host-list
                                                                // broadcast and the dictionary check, so those see
                                                                // the XT without them.
                                                                Applications.Current.RemoveApplications(xt.HostId);
                                                                Applications.Current.SendHostsListChangedToAllHandlers();

                                                                HostRouter.Current.VerifyDictionnaries();
                                                            }
                                                        }

                                                        break;

                                // XTs in any other state, such as connecting, are skipped and
                                // logged.
                                default :
                                            if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : WatchDogProc: skip, no recovery " + xt);
                                            break;
                            }

                        }

                        // A fixed wait of the full answer timeout (for example 10000 ms) after all
                        // sends, whatever number of replies arrive in that time. Replies handled
                        // during it update WatchDogAnswer on the hosts.
                        Thread.Sleep(_answerTimeout); // hack: we should wait for one or more WD answers

                        // check answers
                        foreach (PcHost pc in HostRouter.Current.PcHosts)
                        {
                            if (_stop) break;

                            // If the host answered this cycle's request, elapsed is the round
                            // trip, for example 2.5 s. If it did not, WatchDogAnswer still holds
                            // an older time, earlier than the new WatchDogStarted, so elapsed is
                            // negative.
                            TimeSpan wdElapsed = pc.WatchDogAnswer - pc.WatchDogStarted;
                            if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType,  
                                _logPrefix + " : " + String.Format("WatchDogProc: elapsed {0} check answer from {1}", wdElapsed, pc));

                            // Only PCs in Undefined or HostUp are judged. PCs that failed to send
                            // this cycle are already ConnectionFailed and are skipped.
                            switch (pc.Status)
                            {
                                case HostStatus.Undefined:
                                case HostStatus.HostUp:
                                                        // Too slow (for example 12000 ms against a 10000 ms
                                                        // limit) or negative (no reply since the last send)
                                                        // both mean no valid answer.
                                                        if (wdElapsed.TotalMilliseconds > WatchDog.AnswerTimeout || wdElapsed < TimeSpan.Zero)
                                                        {
                                                            // error no WD answer from host, we should restart the host & its socket
                                                            if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : WatchDogProc: no answer, closing " + pc);
                                                            // The transport may already be gone; the PC is still
                                                            // reported closed and marked ConnectionFailed so the
                                                            // next cycle restarts it.
                                                            ITransport holder = TransportManager.Current.GetTransport(pc.Key);
                                                            if (holder == null)
                                                                CLog.Log.AddError(m_LogType, _logPrefix + " : WatchDogProc: cannot get transport #" + pc.Key);
                                                            else
                                                            {
                                                                holder.Close();
                                                                TransportManager.Current.RemoveTransport(holder);
                                                            }

                                                            TransportManager.Current.NotifyHostClosed(pc.HostId);
                                                            TransportManager.Current.GuiCloseTcpConnection(pc, HostStatus.ConnectionFailed, "Watchdog no answer");
                                                        }
                                                        break;

                                default :   break;

                            }
                        }

                        // check answers
                        foreach (XtHost xt in HostRouter.Current.XtHosts)
                        {
                            if (_stop) break;

                            // Matches the send phase: these XTs were never stamped, so judging
                            // them would always find a stale answer.
                            if (HostRouter.Current.IsWinCEMode && HostRouter.Current.IsXtHandledLocally(xt.HostId)) // do not WD onboard XT in WinCE
                                continue;

                            // Same elapsed rule as for PCs: negative means no reply since this
                            // cycle's request.
                            TimeSpan wdElapsed = xt.WatchDogAnswer - xt.WatchDogStarted;
                            if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, 
                                _logPrefix + " : " + String.Format("WatchDogProc: elapsed {0} check answer from {1}", wdElapsed, xt));

                            switch (xt.Status)
                            {
                                case HostStatus.Undefined:
                                case HostStatus.HostUp:
                                                        // For an XT only its status and application list
                                                        // change, since there is no transport to close. It
                                                        // stays pinged in later cycles and can recover when
                                                        // a timely answer arrives.
                                                        if (wdElapsed.TotalMilliseconds > WatchDog.AnswerTimeout || wdElapsed < TimeSpan.Zero)
                                                        {
                                                            xt.Status = HostStatus.HostDown;
                                                            xt.Message = "Watchdog no answer";
                                                            HostRouter.Current.FireXtListChanged(xt);
                                                            Applications.Current.RemoveApplications(xt.HostId);
                                                            Applications.Current.SendHostsListChangedToAllHandlers();
                                                            HostRouter.Current.VerifyDictionnaries();
                                                        }
                                                        break;

                                default :   break;

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logs the error and continues to the next wait, so one faulty cycle does
                        // not stop the watchdog.
                        CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                // The return skips the graceful-shutdown log, so that message appears only after
                // an ordinary exit through Stop.
                try
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                catch { }
                return;
            }

            try
            {
                // Reached only after WaitOne returns true, that is, after Stop signalled the
                // event.
                CLog.Log.AddLog(m_LogType, _logPrefix + " : WatchDogProc: graceful shutdown");
            }
            catch { }
        }

        #endregion
    }
}
