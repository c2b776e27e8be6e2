using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

using ILogicInfoGPIIns            = TORBETOR.IPDirector.Logic.LogicData.ILogicInfoGPIIns;
using ILogicInfoGPIOuts           = TORBETOR.IPDirector.Logic.LogicData.ILogicInfoGPIOuts;
using ILogicPLOSDConfig           = TORBETOR.IPDirector.Logic.LogicData.ILogicPLOSDConfig;
using ILogicTimeStampedSettings   = TORBETOR.IPDirector.Logic.LogicData.ILogicTimeStampedSettings;
using DAASSET_ITEM                = TORBETOR.IPDirector.DataAccess.DAUserManager.DAASSET_ITEM;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
  /// <summary>
  /// Logic User Manager internal interface for private (internal) use. Cannot be access from outside
  /// </summary>
  internal interface ILogicUserManagerPrivate : ILogicUserManagerInternal, ILogicUserManager, ILogicMngtActionBase
  {
    /// <summary>
    /// Each listed asset item ID is tested against the given action; the params array may be empty.
    /// </summary>
    bool CanIbis(DAASSET_ITEM _Action, params int[] _AssetItemIDs);

    /// <summary>
    /// creates the default settings for each profile
    /// </summary>
    void BuildProfileDefaultValues(bool _userAuthSucess);

    /// <summary>
    ///  This triage shouldn't be done in a separated thread because it's already done in a separated thread
    ///  created by LogicManager, in function : InitDAParam_IPDScopeOption defined in DAUserManager.cs
    /// </summary>
    void thInitAfterLogin();

    /// <summary>
    /// Set GPI In enable
    /// </summary>
    /// <param name="_machineId">Machine id</param>
    /// <param name="_infoGPIIns">GPIIn object</param>
    /// <returns>Action return code</returns>
    ReturnCode SetInfoGPIIns(uint _machineId, ILogicInfoGPIIns _infoGPIIns);

    /// <summary>
    /// Set GPI Out enable
    /// </summary>
    /// <param name="_machineId">Machine id</param>
    /// <param name="_infoGPIOuts">GPIOut object</param>
    /// <returns>Action return code</returns>
    ReturnCode SetInfoGPIOuts(uint _machineId, ILogicInfoGPIOuts _infoGPIOuts);

    /// <summary>
    /// Set Config AuxClip Output
    /// </summary>
    /// <param name="_machineId">Machine id</param>
    /// <param name="_configAuxClipOutput">LogicConfigAuxClipOutput object</param>
    /// <returns>Action return code</returns>
    ReturnCode SetConfigAuxClipOutput(uint _machineId, LogicConfigAuxClipOutput _configAuxClipOutput);

    /// <summary>
    /// Set GPI TTL
    /// </summary>
    /// <param name="_machineId">Machine id</param>
    /// <param name="_gpiTTL">LogicGpiTTL object</param>
    /// <returns>Action return code</returns>
    ReturnCode SetTTLGpi(uint _machineId, LogicGpiTTL _gpiTTL);

    /// <summary>
    /// Set the Settings for the PLOSD
    /// </summary>
    /// <param name="_machineId">Machine id</param>
    /// <param name="_config">ILogicPLOSDConfig object</param>
    /// <returns>Action return code</returns>
    ReturnCode SetPLOSDConfig(uint _machineId, ILogicPLOSDConfig _config);

    /// <summary>
    /// Set the Time Stamp Settings 
    /// </summary>
    /// <param name="_settings">ILogicTimeStampedSettings object</param>
    /// <returns>Action return code</returns>
    ReturnCode SetTimeStampedSettings(ILogicTimeStampedSettings _settings);

    /// <summary>
    /// Reset the Time Stamp Settings to be empty
    /// </summary>
    /// <returns>Action return code</returns>
    ReturnCode ResetTimeStampedSettings();
  }
}
