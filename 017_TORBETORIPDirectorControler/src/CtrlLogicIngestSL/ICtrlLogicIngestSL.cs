/*
 * Declares the service-layer contract for ingest dialogs: each ingest entry point (new, drag-drop,
 * edit, growing, copy/move, resize) takes the parent window guid, the data sources and the
 * selected source items, and returns a ReturnCodeGeneric wrapping an ICtrlNewIngest, so callers
 * must check the code before using the ingest object. Lookup members supply owners, categories,
 * groups and days to the ingest view model. The Last* properties keep values between ingest calls,
 * and ResetDefaultNewIngestProperties returns them to defaults. Two events with an Empty payload
 * notify listeners through the sender alone.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using TORBETOR.IPDirector.Controler.CtrlIngest;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlLogicIngestSL
{
    /// <summary>
    /// Internal, so only code in the same assembly can implement or consume it.
    /// </summary>
    internal interface ICtrlLogicIngestSL
    {
        //! Used by new ingest button
        ReturnCodeGeneric<ICtrlNewIngest> NewIngest(Guid _parentGuid, List<ICtrlDataSource> _sourceList, ObservableCollection<ICtrlDataSourceItem> _selectedSourceItem, string _clipName = "", bool _fromChannelExplorer = false);

        //! Used by drag/drop new ingest. Call ingest window depending on Option.NewIngest_Show
        ReturnCodeGeneric<ICtrlNewIngest> NewIngestFromDragDrop(Guid _parentGuid,
                                                               List<ICtrlDataSource> _sourceList,
                                                               ObservableCollection<ICtrlDataSourceItem> _selectedSourceItem,
                                                               DateTime _date,
                                                               TimeCode _tcIn,
                                                               TimeCode _TcOut,
                                                               string _clipName,
                                                               bool _showNewIngestWindows = true);

        //! Used by edit ingest button
        ReturnCodeGeneric<ICtrlNewIngest> EditIngest(Guid _parentGuid, List<ICtrlDataSource> _sourceList, ObservableCollection<ICtrlDataSourceItem> _selectedSourceItem, ICtrlBlock _curBlock, bool _changeAllGroup, bool _fromCopyMove);

        //! Used by New Growing command
        ReturnCodeGeneric<ICtrlNewIngest> NewGrowing(Guid _parentGuid, List<ICtrlDataSource> _sourceList, ObservableCollection<ICtrlDataSourceItem> _selectedSourceItem, string _clipName);

        //! Used by copy/Move command
        ReturnCodeGeneric<ICtrlNewIngest> CopyMoveIngest(Guid _parentGuid, 
                                                        List<ICtrlDataSource> _sourceList,
                                                        ObservableCollection<ICtrlDataSourceItem> _selectedSourceItem,
                                                        ICtrlBlock _curBlock, 
                                                        bool _withID, 
                                                        bool _changeAllGroup,
                                                        List<int> _publishToIds = null,
                                                        bool _edit = false,
                                                        List<int> _blockToDelete = null) ;

        /// <summary>
        /// Differs from CopyMoveIngest in that the caller passes explicit _tcIn and _tcOut
        /// timecodes, there is no _publishToIds list, and a trailing _copyMoveSameTrack flag
        /// defaults to false; callers may omit the last three arguments.
        /// </summary>
        ReturnCodeGeneric<ICtrlNewIngest> CopyMoveIngestWithTcDefined(Guid _parentGuid,
                                                                      List<ICtrlDataSource> _sourceList,
                                                                      ObservableCollection<ICtrlDataSourceItem> _selectedSourceItem,
                                                                      ICtrlBlock _curBlock,
                                                                      bool _withID,
                                                                      TimeCode _tcIn,
                                                                      TimeCode _tcOut,
                                                                      bool _changeAllGroup,
                                                                      bool _edit = false,
                                                                      List<int> _blockToDelete = null,
                                                                      bool _copyMoveSameTrack = false) ;

        //! Used by copy/Move command
        ReturnCodeGeneric<ICtrlNewIngest> ResizeIngest(Guid _parentGuid, List<ICtrlDataSource> _sourceList, ObservableCollection<ICtrlDataSourceItem> _selectedSourceItem, ICtrlBlock _curBlock, bool _changeAllGroup, TimeCode _tcIn, TimeCode _tcOut);

        //! Used by drag drop indirect
        ReturnCode UpdateSourceItemTarget(int _directoryID, int _targetID, ICtrlDataSourceItem _sourceItem);

        //! Used by ingest view model
        ReturnCodeGeneric<List<string>> GetOwnerList();
        /// <summary>
        /// Returns the categories wrapped in a return code, so a failed lookup is reported rather
        /// than thrown.
        /// </summary>
        ReturnCodeGeneric<List<ICtrlCategory>> GetCategoryList();
        /// <summary>
        /// The group is identified by a guid passed as a string, not by a Guid value.
        /// </summary>
        ReturnCodeGeneric<ICtrlIngestGroup> GetGroup(string _groupGuid);
        /// <summary>
        /// Unlike the other lookups, this returns a plain list with no ReturnCode, so a failure
        /// cannot be told apart from an empty result by the signature alone.
        /// </summary>
        List<ICtrlDay> GetDayInGroup(ICtrlIngestGroup _repeatGroup);
        /// <summary>
        /// Returns nothing; the caller's ObservableCollection is the only thing passed in or out.
        /// </summary>
        void AddCategory(ObservableCollection<ICtrlCategory> _categoryList);
        /// <summary>
        /// Returns the category directly by its integer ID, with no return-code wrapper.
        /// </summary>
        ICtrlCategory GetCategory(int _categoryID);

        /// <summary>
        /// Window position as a WPF Point, settable so it can be stored after one ingest window and
        /// read by the next.
        /// </summary>
        Point LastNewIngestLocation { get; set; }
        string LastNewIngestStyle { get; set; }
        /// <summary>
        /// Property set carried between ingest calls; ResetDefaultNewIngestProperties is the member
        /// meant to return it to defaults.
        /// </summary>
        ICtrlNewIngestObject LastIngestProperties { get; set; }

        /// <summary>
        /// The sender is this service and the payload is Empty, so handlers learn nothing beyond
        /// the event itself.
        /// </summary>
        event IPEvent<ICtrlLogicIngestSL, Empty>.IPEventEventHandler eNeedToRefreshClip;
        event IPEvent<ICtrlLogicIngestSL, Empty>.IPEventEventHandler eStartIngestFromCM;
        /// <summary>
        /// _selectedTarget and _selectedNearline are integer IDs, and the two flags choose
        /// default-target and force-all behaviour; it returns nothing.
        /// </summary>
        void SetStreamTarget(Guid _parentWindowsGuid, ICtrlDataSourceItem _sourceItem, int _selectedTarget, int _selectedNearline, bool _defaultTarget, bool _forceAll);

        void ResetDefaultNewIngestProperties();
    }
}
