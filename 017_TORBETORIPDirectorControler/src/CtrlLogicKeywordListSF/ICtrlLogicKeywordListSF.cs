/*
 * Declares the view-model contract for a keyword list window, combining the keyword-list exchange,
 * action and graphics view-model contracts. It exposes the keyword sources and the keywords of the
 * chosen source, the single and multiple selection, and the text being typed for a new keyword,
 * with ICommand members for every user action. Views are told to redraw through eRefreshView,
 * which passes the list to show and a keyword whose selection should be forced.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Controler.CtrlLogicKeywordListSF
{
    using CtrlData = TORBETOR.IPDirector.Controler.CtrlData;
    using CtrlInputDispatcher = TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
    using SVS_GfxWPFControls = TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
    using System.Windows.Input;

    /// <summary>
    /// Receives the raising view model, the keyword list to display and a keyword to select
    /// regardless of the current selection.
    /// </summary>
    internal delegate void RefreshViewHandler(ICtrlLogicKeywordListSF sender, CtrlData.ICtrlObservableCollection<CtrlData.ICtrlKeyword> _KeywordList, CtrlData.ICtrlKeyword _forceThisSelectedItem);

    /// <summary>
    /// Implementers must also satisfy the three inherited contracts.
    /// </summary>
    internal interface ICtrlLogicKeywordListSF: CtrlInputDispatcher.ICtrlExchangeKeywordList, CtrlLogicAction.ICtrlLogicActionSF, SVS_GfxWPFControls.IGfxViewModelSF
    {
        event RefreshViewHandler eRefreshView;
        /// <summary>
        /// Get-only, so callers change its contents rather than replacing the collection.
        /// </summary>
        CtrlData.ICtrlObservableCollection<CtrlData.ICtrlKeywordListSourceItem> KeywordListSourceItemList { get; }

        CtrlData.ICtrlKeywordListSourceItem SelectedKwdListSourceItem { get; set; }

        bool NewKwdIsParticipant { get; set; }

        string NewKwdValue { get; set; } //!< Use for tiping new keyword
        /// <summary>
        /// The keyword currently shown with a rename text box.
        /// </summary>
        CtrlData.ICtrlKeyword InEditElement { get; set; } //!< Use to display Rename TextBox

        bool IsDestroyed { get; set; }

        bool AutoScrollToSelectedItem { get; set; }

        ICommand AddKwdCommand { get; }
        ICommand ApplyRenameCommand { get; }
        CtrlLogicKeywordSL.ICtrlLogicKeywordSL CtrlLogicKeywordSL { get; }
        ICommand DeleteKeywordCommand { get; }
        ICommand DeleteUnusedKwdCommand { get; }
        ICommand DragDropAskedCommand { get; }
        ICommand ExportCommand { get; }
        ICommand ImportCommand { get; }
        CtrlData.ICtrlObservableCollection<CtrlData.ICtrlKeyword> KeywordList { get; set; }
        ICommand KeywordListKeyDownCommand { get; }
        int KeywordValueMaxLength { get; set; }
        ICommand NewKwdValueKeyDownCommand { get; }
        ICommand RefreshCommand { get; }
        ICommand RenameKeywordCommand { get; }
        CtrlData.ICtrlKeyword SelectedKeyword { get; set; }
        /// <summary>
        /// Non-generic IList, so items must be cast to ICtrlKeyword by callers.
        /// </summary>
        IList SelectedKeywords { get; set; }
        ICommand SelectionChangedCommand { get; }
        ICommand SetAsKeywordCommand { get; }
        ICommand SetAsParticipantCommand { get; }
        /// <summary>
        /// A plain List, so changes do not raise collection notifications.
        /// </summary>
        List<CtrlData.ICtrlKeyword> SharedKeywords { get; set; }
        ICommand SourceSelectionChangedCommand { get; }
        ICommand UndoLastImportCommand { get; }
        string WindowTitle { get; set; }
    }
}
