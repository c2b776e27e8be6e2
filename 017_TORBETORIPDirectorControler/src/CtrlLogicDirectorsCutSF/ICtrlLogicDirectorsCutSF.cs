/*
 * Declares the contract for Director's Cut take recording, built on ICtrlLogicActionSF. Properties
 * hold the current and available settings, gateways, production and the observable take list.
 * Methods save and query video, audio and target assignments for a settings and gateway pair,
 * drive scene and take recording, and check whether a take can start, stop or be flagged bad.
 * Events announce settings lifecycle changes, take list changes and gateway status.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;

namespace TORBETOR.IPDirector.Controler.CtrlLogicDirectorsCutSF
{
    interface ICtrlLogicDirectorsCutSF : ICtrlLogicActionSF
    {
        #region Properties

        /// <summary>
        /// Settings and Gateways are plain settable lists, whereas Takes is an
        /// ICtrlObservableCollection.
        /// </summary>
        ICtrlDCSettings CurrentSettings { get; set; }
        List<ICtrlDCSettings> Settings { get; set; }
        ICtrlDCGateway SelectedGateway { get; set; }
        List<ICtrlDCGateway> Gateways { get; set; }
        ICtrlDCProduction CurrentProduction { get; set; }
        ICtrlObservableCollection<ICtrlDCTake> Takes { get; set; }
        /// <summary>
        /// Also appears as an optional parameter of SaveSettings and SaveSettingsAs, where it
        /// defaults to null.
        /// </summary>
        TimeCode DefaultTCTrack { get; set; }

        #endregion


        #region Methods

        ReturnCode RenameSettings(Guid _windowsOwner, string _name);
        ReturnCode NewSettings(Guid _windowsOwner);
        ReturnCode DeleteSettings(Guid _windowsOwner, ICtrlDCSettings _settings);
        /// <summary>
        /// SaveSettings and SaveSettingsAs share every parameter except _createSettings, which only
        /// SaveSettings has and which defaults to false.
        /// </summary>
        ReturnCode SaveSettings(Guid _windowsOwner, ICtrlDCSettings _settings, List<ICtrlDCVideoAssigment> _videoList, List<ICtrlDCAudioAssigment> _audioList, int _productionID, List<ICtrlDCTarget> _targets, TimeCode _defaultTCTrack = null, bool _createSettings = false);
        ReturnCode SaveSettingsAs(Guid _windowsOwner, ICtrlDCSettings _settings, List<ICtrlDCVideoAssigment> _videoList, List<ICtrlDCAudioAssigment> _audioList, int _productionID, List<ICtrlDCTarget> _targets, TimeCode _defaultTCTrack = null);

        ReturnCodeGeneric<List<ICtrlDCVideoAssigment>> GetVideoAssigments(int _settingsID, int _gatewayID);
        /// <summary>
        /// Takes the video assignment list rather than IDs, so a caller needs video assignments,
        /// e.g. from GetVideoAssigments, before asking for audio.
        /// </summary>
        ReturnCodeGeneric<List<ICtrlDCAudioAssigment>> GetAudioAssigments(List<ICtrlDCVideoAssigment> _videoList);
        ReturnCodeGeneric<List<ICtrlDCTarget>> GetTargets(int _settingsID, int _GatewayID);

        ReturnCode CreateScene(Guid _windowsOwner);
        ReturnCode StartTake(Guid _windowsOwner);
        ReturnCode StopTake(Guid _windowsOwner);
        ReturnCode StopBadTake(Guid _windowsOwner);
        /// <summary>
        /// Returns a plain bool, while the three production checks below return a ReturnCode.
        /// </summary>
        bool CanIAddScene();
        /// <summary>
        /// Loads a take's clip into the given player logic object.
        /// </summary>
        ReturnCode LoadClip(ICtrlLogicPlayerSF _ctrlLogicPlayerSF, ICtrlDCTake _take);

        ReturnCode CanStartNewTakeOnProduction();
        ReturnCode CanStopRunningTakeOnProduction();
        ReturnCode CanFlagBadRunningTakeOnProduction();
        #endregion

        #region Events

        /// <summary>
        /// The three settings events pass the affected ICtrlDCSettings. The take event passes a
        /// Boolean, and the gateway event passes the whole gateway list.
        /// </summary>
        event IPEvent<ICtrlLogicDirectorsCutSF, ICtrlDCSettings>.IPEventEventHandler eSettingsUpdated;
        event IPEvent<ICtrlLogicDirectorsCutSF, ICtrlDCSettings>.IPEventEventHandler eSettingsDeleted;
        event IPEvent<ICtrlLogicDirectorsCutSF, ICtrlDCSettings>.IPEventEventHandler eSettingsCreated;
        event IPEvent<ICtrlLogicDirectorsCutSF, Boolean>.IPEventEventHandler eTakeListChanged;
        event IPEvent<ICtrlLogicDirectorsCutSF, List<ICtrlDCGateway>>.IPEventEventHandler eGatewayStatusChanged;

        #endregion
    }
}
