/*
 * Declares the general settings view: key output, date format, free-text search behaviour,
 * playlist copy/move and action on stop, XT and file structure views, grid text wrapping, grid
 * font size and the list of languages.
 */
using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using System.Collections.Generic;
using System.ComponentModel;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    interface ICtrlGeneral : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        //Properties
        #region ICtrlGeneral member

        ICtrlSettingBase<CtrlKeyOutput> KeyOutput { get; set; }
        ICtrlSettingBase<CtrlGeneralDateFormat> GeneralDateFormat { get; set; }
        ICtrlSettingBase<CtrlGeneralFreetextSearchBehaviour> GeneralFreetextSearchBehaviour { get; set; }
        ICtrlSettingBase<CtrlPlayListCopyMove> PlayListCopyMove { get; set; }
        ICtrlSettingBase<CtrlPlayListActionTakenOnStop> PlayListActionTakenOnStop { get; set; }
        ICtrlSettingBase<CtrlViewXTStructure> ViewXTStructure { get; set; }
        ICtrlSettingBase<CtrlViewFileStructure> ViewFileStructure { get; set; }
        ICtrlSettingBase<bool> ActivateGridAutoTextWrapping { get; set; }
        /// <summary>
        /// Held as an int wrapped in ICtrlSettingBase, like the enum settings above it.
        /// </summary>
        ICtrlSettingBase<int> DatagridFontSize { get; set; }
        /// <summary>
        /// A get-only plain List, not wrapped in ICtrlSettingBase like the other members.
        /// </summary>
        List<ICtrlLanguage> Languages { get; }
        #endregion
    }
}
