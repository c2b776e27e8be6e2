/*
 * Contract for the keyword grid module controller, which also implements the dispatcher's
 * key-handler and activable exchange interfaces. A CtrlData grid is opened into it and shown one
 * tab at a time. The current tab's content, the selections and a clipboard are exposed as
 * observable collections for binding. Editing, page, import, export and layout actions are exposed
 * as WPF commands, and changes to the lock are announced through eLockChanged with a bool payload.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlKeywordGrid
{
    interface ICtrlKeywordGrid : IGfxWPFModuleController, ICtrlExchangeKeyHandler, ICtrlExchangeActivable
    {
        /// <summary>
        /// One entry point carries the clicked element with its Ctrl, Shift and right-click flags
        /// and the mouse button state, so every click variant arrives through the same call.
        /// </summary>
        void ButtonClicked(ICtrlKeywordGridElem _cliked, bool _isCtrl, bool _isShift, bool _isRightClic, System.Windows.Input.MouseButtonState _MouseButtonState);

        event IPEvent<ICtrlKeywordGrid, bool>.IPEventEventHandler eLockChanged;

        void OpenDefaultGrid();

        /// <summary>
        /// _isLoaded defaults to true and _forceEdit to false, so a two-argument call passes those
        /// values.
        /// </summary>
        void OpenGrid(CtrlData.ICtrlKeywordGrid _grid, bool _isNewGrid, bool _isLoaded = true, bool _forceEdit = false);

        void OpenFilterGrid(CtrlData.ICtrlKeywordGrid _grid, bool _isLoaded = true);

        ICommand AppendPageCommand { get; }
        ICommand ApplyCommand { get; }
        ICommand ChangeLayoutCommand { get; }
        ICommand ClearPageCommand { get; }
        ICommand ClearSelectionCommand { get; }
        ICommand DeleteCommand { get; }
        ICommand DeletePageCommand { get; }
        int DescMaxLength { get; }
        ICommand DragDropDroppingFromKeywordGridCommand { get; }
        ICommand DragDropDroppingKeywordsCommand { get; }
        ICommand EditCommand { get; }
        /// <summary>
        /// Qualified with CtrlData because this interface has the same name as the grid data type.
        /// </summary>
        CtrlData.ICtrlKeywordGrid Grid { get; set; }
        ICommand ImportInCurrentCommand { get; }
        ICommand ImportInNewCommand { get; }
        ICommand InsertPageCommand { get; }
        bool IsEdit { get; set; }
        bool IsLoaded { get; set; }
        bool Locked { get; set; }
        ICommand LockCommand { get; }
        ICommand NewCommand { get; }
        ICommand OpenCommand { get; }
        ICommand PublishCommand { get; }
        ICommand RenameCommand { get; }
        ICommand RenamePageCommand { get; }
        bool ViewDescription { get; set; }
        bool ViewNumbers { get; set; }
        bool ViewPosition { get; set; }
        /// <summary>
        /// Uses ObservableCollection, while the other collections here use
        /// ICtrlObservableCollection.
        /// </summary>
        ObservableCollection<ICtrlKeywordGridLayout> LayoutChoices { get; set; }
        ICtrlKeywordGridTab CurrentTab { get; set; }
        ICtrlKeywordGridElem CurrentTabFirstSelected { get; set; }
        ICtrlObservableCollection<ICtrlKeywordGridElem> ClipBoardElements { get; set; }
        ICtrlObservableCollection<ICtrlKeywordGridElem> CurrentTabContent { get; set; }
        ICtrlObservableCollection<ICtrlKeywordGridElem> SelectedGridElements { get; set; }
        ICtrlObservableCollection<ICtrlKeyword> SelectedKeywords { get; set; }
        ICommand ExportCommand { get; }
    }
}
