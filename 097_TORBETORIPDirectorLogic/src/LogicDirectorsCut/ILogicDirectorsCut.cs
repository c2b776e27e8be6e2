/*
 * Declares the contract for the directors-cut logic service. It has factory methods that return
 * typed action-check objects wrapped in ReturnCodeGeneric, read-only access to the production tree
 * and the gateway list, a set of change events, and direct query and update methods for settings,
 * productions, takes, gateways and timecode tracks. Several factory methods share their parameter
 * lists with a direct method: CreateSaveSettingsAction and SaveSettings are one example. Results
 * come back as ReturnCode or ReturnCodeGeneric rather than as raw values.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicDirectorsCut
{
    /// <summary>
    /// Implementations must also satisfy ILogicMngtActionBase and IDisposable, so whoever holds one
    /// is responsible for disposing it.
    /// </summary>
    internal interface ILogicDirectorsCut : ILogicMngtActionBase, IDisposable
    {
        // Repository action creator:
        ReturnCodeGeneric<ILogicCreateNewSettingsCheck> CreateCreateNewSettingsAction(string _name);
        ReturnCodeGeneric<ILogicRenameSettingsCheck> CreateRenameSettingsAction(ILogicDCSettings _settings, string _newName);
        ReturnCodeGeneric<ILogicDeleteSettingsCheck> CreateDeleteSettingsAction(ILogicDCSettings _settings);
        /// <summary>
        /// Takes the same parameters as SaveSettings, but _createSettings has no default here, so
        /// every caller must pass it explicitly.
        /// </summary>
        ReturnCodeGeneric<ILogicSaveSettingsCheck> CreateSaveSettingsAction(ILogicDCSettings _settings, List<ILogicDCVideoAssigment> _videoList, List<ILogicDCAudioAssigment> _audioList, int _productionID, List<ILogicDCTarget> _targets, bool _createSettings);
        /// <summary>
        /// The create and update factories share an identical signature: a production plus an
        /// _UpdateMetadata flag.
        /// </summary>
        ReturnCodeGeneric<ILogicCreateProductionCheck> CreateCreateProductionAction(ILogicDCProduction _Production, bool _UpdateMetadata);
        ReturnCodeGeneric<ILogicUpdateProductionCheck> CreateUpdateProductionAction(ILogicDCProduction _Production, bool _UpdateMetadata);
        ReturnCodeGeneric<ILogicDeleteProductionCheck> CreateDeleteProductionAction(ILogicDCProduction _Production);
        /// <summary>
        /// This factory addresses the move by a position ID, while MoveProduction takes a
        /// destination ID; both receive the production object itself.
        /// </summary>
        ReturnCodeGeneric<ILogicMoveProductionCheck> CreateMoveProductionAction(ILogicDCProduction _Production, int _PositionID);
        /// <summary>
        /// EDL export works from a production ID and a path name, not from a production object,
        /// which matches ILogicExportProductionEDLParams.
        /// </summary>
        ReturnCodeGeneric<ILogicExportProductionEDLCheck> CreateExportProductionEDLAction(int _productionID, string _pathName);
        ReturnCodeGeneric<ILogicUpdateTakeCheck> CreateUpdateTakeAction(ILogicDCTake _Take);
        ReturnCodeGeneric<ILogicDeleteTakeCheck> CreateDeleteTakeAction(ILogicDCTake _Take);


        #region Setters and Getters
        // Property Getters
        ILogicNestedSetTree<ILogicDCProduction> DCProductionHierarchy { get; }
        /// <summary>
        /// The list is returned through a getter only, but List is mutable, so callers can still
        /// change its contents without replacing it.
        /// </summary>
        List<ILogicDCGateway> Gateways { get; }

        int MaxAudioTracks { get; }

        // Events
		event IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicDirectorsCut, bool>.IPEventEventHandler eGatewayStatusChanged;
        /// <summary>
        /// In each event the first generic argument is the sender type, ILogicDirectorsCut, and the
        /// second is the payload; for input-list changes the payload is an int.
        /// </summary>
        event IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicDirectorsCut, int>.IPEventEventHandler eGatewayInputListChanged;
        /// <summary>
        /// The payload is the whole production tree, the same type that DCProductionHierarchy
        /// returns.
        /// </summary>
        event IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicDirectorsCut, ILogicNestedSetTree<ILogicDCProduction>>.IPEventEventHandler eHierarchyChanged;
        event IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicDirectorsCut, int>.IPEventEventHandler eTakeListChanged;

        event IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicDirectorsCut, ILogicDCSettings>.IPEventEventHandler eSettingsUpdated;
        event IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicDirectorsCut, ILogicDCSettings>.IPEventEventHandler eSettingsCreated;
        event IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicDirectorsCut, ILogicDCSettings>.IPEventEventHandler eSettingsDeleted;
        event IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicDirectorsCut, ILogicDCProduction>.IPEventEventHandler eProductionUpdated;
        event IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicDirectorsCut, ILogicDCTake>.IPEventEventHandler eTakeUpdated;
        /// <summary>
        /// Deletion reports a list of takes, while eTakeUpdated carries a single take.
        /// </summary>
        event IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicDirectorsCut, List<ILogicDCTake>>.IPEventEventHandler eTakeDeleted;
        /// <summary>
        /// Production deletion reports only an int, not the production object.
        /// </summary>
        event IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicDirectorsCut, int>.IPEventEventHandler eProductionDeleted;
        #endregion

        // Public Methods
        ReturnCodeGeneric<List<ILogicDCSettings>> GetAllDCSettings();
        ReturnCodeGeneric<ILogicDCSettings> GetSettings(int _id);
        ReturnCodeGeneric<ILogicDCSettings> GetLastSettings();
        ReturnCodeGeneric<ILogicDCProduction> GetLastProduction();
        ReturnCodeGeneric<List<ILogicDCGatewayInput>> GetGatewayInputs(int _id);
        ReturnCodeGeneric<List<ILogicDCVideoAssigment>> GetVideoAssigments(int _settingsID);
        ReturnCodeGeneric<List<ILogicDCAudioAssigment>> GetAudioAssigments(int _settingsID);
        ReturnCodeGeneric<List<ILogicDCTake>> GetTakes(int _productionID);
        /// <summary>
        /// Maps each take of one production to its list of cuts. Because takes are dictionary keys,
        /// lookups depend on how ILogicDCTake implements equality.
        /// </summary>
        ReturnCodeGeneric<Dictionary<ILogicDCTake, List<ILogicDCCut>>> GetTakesAndCuts(int _productionID);
        ReturnCodeGeneric<List<ILogicDCTarget>> GetTargets(int _settingsID);
        /// <summary>
        /// The count is returned as a byte, so it cannot exceed 255.
        /// </summary>
        ReturnCodeGeneric<byte> GetNumberAudio(ILogicDataSource _source);
        /// <summary>
        /// Callers that omit _createSettings pass false.
        /// </summary>
        ReturnCode SaveSettings(ILogicDCSettings _settings, List<ILogicDCVideoAssigment> _videoAssigments,
                                List<ILogicDCAudioAssigment> _audioAssigments, int _productionID,
                                List<ILogicDCTarget> _targets, bool _createSettings = false);
        ReturnCode CreateScene(int _productionID);
        ReturnCodeGeneric<ILogicDCProduction> GetLogicProduction(int _productionID);
        ReturnCodeGeneric<ILogicDCTake> StopTake(ILogicDCTake _Take);
        /// <summary>
        /// StartTake receives a production object despite its parameter name; both StartTake and
        /// StopTake return the resulting take.
        /// </summary>
        ReturnCodeGeneric<ILogicDCTake> StartTake(ILogicDCProduction _productionID);
        //  Return full path of Production, including its ancestors.
        ReturnCodeGeneric<string> GetProductionPaths(int _productionID);
        /// <summary>
        /// There is no bool payload, so the parent/child answer has to be read from the returned
        /// ReturnCode itself.
        /// </summary>
        ReturnCode IsTheSonOf(int _sonProductionID, int _fatherProductionID);
        ReturnCode MoveProduction(ILogicDCProduction _Production, int _DestinationID);
        
        //  Update take
        ReturnCode UpdateDCTake(ILogicDCTake _Take);
        //  Remove take
        ReturnCode DeleteDCTake(ILogicDCTake _Take);

        ReturnCode RetryTake(ILogicDCTake _Take);

        ReturnCode UpdateLastStationProduction( int _productionID );
        /// <summary>
        /// The default TC track is set from a bare TimeCode, the initial one from a production;
        /// GetDefaultTCTrack reads the default back.
        /// </summary>
        ReturnCode UpdateDefaultTCTrack(TimeCode _defaultTCTrack);
        ReturnCode UpdateInitialTCTrack(ILogicDCProduction _production);

        ReturnCodeGeneric<TimeCode> GetDefaultTCTrack();

        /// <summary>
        /// The result is a list, so one take can map to several asset IDs.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetAssetID(ILogicDCTake _take);

        /// <summary>
        /// Neither dummy-gateway method takes arguments, so the caller cannot choose which input is
        /// added or removed.
        /// </summary>
        ReturnCode AddInputOnDummyGateway();
        ReturnCode DeleteInputOnDummyGateway();
    }
}
