/*
 * Declares the contract of the user-management view model: connection and current-user state,
 * per-user preferences, permission checks, operations that push machine configuration or saved
 * settings, and change events. Every method returning ReturnCode takes a window Guid as its first
 * parameter and reports its outcome through that ReturnCode. Setters scoped to one machine take a
 * uint machine id. The matching change events carry a KeyValuePair whose uint key has the same
 * type as that id.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using ReturnCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode;

namespace TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF
{
    internal interface ICtrlLogicUserManagerSF : IGfxViewModelBase
    {
        // Variables
        bool IsConnected { get; }
        ICtrlUser CurrentUser { get; }

        int UserID { get; }
        string UserLogin { get; }
        string UserLanguage { get; set; }
        int RangeForSearch { get; set; }
        // Views
        bool CanIViewMediaMgmtViews { get; }
        /// <summary>
        /// Identifies the resource by serial number, LSM channel type and byte number. It adds the
        /// _CanControl flag and answers with a plain bool.
        /// </summary>
        bool CanViewRessource(uint _SerialNum, CIPRemoteConstants.LsmChannelType _ChannelType, byte _Num, bool _CanControl);
        // Methods
        ReturnCode AuthentifyUser(Guid _windowsOwner);
        /// <summary>
        /// Takes the old and new password as plain strings and returns a ReturnCode, not a bool.
        /// </summary>
        ReturnCode ChangePasswordNoGui(Guid _WindowsOwner, string _OlsPass, string _NewPass);
        /// <summary>
        /// Publish takes a list of IDs for one element kind, while ShowProperties below takes a
        /// single ID.
        /// </summary>
        ReturnCode Publish(Guid _windowsOwner, CtrlElements _element, List<int> _IDs);

        ReturnCode ShowProperties(Guid _windowsOwner, CtrlElements _element, int _ID);

        ReturnCode SetInfoGPIIns(Guid _windowOwner, uint _machineId, ICtrlInfoGPIIns _infoGPIIns);
        ReturnCode SetInfoGPIOuts(Guid _windowOwner, uint _machineId, ICtrlInfoGPIOuts _infoGPIOuts);
        ReturnCode SetConfigAuxClipOutput(Guid _windowOwner, uint _machineId, CtrlConfigAuxClipOutput _configAuxClipOutput);
        ReturnCode SetTTLGpi(Guid _windowOwner, uint _machineId, CtrlGpiTTL _gpiTTL);
        ReturnCode SetPLOSDConfig(Guid _windowOwner, uint _machineId, ICtrlPLOSDConfig _config);
        /// <summary>
        /// A Dictionary&lt;int, ICtrlMacroCommande&gt; can be passed as is, because it implements
        /// IEnumerable&lt;KeyValuePair&lt;int, ICtrlMacroCommande&gt;&gt;.
        /// </summary>
        ReturnCode SaveMacroCommands(Guid _windowOwner, IEnumerable<KeyValuePair<int, ICtrlMacroCommande>> _commands);
       
        ReturnCode SaveSwapAudioConfig(Guid _windowOwner, IEnumerable<ICtrlConfigSwapAudio> _configs);
        ReturnCode SaveAuxiliaryTracks(Guid _windowOwner, IEnumerable<ICtrlStorageConfigAuxClipOutput> _tracks);
        ReturnCode SetTimeStampedSettings(Guid _windowOwner, ICtrlTimeStampedSettings _settings);
        /// <summary>
        /// Unlike SetTimeStampedSettings, the reset takes no settings object, only the window Guid.
        /// </summary>
        ReturnCode ResetTimeStampedSettings(Guid _windowOwner);
        ReturnCode ChangeClipAutoNameNoWindow(Guid _windowOwner);

        /// <summary>
        /// U appears nowhere in the signature and T only in the return type, so the compiler cannot
        /// infer them. Callers must write both type arguments explicitly.
        /// </summary>
        ICtrlSettingBase<T> GetSetting<T, U>(CtrlSettings _settingId, bool _defaultValue);

        // Events
        event IPEvent<ICtrlLogicUserManagerSF, bool>.IPEventEventHandler eIsConnectedChanged;
        /// <summary>
        /// The int payload has the same type as UserID.
        /// </summary>
        event IPEvent<ICtrlLogicUserManagerSF, int>.IPEventEventHandler eUserChanged;
        event IPEvent<ICtrlLogicUserManagerSF, KeyValuePair<uint, CtrlConfigAuxClipOutput>>.IPEventEventHandler eConfigAuxClipOutputsChanged;
        event IPEvent<ICtrlLogicUserManagerSF, KeyValuePair<uint, CtrlGpiTTL>>.IPEventEventHandler eGpiTTLChanged;
        event IPEvent<ICtrlLogicUserManagerSF, KeyValuePair<uint, ICtrlPLOSDConfig>>.IPEventEventHandler ePLOSDConfigChanged;
        event IPEvent<ICtrlLogicUserManagerSF, KeyValuePair<uint, ICtrlInfoGPIIns>>.IPEventEventHandler eInfoGPIInsChanged;
        event IPEvent<ICtrlLogicUserManagerSF, KeyValuePair<uint, ICtrlInfoGPIOuts>>.IPEventEventHandler eInfoGPIOutsChanged;
        event IPEvent<ICtrlLogicUserManagerSF, EventArgs>.IPEventEventHandler eSettingsChanged;
        event IPEvent<ICtrlLogicUserManagerSF, ICtrlBin>.IPEventEventHandler eDefaultBinChanged;
        event IPEvent<ICtrlLogicUserManagerSF, ICtrlIpdBasedPlaylistItem>.IPEventEventHandler eDefaultPlaylistChanged;
    }
}
