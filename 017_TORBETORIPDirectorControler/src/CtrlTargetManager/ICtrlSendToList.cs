using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Diagnostics.CodeAnalysis;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlTargetManager
{
	/// <summary>
	/// View-model contract for the send-to picker. One dialog offers bins, playlists, nearline
	/// directories, XT servers and several target kinds, and the Display flags choose which
	/// sections are shown.
	/// </summary>
	internal interface ICtrlSendToList: 
          ICtrlLogicActionView
		, IGfxViewModelView
	{
		#region Properties
		/// <summary>
		/// Sets the Bin Tree Hierarchy.
		/// </summary>
		ICtrlNestedSetTree<ICtrlBin> BinTreeHierarchy { get; }

		#region Bin Parameters
		/// <summary>
		/// Gets the default Destinations bin property used for Auto Expend of Bins.
		/// </summary>
		ICtrlBin DefaultBin { get; }
		#endregion Bin Parameters

		#region Playlist Parameters
		/// <summary>
		/// Gets the default Destinations playlist.
		/// </summary>
		ICtrlIpdBasedPlaylistItem DefaultPlaylist { get; }
		#endregion Playlist Parameters

		#region Nearline Parameters
		/// <summary>
		/// Sets the Directory Tree Hierarchy.
		/// </summary>
		ICtrlNestedSetTree<ICtrlDirectory> DirectoryTreeHierarchy { get; }
		#endregion Nearline Parameters

		#region Target Parameters
		/// <summary>
		/// Gets get all the Avids Targets.
		/// </summary>
		ObservableCollection<ICtrlTarget> TargetBraveren { get; }

		/// <summary>
		/// Gets get all the CleanEdits Targets.
		/// </summary>
		ObservableCollection<ICtrlTarget> TargetCleanEdit { get; }

		/// <summary>
		/// Gets get all the FCPS Targets.
		/// </summary>
		ObservableCollection<ICtrlTarget> TargetFCP { get; }

		/// <summary>
		/// Gets get all the Lsm.
		/// </summary>
		ObservableCollection<ICtrlTarget> TargetFileOnSharedDrive { get; }

		/// <summary>
		/// Gets get all the Targets Group.
		/// </summary>
		ObservableCollection<ICtrlTarget> TargetGroup { get; }

		/// <summary>
		/// Gets get all the XmlReferencings.
		/// </summary>
		ObservableCollection<ICtrlTarget> TargetXmlReferencing { get; }

		/// <summary>
		/// Gets get all the XTs Targets.
		/// </summary>
		ObservableCollection<ICtrlTarget> TargetXT { get; }
		#endregion Target Parameters

		#region XT Parameters
		/// <summary>
		/// Gets all the XT Servers.
		/// </summary>
		ICtrlObservableCollection<ICtrlStorageExtend> XTList { get; }
		#endregion XT Parameters

		/// <summary>
		/// Gets or sets the selected Transfer Servers.
		/// </summary>
		ObservableCollection<ICtrlStorageExtend> SelectedXTs { get; set; }

		/// <summary>
		/// Gets or sets the selected Gigabit Transfer Servers.
		/// </summary>
		ObservableCollection<ICtrlStorageExtend> SelectedGigabitXTs { get; set; }

		/// <summary>
		/// Gets or sets the selected Targets Groups.
		/// </summary>
		ICtrlObservableCollection<ICtrlTarget> SelectedTargets { get; set; }

		/// <summary>
		/// Gets or sets the selected Bins.
		/// </summary>
		ICtrlObservableCollection<ICtrlBin> SelectedBins { get; set; }

		/// <summary>
		/// Gets or sets the selected Nearlines.
		/// </summary>
		ICtrlObservableCollection<ICtrlDirectory> SelectedNearlines { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether Archive is selected.
		/// </summary>
		bool SelectedDefaultArchive { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether Bin is selected.
		/// </summary>
		bool SelectedDefaultBin { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether Playlist is selected.
		/// </summary>
		bool SelectedDefaultPlaylist { get; set; }

		#region View Parameters
		/// <summary>
		/// Gets or sets a value indicating whether DisplayArchive.
		/// </summary>
		bool DisplayArchive { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether DisplayBin.
		/// </summary>
		bool DisplayBin { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether DisplayNearline.
		/// </summary>
		bool DisplayNearline { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether DisplayPlaylist.
		/// </summary>
		bool DisplayPlaylist { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether DisplayTarget.
		/// </summary>
		bool DisplayTarget { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether DisplayTargetBraveren.
		/// </summary>
		bool DisplayTargetBraveren { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether DisplayTargetCE.
		/// </summary>
		bool DisplayTargetCE { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether DisplayTargetFCP.
		/// </summary>
		bool DisplayTargetFCP { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether DisplayTargetGroup.
		/// </summary>
		bool DisplayTargetGroup { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether DisplayXmlReferencing.
		/// </summary>
		bool DisplayXmlReferencing { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether DisplayXT.
		/// </summary>
		bool DisplayXT { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [Tree Multiple Select] is selected.
		/// This value is am internal properties used for the gui.
		/// </summary>
		bool TreeMultipleSelect { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [Recursiv Check] is selected.
		/// This value is an internal properties used for the gui.
		/// </summary>
		bool RecursivCheck { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [Auto Refresh] is selected.
		/// This value is an internal properties used for the gui.
		/// </summary>
		bool AutoRefresh { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [AutoExpend Bin] is selected.
		/// This value is an internal properties used for the gui.
		/// </summary>
		bool AutoExpendBin { get; set; }

		/// <summary>
		/// Gets or sets a value indicating the types of list affichage.
		/// </summary>
		ListType ListTypeAffichage { get; set; }

		/// <summary>
		/// Gets or sets the selected nodes of the current Hierarchy.
		/// </summary>
		object SelectedNode { get; set; }
		#endregion View Parameters

		#endregion Properties

		#region Command

		/// <summary>
		/// Gets the command corresponding to the Check/Uncheck XT button, or CheckBox.
		/// </summary>
		ICommand CheckUncheckXTCommand
		{
			// Toggles the selection of an XT server, whose result is kept in SelectedXTs or
			// SelectedGigabitXTs.
			get;
		}

		/// <summary>
		/// Gets the command corresponding to the Check/Uncheck Target button, or CheckBox.
		/// </summary>
		ICommand CheckUncheckTargetCommand
		{
			// Toggles a target in SelectedTargets.
			get;
		}

		/// <summary>
		/// Gets the command corresponding to the Check/Uncheck Bin button, or CheckBox.
		/// </summary>
		ICommand CheckUncheckBinCommand
		{
			// Toggles a bin in SelectedBins.
			get;
		}

		/// <summary>
		/// Gets the command corresponding to the Check/Uncheck nearline button, or CheckBox.
		/// </summary>
		ICommand CheckUncheckNearlineCommand
		{
			// Toggles a directory in SelectedNearlines.
			get;
		}

		/// <summary>
		/// Gets the command corresponding to the Check/Uncheck default bin button, or CheckBox.
		/// </summary>
		ICommand CheckUncheckDefaultBinCommand
		{
			// Flips SelectedDefaultBin, which refers to DefaultBin and not to a bin in the tree.
			get;
		}

		/// <summary>
		/// Gets the command corresponding to the Check/Uncheck default playlist button, or CheckBox.
		/// </summary>
		ICommand CheckUncheckDefaultPlaylistCommand
		{
			// Flips SelectedDefaultPlaylist, which refers to DefaultPlaylist.
			get;
		}

		/// <summary>
		/// Gets the command corresponding to the Check/Uncheck default archive button, or CheckBox.
		/// </summary>
		ICommand CheckUncheckDefaultArchiveCommand
		{
			// Flips SelectedDefaultArchive. There is no archive object in this contract, only the
			// flag.
			get;
		}
		#endregion Commands

		#region Methods

		/// <summary>
		/// Refreshes archive tree list
		/// </summary>
		void RefreshList();

		/// <summary>
		/// Cleans selected items.
		/// </summary>
		void CleanSelectedItems();
		#endregion Methods
	}


	/// <summary>
	/// Definition of the types of Lists available.
	/// </summary>
	public enum ListType
	{
		/// <summary>
		/// General.
		/// </summary>
		General = 0,

		/// <summary>
		/// Nearlines.
		/// </summary>
		Nearline = 1,

		/// <summary>
		/// Gigabits.
		/// </summary>
		Gigabit = 2,

		/// <summary>
		/// XTs.
		/// </summary>
		Xts = 3

	};
}
