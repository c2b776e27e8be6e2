/*
 * Keeps an as-will-run log file up to date for one player channel of one machine. A caller polls
 * StartRunningAsWillRunLog, which reads the channel's player status and then either starts a
 * single background thread or stops it. While running, that thread repeatedly empties the
 * destination file, has PlaylistElemManager write the current playlist into it, and then sleeps
 * RefeshInterval milliseconds. The thread ends itself when the file is gone and the database flag
 * for the channel is off. StopRunningAsWillRunLog stops the thread, empties the file if it exists,
 * and clears the running flag that blocks a second thread.
 */
using CLog = Log.CLog;
using System;
using System.Threading;
using Log.CLog;
using System.IO;
using static RenlaNix.CUtilities;
using IpdDataObject;
using StatusPollingII;


namespace PlaylistControler
{
    /// <summary>
    /// AsWillRunLog
    /// </summary>
    public class AsWillRunLogChannel
    {
        #region params
        private int m_MachineIDLsm;
        /// <summary>
        /// One-based: every player list access uses m_ChannelNum - 1, so a value of 0 gives index
        /// -1 and an exception that is caught and logged.
        /// </summary>
        private int m_ChannelNum;
        /// <summary>
        /// Set before the worker thread is created and cleared only at the end of
        /// StopRunningAsWillRunLog, so it is what keeps StartRunningAsWillRunLog from starting a
        /// second thread.
        /// </summary>
        private bool m_AsWillRunLogRunning;
        private Thread m_StartThread;
        // the destinationFile
        private string m_DestinationFile;

        /// <summary>
        /// First argument of every CLog.Log.AddException call in this class.
        /// </summary>
        private int m_LogType = 38;

        DateTime lastDate = new DateTime();
        #endregion
        #region public 
        public string DestinationFile
        {
            set { m_DestinationFile = value; }
            get { return m_DestinationFile; }
        }
        public int ChannelNum
        {
            set { m_ChannelNum = value; }
            get { return m_ChannelNum; }
        }
        public int MachineIDLsm
        {
            set { m_MachineIDLsm = value; }
            get { return m_MachineIDLsm; }
        }

        private int m_MaxNbElemInFile = 250000;
        public int MaxNbElemInFile
        {
            set { m_MaxNbElemInFile = value; }
            get { return m_MaxNbElemInFile; }
        }

        private int m_RefeshInterval = 15000; //15 s
        public int RefeshInterval
        {
            set { m_RefeshInterval = value; }
            get { return m_RefeshInterval; }
        }

        public bool ThreadRunning
        {
            get { return m_AsWillRunLogRunning; }
        }
        #endregion

        public AsWillRunLogChannel(int MachineIDLsm, int ChannelNum, string _DestinationFile, int MaxNbElemInFile, int RefeshInterval)
        {
            m_MachineIDLsm = MachineIDLsm;
            m_ChannelNum = ChannelNum;
            m_DestinationFile = _DestinationFile;
            m_MaxNbElemInFile = MaxNbElemInFile;
            m_RefeshInterval = RefeshInterval;
        }

        /// <summary>
		///  StartRunningAsWillRunLog
        ///  (Just want one thread) 
		/// </summary>
		public void StartRunningAsWillRunLog()
		{
			try
			{
				InfoPlayers infoCList = StatusPollingClient.GetInfoPlayers((uint)m_MachineIDLsm);
                // Status bits 128 and 64 must both be set, or the log is stopped. When both are
                // set, ForceMode 0 with IsTimeLine 0 starts the thread if it is not running, and
                // ForceMode 1 leaves the current state as it is. Any other combination stops it;
                // for example, status 192 with ForceMode 0 and IsTimeLine 1 gives a stop.
                byte status = infoCList.InfoPlayerList[m_ChannelNum - 1].Value.Status.Value;
				if((status & 128) != 0)
				{
					if( (status & 64) != 0)
					{
						if(infoCList.InfoPlayerList[m_ChannelNum - 1].Value.ForceMode.Value == 0
							&& infoCList.InfoPlayerList[m_ChannelNum - 1].Value.IsTimeLine.Value == 0)
						{
							if(!m_AsWillRunLogRunning)
							{
								m_AsWillRunLogRunning = true;
								m_StartThread = new Thread(new ThreadStart(StartRunningAsWillRunLogThread),10240);
								m_StartThread.Name = "StartRunningAsWillRunLog";
								m_StartThread.Start();
							}
						}
						else if(infoCList.InfoPlayerList[m_ChannelNum - 1].Value.ForceMode.Value != 1)
						{
							StopRunningAsWillRunLog();
						}
					}
					else
					{
						StopRunningAsWillRunLog();
					}
				}
				else
				{
					StopRunningAsWillRunLog();
				}
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		private static object LockObj = new Object();

		/// <summary>
		/// StartRunningAsWillRunLogThread
		/// </summary>
		private void StartRunningAsWillRunLogThread()
		{
            bool bEcriture = false;
			
			try
			{
				// Under .NET Framework a ThreadAbortException is raised again at the end of each
				// catch block, so the empty catches below do not swallow an abort; it leaves the
				// loop and ends the thread.
				while(true)
				{
					try
					{
						try
						{
							// A missing file ends the loop only if the database also reports the
							// channel's as-will-run log as off; otherwise the write check below
							// recreates the file.
							if ( !File.Exists(m_DestinationFile) )
							{
								if (!IsPgmIsAsWillRunLogActif(m_MachineIDLsm, m_ChannelNum))
								{
									StopRunningAsWillRunLog();
									break;
								}
							}
						}
						catch(Exception e)
						{
							CLog.Log.AddException(m_LogType, e);
						}

                        InfoPlayers zalneVelList = StatusPollingClient.GetInfoPlayers((uint)m_MachineIDLsm);
                        IPDirectorZalneVels ipdInfo = StatusPollingClient.GetIpDirectorZalneVels((uint)m_MachineIDLsm);

                        bEcriture = false;
						// Up to three attempts to open and empty the file, with a 500 ms pause
						// after each failure, so a locked file delays the pass by about 1.5 s
						// before it is skipped until the next interval.
						for (int i = 0; i < 3; i++)
						{
							if ( CanIWriteInFile(m_DestinationFile) )
							{
								bEcriture = true;
								break;
							}
							else
							{
								Thread.Sleep(500);
							}
						}

                        if (bEcriture)
                        {
                            if ((bool)ipdInfo.IPDirecorZalneVelList[m_ChannelNum - 1].Value.IsPGM || (bool)ipdInfo.IPDirecorZalneVelList[m_ChannelNum - 1].Value.IsPRV)
                                PlaylistElemManager.PlaylistElemMgr.LoadPlaylistForAsWillRunLog(zalneVelList.InfoPlayerList[m_ChannelNum - 1].Value, true, m_MachineIDLsm, m_DestinationFile, m_MaxNbElemInFile);
                            else
                                PlaylistElemManager.PlaylistElemMgr.LoadPlaylistForAsWillRunLog(zalneVelList.InfoPlayerList[m_ChannelNum - 1].Value, false, m_MachineIDLsm, m_DestinationFile, m_MaxNbElemInFile);
                        }
						Thread.Sleep(m_RefeshInterval);
					}
					catch(ThreadAbortException)
					{}
					catch(Exception e)
					{
						CLog.Log.AddException(m_LogType, e);
					}
				}
			}
			catch(ThreadAbortException)
			{}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Opens the file for overwrite, which creates it or truncates it to zero length, and
		/// returns whether that worked. Each pass relies on this to start from an empty file, and
		/// StopRunningAsWillRunLog uses it to empty the file. On failure it logs the managed thread
		/// id and the exception.
		/// </summary>
		private bool CanIWriteInFile(string destinationFile)
		{
			bool bEcriture = false;
			try
			{
				using(StreamWriter sw = new StreamWriter(destinationFile,false))
				{
					sw.Write("");
					bEcriture = true;
				}
			}
			catch(Exception e)
			{
				try
				{
					CLog.Log.AddException(m_LogType, "CanIWriteInFile-Error"   + Thread.CurrentThread.ManagedThreadId);
				}
				catch(Exception e1)
				{
					CLog.Log.AddException(m_LogType, e1);
				}
				CLog.Log.AddException(m_LogType, e);
			}

			return bEcriture;
		}


		/// <summary>
		/// True only when the player row for this serial number and channel loads from the database
		/// and its AsWillRunLog flag is set; a failed load or any exception gives false. The
		/// channel is cast to byte, so values above 255 wrap.
		/// </summary>
		private bool IsPgmIsAsWillRunLogActif(int _LsmSerialNum, int _numChannel)
		{
			bool bResult = false;
			try
			{
				PlayerItem playerItem = new PlayerItem();
				playerItem.LsmSerialNum.Value = _LsmSerialNum;
				playerItem.Num.Value = (byte)_numChannel;

                if ((playerItem).LoadFromDB(false) && playerItem.AsWillRunLog.Value)
                {
                    bResult = true;
                }
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			return bResult;
		}

		/// <summary>
		/// The thread is stopped before the file is emptied, and the running flag is cleared last
		/// so the next StartRunningAsWillRunLog call can start a fresh thread. An exception leaves
		/// the flag set.
		/// </summary>
		public void StopRunningAsWillRunLog()
		{
			try
			{
				if (m_StartThread != null)
				{
					CUtil.StopThread(m_StartThread);
					m_StartThread = null;
				}

				if(File.Exists(m_DestinationFile))
				{
					// on le libere si il est utilisé par la fonction de removepl
					CanIWriteInFile(m_DestinationFile);
				}

				m_AsWillRunLogRunning = false;
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
	} //class
}
