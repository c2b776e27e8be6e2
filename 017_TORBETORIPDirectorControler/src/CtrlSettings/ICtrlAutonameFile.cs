/*
 * Declares the file autoname settings view: name formats for clip, stream, playlist and image
 * files as string settings, a command to choose each format, and three get-only lists of string
 * key-value pairs.
 */
using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;
using System.Windows.Input;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using System.ComponentModel;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    interface ICtrlAutonameFile : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        //Properties
        #region ICtrlAutonameFile member

        ICommand SelectClipFileNameFormatCommand { get; }
        /// <summary>
        /// There is one selection command for each file kind, matching the four string settings
        /// below.
        /// </summary>
        ICommand SelectStreamFileNameFormatCommand { get; }
        ICommand SelectPLFileNameFormatCommand { get; }
        ICommand SelectImageFileNameFormatCommand { get; }
        ICtrlSettingBase<string> FileClipName { get; set; }
        ICtrlSettingBase<string> StreamFileClipFormat { get; set; }
        ICtrlSettingBase<string> FilePlaylistName { get; set; }
        ICtrlSettingBase<string> FileImageName { get; set; }
        /// <summary>
        /// Get-only, like the other two lists, so a binding keeps one collection instance per list.
        /// </summary>
        ObservableCollection<KeyValuePair<string,string>> NameFormatsList2 { get; }
        ObservableCollection<KeyValuePair<string,string>> NameFormatsList3 { get; }
        ObservableCollection<KeyValuePair<string,string>> NameFormatsList4 { get; }
        #endregion
    }
}
