/*
 * Declares the clip autoname settings view. It holds a name format and a prefix format as string
 * settings, and a counter and its length as int settings. It also offers the list of name formats,
 * and commands to choose formats, reset the counter, cancel or confirm.
 */
using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using System.Windows.Input;
using System.ComponentModel;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    interface  ICtrlAutonameClip : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        //Properties
        #region ICtrlAutonameClip member

        ICommand SelectClipNameFormatCommand { get; }
        ICommand SelectClipNamePrefixFormatCommand { get; }
        ICommand ResetCounterCommand { get; }
        ICtrlSettingBase<string> IngestStringAssetFormat { get; set; }
        ICtrlSettingBase<string> AutonameClipNamePrefix { get; set; }
        ICtrlSettingBase<int> Counter { get; set; }
        ICtrlSettingBase<int> CounterLength { get; set; }
        /// <summary>
        /// Get-only, so callers change this collection through its contents and cannot swap in a
        /// new instance.
        /// </summary>
        ObservableCollection<KeyValuePair<string, string>> NameFormatsList { get; }
        #endregion
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }

    }
}
