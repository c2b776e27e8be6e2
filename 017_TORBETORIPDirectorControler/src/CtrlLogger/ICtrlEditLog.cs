/*
 * Module controller contract for the log editing panel. It binds to a logsheet and a log, works in
 * New, Edit or MultiEdit mode, and reports which text fields changed through a flags value.
 * Commands cover setting the timecode, saving, cancelling, reacting to field content edits and
 * adding combo box values, while keyword panel and player access come through properties.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlKeywordList;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
    internal interface ICtrlEditLog : IGfxWPFModuleController
    {
        void Init();
        bool UFUpdatedByUser { get; set; }
        ICtrlSettingBase<Boolean> InverseCtlEnter { get; set; }
        ICtrlKeywordPanel CtrlKeywordPanel { get; }
        ICtrlLogicPlayerSF CtrlLogicPlayerSF { get; set; }
        ICtrlLogsheet Logsheet { get; set; }
        ICtrlLog Log { get; set; }
        /// <summary>
        /// Checking the Edit bit of EditMode also matches MultiEdit, whose value 3 contains it.
        /// </summary>
        EditLogMode EditMode { get; set; }
        bool RememberColor { get; set; }
        bool MultiEditClear { get; set; }
        bool FollowPreviewLogsKeywords { get; set; }
        /// <summary>
        /// Read-only flags value; test single fields with HasFlag or a bitwise AND.
        /// </summary>
        EditLogDialogFields ModifiedTextFields { get; }

        ICommand SetTCCommand { get; }
        ICommand SaveCommand { get; }
        ICommand CancelCommand { get; }
        ICommand FieldContentChangedCommand { get; }
        ICommand AddComboBoxValueCommand { get; }
    }
}
