/*
 * One setting observable through INotifyPropertyChanged, identified by a CtrlSettings SettingID
 * and flagged as global or not. Value and DefaultValue are exposed as object, so reading either
 * needs a cast, and Type exposes a System.Type alongside them.
 */
using System;
using System.ComponentModel;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlSettingBase<T>:INotifyPropertyChanged
    {
        object   DefaultValue        { get; }
        bool     IsGlobal            { get; }
        object   Value               { get; set; }
        Type     Type                { get; }
        CtrlLogicUserManagerSF.CtrlSettings SettingID { get; set; }
    }
}
