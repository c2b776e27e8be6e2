/*
 * Declares the internal contract for bin management. It covers a bin hierarchy held as a
 * nested-set tree, events the manager raises on bin and element changes, and read queries over
 * bins, elements and bin rules. It also has factory methods that return actions wrapped in
 * ReturnCodeGeneric. Most factories pair an operation with a parameter interface declared further
 * down, which carries that operation's inputs such as BinID, Elems or IgnoreUserRights. The
 * LogicBinRulesFilter flags type supplies the filter and post-processing settings of a bin-rules
 * item. The manager is IDisposable, so whoever holds it must dispose it.
 */
using System.Collections.Generic;
using System;

using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicFilter;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
	#region Specific enum
	/// <summary>
	/// Flags over a byte: each named bit from 0x01 to 0x20 is distinct, so values combine with |.
	/// For example, Asset | Timeline gives 0x05 and Playlist | id0_FILTER_ARCHIVED gives 0x0A. Only
	/// bits up to 0x80 fit, so at most two more single-bit members can be added.
	/// </summary>
	[Flags]
	internal enum LogicBinRulesFilter : byte
	{
		/// <summary>
		/// Zero sets no bit, so HasFlag(None) is true for any value; test for None with equality
		/// instead.
		/// </summary>
		None 		= 0,			
		Asset 		= 0x01,        
		Playlist 	= 0x02,        
		Timeline 	= 0x04,       
	    // Other names callers use: an alias of the member with the same meaning, else a value of its own.
	    NONE = None,
	    id0_FILTER_ARCHIVED = 0x8,
	    id1_FILTER_AVAILABLE_FOR_ARCHIVE = 0x10,
	    id2_FILTER_RULE_PART_OF_SEGMENT = 0x20,
	}
	#endregion Specific enum

	#region Interface
    internal interface ILogicBinManager
		: ILogicMngtActionBase, IDisposable
	{
		#region Properties
		/// <summary>
		/// Uses the same tree type that eHierarchyChanged passes to its handlers.
		/// </summary>
		ILogicNestedSetTree<ILogicBin> BinHierarchy 
		{ get; }
		#endregion Properties

		#region Event
        /// <summary>
        /// Each event uses the IPEvent handler with the manager as sender type and the affected
        /// bin, tree or element-change data as payload.
        /// </summary>
        event IPEvent<ILogicBinManager, ILogicBin>.IPEventEventHandler eBinForIpBrowseDeleted; 
        event IPEvent<ILogicBinManager, ILogicNestedSetTree<ILogicBin>>.IPEventEventHandler eHierarchyChanged; 
        event IPEvent<ILogicBinManager, ILogicBin>.IPEventEventHandler eBinUpdated; 
        event IPEvent<ILogicBinManager, ILogicBinElemAddedEventData>.IPEventEventHandler eBinElemAdded; 
        event IPEvent<ILogicBinManager, ILogicBinElemRemovedEventData>.IPEventEventHandler eBinElemRemoved; 
		#endregion Event

		#region Method
		DateTime GetBinRulesRelevantDateTime();


        /// <summary>
        /// Unlike most queries here, these return bare values with no ReturnCode wrapper, so the
        /// signature gives no separate failure status.
        /// </summary>
        TimeCode GetBinDuration(int _binID);
        int GetIDByName(string _name);
		
        ReturnCodeGeneric<List<ILogicBin>> GetBins(ILogicBinElem _elem);
        ReturnCodeGeneric<List<ILogicBin>> GetParentBins(int _BinID);
		
        /// <summary>
        /// The three overloads widen the inputs step by step: name only, then bin type, then
        /// description. They line up with Name, Type and Desc on ILogicNewBinParams.
        /// </summary>
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> CreateNewBinAction(ILogicBin _parentBin, string _name);
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> CreateNewBinAction(ILogicBin _parentBin, string _name, CIPRemoteConstants.BinType _type);
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> CreateNewBinAction(ILogicBin _parentBin, string _name, string _desc, CIPRemoteConstants.BinType _type);
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicMoveBinParams, IEmpty>> CreateMoveBinAction(ILogicBin _destBin, ILogicBin _bin);
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicRenameBinParams, IEmpty>> CreateRenameBinAction(ILogicBin _bin);
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty>> CreateDeleteBinAction(ILogicBin _bin);
        /// <summary>
        /// Only delete-bin-and-clips uses a real query type, ILogicDeleteBinAndClipsQueryParams, as
        /// the second check type argument; every other ILogicActionCheckBase factory here uses
        /// IEmpty.
        /// </summary>
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinAndClipsParams, ILogicDeleteBinAndClipsQueryParams>> CreateDeleteBinAndClipsAction(ILogicBin _bin);
		
        /// <summary>
        /// These overloads accept the target as a bin or an int ID, and one or many elements or
        /// asset items. Target and elements correspond to BinID and Elems on
        /// ILogicInsertElemInBinParams.
        /// </summary>
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> CreateInsertElemInBinAction(ILogicBin _bin, ILogicAssetItem[] _assetItems);
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> CreateInsertElemInBinAction(ILogicBin _bin, ILogicBinElem _elem);
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> CreateInsertElemInBinAction(ILogicBin _bin, ILogicBinElem[] _elems);
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> CreateInsertElemInBinAction(int _binID, ILogicBinElem _elems);
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> CreateInsertElemInBinAction(int _binID, ILogicBinElem[] _elems);
        /// <summary>
        /// This is the only overload that exposes UserOrder and IgnoreUserRights, the two extra
        /// fields on the insert params.
        /// </summary>
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> CreateInsertElemInBinAction(ILogicBin _bin, ILogicBinElem[] _elems, int _UserOrder, bool _IgnoreUserRights);
		
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicMoveElemInBinParams, IEmpty>> CreateMoveElemInBinAction(ILogicBin _bin, ILogicBinElem[] _elems, int _newPosition);
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>> CreateRemoveElemFromBinAction(ILogicBin _bin, ILogicAssetItem[] _assetItems);
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>> CreateRemoveElemFromBinAction(ILogicBin _bin, ILogicBinElem _elem);
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>> CreateRemoveElemFromBinAction(ILogicBin _bin, ILogicBinElem[] _elems);
        /// <summary>
        /// Targets elements by element type and int IDs rather than by bin. Like the next three
        /// factories, it returns a dedicated check type instead of ILogicActionCheckBase.
        /// </summary>
        ReturnCodeGeneric<ILogicRemoveElemFromBinsCheck> CreateRemoveElemFromBinsAction(CIPRemoteConstants.BinElemType _type, List<int> _elemIDs);
        ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemCheck> CreateDeleteOrRemoveBinElemAction(ILogicBin _bin, List<ILogicBinElem> _elems);
        ReturnCodeGeneric<ILogicDeleteUserBinLinkedToUnexistingUserCheck> CreateDeleteUserBinLinkedToUnexistingUserAction();
        ReturnCodeGeneric<ILogicClearBinCheck> CreateClearBinAction(ILogicBin _bin);
		
		/// <summary>
		/// These three take Guid identifiers, while the rest of the manager addresses bins and
		/// elements by int ID.
		/// </summary>
		ReturnCodeGeneric<bool> BinElemTimelineExistInBin(System.Guid _BinID, System.Collections.Generic.List<System.Guid> _ListElem);
		ReturnCodeGeneric<bool> BinElemClipExistInBin(System.Guid _BinID, System.Collections.Generic.List<System.Guid> _ListElem);
		ReturnCodeGeneric<bool> BinElemPlaylistExistInBin(System.Guid _BinID, System.Collections.Generic.List<System.Guid> _ListElem);
        ReturnCode RefreshHierarchy();
        List<int> GetElement(int _BinID, CIPRemoteConstants.BinElemType _Type);
        /// <summary>
        /// The second overload adds an IgnoreUserRights switch and an ordering switch to the query.
        /// </summary>
        List<int> GetElement(int _BinID, CIPRemoteConstants.BinElemType _Type, bool _IgnoreUserRights, bool _Ordered);
        ReturnCodeGeneric<int> GetSystemDirectoryID();
        ReturnCodeGeneric<ILogicBin> GetSystemDirectory();
        ReturnCodeGeneric<int> GetSystemUserDirectoryID(int _userID);
        ReturnCodeGeneric<ILogicBin> GetSystemUserDirectory(int _userID);
        ReturnCodeGeneric<int> GetSystemUserBinID(int _userID);
        ReturnCodeGeneric<ILogicBin> GetSystemUserBin(int _userID);
        ReturnCodeGeneric<ILogicList<ILogicBin>> GetUserBins();
        /// <summary>
        /// Takes the child ID first and the parent ID second; swapping them asks the reverse
        /// question.
        /// </summary>
        bool IsTheSonOf(int _sonBinID, int _fatherBinID);
		
        ReturnCodeGeneric<int> GetNbOfElementInBin(int _binID, CIPRemoteConstants.BinElemType _Type);
        ReturnCodeGeneric<int> GetElementUserOrder(int _BinID, CIPRemoteConstants.BinElemType _Type, int _ElemID);
        bool IsSameOwner(int _firstBinID, int _secondBinID);
		
        int GetBinOwner(int _binID);
        ReturnCodeGeneric<string> GetBinPaths(int _binID);
        ReturnCodeGeneric<string> GetBinRulesFilterCondition(ILogicBinRules _binRules, LogicElementType _type);
        ILogicBinRules GetBinRules(int _binID);
        /// <summary>
        /// Returns an item carrying filter flags, post-process flags and a validity window, as
        /// described by ILogicBinRulesItem.
        /// </summary>
        ILogicBinRulesItem ExistBinRules(int _binID);
        /// <summary>
        /// Gathers rule statistics for the given bin between _From and _To into a collection that
        /// adds peak queries.
        /// </summary>
        ILogicBinRulesStatCollection GetListBinRules(DateTime _From, DateTime _To, ILogicBin _bin);
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicCreateBinRulesParams, IEmpty>> CreateCreateBinRulesAction(ILogicBinRules _binRules);
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicUpdateBinRulesParams, IEmpty>> CreateUpdateBinRulesAction(ILogicBinRules _binRules);
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinRulesParams, IEmpty>> CreateDeleteBinRulesAction(ILogicBin _bin);
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicApplyBinRulesParams, IEmpty>> CreateApplyBinRulesAction(ILogicBin _bin, CIPRemoteConstants.BinElemType _type);
		#endregion Method
	}

	/// <summary>
	/// As an IList, it can be indexed and edited like any list; the peak queries sit alongside the
	/// list operations.
	/// </summary>
	internal interface ILogicBinRulesStatCollection
		: IList<ILogicBinRulesStat>
	{
		/// <summary>
		/// Get the date(s) with max number of binrules
		/// </summary>
		string GetDateListMaxBinRules();

		/// <summary>
		/// Get day(s) with max number of binrules
		/// </summary>
		ILogicBinRulesStatCollection GetDayListMaxBinRules();

		/// <summary>
		/// Is a max binrules
		/// </summary>
		bool IsMaxBinRules();

		/// <summary>
		/// Get the max number of binrules/day
		/// </summary>
		int GetMaxBinRules();
	}

	/// <summary>
	/// Filter and PostProcess are both LogicBinRulesFilter values, so each may carry several flags
	/// at once. ValidityFrom and ValidityTo give a date range.
	/// </summary>
	internal interface ILogicBinRulesItem
	{
		LogicBinRulesFilter Filter
		{
			get;
		}

		LogicBinRulesFilter PostProcess
		{
			get;
		}

		DateTime ValidityFrom
		{
			get;
		}
		
		DateTime ValidityTo
		{
			get;
		}
	}
	#endregion


	#region Create action params & check

    /// <summary>
    /// Names the bin by int ID, unlike the move and remove params, which hold the bin object.
    /// </summary>
    internal interface ILogicInsertElemInBinParams : ILogicActionParamsBase
	{
        int BinID
        { get; set; }
        ILogicBinElem[] Elems
        { get; set; }
		
        int UserOrder
        { get; set; }
        bool IgnoreUserRights
        { get; set; }

		/// <summary>
		/// AssetItem ID:
		/// import will not create a new subtype but reuse the one described inside 
		/// </summary>
		int AssetItemIDFromImportXML
		{ get; set; }
	}

    /// <summary>
    /// NewPosition receives the _newPosition argument of CreateMoveElemInBinAction.
    /// </summary>
    internal interface ILogicMoveElemInBinParams : ILogicActionParamsBase
	{
        ILogicBin Bin
        { get; set; }
        ILogicBinElem[] Elems
        { get; set; }
        int NewPosition
        { get; set; }
	}

    internal interface ILogicRemoveElemFromBinParams : ILogicActionParamsBase
	{
        ILogicBin Bin
        { get; set; }
        ILogicBinElem[] Elems
        { get; set; }

		/// <summary>
		/// AssetItem ID:
		/// import will not create a new subtype but reuse the one described inside 
		/// </summary>
		int AssetItemIDFromImportXML
		{ get; set; }
	}

    /// <summary>
    /// Matches CreateRemoveElemFromBinsAction: an element type plus int IDs, with no bin field.
    /// </summary>
    internal interface ILogicRemoveElemFromBinsParams : ILogicActionParamsBase
	{
        CIPRemoteConstants.BinElemType Type
        { get; set; }
        List<int> ElemIDs
        { get; set; }
	}

    internal interface ILogicMoveBinParams : ILogicActionParamsBase
	{
        ILogicBin Bin
        { get; set; }
        ILogicBin NewParentBin
        { get; set; }
	}

    internal interface ILogicRenameBinParams : ILogicActionParamsBase
	{
        ILogicBin Bin
        { get; set; }
        bool IgnoreUserRights
        { get; set; }
	}
    /// <summary>
    /// FireEvent has no matching factory argument, because CreateDeleteBinAction takes only the
    /// bin.
    /// </summary>
    internal interface ILogicDeleteBinParams : ILogicActionParamsBase
    {
        ILogicBin Bin
        { get; set; }
        bool FireEvent
        { get; set; }
    }

    /// <summary>
    /// BinGuid, InsertInMemory, ForceSystemDirectory and IgnoreUserRights have no matching argument
    /// on any CreateNewBinAction overload.
    /// </summary>
    internal interface ILogicNewBinParams : ILogicActionParamsBase
	{
        ILogicBin Parent
        { get; set; }
        string Name
        { get; set; }
        string Desc
        { get; set; }
        CIPRemoteConstants.BinType Type
        { get; set; }
        bool IgnoreUserRights
        { get; set; }

		/// <summary>
		/// For import with pre-created Guid
		/// </summary>
		System.Guid BinGuid
		{ get; set; }

		/// <summary>
		/// For fast import: add nodes in-memory
		/// </summary>
		bool InsertInMemory
		{ get; set; }

		/// <summary>
		/// For automatic bin creation
		/// </summary>
		bool ForceSystemDirectory
		{ get; set; }
	}
    /// <summary>
    /// Adds NewBin to the execute contract for the new-bin action, using the same params, check and
    /// IEmpty types that CreateNewBinAction returns.
    /// </summary>
    internal interface ILogicNewBinExecute : ILogicActionExecuteBase<ILogicNewBinParams, ILogicActionCheckBase<ILogicNewBinParams, IEmpty>, IEmpty>
    {
		#region properties
        ILogicBin NewBin
        {
            get;
        }
		#endregion properties
	}

    internal interface ILogicDeleteBinAndClipsParams : ILogicActionParamsBase
	{
        ILogicBin Bin
        { get; set; }
	}
    /// <summary>
    /// Holds the same three int IDs as the other query params types. Each is IEquatable only to its
    /// own type, so instances of different query types are not compared through this interface.
    /// </summary>
    internal interface ILogicDeleteBinAndClipsQueryParams : IEquatable<ILogicDeleteBinAndClipsQueryParams>
    {
        int BinID
        { get; set; }
        int AssetID
        { get; set; }
        int AssetItemID
        { get; set; }

    }

    internal interface ILogicDeleteOrRemoveBinElemParams : ILogicActionParamsBase
	{
        ILogicBin Bin
        { get; set; }
        List<ILogicBinElem> Elems
        { get; set; }
	}
    internal interface ILogicDeleteOrRemoveBinElemQueryParams : IEquatable<ILogicDeleteOrRemoveBinElemQueryParams>
    {
        int BinID
        { get; set; }
        int AssetID
        { get; set; }
        int AssetItemID
        { get; set; }
    }
    internal interface ILogicClearBinParams : ILogicActionParamsBase
    {
        ILogicBin Bin
        { get; set; }
    }
    internal interface ILogicClearBinQueryParams : IEquatable<ILogicClearBinQueryParams>
    {
        int BinID
        { get; set; }
        int AssetID
        { get; set; }
        int AssetItemID
        { get; set; }
    }

    /// <summary>
    /// Create and update params both carry a full ILogicBinRules, while delete needs only the bin.
    /// </summary>
    internal interface ILogicCreateBinRulesParams : ILogicActionParamsBase
    {
        ILogicBinRules BinRules
        { get; set; }
    }
    internal interface ILogicUpdateBinRulesParams : ILogicActionParamsBase
    {
        ILogicBinRules BinRules
        { get; set; }
    }
    internal interface ILogicDeleteBinRulesParams : ILogicActionParamsBase
    {
        ILogicBin Bin
        { get; set; }
    }


	#endregion Create action params & check

}
