/*
 * Declares the enums and interfaces for a filterable data grid. ICtrlFilterNode describes the node
 * whose data the grid shows, and ICtrlHeadersInfo holds base and default column lists.
 * ICtrlLogicFilterSF, the main contract, extends ICtrlLogicActionSF and groups row window and
 * selection state, filter plugins, column layout, clip calls alongside a linked
 * ICtrlLogicPlayerSF, bin element moves and saved search filters. Rows are addressed by integer
 * row IDs, and most operations report through ReturnCode or ReturnCodeGeneric.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlLogicFilterSF
{
	internal enum PrintType
	{
		Preview,
		Print
	}

	/// <summary>
	/// Type of the PlayMode property. Browse is the first value, so default(CtrlPlayMode) is Browse
	/// and not None, which is 3 as an integer.
	/// </summary>
	internal enum CtrlPlayMode
	{
		Browse,
		Play,
		Autochain,
		None
	}
	
	/// <summary>
	/// Type of ICtrlFilterNode.DataType. None is the first value, so an unset field of this enum
	/// reads as None.
	/// </summary>
	internal enum CtrlFilterDataType
	{
		None,
		StorageExtend,
		NetworkStorage,
		Logsheet,
		Bin,
		Directory,
		Asset,
		AssetItem,
		PlayList,
		Timeline,
		Media
	}

	/// <summary>
	/// The node structure for Datagrid hierarchical management
	/// </summary>
	internal interface ICtrlFilterNode
	{
		CtrlFilterDataType DataType { get; }
		/// <summary>
		/// Besides DataType, a node carries a CIPRemoteConstants.ClientDBTreeNodeType, so one node
		/// has two separate type codes.
		/// </summary>
		CIPRemoteConstants.ClientDBTreeNodeType NodeType { get;}
		/// <summary>
		/// Typed as object, so reading it needs a cast.
		/// </summary>
		object Data { get; }
		bool ShowOnlyMine { get; }
		bool CurrentOnly { get; }
		/// <summary>
		/// These flags and ListenOnlyLocalNotif are settable, whereas ShowOnlyMine and CurrentOnly
		/// are read-only on the node.
		/// </summary>
		bool NeverDisplaySubDataClassAssetItem { get; set; }
		bool NeverDisplaySubDataClassAsset { get; set; }
		bool ListenOnlyLocalNotif { get; set; }
		CtrlDataGridDisplayMode DisplayMode { get; set; }
		bool IsDisplayModeSetted { get; set; }
		List<int> PlaylistItemIDs { get; }
		TimeCodeGlobalInfo LimitIn { get; set; }
		TimeCodeGlobalInfo LimitOut { get; set; } 
	}
	/// <summary>
	/// GetHeadersInfo returns this for a single column level, as two column lists.
	/// </summary>
	internal interface ICtrlHeadersInfo
	{
		List<ICtrlColumn> BaseCol { get; set; }
		List<ICtrlColumn> DefaultCol { get; set; }
	}
	/// <summary>
	/// Interface ICtrlLogicFilterSF
	/// </summary>
	internal interface ICtrlLogicFilterSF : ICtrlLogicActionSF
	{
		#region Properties
		bool AutoLoadSavedColumnsOnUserChange{ get; set; }
		ICtrlColumnDefinitions ColumnDefinitions { get;}
		CtrlDataGridDisplayMode DisplayMode { get; set; }
		CtrlDataGridDisplayMode DefaultDisplayMode { get; set; }
		HighLightTrackerMode ShowHighLightTracker { get; set; }
		bool ShowLogContextMenu { get; set; }
		bool LimitResult { get; set; }
		bool AutoRefresh { get; set; }
		bool AutoRefreshFilter { get; set; }
		bool AutoRefreshReal { get; }
		CtrlGridContainerType GridContainerType { get; set; }
		bool ShowOffline { get; set; }
		CIPRemoteConstants.Mode ShowMode { get; set; }
		bool AutoChangeMetadataColumn { get; set; }
		bool AutoSelectNewElems { get; set; }
		bool AutoSelectAllNewElems { get; set; }
		bool OnlyScrollToNewElems { get; set; }

		bool FilterIsActivated { get; set; }
		double RowHeight { get; set; }
		/// <summary>
		/// The totals are read-only, while RowFirstDisplayed, RowMaxSizeIndex and RowNbDisplayed
		/// below are settable by callers.
		/// </summary>
		int RowTotalNumber { get; }
		int RowTotalNumberForFirstLevel { get; }
		int RowFirstDisplayed { get; set; }
		int RowMaxSizeIndex { get; set; }
		int RowNbDisplayed { get; set; }
		int CursorItem { get; }
		int OldestCursorItem { get; }
		Guid GuidSF { get; }
		bool ShowFilters { get; set; }
		bool SearchTC { get; set; }
		bool Assign { get; set; }
		int NbWidth { get; set; }
		CtrlPlayMode PlayMode { get; set; }
		CtrlInsertMode InsertMode { get; set; }
		ICtrlTypeAndID SelectedIdAndType { get; set; }
		/// <summary>
		/// Selection is stored as a collection of int IDs with one CtrlElementType for the whole
		/// collection.
		/// </summary>
		ObservableCollection<int> SelectedElemsID { get; set; }
		CtrlElementType SelectedElemsType { get; set; }
		ICtrlFilterNode CurrentNode { get; set; }
		ICtrlObservableCollection<ICtrlDataRow> Rows { get; }
		ICtrlLogicPlayerSF CtrlLogicPlayerSF { get; }
		TimeCodeGlobalInfo TCSearch { get; set; }
		string TextSearch { get; set; }
        bool IsTextSearchValid { get; set; }
        /// <summary>
        /// The property is read-only, but it returns an ObservableCollection, so its contents can
        /// still change.
        /// </summary>
        ObservableCollection<string> LastTextSearchs { get; }
		bool SearchAllColumn { get; set; }
		string GetResumeFilter();
		#endregion
		#region Filter Plugin Event
		/// <summary>
		/// Every event carries the sender and a value: a CtrlFilterType for a plugin change, a
		/// double for row height, and a bool for the others.
		/// </summary>
		event IPEvent<ICtrlLogicFilterSF, CtrlFilterType>.IPEventEventHandler ePluginChanged;
		event IPEvent<ICtrlLogicFilterSF, bool>.IPEventEventHandler eDataReceived;
		event IPEvent<ICtrlLogicFilterSF, bool>.IPEventEventHandler eFiltersChanged;
		event  IPEvent<ICtrlLogicFilterSF, double>.IPEventEventHandler eRowHeightChanged;
		event  IPEvent<ICtrlLogicFilterSF, bool>.IPEventEventHandler eCanIRefreshIndexChanged;
		#endregion
		#region Filter Plugin Commands
		ICommand ClearAllCommand { get; }
		ICommand FilterClearCommand { get; }
		ICommand ExpendColapseRowCommand { get;  }
		ICommand RowDragDropAskedCommand { get; }
		ICommand RefreshCommand { get; }
		ICommand ShowContextMenuCommand { get; }
		ICommand HeaderSortCommand { get; }
		ICommand ApplySavedFilterCommand { get; }
		ICommand DeleteSavedFilterCommand { get; }
		ICommand SaveCurrentCommand { get; }
		#endregion
		#region Filter Plugin Properties
		CtrlFilterType CurrentRealPlugin { get; }
		CtrlFilterType CurrentVirtualPlugin { get; }
		#endregion
		#region Filter Plugin Methods
		/// <summary>
		/// The clip calls identify their target by grid row ID.
		/// </summary>
		ReturnCode SetCurrentClip(int _rowID);
		ReturnCode SetNextClip(int _rowID);
		ReturnCode ClearNextClip();
		ReturnCode LoadClip(int _rowID, bool _play);
		/// <summary>
		/// Maps an untyped value plus a string tag to an ICtrlFilterNode.
		/// </summary>
		ICtrlFilterNode GetFilterNode(object value, string _Tag);
		void Activated();
		ReturnCode Return();
		/// <summary>
		/// Delete is overloaded: this one takes a bool, and the search-filter overloads further
		/// down take one ICtrlSearchFilter or a list.
		/// </summary>
		ReturnCode Delete(bool _CtrlActive);
		ReturnCode SelectAll();
        /// <summary>
        /// Unlike the other selection calls, this one wraps its answer in
        /// ReturnCodeGeneric&lt;bool&gt;.
        /// </summary>
        ReturnCodeGeneric<bool> IsRowSelected(int _rowId);
		void ClearSelected();
		void ClearData();
		void ClearAllFiltersOfAllPlugins();
		/// <summary>
		/// _noRefresh defaults to false when omitted.
		/// </summary>
		ReturnCode SelectItem(int _rowID, bool _noRefresh = false);
		ReturnCode SelectRange(int _rowID);
		ReturnCode SelectAddRemove(int _rowID);
		ReturnCode SelectAddIfNotSelected(int _rowID);
		ReturnCode SelectItemIfNotSelected(int _rowID);
		ReturnCode HideHeader(ICtrlColumn _associatedColumn);
        /// <summary>
        /// Column layout is addressed by an integer column level, which GetHeadersInfo,
        /// OrganizeHeader, SaveHeaderGridOrganisation and ResetHeaderGridOrganisation each take.
        /// </summary>
        ReturnCodeGeneric<ICtrlHeadersInfo> GetHeadersInfo(int _ColumnLevel);
		ReturnCode OrganizeHeader(Guid _WindowsOwner, int _ColumnLevel);
        ReturnCode OrganizeHeaderByChangingColumnOrder(Guid _WindowsOwner, int _ColumnLevel);
        ReturnCode ChangeColumnOrder(ICtrlColumn column, int _newDisplayPosition, bool refreshView);
		/// <summary>
		/// _order is nullable, so a call can pass no order at all.
		/// </summary>
		ReturnCode SortColumn(ICtrlColumn _Param, CIPRemoteConstants.ColumnOrder? _order);
		ReturnCode SaveHeaderGridOrganisation(int _ColumnLevel);
		/// <summary>
		/// This overload takes an explicit column collection and display mode instead of a column
		/// level.
		/// </summary>
		ReturnCode SaveHeaderGridOrganisation(ObservableCollection<ICtrlColumn> _shownFilters, CtrlDataGridDisplayMode _displayMode);
		ReturnCode ResetHeaderGridOrganisation(int _ColumnLevel);
		/// <summary>
		/// Both bin calls take the element IDs as a list, with one BinElemType for all of them and
		/// a single target position.
		/// </summary>
		ReturnCode MoveElemInBin(Guid _windowsOwner, ICtrlBin _bin, List<int> _elementIDsToMove, CIPRemoteConstants.BinElemType _Type, int _newPosition);
		ReturnCode InsertElemInBin(Guid _windowsOwner, ICtrlBin _bin, List<int> _elementIDsToInsert, CIPRemoteConstants.BinElemType _Type, int _newPosition);
		ReturnCode ExpendCurrentRow();
		ReturnCode ColapseCurrentRow();
		ReturnCode PrintGrid();
		ReturnCode ClearFilter(ICtrlColumn _Param);
		ReturnCode ClearAllFilters();
		ReturnCode ClearAllIPBrowsePluginFilters();
		bool IsFilterActive();
		void SendToLogic(ObservableCollection<ICtrlColumn> _columns);
		void RefreshIndex();
		void ChangeBinView(CtrlElementType _elem);
		/// <summary>
		/// The player can be linked either by Guid or by instance; only the instance overload also
		/// takes _Notify.
		/// </summary>
		void SetCtrlLogicPlayerSFGuid(Guid _ctrlLogicPlayerSFGuid);
		void SetCtrlLogicPlayerSF(ICtrlLogicPlayerSF _CtrllogicPlayerSF, bool _Notify);
		void SetLayoutForm(ICtrlLayoutForm _LayoutForm);
		ReturnCodeGeneric<ICtrlTypeAndID> GetIdAndType(int _rowID);
		void SaveAndClearSortedColumns();
		#endregion

		#region Search filters management

		/// <summary>
		/// These operate on ICtrlSearchFilter. Delete, Publish and Apply accept lists, while Update
		/// and Rename take a single filter.
		/// </summary>
		ReturnCode SaveCurrent();
		ReturnCode Update(ICtrlSearchFilter _searchFilter);
		ReturnCode Rename(ICtrlSearchFilter _searchFilter);
		ReturnCode Delete(List<ICtrlSearchFilter> _searchFilter);
		ReturnCode Delete(ICtrlSearchFilter _searchFilter);
		
		ReturnCode Publish(List<ICtrlSearchFilter> _searchFilter);
		ReturnCode Apply(List<ICtrlSearchFilter> _searchFilter, bool _MakeVisibleIfNecessary);
		#endregion


	}
}
