/*
 * Declares contracts that controller logic and its dialog views share: the XFile service-logic
 * interface, the button, option and answer sets for message boxes, and the view interfaces for
 * choice forms, the message box and the metadata dialogs. Each view interface extends
 * ICtrlLogicActionView and the XFile interface extends ICtrlLogicActionSL, so all of them plug
 * into the Logic action framework. Most XFile operations take a Guid for the owner window first
 * and report through ReturnCode or ReturnCodeGeneric. The three namespaces hold types only, with
 * no state or behaviour of their own.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;
using System.Windows.Input;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;




// ================================ Controler ================================
namespace TORBETOR.IPDirector.Controler.CtrlLogicXFileSL
{
	#region IN - ICtrlLogicXFileSL
	/// <summary>
	/// Service-logic side of XFile: read access to targets, XML units and default storages, plus
	/// the transfer, archive, restore, copy and directory operations that act on them.
	/// </summary>
	internal interface ICtrlLogicXFileSL : CtrlLogicAction.ICtrlLogicActionSL
	{
		int GetTargetsLocalRevision();
		ICtrlObservableCollection<ICtrlTarget> GetTargets();
		ICtrlObservableCollection<ICtrlTarget> GetTargetsToDelete();
		ICtrlObservableCollection<ICtrlXMLUnit> GetXMLUnits();
		/// <summary>
		/// The storage comes back wrapped in ReturnCodeGeneric, so callers check the code before
		/// using the value.
		/// </summary>
		ReturnCodeGeneric<ICtrlStorage> GetDefaultNearline();
		ReturnCodeGeneric<ICtrlStorage> GetDefaultXT();
		bool CanIViewMediaMgmtViews();
		/// <summary>
		/// The history calls pick jobs in different ways: by job-history IDs, by a flag limiting
		/// them to the caller's own transfers, or by that flag plus a list of selected element IDs.
		/// </summary>
		ReturnCode CancelTransfertHistoryJob(Guid _windowsOwner, IList<int> _targetJobHistoryIds);
		ReturnCode ClearTransfertHistory(Guid _windowsOwner, bool _MyTransfertOnly);
		ReturnCode DeleteSelectedTransfert(Guid _windowsOwner, bool _MyTransfertOnly, IList<int> _SelectedElemsID);
		/// <summary>
		/// Two overloads: this one has no timecodes, and the next adds _TcIn and _TcOut for a
		/// bounded range.
		/// </summary>
		ReturnCode BackupToNearline(Guid _windowsOwner, int _DirectoryID, CtrlFilter.CtrlElementType _ElementType, List<int> _IDs, CtrlLogicPlayerSF.ICtrlLogicPlayerSF _Player, bool _UsePlayerTC);
		ReturnCode BackupToNearline(Guid _windowsOwner, int _DirectoryID, CtrlFilter.CtrlElementType _ElementType, List<int> _IDs, CtrlLogicPlayerSF.ICtrlLogicPlayerSF _Player, bool _UsePlayerTC, TimeCode _TcIn, TimeCode _TcOut);
		/// <summary>
		/// Optional parameters come before the params array. Trailing integers passed by position
		/// bind to the optional parameters first where they convert, so IDs are safest passed by
		/// name or with every optional argument given.
		/// </summary>
		ReturnCode CopyAssetItemToDirectory(Guid _windowsOwner, int _directoryID, TimeCode _tcIn = null, TimeCode _tcOut = null, bool _silentMode = false, bool _withMessage = false, params int[] _assetItemIDs);
		ReturnCode CopyAssetToDirectory(Guid _windowsOwner, int _directoryID, TimeCode _tcIn = null, TimeCode _tcOut = null, bool _silentMode = false, bool _withMessage = false, params int[] _assetIDs);
		ReturnCode DeleteSelected(Guid _windowsOwner, bool _OnlyForCurrentUser, ICtrlObservableCollection<ICtrlTargetHistoryJob> _jobs);
		ReturnCode DeleteSelected(Guid _windowsOwner, bool _OnlyForCurrentUser, List<int> _jobIDs);
		ReturnCode DeleteDirectory(Guid _windowsOwner, ICtrlDirectory _directory);
		ReturnCode DeleteMediaItem(Guid _windowsOwner, params int[] _MediaItemIDs);
		ReturnCode CopyMediaItem(Guid _windowsOwner, int _DirectoryDestination, params int[] _MediaItemIDs);
		ReturnCode MoveMediaItem(Guid _windowsOwner, int _DirectoryDestination, params int[] _MediaItemIDs);
		/// <summary>
		/// 255 is byte.MaxValue and is the default for page and bank. Integer constants from 0 to
		/// 255 given by position after the serial number land in _DestinationPage and
		/// _DestinationBank before they could reach the ID array.
		/// </summary>
		ReturnCode CopyAssetToGigabit(Guid _windowsOwner, uint _DestinationSerialNum, byte _DestinationPage = 255, byte _DestinationBank = 255, TimeCode _tcIn = null, TimeCode _tcOut = null, int[] _ForcedAssetItemIDs = null, params int[] _AssetIDs);
		ReturnCode CopyAssetItemToGigabit(Guid _windowsOwner, uint _DestinationSerialNum, byte _DestinationPage = 255, byte _DestinationBank = 255, TimeCode _tcIn = null, TimeCode _tcOut = null, int[] _ForcedAssetItemIDs = null, params int[] _AssetItemIDs);
		ReturnCode CopyPlaylistToGigabit(Guid _windowsOwner, uint _DestinationSerialNum, byte _DestinationPage = 255, byte _DestinationBank = 255, params int[] _IDs);
		ReturnCode CopyTimelineToGigabit(Guid _windowsOwner, uint _DestinationSerialNum, byte _DestinationPage = 255, byte _DestinationBank = 255, params int[] _IDs);
		ReturnCode CopyEditToGigabit(Guid _windowsOwner, uint _DestinationSerialNum, byte _DestinationPage = 255, byte _DestinationBank = 255, params int[] _IDs);
		ReturnCode CreateThumbnailForLogs(Guid _windowsOwner, List<ICtrlLog> _logs, ICtrlMedia _media = null, bool _launchXFileError = true);
		ReturnCode CreateThumbnailForLogs(Guid _windowsOwner, List<int> _logs, ICtrlMedia _media = null, bool _launchXFileError = true);
		ReturnCode CreateDirectory(Guid _windowsOwner, ICtrlDirectory _ParentDirectory);
		ReturnCode RenameDirectory(Guid _windowsOwner, ICtrlDirectory _directory);
		ReturnCode RestoreAsset(Guid _windowsOwner, uint _DestinationSerialNum, byte _DestinationPage = 255, byte _DestinationBank = 255, short _DestinationLsmID = 32767, char _DestinationCam = '\uFFFF', TimeCode _tcIn = null, TimeCode _tcOut = null, CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode = new CIPRemoteConstants.RestoreAssetMode(), string _OperationID = "", bool _restoreInAnotherAsset = false, string _VarID = "", int _UserID = -1, List<int> _allSelectedAsset = null, bool _WithMessage = false, params int[] _AssetIDs);
		/// <summary>
		/// Unlike RestoreAsset, _DestinationPage has no default here, so every caller must give the
		/// serial number and page.
		/// </summary>
		ReturnCode RestoreAssetItem(Guid _windowsOwner, uint _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank = 255, short _DestinationLsmID = 32767, char _DestinationCam = '\uFFFF', int _RestoreFromPlaylistElemID = -1, TimeCode _tcIn = null, TimeCode _tcOut = null, string _OperationID = "", string _VarID = "", int _UserID = -1, bool _WithMessage = false, params int[] _AssetItemIDs);
		/// <summary>
		/// Overload that names the destination through an ICtrlIDLSMEx and a forced LSM byte
		/// instead of the serial/page/bank/LSM/cam set.
		/// </summary>
		ReturnCode RestoreAssetItem(Guid _windowsOwner, ICtrlIDLSMEx _lsmex, byte _forceIDLsm, TimeCode _tcIn = null, TimeCode _tcOut = null, bool _WithMessage = false, params int[] _AssetItemIDs);
		ReturnCode ArchiveDefault(Guid _windowsOwner, int[] _ClipsID);
		ReturnCode ArchiveAsset(Guid _windowsOwner, int _TargetID, List<int> _AssetIDs);
		ReturnCode ArchiveAsset(Guid _windowsOwner, int _TargetID, List<int> _AssetIDs, int _UserID, TimeCode _TcIn, TimeCode _TcOut);
		ReturnCode ArchiveAssetItem(Guid _windowsOwner, int _TargetID, List<int> _AssetIDs);
		ReturnCode ArchiveAssetItem(Guid _windowsOwner, int _TargetID, List<int> _AssetIDs, int _UserID, TimeCode _TcIn, TimeCode _TcOut);
		/// <summary>
		/// Three ArchiveAssetItem overloads: plain, with user and timecodes, and with user,
		/// timecodes and the guard-band flag.
		/// </summary>
		ReturnCode ArchiveAssetItem(Guid _windowsOwner, int _TargetID, List<int> _AssetIDs, int _UserID, TimeCode _TcIn, TimeCode _TcOut, bool _WithGuardBands);
		ReturnCode ArchivePlaylist(Guid _windowsOwner, int _TargetID, List<int> _AssetIDs, CIPRemoteConstants.DragDropItemType _itemType, bool _IsDirectory);
		/// <summary>
		/// Takes two timecode pairs, _TCIN/_TCOUT and the _TOD pair, together with the target
		/// object itself rather than a target ID.
		/// </summary>
		ReturnCode MakeShortStream(Guid _windowsOwner, List<int> _AssetItemIDs, TimeCode _TCIN, TimeCode _TCOUT, TimeCode _TCIN_TOD, TimeCode _TCOUT_TOD, ICtrlTarget _Target);
		/// <summary>
		/// The only archive call that returns an int payload inside ReturnCodeGeneric.
		/// </summary>
		ReturnCodeGeneric<int> ArchiveBinAsEDL(Guid _windowsOwner, int _targetID, int _binID);
		ReturnCode AddArchiveTarget(Guid _windowsOwner);
		ReturnCode RemoveArchiveTarget(Guid _windowsOwner);
		ReturnCode StopRescanDirectory(Guid _windowsOwner, ICtrlDirectory _directory);
		ReturnCode RescanDirectory(Guid _windowsOwner, ICtrlDirectory _directory, bool _withSubDirectory, bool _fullRescan);
		ReturnCode GrabInDefaultPathAction(Guid _windowsOwner, int AssetItemId);
		ReturnCode GrabThumbnailAction(Guid _windowsOwner, int[] _AssetItemIDsToGrab);
	}
	#endregion IN - ICtrlLogicXFileSL
} // TORBETOR.IPDirector.Controler.CtrlLogicXFileSL

namespace TORBETOR.IPDirector.Controler.CtrlMessageBox
{
	#region EN - CtrlMessageBoxButton
	/// <summary>
	/// Explicit values 0 to 4 keep casts from int stable; default(CtrlMessageBoxButton) is OK.
	/// </summary>
	internal enum CtrlMessageBoxButton
	{
		OK = 0,
		OKCancel = 1,
		YesNo = 2,
		YesNoCancel = 3,
		YesYesToAllNoNoToAll = 4,
		// Other spellings of the same sets, as the callers name them.
		Ok = OK,
		/// <summary>
		/// Aliases share their member's value, so a switch cannot list an alias and its member as
		/// separate cases (duplicate labels). ToString on a shared value gives one of the names,
		/// and which one is not specified.
		/// </summary>
		eOk = OK,
		OkCancel = OKCancel,
		YESNO = YesNo,
		YesNoYesToAllNoToAll = YesYesToAllNoNoToAll,
		YesAllNoCancel = YesYesToAllNoNoToAll,
	} // CtrlMessageBoxButton
	#endregion EN - CtrlMessageBoxButton

	#region EN - CtrlMessageBoxOptions
	/// <summary>
	/// None is what most callers pass to SetParameters; MessageOnly is passed for the questions of a Logic action.
	/// </summary>
	internal enum CtrlMessageBoxOptions
	{
		None = 0,
		MessageOnly = 1,
	} // CtrlMessageBoxOptions
	#endregion EN - CtrlMessageBoxOptions

	#region EN - CtrlMessageBoxResult
	/// <summary>
	/// Explicit values 0 to 5; default(CtrlMessageBoxResult) is OK, so an unset result reads as OK.
	/// </summary>
	internal enum CtrlMessageBoxResult
	{
		OK = 0,
		Cancel = 1,
		Yes = 2,
		No = 3,
		YesToAll = 4,
		NoToAll = 5,
		// Other spellings of the same answers, as the callers name them.
		Ok = OK,
		YES = Yes,
		YesForAll = YesToAll,
		/// <summary>
		/// Several aliases map onto YesToAll and NoToAll. Comparing a result with any of them
		/// matches the same answer.
		/// </summary>
		Yes1of2 = YesToAll,
		NoForAll = NoToAll,
		NoToAsk = NoToAll,
		No1of2 = NoToAll,
	} // CtrlMessageBoxResult
	#endregion EN - CtrlMessageBoxResult

	#region IN - ICtrlFormFourChoice
	/// <summary>
	/// View with four command buttons, each with its own label and enabled flag, plus a read-only
	/// name of the focused button.
	/// </summary>
	internal interface ICtrlFormFourChoice : CtrlLogicAction.ICtrlLogicActionView
	{
		ICommand Button1Command {get; }
		ICommand Button2Command {get; }
		ICommand Button3Command {get; }
		ICommand Button4Command {get; }
		/// <summary>
		/// The labels are typed ReturnCode, while ICtrlFormTwoChoice uses strings.
		/// </summary>
		ReturnCode Button1Label {get; set; }
		ReturnCode Button2Label {get; set; }
		ReturnCode Button3Label {get; set; }
		ReturnCode Button4Label {get; set; }
		bool Button1Enabled {get; set; }
		bool Button2Enabled {get; set; }
		bool Button3Enabled {get; set; }
		bool Button4Enabled {get; set; }
		string FocusedButton {get; }
	} // ICtrlFormFourChoice
	#endregion IN - ICtrlFormFourChoice

	#region IN - ICtrlFormTwoChoice
	/// <summary>
	/// Two-button version of the choice form, with string labels.
	/// </summary>
	internal interface ICtrlFormTwoChoice : CtrlLogicAction.ICtrlLogicActionView
	{
		ICommand Button1Command {get; }
		ICommand Button2Command {get; }
		string Button1Label {get; set; }
		string Button2Label {get; set; }
		bool Button1Enabled {get; set; }
		bool Button2Enabled {get; set; }
	} // ICtrlFormTwoChoice
	#endregion IN - ICtrlFormTwoChoice

	#region IN - ICtrlMessageBox
	/// <summary>
	/// The view exposes caption, text and dialog buttons read-only; SetParameters is the one member
	/// that takes them in.
	/// </summary>
	internal interface ICtrlMessageBox : CtrlLogicAction.ICtrlLogicActionView
	{
		string Caption {get; }
		string Text {get; }
		List<GraphicsLayer.GfxWPFControls.GfxDialogButton> DialogButtons {get; }
		/// <summary>
		/// Holds the chosen answer as one of the ICtrlAnswerItem objects, not as a
		/// CtrlMessageBoxResult value.
		/// </summary>
		ICtrlAnswerItem MessageBoxAnswerResult {get; set; }
		/// <summary>
		/// Buttons and the default are given as answer items, not as CtrlMessageBoxButton. The icon
		/// uses WPF's MessageBoxImage.
		/// </summary>
		void SetParameters(string _messageBoxText, string _caption, List<CtrlData.ICtrlAnswerItem> _answerButtons, System.Windows.MessageBoxImage _icon, CtrlData.ICtrlAnswerItem _defaultResult, CtrlMessageBox.CtrlMessageBoxOptions _options);
		/// <summary>
		/// Typed on ICtrlMessageBox with an IEmpty payload, so the event itself carries no data
		/// about what changed.
		/// </summary>
		event Infrastructure.InfraLibrary.IPEvent<ICtrlMessageBox, Infrastructure.InfraLibrary.IEmpty>.IPEventEventHandler eParameterChanged;
	} // ICtrlMessageBox
	#endregion IN - ICtrlMessageBox
} // TORBETOR.IPDirector.Controler.CtrlMessageBox

namespace TORBETOR.IPDirector.Controler.CtrlMetaData
{
	#region IN - ICtrlAddNewComboValue
	/// <summary>
	/// Dialog for entering one new value, with a label, the text and OK/Cancel commands.
	/// </summary>
	internal interface ICtrlAddNewComboValue : CtrlLogicAction.ICtrlLogicActionView
	{
		ICommand CancelCommand {get; }
		string Label {get; set; }
		string NewValue {get; set; }
		ICommand OKCommand {get; }
	} // ICtrlAddNewComboValue
	#endregion IN - ICtrlAddNewComboValue

	#region IN - ICtrlChooseColumns
	internal interface ICtrlChooseColumns : CtrlLogicAction.ICtrlLogicActionView
	{
		ICommand AddCommand {get; }
		ICommand CancelCommand {get; }
		ICommand DownCommand {get; }
		ICommand OKCommand {get; }
		ICommand RemoveCommand {get; }
		ICommand SaveExportProfileCommand {get; }
		ICommand UpCommand {get; }
		ICtrlCSVColumnPosibilities Columns {get; set; }
		/// <summary>
		/// Written with its namespace because both System.Collections.ObjectModel and InfraLibrary
		/// are imported; a bare ObservableCollection would be ambiguous and would not compile.
		/// </summary>
		Infrastructure.InfraLibrary.ObservableCollection<ICtrlCSVTreeItem> SelectedNodes {get; set; }
	} // ICtrlChooseColumns
	#endregion IN - ICtrlChooseColumns

	#region IN - ICtrlChooseProfile
	/// <summary>
	/// SelectedCSVProfile is read-only, while the Profiles list and the ApplyTo setting can be
	/// replaced from outside.
	/// </summary>
	internal interface ICtrlChooseProfile : CtrlLogicAction.ICtrlLogicActionView
	{
		ICommand CancelCommand {get; }
		ICommand DeleteCommand {get; }
		ICommand SelectCommand {get; }
		ICtrlCSVProfile SelectedCSVProfile {get; }
		ICtrlObservableCollection<ICtrlCSVProfile> Profiles {get; set; }
		CIPRemoteConstants.CsvProfileApplyToType ApplyTo {get; set; }
		string LabelChoose {get; }
	} // ICtrlChooseProfile
	#endregion IN - ICtrlChooseProfile

	#region IN - ICtrlConfirmImportProfile
	/// <summary>
	/// Carries three bool options and two update-type enums side by side, plus two apply commands
	/// for the current profile or for all of them.
	/// </summary>
	internal interface ICtrlConfirmImportProfile : CtrlLogicAction.ICtrlLogicActionView
	{
		bool ApplyBoth {get; set; }
		ICommand ApplyCommand {get; }
		bool ApplyNew {get; set; }
		ICommand ApplyToAllCommand {get; }
		string Message {get; set; }
		bool NoUpdate {get; set; }
		string ProfileName {get; set; }
		CIPRemoteConstants.ApplyProfileType UFApplyType {get; set; }
		CIPRemoteConstants.UFUpdateType UFUpdateType {get; set; }
	} // ICtrlConfirmImportProfile
	#endregion IN - ICtrlConfirmImportProfile

	#region IN - ICtrlDeleteOption
	internal interface ICtrlDeleteOption : CtrlLogicAction.ICtrlLogicActionView
	{
		ICommand CancelCommand {get; }
		ICommand DeleteCommand {get; }
		ICommand MarkCommand {get; }
		string Message {get; set; }
		string ProfileName {get; set; }
	} // ICtrlDeleteOption
	#endregion IN - ICtrlDeleteOption

	#region IN - ICtrlImportResult
	internal interface ICtrlImportResult : CtrlLogicAction.ICtrlLogicActionView
	{
		ICommand OKCommand {get; }
		string Result {get; set; }
	} // ICtrlImportResult
	#endregion IN - ICtrlImportResult

	#region IN - ICtrlMetaData
	/// <summary>
	/// Profile and value operations for the metadata view. Loads and saves report success as a bool
	/// inside ReturnCodeGeneric, so the code and the bool are both worth checking.
	/// </summary>
	internal interface ICtrlMetaData : CtrlLogicAction.ICtrlLogicActionView
	{
		void ResetProfile();
		/// <summary>
		/// Load variants: by profile ID, the default for a type, or a user's current profile.
		/// </summary>
		ReturnCodeGeneric<bool> LoadProfile(int _IdProfile, CIPRemoteConstants.ProfileType _Type);
		ReturnCodeGeneric<bool> LoadDefaultProfile(CIPRemoteConstants.ProfileType _Type);
		ReturnCodeGeneric<bool> LoadCurrentProfile(int _UserID, CIPRemoteConstants.ProfileType _Type);
		ReturnCodeGeneric<bool> SaveCurrentProfile(int _UserID);
		ReturnCodeGeneric<bool> SaveProfileAsCurrentProfiles(int _UserID, int _DefaultProfileID, int _DefaultLsProfileID);
		ReturnCodeGeneric<bool> LoadValues(int _ObjectID);
		ReturnCodeGeneric<bool> LoadCurrentValues(CtrlData.ICtrlMetaDataProfile _Profile, CIPRemoteConstants.ProfileType _Type);
		ReturnCodeGeneric<bool> LoadCurrentValues(CtrlData.ICtrlMetaDataProfile _Profile, CIPRemoteConstants.ProfileType _Type, int _LogsheetID);
		ReturnCodeGeneric<bool> ExportProfile(string _DialogTitle, List<CtrlData.ICtrlMetaDataProfile> _profiles);
		/// <summary>
		/// Returns a string in ReturnCodeGeneric; ImportProfile has an overload taking a filename
		/// string and one taking nothing.
		/// </summary>
		ReturnCodeGeneric<string> PromptForImportProfile();
		void ImportProfile();
		void ImportProfile(string _filename);
	} // ICtrlMetaData
	#endregion IN - ICtrlMetaData

	#region IN - ICtrlMetadataValues
	/// <summary>
	/// Unlike its neighbours this interface is public. C# then requires ICtrlMetaDataProfile,
	/// ICtrlObservableCollection, ICtrlLogicMetaDataSL and ICtrlLogicActionView to be public too,
	/// or the build fails.
	/// </summary>
	public interface ICtrlMetadataValues : CtrlLogicAction.ICtrlLogicActionView
	{
		ICtrlObservableCollection<ICtrlMetaDataProfile> Profiles {get; }
		/// <summary>
		/// Exposes the metadata service logic through the view, so callers holding only the view
		/// can reach it.
		/// </summary>
		CtrlLogicMetaDataSL.ICtrlLogicMetaDataSL LogicMetaDataSL {get; }
		ICtrlMetaDataProfile CurrentProfile {get; set; }
		void SetCurrentProfileFromView(ICtrlMetaDataProfile _profile);
		void SetIsMultiEditMode(bool _Mode);
		event Infrastructure.InfraLibrary.IPEvent<ICtrlMetadataValues, ICtrlMetaDataProfile>.IPEventEventHandler eCurrentProfileChanged;
	} // ICtrlMetadataValues
	#endregion IN - ICtrlMetadataValues

	#region IN - ICtrlNewName
	/// <summary>
	/// Rename-style dialog: a Name string with OK and Cancel commands.
	/// </summary>
	internal interface ICtrlNewName : CtrlLogicAction.ICtrlLogicActionView
	{
		ICommand CancelCommand {get; }
		string Name {get; set; }
		ICommand OKCommand {get; }
	} // ICtrlNewName
	#endregion IN - ICtrlNewName
} // TORBETOR.IPDirector.Controler.CtrlMetaData
