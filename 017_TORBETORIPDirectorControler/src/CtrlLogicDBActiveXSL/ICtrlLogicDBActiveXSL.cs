/*
 * Declares the database-side contract that works in terms of Guids: lookups between edits, clips,
 * logs, logsheets, gangs and assets, string-returning info queries, clip creation and edit
 * persistence, and login with a Hi/Lo mode. A set of events carries load, unload, save and
 * notification requests, each identified by a Guid or a small Guid container. Only the load-edit
 * event has a matching Raise method declared here.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlLogicDBActiveXSL
{
    /// <summary>
    /// Bit flags: Both equals Hi | Lo, which is 3. A mode is tested bitwise, e.g. (Both &amp; Lo)
    /// is 2, which is non-zero, so Lo is included, while None has no bits set.
    /// </summary>
    [Flags]
    enum CtrlXedioMode { None = 0, Hi = 1, Lo = 2, Both = Hi | Lo }

    interface ICtrlLogicDBActiveXSL : ICtrlLogicActionSL
    {
        /// <summary>
        /// Settable, unlike the per-call CtrlXedioMode arguments used by the query and login
        /// methods.
        /// </summary>
        CIPRemoteConstants.Mode Mode { get; set; }

        /// <summary>
        /// The edit arrives as a single string, and GetEdit and GetEditFromPlaylist return it in
        /// the same string form.
        /// </summary>
        ReturnCode SaveEdit(string _edl);
        ReturnCodeGeneric<Boolean> CanIModifyEdit(Guid _edit);
        
        ReturnCodeGeneric<List<Guid>> GetGangedClips(Guid _gang);

        /// <summary>
        /// These lookups map one Guid to a list of related Guids or to a single parent Guid, each
        /// wrapped in ReturnCodeGeneric so failure can be reported alongside the value.
        /// </summary>
        ReturnCodeGeneric<List<Guid>> GetLogs(Guid _clip);
        ReturnCodeGeneric<List<Guid>> GetLogsFromLogsheetGuid(Guid _logsheetGuid);
        ReturnCodeGeneric<String> GetClipInfo(Guid _clip, CtrlXedioMode _mode);
        ReturnCodeGeneric<String> GetClipTcIn(Guid _clip);
        ReturnCodeGeneric<String> GetLogInfo(Guid _log);
        ReturnCodeGeneric<String> GetLogsInfo(Guid _clip);
        ReturnCodeGeneric<Guid> GetMasterClipGuidFromLogGuid(Guid _logGuid);
        ReturnCodeGeneric<Guid> GetMasterClipGuidFromLogsheetGuid(Guid _logsheetGuid);
        ReturnCodeGeneric<Guid> GetAssetGuidFromAssetItemGuid(Guid _assetItem);
        
        /// <summary>
        /// Uses plain TimeCode values and a CtrlXedioMode, unlike the TimeCodeGlobalInfo-based
        /// MakeClip overloads of the clip logic.
        /// </summary>
        ReturnCode MakeClip(Guid _sourceClip, CtrlXedioMode _mode, TimeCode _in, TimeCode _out, string _name);
        
        ReturnCodeGeneric<String> GetEdit(Guid _edit);
        ReturnCode SetEditDirty(Guid _edit);
        
        ReturnCodeGeneric<String> GetEditFromPlaylist(Guid _playlist);
        ReturnCodeGeneric<Boolean> CanIUseThisPlaylist(Guid _playlist);
        
        ReturnCodeGeneric<CIPRemoteConstants.LoadingLocation> WhereIsEditOpened(Guid _edit);

        /// <summary>
        /// Login reports success as a Boolean inside ReturnCodeGeneric; Logout takes no arguments,
        /// so it acts on the current session.
        /// </summary>
        ReturnCodeGeneric<Boolean> Login(string _user, string _password, CtrlXedioMode _mode);
        ReturnCode Logout();

        #region Events
        /// <summary>
        /// Event: LoadEditRequested
        /// </summary>
        event IPEvent<ICtrlLogicDBActiveXSL, Guid>.IPEventEventHandler eLoadEditRequested;
        /// <summary>
        /// The only Raise method declared; the other events below have no matching Raise member in
        /// this contract. eLoadLogRequested carries a pair of Guids, and the gang and log
        /// notifications carry dedicated Guid holders.
        /// </summary>
        void RaiseLoadEditRequested(Guid _editGuid);

        /// <summary>
        /// Event: UnloadEditRequested
        /// </summary>
        event IPEvent<ICtrlLogicDBActiveXSL, Guid>.IPEventEventHandler eUnloadEditRequested;

        /// <summary>
        /// Event: UnloadEditDeleted
        /// </summary>
        event IPEvent<ICtrlLogicDBActiveXSL, Guid>.IPEventEventHandler eUnloadEditDeleted;

        /// <summary>
        /// Event: SaveEditRequested
        /// </summary>
        event IPEvent<ICtrlLogicDBActiveXSL, Guid>.IPEventEventHandler eSaveEditRequested;

        /// <summary>
        /// Event: LoadClipRequested
        /// </summary>
        event IPEvent<ICtrlLogicDBActiveXSL, Guid>.IPEventEventHandler eLoadClipRequested;

        /// <summary>
        /// Event: LoadAssetItemRequested
        /// </summary>
        event IPEvent<ICtrlLogicDBActiveXSL, Guid>.IPEventEventHandler eLoadAssetItemRequested;

        /// <summary>
        /// Event: UnloadClipRequested
        /// </summary>
        event IPEvent<ICtrlLogicDBActiveXSL, Guid>.IPEventEventHandler eUnloadClipRequested;

        /// <summary>
        /// Event: LoadLogRequested
        /// </summary>
        event IPEvent<ICtrlLogicDBActiveXSL, Tuple<Guid,Guid>>.IPEventEventHandler eLoadLogRequested;

        /// <summary>
        /// Event: UnloadLogRequested
        /// </summary>
        event IPEvent<ICtrlLogicDBActiveXSL, Guid>.IPEventEventHandler eUnloadLogRequested;

        /// <summary>
        /// Event: NotifyClipCreated
        /// </summary>
        event IPEvent<ICtrlLogicDBActiveXSL, Guid>.IPEventEventHandler eNotifyClipCreated;

        /// <summary>
        /// Event: NotifyGangUpdated
        /// </summary>
        event IPEvent<ICtrlLogicDBActiveXSL, ICtrlGangGuids>.IPEventEventHandler eNotifyGangUpdated;

        /// <summary>
        /// Event: NotifyLogUpdated
        /// </summary>
        event IPEvent<ICtrlLogicDBActiveXSL, ICtrlLogGuids>.IPEventEventHandler eNotifyLogUpdated;
        #endregion

        /// <summary>
        /// Entry points for user double-clicks: one on a logsheet object, one on a row identified
        /// by type and ID.
        /// </summary>
        void DoubleClickOnLogsheet(ICtrlLogsheet _logsheet);
        void DoubleClickOnRow(ICtrlTypeAndID _typeAndID);
    }
}
