using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAUserManager;


namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// Internal user manager contract. It exposes the data access layer directly and declares
    /// permission queries named CanI, one overload per action enum type. The enum type of the first
    /// argument decides which overload is used, so passing an action from the wrong enum fails to
    /// compile rather than checking the wrong rights. The Execute overloads follow the same check
    /// then execute pattern as the other logic interfaces, each with its own Check type.
    /// </summary>
    internal interface ILogicUserManagerInternal : ILogicUserManager, ILogicMngtActionBase
    {
        /// <summary>
        /// Get the UserManager Data Access Layer
        /// </summary>
        IDAUserManager DAUserManager { get; }

        /// <summary>
        /// Because the IDs are a params array, a call with only the action compiles and passes an
        /// empty array, not null. Any implementation must therefore define its answer for zero IDs.
        /// </summary>
        bool CanI(DAABROLL _Action, params int[] _ABRollIDs);
        /// <summary>
        /// With no IDs, a call such as CanI(action) binds here rather than to the overload that
        /// takes a bool. That overload needs _CheckTrain given explicitly.
        /// </summary>
        bool CanI(DAASSET _Action, params int[] _AssetIDs);
        /// <summary>
        /// The bool sits before the params list, so CanI(action, true, 5) binds here with one ID. A
        /// bool never converts to int, so the two DAASSET overloads cannot be confused.
        /// </summary>
        bool CanI(DAASSET _Action, bool _CheckTrain, params int[] _AssetIDs);
        /// <summary>
        /// This overload, the int[] overload below and the IDAIDLSMEx overload all take
        /// DAASSET_ITEM. A bare null second argument is ambiguous across them and does not compile,
        /// so callers must cast null to the intended type.
        /// </summary>
        bool CanI(DAASSET_ITEM _Action, params IDAAssetItem[] _AsssetItems);
        /// <summary>
        /// Same action enum as the asset item overload above, but it checks by ID. With no IDs,
        /// CanI(action) is ambiguous between this and the IDAAssetItem[] overload, because both
        /// accept an empty params list.
        /// </summary>
        bool CanI(DAASSET_ITEM _Action, params int[] _AssetItemIDs);
        /// <summary>
        /// This is the only DAASSET_ITEM overload that takes a single IDAIDLSMEx object rather than
        /// a params list. It is not expanded form, so passing several values never binds here.
        /// </summary>
        bool CanI(DAASSET_ITEM _Action, IDAIDLSMEx _CIDLSMEx);
        
        /// <summary>
        /// Check if the user can do _Action (mainly for playout commands)
        /// </summary>
        bool CanI(DAASSET_ITEM _Action, uint _SerialNumber, Int16 _LsmID, Char _Camera);
        
        /// <summary>
        /// Check if the user can do the Action on the BINs
        /// </summary>
        bool CanI(DABIN _Action, params int[] _BinIDs);
        
        /// <summary>
        /// Check if the user can do the Action on the Console
        /// </summary>
        bool CanI(DACONSOLE _Action);
        
        /// <summary>
        /// Check if the user can do _Action to the Dictionaries
        /// </summary>
        bool CanI(DADICTIONARY _Action, params int[] _DictionaryIDs);

        /// <summary>
        /// Check if the user can do the Action on the Directory (or StorageID)
        /// Caution: _DirectoryID can be directory ID or directory StorageID
        /// Set _ByStorageID to true to specify this _DirectoryID is a StorageID
        /// </summary>
        bool CanI(DADIRECTORYOp _Action, int _DirectoryID, bool _ByStorageID = false);
        
        /// <summary>
        /// Check if the user can do _Action to the Keywords
        /// </summary>
        bool CanI(DAKEYWORD _Action, params int[] _KeywordIDs);
        
        /// <summary>
        /// Check if the user can do the Action on the KeywordGrids
        /// </summary>
        bool CanI(DAKEYWORDGRID _Action, params int[] _KeywordGridIDs);
        
        /// <summary>
        /// Check if the user can do the Action on the Layouts
        /// </summary>
        bool CanI(DALAYOUT _Action, params int[] _LayoutIDs);
        
        /// <summary>
        /// Check if the user can do the Action on the Productions
        /// </summary>
        bool CanI(DAPRODUCTION _Action, params int[] _ProductionIDs);
        
        /// <summary>
        /// Check if the user can do the Action on the LOGs
        /// </summary>
        bool CanI(DALOG _Action, params int[] _LOGIDs);
        
        /// <summary>
        /// Check if the user can do the Action on the Events
        /// </summary>
        bool CanI(DAEVENT _Action, params int[] _LOGIDs);

        /// <summary>
        /// Check if the user can do the Action on the PlayLists
        /// </summary>
        bool CanI(DAPLAYLIST _Action, params int[] _PLIDs);

        /// <summary>
        /// Check if the user can do the Action on the Targets
        /// </summary>
        bool CanI(DATARGET _Action, params int[] _TargetIDs);

        /// <summary>
        /// Check if the user can do the Action on the TimeLines
        /// </summary>
        bool CanI(DATIMELINE _Action, params int[] _TLIDs);

        /// <summary>
        /// Check if the user can do the Action on Edit
        /// </summary>
        bool CanI(DAEDIT _Action, params int[] _EditIDs);

        /// <summary>
        /// Check if the user can do the Action on the ToolBars
        /// </summary>
        bool CanI(DATOOLBAR _Action, params int[] _ToolBarIDs);

        /// <summary>
        /// Check if the user can do the Action on the Xts Operation
        /// </summary>
        bool CanI(DAXTOPERATION _Action, params int[] _AssetItemIDs);

        /// <summary>
        /// Check if then user can do the Action to the Element
        /// </summary>
        /// <param name="_Action">Action to perform</param>
        /// <param name="_UserID">User</param>
        /// <returns>True if allowed</returns>
        bool CanIFromUser(DAASSET_ITEM _Action, int _UserID);

        /// <summary>
        /// Apply a publish to one suppportId (mainly for playput items)
        /// </summary>
        void ApplyPublish(DAElements _Element, IDAIDLSMEx _CIDLSMEx, Int32[] _GroupsPublished);

        /// <summary>
        /// The group list comes first and the element IDs are params, so ApplyPublish(e, groups, 1,
        /// 2) publishes two elements. A call with no IDs passes an empty array. This overload takes
        /// no _DeleteOldPublished argument, so what happens to older publishes is left to the
        /// implementation.
        /// </summary>
        void ApplyPublish(DAElements _Element, Int32[] _GroupsPublished , params Int32[] _ElementIDs);
        /// <summary>
        /// Same as the overload above, but _DeleteOldPublished is required and sits before the
        /// params IDs. A bool never converts to Int32, so ApplyPublish(e, groups, true, 3) always
        /// binds here and never to the overload above. Passing the IDs without the bool always
        /// selects the overload above.
        /// </summary>
        void ApplyPublish(DAElements _Element, Int32[] _GroupsPublished, Boolean _DeleteOldPublished, params Int32[] _ElementIDs);

        /// <summary>
        /// Force the admin Connection
        /// </summary>
        void ForceAdminConnection();
        
        /// <summary>
        /// Force the default settings (TimeLine, Search Panel...)
        /// </summary>
        void ForceDefaultSettings();
        
        /// <summary>
        /// Change the password without checking
        /// </summary>
        ReturnCode ChangePassword(Int32 _UserID, String _OlsPass, String _NewPass);

        /// <summary>
        /// Initialize for the API
        /// </summary>
        ReturnCode InitForAPI();

        /// <summary>
        /// To fire to setting changed event to client
        /// </summary>
        void FireSettingsChanged();

        /// <summary>
        /// Change Password
        /// </summary>
        ReturnCodeGeneric<ILogicChangePasswordExecute> Execute(ILogicChangePasswordCheck _checkParams);

        /// <summary>
        /// Authentify User
        /// </summary>
        ReturnCodeGeneric<ILogicAuthentifyUserExecute> Execute(ILogicAuthentifyUserCheck _checkParams);

        /// <summary>
        /// Save User Settings
        /// </summary>
        ReturnCodeGeneric<ILogicSaveUserSettingsExecute> Execute(ILogicSaveUserSettingsCheck _checkParams);

        /// <summary>
        /// Perfomr a Publish
        /// </summary>
        ReturnCodeGeneric<ILogicPublishExecute> Execute(ILogicPublishCheck _checkParams);

        /// <summary>
        /// Set Info GPI Ins
        /// </summary>
        ReturnCodeGeneric<ILogicSetInfoGPIInsExecute> Execute(ILogicSetInfoGPIInsCheck _checkParams);
       
        /// <summary>
        /// Set Config Aux Clip Output
        /// </summary>
        ReturnCodeGeneric<ILogicSetConfigAuxClipOutputExecute> Execute(ILogicSetConfigAuxClipOutputCheck _checkParams);
        
        /// <summary>
        /// Set TTL Gpi
        /// </summary>
        ReturnCodeGeneric<ILogicSetTTLGpiExecute> Execute(ILogicSetTTLGpiCheck _checkParams);
        
        /// <summary>
        /// Set PL OSDConfig
        /// </summary>
        ReturnCodeGeneric<ILogicSetPLOSDConfigExecute> Execute(ILogicSetPLOSDConfigCheck _checkParams);
        
        /// <summary>
        /// Save Time stamped settigns
        /// </summary>
        ReturnCodeGeneric<ILogicSaveTimeStampedSettingsExecute> Execute(ILogicSaveTimeStampedSettingsCheck _checkParams);
               
       /// <summary>
       /// Reset Time Stamped Settings
       /// </summary>
       ReturnCodeGeneric<ILogicResetTimeStampedSettingsExecute> Execute(ILogicResetTimeStampedSettingsCheck _checkParams);

    }
}
