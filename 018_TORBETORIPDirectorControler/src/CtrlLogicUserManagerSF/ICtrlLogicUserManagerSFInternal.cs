/*
 * Internal contract that extends the public user-manager controller with view-model,
 * property-change and disposal duties. It adds members to save and read logic settings, query
 * per-device configuration by serial number, list languages and register pooling clients. Every
 * member reports its outcome through a ReturnCode or ReturnCodeGeneric wrapper instead of a bare
 * value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using System;
using System.Collections;

namespace TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF
{
    internal interface ICtrlLogicUserManagerSFInternal : ICtrlLogicUserManagerSF, IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {        
        //////////////////////////////////////////////////////////////
        ReturnCode SaveSettings( Guid _WindowOwner,
                                 IEnumerable<KeyValuePair<LogicSettings, Object>> _settings );
        /// <summary>
        /// This overload differs from the one above by the _fireEvent flag; the two-argument form
        /// leaves that choice to the implementation.
        /// </summary>
        ReturnCode SaveSettings( Guid _WindowOwner,
                                 IEnumerable<KeyValuePair<LogicSettings, Object>> _settings,
                                 bool _fireEvent );

        //////////////////////////////////////////////////////////////
        ReturnCodeGeneric<T> GetSettingValue<T>( LogicSettings _setting );
        /// <summary>
        /// Unlike GetSettingValue, this returns the setting object as ILogicSettingBase rather than
        /// its typed value.
        /// </summary>
        ReturnCodeGeneric<ILogicSettingBase> GetSetting<T>( LogicSettings _setting );
        ReturnCodeGeneric<LogicConfigAuxClipOutput> GetConfigAuxClipOutput( UInt32 _serialNumber );

        //////////////////////////////////////////////////////////////
        ReturnCode GetGpiTTL( UInt32 _serialNumber );
        ReturnCode GetPLOSDConfig( UInt32 _serialNumber );
        ReturnCodeGeneric<ICtrlTimeStampedSettings> GetTimeStampedSettings();

        //////////////////////////////////////////////////////////////
        ReturnCodeGeneric<List<ICtrlLanguage>> GetLanguages();
    
        //////////////////////////////////////////////////////////////
        ReturnCode RegisterPoolingClient( Guid _guid );
        /// <summary>
        /// Pairs with RegisterPoolingClient and is keyed by the same Guid.
        /// </summary>
        ReturnCode UnregisterPoolingClient( Guid _guid );
    }
}
