/*
 * Links a CRecorderControler, created with this object as its view, to the recorder channel that
 * holds a given media. It passes the controller's timecode, display type, control and ready-state
 * callbacks on to ILoggingView. LinkToRelevantMedia looks the media up, finds the storage serial
 * number and source item number it lives on, and then keeps, replaces or creates the recorder
 * link. A newly made link also switches the view to Recorder live mode. Recorder timecode goes to
 * TimeCodeChanged, apart from the player's PlayerTimeCodeChanged. Exceptions are logged under the
 * LOGGING_PLAYERVIEW category, the same one PlayerView uses.
 */
using CRecorderControler = RecorderControler.CRecorderControler;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using RecorderControler;
using CIpRemoteDb;
using System.Data.SqlClient;
using CLog = Log.CLog;

using LogsheetControler;
namespace LoggingManager
{
    internal class RelevantRecorderView : IRecView
	{
		private ILoggingView m_LoggingView;
		private CRecorderControler m_RecControler;
        private int m_LogType = (int)CLog.LogType.LOGGING_PLAYERVIEW;

        public RelevantRecorderView(ILoggingView _LoggingView)
        {
            try
            {
                m_LoggingView = _LoggingView;
                m_RecControler = new CRecorderControler(this);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Reports the controller's link state; with no catch, it throws NullReferenceException if
        /// called after Dispose.
        /// </summary>
        public bool RecorderIsLinked()
        {
            return m_RecControler.IsLinkedToRec;
        }

        #region Methods
        /// <summary>
        /// Tries to link the recorder to the channel that holds the given media,
        /// unlinks the recorder if no media is given
        /// </summary>
        public bool LinkToRelevantMedia(int _MediaID)
        {
            // Stays false unless a channel is found, both numbers are positive and the user may
            // view it; a zero or negative media ID also returns false, after unlinking.
            bool bResult = false;

			CIpRemoteDb.CIpRemoteDb rem = null;
			SqlDataReader myReader = null;
            try
            {
				bool bFound = false;
				uint mid = 0;
                byte chid = 0;

                if (_MediaID > 0)
                {
                    // Builds a MediaItem template with the media ID, ONLINE status and LsmID 0,
                    // and asks SelectFromDB for the matching items.
                    List<IpdDataObject.MediaItem> itmTPL = new IpdDataObject.MediaItem() { MediaID = { Value = _MediaID }, Online = { Value = RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE }, LsmID = { Value = 0 } }.SelectFromDB<IpdDataObject.MediaItem>(false);

                    if (itmTPL.Count > 0)
                    {
                        rem = new CIpRemoteDb.CIpRemoteDb("RelevantRecorderView", m_LogType);

                        // Items are tried in order and the first one whose query returns a row
                        // wins; an item whose query throws is logged and skipped, so the search
                        // continues.
                        for (int i = 0; i < itmTPL.Count; i++)
                        {
                            try
                            {
                                // Looks up the storage serial number and source item number for
                                // this item's StorageID and SourceItemID, restricted by the user's
                                // SourceItemClause appended to the WHERE text.
                                if (rem.Select(ref myReader, "SELECT  TOP 1  Storage.SerialNumber, SourceItem.Num FROM Storage, SourceItem "
                                                    + " WHERE Storage.ID = @1  " + "     AND SourceItem.ID = @2 AND " + UserManager.CUserManager.UserManager.SourceItemClause
                                                    , itmTPL[i].StorageID.Value, itmTPL[i].SourceItemID.Value) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    if (myReader.Read())
                                    {
                                        mid = (uint)myReader.GetInt32(0);
                                        chid = myReader.GetByte(1);
                                        bFound = true;

                                        // Breaking out leaves the reader open; the finally block
                                        // disposes it.
                                        break;
                                    }
                                }
                                // Disposed after each item so that the next Select fills myReader
                                // afresh through the ref parameter.
                                if (myReader != null)
                                {
                                    myReader.Dispose();
                                    myReader = null;
                                }
                            }
                            catch (Exception _e)
                            {
                                CLog.Log.AddException(m_LogType, _e);
                                if (myReader != null)
                                {
                                    myReader.Dispose();
                                    myReader = null;
                                }
                            }
                        }
                    }

                    if (bFound)
                    {
                        // The recorder timecode is cleared whenever a channel is found, even if
                        // the user may not view it and no link follows.
                        m_LoggingView.SetRecorderTC(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty);

                        if (mid > 0 && chid > 0 && UserManager.CUserManager.UserManager.CanViewRessource((int)mid, RenlaNix.CIPRemoteConstants.LsmChannelType.NONE, (byte)chid, false))
                        {
                            bResult = true;
                            if (m_RecControler.IsLinkedToRec)
                            {
                                // ChannelIndex is compared after adding 1, so ChannelIndex 1
                                // matches chid 2. A different machine or channel unlinks first, so
                                // the next block links afresh.
                                if (m_RecControler.MachineID != mid || m_RecControler.ChannelIndex + 1 != chid)
                                {
                                    m_RecControler.UnLink();
                                }
                            }

                            // When already linked to the same machine and channel, the link is
                            // kept and live mode is not set again.
                            if (!m_RecControler.IsLinkedToRec)
                            {
                                m_RecControler.LinkToRec(mid, chid);
                                m_LoggingView.SetTcLiveMode(CLogsheetControler.TCLiveMode.EnumMode.Recorder);
                            }

                            // Enabled whenever the media resolves to a viewable channel, whether
                            // the link is new or kept.
                            m_LoggingView.EnableBtnNewLive(true);
                        }
                    }
                }
                else
                {
                    // A media ID of 0 or less unlinks without clearing the recorder timecode,
                    // unlike Unlink below.
                    m_RecControler.UnLink();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
				if (myReader != null)
				{
					myReader.Dispose();
					myReader = null;
				}

				if (rem != null)
                {
                    rem.Destroy();
                    rem = null;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Does nothing when not linked; the timecode is cleared only after an actual unlink, and
        /// only while the view is still set.
        /// </summary>
        public void Unlink()
        {
            try
            {
                if (m_RecControler.IsLinkedToRec)
                {
                    m_RecControler.UnLink();
                    if (m_LoggingView != null)
                    {
                        m_LoggingView.SetRecorderTC(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty);
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

		public void Dispose()
		{
			try
			{
				m_RecControler.Destroy();
				m_RecControler = null;
                m_LoggingView = null;
			}
			catch (Exception _e)
			{
                CLog.Log.AddException(m_LogType, _e);
			}
        }
        #endregion

        #region IRecView Members

        public void CapacityChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TimeCode)
        { }

		public void DisplayTCTypeChanged(RenlaNix.CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
		{
			try
			{
				m_LoggingView.DisplayTCTypeChanged(_NewDisplayTCType);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

		public void HasControlChanged(bool _HasControl)
		{
			try
			{
				m_LoggingView.HasControlChanged(_HasControl);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

		public void LockChanged(RecorderControler.LockState _LockState)
        { }

		public void RecorderReadyStateChanged(bool _RecReady)
		{
			try
			{
				m_LoggingView.RecorderReadyStateChanged(_RecReady);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
        }

        public void StateChanged(RecorderControler.StateRecorder _State)
        { }

        public void TcInChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TimeCode)
        { }

        public void TcOutChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TimeCode)
        { }

        /// <summary>
        /// Forwards recorder timecode to TimeCodeChanged, skipping the call after Dispose has
        /// cleared the view.
        /// </summary>
        public void TimeCodeChanged(IpdDataObject.TimeCodeGlobalInfo _TimeCode)
        {
			try
			{
                if(m_LoggingView != null)
					m_LoggingView.TimeCodeChanged(_TimeCode);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

        #endregion
    }
}
