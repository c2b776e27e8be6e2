/*
 * Handles an applications-list reply used as a watchdog answer. It reads the replying host id at
 * byte 4 and counts the one-byte application ids after a 14-byte header. It stamps the matching PC
 * or XT with the answer time, records its longest reply, and raises or lowers its status by
 * comparing the round trip with WatchDog.AnswerTimeout. It then compares the application list
 * against the stored one for that host, reports each application that dropped out, and stores the
 * new list. It depends on WatchDog having set WatchDogStarted before the request was sent.
 */
using System;
using Log;

namespace RoutingRemote
{
	internal class WatchDogAnswer
	{
        #region Constants

        /// <summary>
        /// Same log category as WatchDog, so both sides of the exchange appear together in the log.
        /// </summary>
        static private int m_LogType = 95;

        private const int Offset = 3;

        #endregion

        #region Private data

        private string _logPrefix = "WatchDogAnswer";

        #endregion

        #region Public methods

        /// <summary>
        /// Example: a 17-byte reply gives nbR = 3, with application ids at bytes 14, 15 and 16; a
        /// 14-byte reply gives nbR = 0. Null data throws inside the try and is only logged.
        /// </summary>
        public void HandleAnswer(byte[] data)
        {
            try
            {
                // Anything shorter than the 14 fixed bytes is dropped before any host or
                // application state is touched.
                if (data.Length < 14)
                {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : HandleAnswer: invalid answer length" + data.Length);
                    return;
                }

                // Read in the platform's byte order from offset 4, after the 4-byte routing
                // header.
                uint hostId = BitConverter.ToUInt32(data, 4);
                int nbR = data.Length - 14;  // 2 bytes crc, 4 hostId, 4 routing header, 2 pingcmd, 2 jcm header
                if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("HandleAnswer: answer from host #{0}, {1} application(s)", hostId, nbR));

                TimeSpan wdElapsed;

                // An id that is neither a PC nor an XT updates no host, but its application list
                // below is still compared and stored.
                if (HostRouter.Current.IsPcHostId(hostId))
                {
                    PcHost pc = HostRouter.Current.GetPc(hostId);
                    if (pc == null)
                    {
                        CLog.Log.AddError(m_LogType, _logPrefix + " : HandleAnswer: cannot get PC #" + hostId);
                    }
                    else
                    {
                        // The answer time is set even if the reply is late. The maximum keeps the
                        // slowest round trip seen for this PC.
                        pc.WatchDogAnswer = DateTime.Now;
                        wdElapsed = pc.WatchDogAnswer - pc.WatchDogStarted;
                        if (wdElapsed > pc.WatchDogMaxAnswer) pc.WatchDogMaxAnswer = wdElapsed;
                        if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("HandleAnswer: elapsed = {0} for {1}", wdElapsed, pc));

                        switch (pc.Status)
                        {
                            // A reply that arrives but took longer than the timeout still counts
                            // as failure: the transport is closed and removed, and the PC is
                            // marked HostDown.
                            case HostStatus.HostUp    :     if (wdElapsed.TotalMilliseconds > WatchDog.AnswerTimeout)
                                                            {
                                                                // error WD took too long
                                                                ITransport holder = TransportManager.Current.GetTransport(pc.Key);
                                                                if (holder == null)
                                                                    CLog.Log.AddError(m_LogType, _logPrefix + " : HandleAnswer: cannot get transport #" + pc.Key);
                                                                else
                                                                {
                                                                    holder.Close();
                                                                    TransportManager.Current.RemoveTransport(holder);
                                                                }

                                                                TransportManager.Current.NotifyHostClosed(pc.HostId);
                                                                TransportManager.Current.GuiCloseTcpConnection(pc, HostStatus.HostDown, "Watchdog timeout");
                                                            }
                                                            break;

                            case HostStatus.Undefined :
                            // An answer within the timeout brings an Undefined or down PC back to
                            // HostUp. An answer exactly at the limit counts as on time.
                            case HostStatus.HostDown  :     if (wdElapsed.TotalMilliseconds <= WatchDog.AnswerTimeout)
                                                            {
                                                                pc.Status = HostStatus.HostUp;
                                                                pc.Message = String.Empty;
                                                                Applications.Current.SendHostsListChangedToAllHandlers();
                                                            }
                                                            break;

                            default                   :     break;
                        }

                        // The PC list change is fired for every reply to a known PC, whether or
                        // not the status changed, so the GUI can show the new timings.
                        HostRouter.Current.FirePcListChanged(pc);
                    }
                }
                else if (HostRouter.Current.IsXtHostId(hostId))
                {
                    XtHost xt = HostRouter.Current.GetXt(hostId);
                    if (xt == null)
                    {
                        CLog.Log.AddError(m_LogType, _logPrefix + " : HandleAnswer: cannot get XT #" + hostId);
                    }
                    else
                    {
                        // An XT reply with no application bytes does not count as an answer:
                        // WatchDogAnswer is not updated, so WatchDog's next check sees a stale
                        // stamp and marks the XT down.
                        if (nbR > 0)
                        {
                            xt.WatchDogAnswer = DateTime.Now;
                            wdElapsed = xt.WatchDogAnswer - xt.WatchDogStarted;
                            if (wdElapsed > xt.WatchDogMaxAnswer) xt.WatchDogMaxAnswer = wdElapsed;
                            if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("HandleAnswer: elapsed = {0} for {1}", wdElapsed, xt));

                            switch (xt.Status)
                            {
                                // A late reply takes the XT down just as a missing one would: its
                                // applications are removed and the hosts list is re-broadcast.
                                case HostStatus.HostUp    :     if (wdElapsed.TotalMilliseconds > WatchDog.AnswerTimeout)
                                                                {
                                                                    // error WD took too long
                                                                    xt.Status = HostStatus.HostDown;
                                                                    xt.Message = "WatchDog timeout";
                                                                    HostRouter.Current.FireXtListChanged(xt);
                                                                    Applications.Current.RemoveApplications(xt.HostId);
                                                                    Applications.Current.SendHostsListChangedToAllHandlers();

                                                                    HostRouter.Current.VerifyDictionnaries();
                                                                }
                                                                break;

                                case HostStatus.Undefined :
                                // A timely reply brings the XT back to HostUp. Its applications
                                // are stored again by SetApplications below.
                                case HostStatus.HostDown  :     if (wdElapsed.TotalMilliseconds <= WatchDog.AnswerTimeout)
                                                                {
                                                                    xt.Status = HostStatus.HostUp;
                                                                    xt.Message = String.Empty;
                                                                    Applications.Current.SendHostsListChangedToAllHandlers();

                                                                    HostRouter.Current.VerifyDictionnaries();
                                                                }
                                                                break;

                                default                   :     break;
                            }
                        }
                        else
                        {
                            CLog.Log.AddError(m_LogType, _logPrefix + " : HandleAnswer: no application found in answer");
                        }

                        // Fired even when the reply held no applications, so the GUI refreshes the
                        // XT either way.
                        HostRouter.Current.FireXtListChanged(xt);
                    }
                }

                // A zero-length array when there are no application bytes; the copy is skipped
                // then.
                byte [] appsList = new byte[nbR];
                if (nbR > 0)
                    Buffer.BlockCopy(data, 14, appsList, 0, nbR);

                // Work is done only when the list differs. The difference is taken before
                // SetApplications because it is computed against the list still stored for this
                // host.
                if (!Applications.Current.IsSameApplicationsList(hostId, appsList))
                {
                    if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : HandleAnswer: update applications list");
                    byte[] diff = Applications.Current.GetApplicationsListDifference(hostId, appsList);
                    if (diff != null && diff.Length > 0)
                    {
                        // Each byte of the difference is one application id reported closed for
                        // this host.
                        foreach (byte appFunc in diff)
                            TransportManager.Current.NotifyApplicationClosed(hostId, appFunc);
                    }

                    Applications.Current.SetApplications(hostId, appsList);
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
       }

        #endregion
    }
}
