/*
 * Implements ILoggingView as a view that does nothing: every method has an empty body, every
 * reference property returns null and MouseDownFromGrid returns false. A presenter can be given
 * this object where no real view exists, and its notifications are accepted and dropped. Code that
 * reads LoggingDataGrid or LoggingForm gets null. PlayerView.LinkedChannelChanged therefore ends
 * in a NullReferenceException that its own catch logs, and PlayerView.DoActivateView fails its
 * cast to UserControl in the same way.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;

using LogsheetControler;
namespace LoggingManager
{
    internal class CNullILoggingView : ILoggingView
    {
        /// <summary>
        /// Recorder timecode sent by RelevantRecorderView is dropped here; player timecode arrives
        /// separately through PlayerTimeCodeChanged and is dropped too.
        /// </summary>
        public void TimeCodeChanged(IpdDataObject.TimeCodeGlobalInfo _TimeCode)
        {
        }

        public void DisplayTCTypeChanged(RenlaNix.CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
        {
        }

        public void HasControlChanged(System.Boolean _HasControl)
        {
        }

        public void RecorderReadyStateChanged(System.Boolean _RecReady)
        {
        }

        public void UpdateApplicationLabel(string _name)
        {
        }

        public void ChangeBtnNewPlayerStatus(bool _enable)
        {
        }

        public void SetPlayerTC(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tc)
        {
        }

        public void RefreshChannelName(string _channelName, System.Drawing.Color _foreColor, System.Drawing.Color _backColor)
        {
        }


        public void PlayerTimeCodeChanged(IpdDataObject.TimeCodeGlobalInfo _Tc)
        {
        }

        public void PlayerDisplayTCTypeChanged(RenlaNix.CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
        {
        }

        public void CheckBtnNewPlayer()
        {
        }

        public void EnableExportMenu(bool _enable)
        {
        }

        public void EnableExportProfile(bool _enable)
        {
        }

        public void EnableImportMenu(bool _enable)
        {
        }

        public void EnableNewLSMenu(bool _enable)
        {
        }

        public void EnableProperties(bool _enable)
        {
        }

        public void EnablePrint(bool _enable)
        {
        }

        public void EnableDesactivate(bool _enable, bool _visible)
        {
        }

        public void EnableReactivate(bool _enable, bool _visible)
        {
        }

        public void EnableBackUpTrains(bool _enable)
        {
        }

        public void EnableEnterTCOffset(bool _enable)
        {
        }

        public void EnableProtectAll(bool _enable)
        {
        }

        public void EnableRecreateAllThumbnails(bool _enable)
        {
        }

        public void EnableDisplayCoverage(bool _enable)
        {
        }

        public void EnableBtnNewLive(bool _enable)
        {
        }

        public void EnableBtnNewPlayer(bool _enable)
        {
        }

        public void EnableLinkToPC(bool _enable)
        {
        }

        public void CheckLinkToPC(bool _check)
        {
        }

        public void EnablePublishMenu(bool _enable)
        {
        }

        public void SetRecorderTC(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tc)
        {
        }


		public void UpdateScrollbar()
		{
		}

		/// <summary>
		/// Returns null rather than an empty grid, so any caller that calls a method on the grid
		/// must check for null first or rely on its own catch.
		/// </summary>
		public IpdDataGridControl.IpdGridView LoggingDataGrid
		{
			get
			{
				return null;
			}
		}

		public System.ComponentModel.IContainer LoggingComponents
		{
			get {  return null; }
		}

		public System.Windows.Forms.Control LoggingForm
		{
			get {  return null; }
		}
		/// <summary>
		/// Null here as well, so a caller reading the live mode gets no object to query.
		/// </summary>
		public CLogsheetControler.TCLiveMode LoggingTCLiveMode
		{
			get {  return null; }
		}

		/// <summary>
		/// Always false, so code that branches on a grid mouse-down takes the not-pressed path.
		/// </summary>
		public bool MouseDownFromGrid
		{
			get {  return false; }
		}


		/// <summary>
		/// Ignored, so RelevantRecorderView switching to Recorder live mode has no visible effect
		/// with this view.
		/// </summary>
		public void SetTcLiveMode(CLogsheetControler.TCLiveMode.EnumMode liveMode)
		{
		}

		public void InitAKProfile(int p)
		{
		}

		public void RemoveMetadataTab()
		{
		}

		public void AddMetadataTab(string _name)
		{
		}

		public void DisableMetadataTab(bool p)
		{
		}

		public void StartTimer()
		{
		}

		public void StopTimer()
		{
		}

		public void UpdateMetadataCtrl(MetadataII.MetadataController metadataCtrl)
		{
		}
	}
}
