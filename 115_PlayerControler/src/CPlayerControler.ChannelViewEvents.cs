/// <summary>
/// PlayerControler manages PlayerBase.
/// </summary>


using General = TorvoLinReturnCode.General;
using CLog = Log.CLog;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using IDLSMEx = IpdDataObject.IDLSMEx;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Log;

using TorvoLinReturnCode;

using MonitoringManager;
using ScreenManager;
using DragDropManager;
using IpdUtilities;
using UserManager;
using ChannelManager;
using BatchCommand;
using ShuttlePro;
using LoggingManager;
using RemoteController;

using PlayerControler.Player;

namespace PlayerControler
{
	public partial class CPlayerControler : IMonitorable
	{
		#region Class AssetItemModify event args
		/// <summary>
		/// Class representing the arguments of the <see cref="AssetItemModifyTcIn"/> event.
		/// </summary>
		public class AssetItemModifyTcInEventArgs : EventArgs
		{
			#region Public Properties

			/// <summary>
			/// Gets or sets the new Id of the clip.
			/// </summary>
			public int AssetId { get; set; }

			/// <summary>
			/// Gets or sets the new AssetItem Id.
			/// </summary>
			public int AssetItemId { get; set; }

			/// <summary>
			/// Gets or sets the information of the clip set as the IdLsm of the channel.
			/// </summary>
			public IDLSMEx IdLsm{ get; set; }

			#endregion
		}
		#endregion

		#region IView interface

		#region IView null object
		/// <summary>
		/// Implementation of IView as null object design pattern
		/// </summary>
		private class CNullChannelView : IChannelView
		{
		/// <summary>
		/// The null view still reports the CORE drag-and-drop component, so callers that ask for it
		/// get a valid value.
		/// </summary>
		public RenlaNix.DragDropComponent DragDropComponent
		{
			get { return RenlaNix.DragDropComponent.CORE; }
		}

		/// <summary>
		/// Every member of this null view does nothing. The controller can call its view without
		/// null checks while no real view is attached.
		/// </summary>
		public void DiffModePlayerChanged(enumDiffModePlayer _NewState)
		{
			// Do nothing.
		}

		public void PlayerInfoChanged(CChannelInfos _ChannelInfo)
		{
			// Do nothing.
		}

		public void PlayerStateChanged(enumStatePlayer _State, IpdDataObject.InfoPlayer _InfoPlayer)
		{
			// Do nothing.
		}

		public void VideoFormatChanged(byte _VideoFormat)
		{
			// Do nothing.
		}

		public void TimeCodeChanged(IpdDataObject.TimeCodeGlobalInfo _Tc)
		{
			// Do nothing.
		}

		/// <summary>
		/// Ignored like the other updates, so remaining capacity is never shown while this view is
		/// in place.
		/// </summary>
		public void CapacityChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Tc, byte _RemainingType)
		{
		}
		
		public void ClipProtectedStatusChanged(short _protectedStatus)
		{
			// Do nothing.
		}

		public void ClipNameChanged(string _ClipName)
		{
			// Do nothing.
		}

		public void ClipIDChanged(IpdDataObject.IDLSMEx _ClipID, byte _MachineNumUser)
		{
			// Do nothing.
		}

		public void NextClipIDChanged(IpdDataObject.IDLSMEx _ClipID, byte _MachineNumUser)
		{
			// Do nothing.
		}

		public void SpeedChanged(enumStatePlayer _State, int _SpeedN, int _SpeedD)
		{
			// Do nothing.
		}

		public void LoopModeChanged(byte _LoopMode)
		{
			// Do nothing.
		}

		public void MemoryTCInChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, byte _VideoFormat)
		{
			// Do nothing.
		}

		public void MemoryTCOutChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, byte _VideoFormat)
		{
			// Do nothing.
		}

		public void TCInChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, byte _VideoFormat)
		{
			// Do nothing.
		}

		public void TCOutChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, byte _VideoFormat)
		{
			// Do nothing.
		}

		public void LimitInChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, byte _VideoFormat)
		{
			// Do nothing.
		}

		public void LimitOutChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, byte _VideoFormat)
		{
			// Do nothing.
		}

		public void ConfigChanged(bool _State)
		{
			// Do nothing.
		}

		public void PGMPRVMode(bool _State)
		{
			// Do nothing.
		}

		public void Lock_UnlockButtons(bool _State)
		{
			// Do nothing.
		}

		public void GangButtonChange(bool _State)
		{
			// Do nothing.
		}

		public void FillGridGC(ArrayList _aCh, CChannelInfos _DDChannel, int _group)
		{
			// Do nothing.
		}

		public void HighlightCurrentChannel(CChannelInfos _CurrentChannel)
		{
			// Do nothing.
		}

		public void EmptyGridGC()
		{
			// Do nothing.
		}

		public void PopupTrain(CChannelInfos _chInfos, string _MenuItem, int _nbitem)
		{
			// Do nothing.
		}

		public void PopupLinkedClip(IpdDataObject.IDLSMEx _IDLsm, string _MenuItem, int _nbitem)
		{
			// Do nothing.
		}   

		public void PopupNetworkTrain(CChannelInfos _chInfos, string _MenuItem, int _nbchilditem, int _nbparentitem)
		{
			// Do nothing.
		}

		public void ClearAllPopupTrain()
		{
			// Do nothing.
		}

		public void ClearAllPopupLinkedClip()
		{
			// Do nothing.
		}

		/// <summary>
		/// No message box is shown, so errors reported through the null view are never seen by the
		/// user.
		/// </summary>
		public void MessageBoxShowError(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon)
		{
			// Do nothing.
		}

		public void MessageBoxShowWarning(string _texte, string _caption)
		{
			// Do nothing.
		}

		/// <summary>
		/// Nothing is shown and no answer is returned, so a question asked through the null view
		/// gets no reply from the user.
		/// </summary>
		public void MessageBoxShowQuestion(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon, MessageBoxDefaultButton _DefaultButton)
		{
			// Do nothing.
		}

		public void ShowGangedChannels(bool _bShow)
		{
			// Do nothing.
		}

		public void ChangeLoopButtonState(bool _State)
		{
			// Do nothing.
		}

		public void EnableMenu(bool _Sate)
		{
			// Do nothing.
		}

		public void ShuttlePro(bool _ShuttleProState)
		{
			// Do nothing.
		}

		public void SecondControlActif()
		{
			// Do nothing.
		}

		public void SpeedFRLabelChanged(string _Speed)
		{
			// Do nothing.
		}


		public void SpeedFFLabelChanged(string _Speed)
		{
			// Do nothing.
		}

		public void LiveTrainChanged(string _TrainName)
		{
			// Do nothing.
		}

		public void ClipIPInfoChanged(CClipIPInfos _ClipIPInfo)
		{
			// Do nothing.
		}

		public void MakeClipApplied()
		{
			// Do nothing.
		}

		public void LinkedChannelChanged()
		{
			// Do nothing.
		}

		public void UpdateElemPL(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut)
		{
			// Do nothing.
		}

		/// <summary>
		/// Method treating the channel lock state change.
		/// </summary>
		/// <param name="_LockType">Type of the lock being displayed.</param>
		public void LockChanged (LockType _LockType)
		{
			// Do nothing.
		}

		/// <summary>
		/// Method treating the change of the on air state of the channel.
		/// </summary>
		/// <param name="_IsChannelOnAir">'true' if the channel is taken to air. 'false' otherwise.</param>
		public void OnAirStatusChanged(bool _IsChannelOnAir)
		{
			// Do nothing.
		}


		public void UpdateGC_Infos(List<CChannelInfos> _lChInfos)
		{
			// Do nothing.
		}


		public void ThumbnailChanged(Image _Thumbnail)
		{
			// Do nothing.
		}


		public void BorneInChanged(uint _Fields)
		{
		}


		public void BorneOutChanged(uint _Fields)
		{
		}


		public void ProtectInChanged(uint _Fields)
		{
		}


		public void ProtectOutChanged(uint _Fields)
		{
		}


		public void TimeCodeInFieldChanged(uint _Fields)
		{
		}


		public void LatestCreatedClipChanged(CClipSummary _LatestClip)
		{
			// Do nothing.
		}

		public void MemoryFieldInChanged(uint _Fields, byte _VideoFormat)
		{
		}

		public void MemoryFieldOutChanged(uint _Fields, byte _VideoFormat)
		{
		}

		public void ImgModeChanged(RenlaNix.CIPRemoteConstants.LsmChannelImgMode _ImgMode)
		{
		}

		public void DisplayTCTypeChanged(RenlaNix.CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
		{
			//Do nothing
		}

		public void EndCueStateChanged(byte _status)
		{
			//Do nothing
		}

		public void EndCueDurationChanged(ushort _duration)
		{
			//Do nothing
		}

		public void PostRollStateChanged(byte _status)
		{
			//Do nothing
		}

		public void PostRollDurationChanged(ushort _duration)
		{
			//Do nothing
		}

		public void RecStatusChanged(byte _StatusRec)
		{
			//Do nothing
		}

		public void AsRunLogSatusChanged(byte _AsRunLogStatus)
		{
			//Do nothing
		}

		public void PostRollPlayingSatusChanged(byte _PostRollPlaying)
		{
			//Do nothing
		}

		/// <summary>
		/// Linke PL from PC to PL current train
		/// </summary>
		/// <param name="_plID"></param>
		public void LinkToPlaylistFromPlayerControler(int _plID)
		{
			//Do nothing
		}

		/// <summary>
		/// Update ElementID currently on AIR and highlight it
		/// </summary>
		/// <param name="_PlaylistElemID"></param>
		public void CurrentElemIDONAIRChanged(int _PlaylistElemID)
		{
			//Do nothing
		}
		/// <summary>
		/// Update ElementID Next and highlight it
		/// </summary>
		/// <param name="_PlaylistElemID"></param>
		public void NextElemIDChanged(int _PlaylistElemID)
		{
			//Do nothing
		}
		/// <summary>
		/// Update ElementID AB for popup play and store it in global info
		/// </summary>
		/// <param name="_PlaylistElemID"></param>
		public void ElemPlsABRollUpdated(int _PlaylistElemID)
		{
			//Do nothing
		}

		public void ActivateViewPlayer()
		{
			//Do nothing
		}
		}

		#endregion

		#endregion

		#region Delegates
		// This set of delegates is used to execute commands on the controler through the Gui thread:
		/// <summary>
		/// Delegate used to execute 'PlayerInfoChanged' command on the Gui Thread.
		/// </summary>
		/// <param name="_ChannelInfo">New channel information to be displayed on the Gui.</param>
		private delegate void DelegatePlayerInfoChanged(CChannelInfos _ChannelInfo);

		/// <summary>
		/// Delegate used to execute 'PlayerStateChanged' command on the Gui Thread.
		/// </summary>
		/// <param name="_State">The new state of the channel.</param>
		/// <param name="_InfoPlayer"></param>
		private delegate void DelegatePlayerStateChanged(enumStatePlayer _State, IpdDataObject.InfoPlayer _InfoPlayer);

		/// <summary>
		/// Delegate used to execute 'VideoFormatChanged' command on the Gui Thread.
		/// </summary>
		/// <param name="_VideoFormat">The new video format the channel is running on.</param>
		private delegate void DelegateVideoFormatChanged(byte _VideoFormat);

		/// <summary>
		/// Delegate used to execute 'TimeCodeChanged' command on the Gui Thread.
		/// </summary>
		/// <param name="_Tc">The new timecode value of the channel.</param>
		private delegate void DelegateTimeCodeChanged(IpdDataObject.TimeCodeGlobalInfo _Tc);

		/// <summary>
		/// Delegate used to execute 'CapacityChanged' command on the Gui Thread.
		/// </summary>
		/// <param name="_Tc">The new remaining value of the channel.</param>
		/// <param name="_RemainingTime">The new remaining type of the channel.</param>
		private delegate void DelegateCapacityChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Tc, byte _RemainingTime);

		/// <summary>
		/// Delegate used to execute 'PlayerProtectedStatusChanged' command on the Gui Thread.
		/// </summary>
		/// <param name="_protectedStatus">The new clip protection status</param>
		private delegate void DelegateClipProtectedStatusChanged(short _protectedStatus);

		/// <summary>
		/// Delegate used to execute 'ClipNameChanged' command on the Gui Thread.
		/// </summary>
		/// <param name="_ClipName">The new clip name displayed on the channel.</param>
		private delegate void DelegateClipNameChanged(string _ClipName);
        
		/// <summary>
		/// Delegate used to execute 'ClipIDChanged' command on the Gui Thread.
		/// </summary>
		/// <param name="_ClipID">Identifier of the new clip in use on the channel.</param>
		/// <param name="_MachineNumUser"></param>
		private delegate void DelegateClipIDChanged(IpdDataObject.IDLSMEx _ClipID, byte _MachineNumUser);

		/// <summary>
		/// Delegate used to execute 'NextClipIDChanged' command on the Gui Thread.
		/// </summary>
		/// <param name="_ClipID">Identifier of the new "next" clip in use on the channel.</param>
		/// <param name="_MachineNumUser"></param>
		private delegate void DelegateNextClipIDChanged(IpdDataObject.IDLSMEx _ClipID, byte _MachineNumUser);

		/// <summary>
		/// Delegate used to execute 'SpeedChanged' command on the Gui Thread.
		/// </summary>
		/// <param name="_State">The new state of the channel.</param>
		/// <param name="_SpeedN">Numerator of the Speed ratio provoking the state to change (0 otherwise).</param>
		/// <param name="_SpeedD">Denominator of the Speed ratio provoking the state to change (0 otherwise).</param>
		private delegate void DelegateSpeedChanged(enumStatePlayer _State, int _SpeedN, int _SpeedD);

		/// <summary>
		/// Delegate used to execute 'LoopModeChanged' command on the Gui Thread.
		/// </summary>
		/// <param name="_LoopMode">The new loop mode the channel has entered.</param>
		private delegate void DelegateLoopModeChanged(byte _LoopMode);

		/// <summary>
		/// Delegate used to execute 'TCInChanged' command on the Gui Thread.
		/// </summary>
		/// <param name="_Value">The new value of the 'In' timecode of the channel.</param>
		/// <param name="_VideoFormat">The video format the channel is running on.</param>
		private delegate void DelegateTCInChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, byte _VideoFormat);

		/// <summary>
		/// Delegate used to execute 'TCOutChanged' command on the Gui Thread.
		/// </summary>
		/// <param name="_Value">The new value of the 'Out' timecode of the channel.</param>
		/// <param name="_VideoFormat">The video format the channel is running on.</param>
		private delegate void DelegateTCOutChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, byte _VideoFormat);

		/// <summary>
		/// Delegate used to execute 'LimitInChanged' command on the Gui Thread.
		/// </summary>
		/// <param name="_Value">The new 'In' limit value of the channel memory.</param>
		/// <param name="_VideoFormat">The video format the channel is running on.</param>
		private delegate void DelegateLimitInChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, byte _VideoFormat);

		/// <summary>
		/// Delegate used to execute 'LimitOutChanged' command on the Gui Thread.
		/// </summary>
		/// <param name="_Value">The new 'Out' limit value of the channel memory.</param>
		/// <param name="_VideoFormat">The video format the channel is running on.</param>
		private delegate void DelegateLimitOutChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, byte _VideoFormat);

		/// <summary>
		/// Delegate used to execute 'ConfigChanged' command on the Gui Thread.
		/// </summary>
		/// <param name="_State">'true' if the channel is being configured, 'false' otherwise.</param>
		private delegate void DelegateConfigChanged(bool _State);

		/// <summary>
		/// Delegate used to execute 'PGMPRVMode' command on the Gui Thread.
		/// </summary>
		/// <param name="_State">'true' if the channel is in PGM or PRV mode, 'false' otherwise.</param>
		private delegate void DelegatePGMPRVMode(bool _State);

		/// <summary>
		/// Delegate used to execute 'GangedButtonChange' command on the Gui Thread.
		/// </summary>
		/// <param name="_State">'true' the channel is in a GANG group'</param>
		private delegate void DelegateGangButtonChange(bool _State);
		/// <summary>
		/// Delegate used to execute 'FillGridGC' command on the Gui Thread.
		/// </summary>
		/// <param name="_aCh">to show</param>
		/// <param name="_DDChannel">drag'n'Drop mode</param>
		/// <param name="_group">to better know which control group we want show</param>
        private delegate void DelegateFillGridGC(ArrayList _aCh, CChannelInfos _DDChannel, int _group);
		/// <summary>
		/// Delegate used to execute 'HighlightCurrentChannel' command on the Gui Thread.
		/// </summary>
		/// <param name="_CurrentChannel">the channel to highlight</param>
		private delegate void DelegateHighlightCurrentChannel(CChannelInfos _CurrentChannel);
		/// <summary>
		/// Delegate used to execute 'EmptyGridGC' command on the Gui Thread.
		/// </summary>
		private delegate void DelegateEmptyGridGC();

		/// <summary>
		/// Delegate used to execute 'PopupTrain' command on the Gui Thread.
		/// </summary>
		private delegate void DelegatePopupTrain(CChannelInfos _chInfos, string _MenuItem, int _nbitem);
		/// <summary>
		/// Used to show the linked-clip popup through the GUI thread.
		/// </summary>
		private delegate void DelegatePopupLinkedClip(IpdDataObject.IDLSMEx _IDLsm, string _MenuItem, int _nbitem);
		/// <summary>
		/// Delegate used to execute 'PopupNetworkTrain' command on the Gui Thread.
		/// </summary>
		private delegate void DelegatePopupNetworkTrain(CChannelInfos _chInfos, string _MenuItem, int _nbchilditem, int _nbparentitem);
		/// <summary>
		/// Delegate used to execute 'ClearAllPopupTrain' command on the Gui Thread.
		/// </summary>
		private delegate void DelegateClearAllPopupTrain();
		/// <summary>
		/// Used to clear the linked-clip popups through the GUI thread.
		/// </summary>
		private delegate void DelegateClearAllPopupLinkedClip();


		/// <summary>
		/// Delegate used to execute 'MessageBoxShowError' command on the Gui Thread.
		/// </summary>
		/// <param name="_texte">Texte that will be display in the messagebox</param>
		/// <param name="_caption">Caption of the messagebox</param>
		/// <param name="_button">Button that will be display in the messagebox</param>
		/// <param name="_Icon">Icon that will be display in the messagebox</param>
		private delegate void DelegateMessageBoxShowError(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon);

		/// <summary>
		/// Delegate used to execute 'MessageBoxShowQuestion' command on the Gui Thread.
		/// </summary>
		/// <param name="_texte">Texte that will be display in the messagebox</param>
		/// <param name="_caption">Caption of the messagebox</param>
		/// <param name="_button">Button that will be display in the messagebox</param>
		/// <param name="_Icon">Icon that will be display in the messagebox</param>
		/// <param name="_DefaultButton">Default Button to select in the messagebox</param>
		private delegate void DelegateMessageBoxShowQuestion(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon, MessageBoxDefaultButton _DefaultButton);

		/// <summary>
		/// Delegate used to execute 'ShowGangedChannels' command on the Gui Thread.
		/// </summary>
		/// <param name="_bShow">Information if we have to show ganged channels or not.</param>
		private delegate void DelegateShowGangedChannels(bool _bShow);

		/// <summary>
		/// Delegate used to change the loop button image
		/// </summary>
		/// <param name="_State">Enter in loop or not</param>
		private delegate void DelegateChangeLoopButtonState(bool _State);

		/// <summary>
		/// Delegate used to Enable or Not the main menu
		/// </summary>
		/// <param name="_Sate"> menu enable or not </param>
		private delegate void DelegateEnableMenu(bool _Sate);

		/// <summary>
		/// Delegate used to Enable or Not the ShuttlePro
		/// </summary>
		/// <param name="_ShuttleProState"> Enable or Disable ShuttlePro</param>
		private delegate void DelegateShuttlePro(bool _ShuttleProState);

		/// <summary>
		/// Signature for the second-control notification, invoked through the GUI thread.
		/// </summary>
		private delegate void DelegateSecondControlActif();

		/// <summary>
		/// Delegate used for changing the value of SpeedFR bigSpeedLabel
		/// </summary>
		/// <param name="_Speed"> Speed value</param>
		private delegate void DelegateSpeedFRLabelChanged(string _Speed);

		/// <summary>
		/// Delegate used for changing the value of SpeedFF bigSpeedLabel
		/// </summary>
		/// <param name="_Speed"> Speed value</param>
		private delegate void DelegateSpeedFFLabelChanged(string _Speed);

		/// <summary>
		/// Delegate used for changing the informations of the current player, on air
		/// </summary>
		/// <param name="_TrainName">New name of the train being played.</param>
		private delegate void DelegateLiveTrainChanged(string _TrainName);

		/// <summary>
		/// Signature for the clip IP information update, invoked through the GUI thread.
		/// </summary>
		private delegate void DelegateClipIPInfoChanged(CClipIPInfos _ClipIPInfo);
		private delegate void DelegateLinkedChannelChanged();
		private delegate void DelegateUpdateElemPL(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut);

		private delegate void DelegateMakeClipApplied();
		/// <summary>
		/// Method treating the channel lock state change.
		/// </summary>
		/// <param name="_LockType">Type of the lock being displayed.</param>
		private delegate void DelegateLockChanged(LockType _LockType);
		/// <summary>
		/// Method treating the change of the on air state of the channel.
		/// </summary>
		/// <param name="_IsChannelOnAir">'true' if the channel is taken to air. 'false' otherwise.</param>
		private delegate void DelegateOnAirStatusChanged(bool _IsChannelOnAir);
        /// <summary>
        /// Used to pass the full list of channel infos to the grid on the GUI thread.
        /// </summary>
        private delegate void DelegateUpdateGC_Infos(List<CChannelInfos> _lChInfos);

		#region Simple Men delegates
		/// <summary>
		/// The field-based delegates take a uint field count instead of a TimeCode.
		/// </summary>
		private delegate void DelegateBorneInChanged(uint _Fields);
		private delegate void DelegateBorneOutChanged(uint _Fields);
		private delegate void DelegateProtectInChanged(uint _Fields);
		private delegate void DelegateProtectOutChanged(uint _Fields);
		private delegate void DelegateTimeCodeInFieldChanged(uint _Fields);
		/// <summary>
		/// Field-based In and Out memory updates also carry the video format, like the TimeCode
		/// versions.
		/// </summary>
		private delegate void DelegateFieldInChanged(uint _Fields, byte _VideoFormat);
		private delegate void DelegateFieldOutChanged(uint _Fields, byte _VideoFormat);
		#endregion

		private delegate void DelegateLatestCreatedClipChanged(CClipSummary _LatestClip);
		private delegate void DelegateImgModeChanged(RenlaNix.CIPRemoteConstants.LsmChannelImgMode _ImgMode);

		private delegate void DelegateDisplayTCTypeChanged(RenlaNix.CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType);

		/// <summary>
		/// End cue and post roll statuses are sent as bytes, and their durations as ushort.
		/// </summary>
		private delegate void DelegateEndCueStatusChanged(byte _status);
		private delegate void DelegateEndCueDurationChanged(ushort _duration);
		private delegate void DelegatePostRollStatusChanged(byte _status);
		private delegate void DelegatePostRollDurationChanged(ushort _duration);

		private delegate void DelegateRecStatusChanged(byte _RecStatus);
		private delegate void DelegateAsRunLogSatusChanged(byte _status);
		private delegate void DelegatePostRollPlayingSatusChanged(byte _status);

		/// <summary>
		/// Used for both the on-air and the next playlist element updates, each carrying an element
		/// ID.
		/// </summary>
		private delegate void DelegateElemPlsChanged(int _PlaylistElemID);
		private delegate void DelegateElemPlsABRollUpdateChanged(int _PlaylistElemID);
		
		#endregion

		#region ChannelList
		/// <summary>
		/// Lists every player that shares the current channel's MSList ID or FillKey ID, ordered by
		/// MSList position. Any failure is logged and returns an empty or partly filled list, never
		/// null.
		/// </summary>
		public List<CChannelInfos> GetAllLinkedPlayer()
		{
			CIpRemoteDb.CIpRemoteDb db = null;
			List<CChannelInfos> pLinkChannelList = new List<CChannelInfos>();

			SqlDataReader reader = null;
			try{
				db = new CIpRemoteDb.CIpRemoteDb("GetAllLinkedPlayer", m_LogType);

				string request = "select Player.Name, Player.MSListID, Player.FillKeyId, Player.MSListType, Player.FillKeyType, Player.MSListPos, Player.FillKeyPos from Player where MSListID = @1 OR FillKeyId = @2 order by Player.MSListPos";

				// @1 is compared with MSListID and @2 with FillKeyId, so the argument order must
				// match the request.
				TorvoLinReturnDefinition.TorvoLinCode ret = db.Select(ref reader, request, this.CurrentChannelInfo.MSListID, this.CurrentChannelInfo.FillKeyID);

				// Rows are read only when Select reports OK. Otherwise the list comes back empty.
				if(ret == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
				{
					while(reader.Read())
					{
						CChannelInfos infos = new CChannelInfos();

						infos.DefaultName = reader.GetString(0);              // Control Name
						// NULL numeric columns become 0, so 0 stands for "not set" in the returned
						// infos.
						infos.MSListID = reader.IsDBNull(1) ? 0 : reader.GetInt32(1);         // MS List
						infos.FillKeyID = reader.IsDBNull(2) ? 0 : reader.GetInt32(2);         // Fill Key
						infos.MSListType = reader.IsDBNull(3) ? (byte)0 : reader.GetByte(3);  // MSList Type
						infos.FillKeyType = reader.IsDBNull(4) ? (byte)0 : reader.GetByte(4); // FillKey Type
						infos.MSListPos = reader.IsDBNull(5) ? (byte)0 : reader.GetByte(5);   // MSList Position
						infos.FillKeyPos = reader.IsDBNull(6) ? (byte)0 : reader.GetByte(6);  // FillKey Position

						pLinkChannelList.Add(infos);
					}
				}
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				// Cleanup has its own try so that a failure while closing is logged and cannot
				// replace the list being returned.
				try
				{
					if(reader != null)
					{
						reader.Close();
						reader = null;
					}
					if(db != null)
					{
						// Destroy runs after the reader is closed, so the reader is never left
						// open on a connection that has been released.
						db.Destroy();
						db = null;
					}
				}
				catch(Exception e)
				{
					CLog.Log.AddException(m_LogType, e);
				}
			}

			return pLinkChannelList;
		}

		/// <summary>
		/// Returns the name of the player paired with the current channel in PGM/PRV mode. It
		/// returns an empty string when the channel is null or not in that mode, when no row
		/// matches, when the name is NULL, or when the query fails.
		/// </summary>
		public string GetPgmOrPrvPlayer()
		{
			CIpRemoteDb.CIpRemoteDb db = null;
			SqlDataReader dataReader = null;
			object pNameRes = null;
			int iNumPgmPrvPlayer = 0;
			string sPlayerName = "";

			try{
				string pgmPrvRequest = "Select Name from PlayerItem where LsmSerialNum = @1 and Num = @2";

				db = new CIpRemoteDb.CIpRemoteDb("GetPgmOrPrvPlayer", m_LogType);
				if(this.CurrentChannelInfo != null && this.CurrentChannelInfo.IsPgmPrvMode())
				{
					//channel in pgm or prv are maspped to  either R3/R4,R5/R6, R7/R8, R9/R10
					//for R3,R5,R7,R9, we need to find data in the next channel
					// otherwise the previous one.
					if( Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.P_PGM)== this.CurrentChannelInfo.PgmPrvType)
					{
						iNumPgmPrvPlayer = this.CurrentChannelInfo.ChannelNum + 1;
					}else
					{
						iNumPgmPrvPlayer = this.CurrentChannelInfo.ChannelNum - 1;
					}
					
					// The name is kept only when the scalar call reports OK and the value is not
					// DBNull. Any other result leaves the empty string.
					if(db.Scalar(ref pNameRes, pgmPrvRequest, this.CurrentChannelInfo.LsmSerialNumber, iNumPgmPrvPlayer)== (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
					{
						if(pNameRes != null && pNameRes != DBNull.Value )
							sPlayerName = (string)pNameRes;
					}
				}
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				// Errors raised during cleanup are logged and swallowed, so the method still
				// returns the name it found.
				try
				{
					if(dataReader != null)
					{
						dataReader.Close();
						dataReader = null;
					}
					if(db != null)
					{
						db.Destroy();
						db = null;
					}
				}
				catch(Exception e)
				{
					CLog.Log.AddException(m_LogType, e);
				}
			}
			return sPlayerName;
		}
		#endregion

		/// <summary>
		/// Return ElemPLaysitPosFromID by providing LsmPlaylistNum, LsmSerialNum and using PlaylistElemNum.
		/// </summary>
		/// <param name="_LsmSerialNum"></param>
		/// <param name="_LsmPlaylistNum"></param>
		/// <param name="_PlaylistElemNum"></param>
		/// <returns>Playlist Position</returns>
		public static int GetElemPlaylistPosFromID(int _LsmSerialNum, int _LsmPlaylistNum, int _PlaylistElemNum)
		{
			CIpRemoteDb.CIpRemoteDb db = null;
			int iElemPlaylistID = 0;

			try
			{
				db = new CIpRemoteDb.CIpRemoteDb("PlayerControler - GetPlaylistID", m_LogType);
				object res = null;

				string PlayPlaylistRequest = "Select Position from PlaylistItem, PlaylistElem " +
					" where PlaylistItem.ID=PlaylistElem.PlaylistItemID " +
					" AND PlaylistItem.LsmPlaylistNum = @1 and PlaylistItem.LsmSerialNum = @2 AND PlaylistElemNum=@3 AND PlaylistItem.SQLStatus = @4";

				// The SQL parameters are passed in a different order from the method arguments: @1
				// is the playlist number and @2 is the serial number.
				if(db.Scalar(ref res, PlayPlaylistRequest, _LsmPlaylistNum, _LsmSerialNum, _PlaylistElemNum, (byte)RenlaNix.CIPRemoteConstants.SQLStatus.SQL_LIVE) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
				{
					if(res != null && !(res is DBNull))
					{
						// The boxed result is unboxed as short, so the Position column must come
						// back as a 16-bit value. Any other type throws here, and the catch then
						// leaves the result at 0.
						iElemPlaylistID = (short)res;
					}
					else
						iElemPlaylistID = -1;
				}
				else
					iElemPlaylistID = -1;
				
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				// A failure in Destroy is logged only and does not change the position already
				// computed.
				try
				{
					if(db != null)
					{
						db.Destroy();
						db = null;
					}
				}
				catch(Exception e)
				{
					CLog.Log.AddException(m_LogType, e);
				}
			}
			return iElemPlaylistID;
		}
		
		/// <summary>
		/// Finds the element number in one live playlist that matches the given element. It looks
		/// first by ElemGuid and then by IpdPosition. It returns 0 when neither lookup gives a
		/// positive int or when an exception is logged.
		/// </summary>
		public static int GetCorrespondingElemIDForThisPlaylist(IpdDataObject.PlaylistElem _elem, byte _numpls, uint _LsmSerialNum)
		{
			CIpRemoteDb.CIpRemoteDb db = null;
			SqlDataReader dataReader = null;
			string requestGUID = "Select PlaylistElem.PlaylistElemNum from PlaylistElem, PlaylistItem where (ElemGuid =@1) ";
			requestGUID += "and PlaylistItem.LsmPlaylistNum = @2 and PlaylistItem.LsmSerialNum = @3 AND PlaylistItem.SQLStatus = @4 and PlaylistElem.PlaylistItemID = PlaylistItem.ID";

			string requestPosition = "Select PlaylistElem.PlaylistElemNum from PlaylistElem, PlaylistItem where (IpdPosition =@1) ";
			requestPosition += "and PlaylistItem.LsmPlaylistNum = @2 and PlaylistItem.LsmSerialNum = @3 AND PlaylistItem.SQLStatus = @4 and PlaylistElem.PlaylistItemID = PlaylistItem.ID";

			int iRetValue = 0;
			object objRetValue = null;
			try
			{
				db = new CIpRemoteDb.CIpRemoteDb("GetCorrespondingGUIDForAllPlaylist", m_LogType);
				db.Scalar(ref objRetValue, requestGUID, _elem.ElemGuid.Value, _numpls,_LsmSerialNum, (byte)RenlaNix.CIPRemoteConstants.SQLStatus.SQL_LIVE);
				// Only a positive int counts as a match. A NULL, a missing row, a value of another
				// type or a value of 0 or less falls through to the position lookup.
				if(objRetValue != DBNull.Value && objRetValue is int && (int)objRetValue > 0)
					iRetValue = (int)objRetValue;
				else
				{
					// find from Position
					db.Scalar(ref objRetValue, requestPosition, _elem.IpdPosition.Value, _numpls,_LsmSerialNum, (byte)RenlaNix.CIPRemoteConstants.SQLStatus.SQL_LIVE);
					if(objRetValue != DBNull.Value && objRetValue is int && (int)objRetValue > 0)
						iRetValue = (int)objRetValue;
				}
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				// Cleanup errors are swallowed, so the caller always receives iRetValue.
				try
				{
					if(dataReader != null)
					{
						dataReader.Close();
						dataReader = null;
					}
					if(db != null)
					{
						db.Destroy();
						db = null;
					}
				}
				catch(Exception e)
				{
					CLog.Log.AddException(m_LogType, e);
				}
			}

			return iRetValue;
		}

		/// <summary>
		/// Same GUID-then-position search as the element-number lookup, but limited to one playlist
		/// row ID and returning Position. It does not filter on SQL status.
		/// </summary>
		public static int GetCorrespondingElemPositionForThisElemGuid(IpdDataObject.PlaylistElem _elem, int plID)
		{
			CIpRemoteDb.CIpRemoteDb db = null;
			SqlDataReader dataReader = null;
			string requestGUID = "Select PlaylistElem.Position from PlaylistElem, PlaylistItem where (ElemGuid =@1) ";
			requestGUID += "and PlaylistItem.ID = @2 and PlaylistElem.PlaylistItemID = PlaylistItem.ID";

			string requestPosition = "Select PlaylistElem.Position from PlaylistElem, PlaylistItem where (IpdPosition =@1) ";
			requestPosition += "and PlaylistItem.ID = @2 and PlaylistElem.PlaylistItemID = PlaylistItem.ID";

			int iRetValue = 0;
			object objRetValue = null;
			try
			{
				db = new CIpRemoteDb.CIpRemoteDb("GetCorrespondingGUIDForAllPlaylist", m_LogType);
				db.Scalar(ref objRetValue, requestGUID, _elem.ElemGuid.Value, plID);
				// Position is expected as Int16 here. A value of any other type, or one of 0 or
				// less, counts as no match and leads to the position lookup.
				if(objRetValue != DBNull.Value && objRetValue is Int16 && (Int16)objRetValue > 0)
					iRetValue = (Int16)objRetValue;
				else
				{
					// find from Position
					db.Scalar(ref objRetValue, requestPosition, _elem.IpdPosition.Value, plID);
					if(objRetValue != DBNull.Value && objRetValue is Int16 && (Int16)objRetValue > 0)
						iRetValue = (Int16)objRetValue;
				}
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				// Cleanup errors are logged only and the position found is still returned.
				try
				{
					if(dataReader != null)
					{
						dataReader.Close();
						dataReader = null;
					}
					if(db != null)
					{
						db.Destroy();
						db = null;
					}
				}
				catch(Exception e)
				{
					CLog.Log.AddException(m_LogType, e);
				}
			}

			return iRetValue;
		}

		/// <summary>
		/// Returns the first HARD element at this position in the playlist found by number and
		/// serial number. When the playlist does not load, no row matches, or an exception is
		/// logged, it returns a new default element, never null.
		/// </summary>
		public static IpdDataObject.PlaylistCtrlPlaylistElem GetCorrespondingElemPForThisPosition(ushort _Position, byte _numpls, int _LsmSerialNum)
		{
			IpdDataObject.PlaylistCtrlPlaylistElem elem = new IpdDataObject.PlaylistCtrlPlaylistElem();
			List<IpdDataObject.PlaylistCtrlPlaylistElem> listElem = new List<IpdDataObject.PlaylistCtrlPlaylistElem>();
			try
			{
				// get corresponding Item ID
				IpdDataObject.PlaylistItem playlistcli = new IpdDataObject.PlaylistItem();
				// The byte playlist number is widened to short to fill the playlist key used by
				// LoadFromDB.
				playlistcli.LsmPlaylistNum.Value = (short)_numpls;
				playlistcli.LsmSerialNum.Value = _LsmSerialNum;

				if(playlistcli.LoadFromDB(false))
				{
					string request = "Select * from PlaylistElem where PlaylistItemID = @1 and Position =@2 and ElemType = @3";

					elem.SelectFromDB(request, new object[] { playlistcli.ID.Value, _Position, RenlaNix.CIPRemoteConstants.ElemPlsType.HARD }, false, out listElem);
					// Only the first matching row is used if several elements share this position.
					if(listElem.Count > 0)
						return listElem[0];
				}
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			return elem;
		}

		/// <summary>
		/// Called by Gui to be pass on ControlPlaylist
		/// </summary>
		public delegate void ElemPlaylistLoadedChangedHandler(int _PlaylistID, int _ElemPlaylistID);

		/// <summary>
		/// Called by Gui to be anounce on player panel
		/// </summary>
		public delegate void ChannelLockStateChangedHandler();

		/// <summary>
		/// Called by Gui to be pass on ControlPlaylist
		/// </summary>
		public delegate void ClipIDChangedHandler(int _clipID, bool _isTrain, int _serialNum, int _channelNumber);

		/// <summary>
		/// Delegate used to know that one linked channel has changed
		/// </summary>
		public delegate void LinkedChannelChangedHandler();

		/// <summary>
		/// Event indicating if the channel is now linked to a different PlaylistPlayer.
		/// </summary>
		public delegate void PlayerControllerLinkChangedHandler(int _lsmSerialNum, int _Num);

		/// <summary>
		/// Event indicating if the channel is now ready or not (activex player created)
		/// </summary>
		public delegate void PlayerReadyStateChangedHandler(bool _PlayerIsNowReady);

		/// <summary>
		/// Event indicating if the channels OCX is destroyed
		/// </summary>
		public delegate void PlayerOCXDestroyedHandler();
	}
}
