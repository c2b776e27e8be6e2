/*
 * Declares the edit-list logic service: saving, finding, loading and dirty-tracking edits, turning
 * playlists into edits, and exporting or importing playlists, timelines, productions, bins and
 * edits as XML. Results come back wrapped in ReturnCode or ReturnCodeGeneric, so callers read both
 * the outcome and any value from that wrapper. The Create...Action methods return typed check
 * objects for create, delete, update, export, import and convert actions. Loaded and dirty state
 * is exposed as separate local and remote sets of edit IDs. Four events report save requests,
 * deletions, loads and dirty changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Xml;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using CUC = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicEdl
{
    internal interface ILogicEdl : ILogicMngtActionBase, IDisposable
    {
        #region Methods

        /// <summary>
        /// Identifies the edit by its integer ID. Other members take a Guid instead, and
        /// GetGuidFromEditID and GetIDFromEditGuid convert between the two keys.
        /// </summary>
        ReturnCodeGeneric<bool> SaveEdit(int _editID);

        // Creation Of Edits
        ReturnCode GetVideoInformation(ILogicIpdBasedPlaylistItem _pl, out LogicAspectRatio _aspectRatio, out CUC.LSM_Video _format);

        /// <summary>
        /// Takes an integer ID and answers only yes or no. WhereIsEditOpened below takes a Guid and
        /// reports a LoadingLocation instead.
        /// </summary>
        bool IsEditOpened(int _id);
        ReturnCodeGeneric<CUC.LoadingLocation> WhereIsEditOpened(Guid _guid);

        // EDITS
        ReturnCodeGeneric<XmlElement> CreatePlNode(ILogicIpdBasedPlaylistItem _pl, TimeCode _tcRef,
                                                           XmlDocument _xmlDoc, CUC.EdlExportMode _exportMode, bool _exportPlEditRec = true, bool _useMasterAssetItems = false);

		/// <summary>
		/// Adds a source Guid and a target type that defaults to PlExportType.All. Its flag
		/// parameter is spelled _exportPLEditRec, while the other overload spells it
		/// _exportPlEditRec, so a named argument must use the spelling of the overload it calls.
		/// </summary>
		ReturnCodeGeneric<XmlElement> CreatePlNode(ILogicIpdBasedPlaylistItem _pl, TimeCode _tcRef,
												   XmlDocument _xmlDoc, CUC.EdlExportMode _exportMode, Guid _sourceId, bool _exportPLEditRec = true,
												   CUC.PlExportType _targetType = CUC.PlExportType.All, bool _useMasterAssetItems = false);
        // Export
        ReturnCodeGeneric<XmlDocument> ExportPlaylist(ILogicIpdBasedPlaylistItem _pl, TimeCode _tcRef, CUC.EdlExportMode _exportMode = CUC.EdlExportMode.OnlyReferenced);

        // Import
        ReturnCodeGeneric<ILogicImportIpdBasedPlaylistsReturnValue> ImportIpdBasedPlaylists(XmlDocument _doc);


        //convert playlist BEGIN
        ReturnCodeGeneric<List<CUC.AudioLayout>> GetPossibleAudioOutputTypesForPlaylist(ILogicIpdBasedPlaylistItem _playlist);

        /// <summary>
        /// One overload finds the playlist from its ID and the other takes the playlist object
        /// itself. In both, the target edit is optional and defaults to null.
        /// </summary>
        ReturnCodeGeneric<ILogicConvertPlaylistToEditCheck> CreateConvertPlaylistToEditAction(int _plID,
                                                                                              CUC.AudioLayout _audioOutputType, TimeCode _tcTrack, 
                                                                                              ILogicEdit _edit = null);
        
        //for local ll edit editor  ( editor should be able to handle pl or edit instead of pl edit)
        ReturnCodeGeneric<ILogicConvertPlaylistToEditCheck> CreateConvertPlaylistToEditAction(ILogicIpdBasedPlaylistItem _pl,
                                                                                             CUC.AudioLayout _audioOutputType, TimeCode _tcTrack, ILogicEdit _edit = null);


		//convert playlist END

        // timeline export import
        ReturnCodeGeneric<XmlElement> CreateTimelineNode(ILogicDataTimeline _tl, XmlDocument _xmlDoc, CUC.EdlExportMode _exportMode);
        ReturnCodeGeneric<XmlDocument> ExportTimeline(int _tlId, CUC.EdlExportMode _exportMode = CUC.EdlExportMode.OnlyReferenced);
        ReturnCodeGeneric<XmlDocument> ExportProduction(int _prodId, CUC.EdlExportMode _exportMode = CUC.EdlExportMode.OnlyReferenced);
        /// <summary>
        /// Unlike ExportProduction, this takes the caller's XmlDocument and returns an element, as
        /// CreatePlNode and CreateTimelineNode do. An XmlElement created by one XmlDocument has to
        /// be imported before it can be inserted into another.
        /// </summary>
        ReturnCodeGeneric<XmlElement> ExportProductionElement(int _ProductionID, XmlDocument _xmlDoc, CUC.EdlExportMode _exportMode = CUC.EdlExportMode.OnlyReferenced);
        ReturnCodeGeneric<ILogicImportTimelinesReturnValue> ImportTimelines(XmlDocument _doc);

        // GEST BINS
        ReturnCodeGeneric<XmlDocument> ExportBin(ILogicBin _bin);
        ReturnCodeGeneric<XmlDocument> ExportBin(int _binID);
        ReturnCodeGeneric<XmlDocument> ExportBin(ILogicBin _bin, ILogicUserManager _user);
        ReturnCodeGeneric<XmlDocument> ExportBin(int _binID, ILogicUserManager _user);
        /// <summary>
        /// Returns int? rather than int, so the wrapped value can be null.
        /// </summary>
        ReturnCodeGeneric<int?> SaveBinAsEdit(ILogicBin _bin);
        ReturnCodeGeneric<int?> SaveBinAsEdit(int _binID);

        //gest Edits

        ReturnCodeGeneric<ILogicImportEditsReturnValue> ImportEdits(XmlDocument _doc);
        ReturnCodeGeneric<ILogicImportEditsReturnValue> ImportEdits(string _doc);
        ReturnCodeGeneric<XmlDocument> ExportEdit(int _editId);
        ReturnCodeGeneric<XmlDocument> ExportEdit(Guid _editGuid);
        /// <summary>
        /// Every flag defaults to false and the source edit defaults to null. The string overload
        /// below takes the same options, and both return a list of nullable IDs.
        /// </summary>
        ReturnCodeGeneric<List<int?>> SaveEdits(XmlDocument _doc, bool _keepUfs = false, bool _keepOwnerAndGroups = false, bool _doNotTryToUpdate = false,
                                                ILogicEdit _SourceEdit = null, bool _KeepILevel = false);

        ReturnCodeGeneric<List<int?>> SaveEdits(string _doc, bool _keepUfs = false, bool _keepOwnerAndGroups = false, bool _doNotTryToUpdate = false,
                                                ILogicEdit _SourceEdit = null, bool _KeepILevel = false);
        /// <summary>
        /// Dirty state, like loaded state further down, is split into local and remote ID sets.
        /// WhereIsEditDirty reports the location in which an edit is dirty.
        /// </summary>
        ReturnCode SetEditDirty(int _editID);
        ReturnCode ClearLoadedEdits();
        HashSet<int> LocalDirtyEditID { get; }
        HashSet<int> RemoteDirtyEditID { get; }
        ReturnCodeGeneric<CIPRemoteConstants.LoadingLocation> WhereIsEditDirty(int _id);

        /// <summary>
        /// Only the integer-ID lookup works without an ILogicUserManager. The VarID lookup returns
        /// a list rather than a single edit.
        /// </summary>
        ReturnCodeGeneric<ILogicEdit> GetEditById(int _id);
        ReturnCodeGeneric<List<ILogicEdit>> GetEditByVarID(string _VarID, ILogicUserManager _userManager);
        ReturnCodeGeneric<ILogicEdit> GetEditByGuid(Guid _editGuid, ILogicUserManager _userManager);
        ReturnCodeGeneric<ILogicEdit> GetEditByThirdPartyID(string _thirdPartyID, ILogicUserManager _userManager);
        ReturnCodeGeneric<Guid> GetGuidFromEditID(int _id);
        ReturnCodeGeneric<int> GetIDFromEditGuid(Guid _guid);
        ReturnCodeGeneric<bool> CanIModifyEdit(Guid _editGuid);
        
        ReturnCode SetEditLoaded(int _id);
        ReturnCode SetEditUnloaded(int _id);
        HashSet<int> LocallyLoadedEditID { get; }
        HashSet<int> RemotelyLoadedEditID { get; }


        /// <summary>
        /// Each Create...Action method wraps its check object in ReturnCodeGeneric. Deletion
        /// accepts either one edit Guid or a sequence of integer IDs.
        /// </summary>
        ReturnCodeGeneric<ILogicCreateEditCheck> CreateCreateEditAction(ILogicEdit _edit, int _sourceEdit);
        ReturnCodeGeneric<ILogicDeleteEditCheck> CreateDeleteEditAction(Guid _editGuid);
        ReturnCodeGeneric<ILogicDeleteEditCheck> CreateDeleteEditAction(IEnumerable<int> _editIDs);
        ReturnCodeGeneric<ILogicUpdateEditCheck> CreateUpdateEditAction(ILogicEdit _edit);
        ReturnCodeGeneric<ILogicExportEditCheck> CreateExportEditAction(int _editID, string _filename);
        ReturnCodeGeneric<ILogicImportEditCheck> CreateImportEditAction(string _filename);
        #endregion

        #region Events
        event IPEvent<ILogicEdl, Guid>.IPEventEventHandler eSaveEditRequested;
        /// <summary>
        /// eEditDeleted reuses the loaded-event argument type, so deletions also carry a Loaded
        /// flag.
        /// </summary>
        event IPEvent<ILogicEdl, ILogicEdlEditLoadedEventArgs>.IPEventEventHandler eEditDeleted;
        event IPEvent<ILogicEdl, ILogicEdlEditLoadedEventArgs>.IPEventEventHandler eEditLoaded;
        event IPEvent<ILogicEdl, ILogicEdlEditIsDirtyChangedEventArgs>.IPEventEventHandler eEditIsDirtyChanged;
        #endregion
    }
}
