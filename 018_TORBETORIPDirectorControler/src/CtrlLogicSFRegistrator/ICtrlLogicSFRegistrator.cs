using System;
using System.Collections.Generic;
using System.Linq;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlLogicSFRegistrator
{
    /// <summary>
    /// Registration point for auto-refresh and listen-all features. It is IDisposable, so the owner
    /// should dispose it to release what it holds.
    /// </summary>
    internal interface ICtrlLogicSFRegistrator  : IDisposable
    {
        event IPEvent<ICtrlLogicSFRegistrator, Boolean>.IPEventEventHandler eListenAllPlayChanged;
        event IPEvent<ICtrlLogicSFRegistrator, Boolean>.IPEventEventHandler eListenAllRecChanged;
        event IPEvent<ICtrlLogicSFRegistrator, Boolean>.IPEventEventHandler eListenAllVtrChanged;
        event IPEvent<ICtrlLogicSFRegistrator, Boolean>.IPEventEventHandler eAutoRefreshLogsheetTreeChanged;
        event IPEvent<ICtrlLogicSFRegistrator, Boolean>.IPEventEventHandler eAutoRefreshChannelListChanged;
        event IPEvent<ICtrlLogicSFRegistrator, Boolean>.IPEventEventHandler eAutoRefreshBinTreeChanged;
        /// <summary>
        /// Raised with the list of logsheet IDs that are currently registered.
        /// </summary>
        event IPEvent<ICtrlLogicSFRegistrator, List<Int32>>.IPEventEventHandler eRegisteredLogsheetChanged;

        //Status
        /// <summary>
        /// Only one per client
        /// </summary>
        Boolean ListenAllPlay { get; }
        /// <summary>
        /// Only one per client
        /// </summary>
        Boolean ListenAllRec { get; }
        /// <summary>
        /// Only one per client
        /// </summary>
        Boolean ListenAllVtr { get; }
        /// <summary>
        /// Only one per client
        /// </summary>
        Boolean AutoRefreshLogsheetTree { get; }
        /// <summary>
        /// Only one per client
        /// </summary>
        Boolean AutoRefreshChannelList { get; }
        /// <summary>
        /// Only one per client
        /// </summary>
        Boolean AutoRefreshBinTree { get; }

        /// <summary>
        /// Register for AutoRefreshLogssheetTree.
        /// This function should be called from XAML
        /// </summary>
        ReturnCode Register_AutoRefreshLogsheetTree(Guid _callingGuid, String _callingClass);
        /// <summary>
        /// Register for AutoRefreshChannelList.
        /// This function should be called from XAML
        /// </summary>
        ReturnCode Register_AutoRefreshChannelList(Guid _callingGuid, String _callingClass);
        /// <summary>
        /// Register for AutoRefreshRefreshBinTree.
        /// This function should be called from XAML
        /// </summary>
        ReturnCode Register_AutoRefreshBinTree(Guid _callingGuid, String _callingClass);


        /// <summary>
        /// The listen-all registrations use the same Guid and class pair as the auto-refresh ones.
        /// </summary>
        ReturnCode Register_ListenAllPlay(Guid _callingGuid, String _callingClass);
        ReturnCode Register_ListenAllRec(Guid _callingGuid, String _callingClass);
        ReturnCode Register_ListenAllVtr(Guid _callingGuid, String _callingClass);

        /// <summary>
        /// Registers one logsheet by ID. UnRegister_AllLogsheet clears every logsheet of that
        /// caller.
        /// </summary>
        ReturnCode Register_Logsheet(Guid _callingGuid, String _callingClass, Int32 _logsheetID);
        ReturnCode UnRegister_AllLogsheet(Guid _callingGuid, String _callingClass);

        /// <summary>
        /// Removes every registration made under this Guid.
        /// </summary>
        ReturnCode Unregister(Guid _callingGuid);
    }
}
