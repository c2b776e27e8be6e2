/*
 * Passes user actions from the logging screen to the CLogsheetControler given at construction,
 * mostly one call per method, some under another name (UnlinkChannel calls UnlinkPlayer, the tsmi
 * handlers call Do methods). Most methods wrap the call in a try/catch that records any exception
 * under the LOGGING_CLOGSHEETCONTROLER log type and returns normally, so the caller never sees the
 * failure. Destroy clears the controller reference. Every later call then fails with a
 * NullReferenceException, which the wrapped methods log and the three unwrapped ones throw to
 * their caller. DoNewLogLive is the only method that adjusts its input before forwarding.
 */
using System;
using System.Windows.Forms;
using CLog = Log.CLog;
using MetadataII;

using LogsheetControler;
namespace LoggingManager
{
    public class LoggerEventCatcher
	{

        /// <summary>
        /// Set once by the constructor and cleared by Destroy; no method checks it for null, so
        /// calls made after Destroy depend on their catch blocks.
        /// </summary>
        private CLogsheetControler m_LogsheetControler;

        /// <summary>
        /// Log category used for every exception this class records.
        /// </summary>
        private int m_LogType = (int)CLog.LogType.LOGGING_CLOGSHEETCONTROLER;


        public LoggerEventCatcher(CLogsheetControler _LogsheetControler)
        {
            try
            {
                m_LogsheetControler = _LogsheetControler;            
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Only drops the reference; nothing is called on the controller first.
        /// </summary>
        public void Destroy()
        {
            try
            {
                m_LogsheetControler = null;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }


        /// <summary>
        /// This method, ActivateDeactivateButtonLog and IsBtnNewPlayerAvaible have no try/catch, so
        /// controller exceptions, and the NullReferenceException after Destroy, reach the caller.
        /// </summary>
        public void RefreshFileMenuStatus()
        {
            m_LogsheetControler.RefreshFileMenuStatus();
        }

        public void ActivateDeactivateButtonLog()
        {
            m_LogsheetControler.ActivateDeactivateButtonLog();
        }

        public void EditLog(int _logId, MetadataController _metadatactrl)
        {
            try
            {
                m_LogsheetControler.EditLog(_logId,_metadatactrl);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

		public void CreateNewLogsheet(Control _parentForm, MetadataController _metadatactrl)
		{
			try
			{
				m_LogsheetControler.DoNewLogsheet(_parentForm, _metadatactrl);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

        public void OpenLogsheet(Control _parentForm, MetadataController _metadatactrl)
        {
            try
            {
                m_LogsheetControler.DoOpenLogsheet(_parentForm, _metadatactrl);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }


        public void EditLogsheet()
        {
            try
            {
                m_LogsheetControler.EditLogsheet();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }


        public void Import(Control _parentControl)
        {

            try
            {
                m_LogsheetControler.DoImport(_parentControl);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            
        }

		public void Publish(Control _sender)
		{
			try
			{
				m_LogsheetControler.Publish(_sender);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

		/// <summary>
		/// Drag handlers pass the Windows Forms event args through unchanged; if the controller
		/// throws, the error is logged and the drag continues with the args as they stood.
		/// </summary>
		public void DragEnter(
          object sender,
          System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				m_LogsheetControler.DragEnter(sender, e);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

		public void DragDrop(
          object sender,
          System.Windows.Forms.DragEventArgs e, MetadataController _metadatactrl)
		{
			try
			{
				m_LogsheetControler.DragDrop(sender, e, _metadatactrl);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

        /// <summary>
        /// Takes a CExchangeObjects instead of the raw DragEventArgs that DragDrop receives; both
        /// end in the controller with the same metadata controller.
        /// </summary>
        public void ProcessDragDrop(RenlaNix.CExchangeObjects _ddObjects, MetadataController _metadatactrl)
        {
			try
			{
				m_LogsheetControler.ProcessDragDrop(_ddObjects,_metadatactrl);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

        /// <summary>
        /// Returns the controller's IsBtnNewPlayerAvailable result directly, with no catch, so a
        /// failure reaches the caller instead of producing a default value.
        /// </summary>
        public bool IsBtnNewPlayerAvaible()
        {
            return m_LogsheetControler.IsBtnNewPlayerAvailable(); 
		}

        public void OpenChannel(Byte _ChannelNumber, int _LsmSerialNum, string _ChannelName, UInt32 _Channel_RoutageMachineNum, bool _fromDatagrid)
        {
            try
            {
                m_LogsheetControler.OpenChannel(_ChannelNumber, _LsmSerialNum,  _ChannelName, _Channel_RoutageMachineNum, _fromDatagrid);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
		}

        /// <summary>
        /// Named for the channel but calls UnlinkPlayer on the controller.
        /// </summary>
        public void UnlinkChannel()
        {
			try
			{
				m_LogsheetControler.UnlinkPlayer();
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

        public void Play()
        {
			try
			{
				m_LogsheetControler.Play();
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

		public void ViewAndEditLog(MetadataController _metadatactrl)
		{
			try
			{
				m_LogsheetControler.ViewAndEditLog(_metadatactrl);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

        public void DoProtectAllLogs()
        {
			try
			{
				m_LogsheetControler.DoProtectAllLogs();
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

        public void Unlink(bool _UnlinkAll, MetadataController _metadatactrl)
        {
			try
			{
				m_LogsheetControler.Unlink(_UnlinkAll,_metadatactrl);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

        public void ResetLogIpdGrid()
        {
			try
			{
				m_LogsheetControler.ResetLogIpdGrid();
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

        public void RefreshLogIpdGrid()
        {
			try
			{
				m_LogsheetControler.RefreshLogIpdGrid();
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

		/// <summary>
		/// Subtracts the user's Logger_Delay, in milliseconds, from the timecode before creating
		/// the log. For example, a delay of 500 calls AddMilliSeconds(-500) and then DoNewLog; a
		/// delay of 0 skips the adjustment entirely.
		/// </summary>
		public void DoNewLogLive(IpdDataObject.TimeCodeGlobalInfo _TC, Control _ParentControl, MetadataController _metadatactrl)
		{
			try
			{
				if (UserManager.CUserManager.UserSetting.Logger_Delay != 0)
				{
					_TC.AddMilliSeconds(-UserManager.CUserManager.UserSetting.Logger_Delay);
				}
				m_LogsheetControler.DoNewLog(_TC, _ParentControl, _metadatactrl);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

		/// <summary>
		/// Same as DoNewLogLive but without the Logger_Delay adjustment, so player-based logs use
		/// the timecode exactly as given.
		/// </summary>
		public void DoNewLogPlayer(IpdDataObject.TimeCodeGlobalInfo _TC, Control _ParentControl, MetadataController _metadatactrl)
		{
			try
			{
				m_LogsheetControler.DoNewLog(_TC, _ParentControl, _metadatactrl);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

		/// <summary>
		/// Each tsmi or ts handler maps one menu click to one controller Do method, passing the
		/// parent control through unchanged where it has one.
		/// </summary>
		public void tsmiDisplayPMCoverage_Click(Control _parentForm)
		{
			try
			{
				m_LogsheetControler.DoViewPMCoverage(_parentForm);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

		public void tsmiExportLogSheet_Click(Control _parentForm)
		{
			try
			{
				m_LogsheetControler.DoExport(_parentForm);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

		public void tsmiExportLogProfile_Click(Control _parentForm)
		{
			try
			{
				m_LogsheetControler.DoExportLogSheetProfile(_parentForm);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

        /// <summary>
        /// _closingLS is passed straight to DoDeactivateLogsheet; its effect is decided there.
        /// </summary>
        public void tsmiDeactivate_Click(Control _parentControl, bool _closingLS)
		{
			try
			{
				m_LogsheetControler.DoDeactivateLogsheet(_parentControl, _closingLS);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

		public void tsmiReactivate_Click()
		{
			try
			{
                m_LogsheetControler.DoReactivateLogsheet();
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

		public void tsmiEnterTCOffset_Click(Control _parentForm)
		{
			try
			{
				m_LogsheetControler.DoSetOffset(_parentForm);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

		public void tsRecreateAllThumbnails_Click()
		{
			try
			{
				m_LogsheetControler.DoCreateThumbnailsForLogs();
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}
	}
}
