/*
 * Declares the view-model contract for a keyword dictionary window, merging activation, action,
 * graphics view-model and keyword-controller contracts. Most operations appear twice, as an
 * ICommand for binding and as a method returning ReturnCode. The view model holds the open
 * Dictionary, its nested-set hierarchy of items, selection state at three levels (single node,
 * multiple nodes, selected keywords), the expanded node path and edit flags, and it exposes
 * CtrlLogicKeywordSL, whose dictionary methods also take a window owner guid.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Media;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicKeywordSL;

namespace TORBETOR.IPDirector.Controler.CtrlLogicKeywordDictionarySF
{
    /// <summary>
    /// Implementers must satisfy all four inherited contracts as well as the members below.
    /// </summary>
    internal interface ICtrlLogicKeywordDictionarySF : ICtrlExchangeActivable, ICtrlLogicActionSF, IGfxViewModelSF, ICtrlExchangeKeywordControler
    {
        ReturnCode AddKeyword();

        ICommand AddKeywordCommand { get; }
        ICommand CollapseCommand { get; }
        Color DictionaryDefaultSelectedKeywordForeColor { get; }
        ICommand ApplyCommand { get; }
        bool CanAddKeyword { get; set; }
        ICommand ClearSelectionCommand { get; }
        ICtrlLogicKeywordSL CtrlLogicKeywordSL { get; }
        ReturnCode DeleteDictionary();

        ICommand DeleteDictionaryCommand { get; }
        ICommand DeleteDictionaryKwdCommand { get; }
        /// <summary>
        /// Takes only the nodes to delete; the service-layer counterpart additionally needs the
        /// owner guid and the dictionary.
        /// </summary>
        ReturnCode DeleteDictionaryKwds(IList<ICtrlNestedSetTreeNode<ICtrlDictionaryItem>> _kwToDelete);
        ICommand DeleteDictionaryKwdsCommand { get; }
        ICtrlDictionary Dictionary { get; set; }
        /// <summary>
        /// Items are organised as a nested-set tree; the node type is what the selection and
        /// expansion members hold.
        /// </summary>
        ICtrlNestedSetTree<ICtrlDictionaryItem> DictionaryHierarchy { get; }
        ICommand EditCommand { get; }
        ICommand ExpandedCommand { get; }
        /// <summary>
        /// Settable so the whole expansion path can be replaced at once.
        /// </summary>
        ObservableCollection<ICtrlNestedSetTreeNode<ICtrlDictionaryItem>> ExpandedNodePath { get; set; }
        ReturnCode ExportDictionary();

        ICommand ExportDictionaryCommand { get; }
        ReturnCode ImportDictionary();

        ICommand ImportDictionaryCommand { get; }
        void OpenDefaultDictionary();

        bool IsEdit { get; set; }
        bool IsEditable { get; set; }
        bool IsLoaded { get; set; }
        /// <summary>
        /// Settable here, whereas ICtrlLogicKeywordSL exposes the same limit as read-only.
        /// </summary>
        int KeywordValueMaxLength { get; set; }
        ReturnCode NewDictionary();

        ICommand NewDictionaryCommand { get; }
        string NewKeyword { get; set; }
        ReturnCode OpenDictionary();
        /// <summary>
        /// Takes an already loaded dictionary, while OpenDictionary takes no argument and returns
        /// only a code.
        /// </summary>
        ReturnCode OpenLoadedDictionary(ICtrlDictionary _Dictionary);
        ICommand OpenDictionaryCommand { get; }
        ICommand PublishCommand { get; }
        ICommand RenameKeywordCommand { get; }
        ICtrlObservableCollection<ICtrlDictionaryItem> SelectedKeywords { get; set; }
        ICtrlNestedSetTreeNode<ICtrlDictionaryItem> SelectedItem { get; set; }
        /// <summary>
        /// SelectedItem covers single selection; this collection is the multi-selection
        /// counterpart.
        /// </summary>
        ObservableCollection<ICtrlNestedSetTreeNode<ICtrlDictionaryItem>> SelectedItems { get; set; } //!< use with multiple selection enabled
        ICommand SetAsKeywordCommand { get; }
        ICommand SetAsParticipantCommand { get; }
        bool ShowDescription { get; set; }
        ReturnCode UpdateDictionary();

        ICommand UpdateDictionaryCommand { get; }
        ICommand DragDropDroppingFromKeywordTreeCommand { get; }
        ICommand DragDropDroppingKeywordsCommand { get; }
    }
}
