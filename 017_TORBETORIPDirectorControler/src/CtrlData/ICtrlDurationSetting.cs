/*
 * A cloneable duration setting held as a string Value, with property change notification.
 */
using System;
using System.ComponentModel;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlDurationSetting : INotifyPropertyChanged, ICloneable
    {
        string Value { get; set; }
    }
}
