/*
 * Single-text input dialog. The caller sets the window title, the label and name texts and whether
 * each is shown. The view edits TextData, and OK or Cancel ends the dialog.
 */
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlControls
{
    internal interface ICtrlInputData : ICtrlLogicActionView

    {
        #region Commands
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        #endregion Commands

        #region Properties
        string DataLabel { get; set; }
        string DataName { get; set; }
        /// <summary>
        /// The Show flags are separate from the texts, so a label can be set and still be hidden.
        /// </summary>
        bool ShowDataLabel { get; set; }
        bool ShowDataName { get; set; }
        string TextData { get; set; }
        string WindowTitle { get; set; }
        #endregion Properties
    }
}
