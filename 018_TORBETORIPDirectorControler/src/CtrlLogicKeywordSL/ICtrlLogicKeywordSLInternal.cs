using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicKeywordListSF;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineEditSF;

namespace TORBETOR.IPDirector.Controler.CtrlLogicKeywordSL
{
    /// <summary>
    /// Keyword operations that need a windows owner for their dialogs, and drag and drop of
    /// keywords between grids, lists and trees.
    /// </summary>
    internal interface ICtrlLogicKeywordSLInternal : ICtrlLogicKeywordSL
    {
        /// <summary>
        /// Open a dialog window that permits you to import keywords / categories.
        /// When closing, if some keywords / categories are imported it execute ControlForm.UpdateKeywordList();
        /// </summary>
        ReturnCodeGeneric<List<ILogicKeyword>> ImportKeywords(Guid _windowsOwner, string _LastDirectory);

        /// <summary>
        /// _toUndo lists the keywords the caller passes to the delete.
        /// </summary>
        ReturnCode DeleteUnusedKeyword(Guid _windowsOwner, List<ILogicKeyword> _toUndo);

        /// <summary>
        /// Return the keyword list for a keyword list item : CtrlKeywordList, CtrlKeywordTreeItem, ICtrlKeywordGrid, ICtrlKeywordGridTab
        /// </summary>
        IList<ILogicKeyword> GetKeywordListFromSelectedItem(ICtrlKeywordListSourceItem _selectedItem);

        /// <summary>
        /// Handled the dragdrop from a keywordgrid and a grid item is selected : CtrlKeywordGrid, CtrlKeywordGridTab or CtrlKeywordGridElem
        /// </summary>
        ReturnCode DragDropAskedKeywordGrid(Guid _windowsOwner, DependencyObject _dragSource, ICtrlKeywordGrid _Grid, ICtrlObservableCollection<ICtrlKeywordGridElem> _selectedKeywords, byte _onPageNumber);

        /// <summary>
        /// Turns dragged exchange objects into logic keywords.
        /// </summary>
        ReturnCodeGeneric<List<ILogicKeyword>> ToKeywordList(ICtrlExchangeObjectsInternal _arg);

        /// <summary>
        /// Grid to grid drop: the elements are placed starting at _dropStartAtNum on tab
        /// _dropAtTabNum. The tab number is a byte, so it cannot go beyond 255.
        /// </summary>
        ReturnCode DragDropDroppingOnKeywordGridFromKeywordGrid(Guid _windowsOwner, ICtrlKeywordGrid _InGridId, byte _dropAtTabNum, int _dropStartAtNum, ILogicKeywordGridElemsDragDrop _ddKW);

        /// <summary>
        /// Drops plain keywords on a grid. The tab and start position rules are the same as for a
        /// grid to grid drop.
        /// </summary>
        ReturnCode DragDropDroppingKeywordsOnKeywordGrid(Guid _windowsOwner, ICtrlKeywordGrid _InGridId, byte _dropAtTabNum, int _dropStartAtNum, IList<ILogicKeyword> _keywords);

        /// <summary>
        /// Tree to tree drop. _onItem is the target node, and _previousNode is the sibling that the
        /// dropped nodes are placed after.
        /// </summary>
        ReturnCode DragDropDroppingOnKeywordTreeFromKeywordTree(Guid _windowsOwner,
            ICtrlDictionary _onTreeId,
            ICtrlNestedSetTreeNode<ICtrlDictionaryItem> _onItem,
            ILogicNestedSetTreeNode<ILogicKeywordTreeElem> _previousNode,
            IList<ICtrlNestedSetTreeNode<ICtrlDictionaryItem>> _treeElems);

        /// <summary>
        /// Here the tree is given by an int ID, while the tree to tree drop takes an
        /// ICtrlDictionary.
        /// </summary>
        ReturnCode DragDropDroppingKeywordsOnKeywordTree(Guid _windowsOwner, int _onTreeId,
            ICtrlNestedSetTreeNode<ICtrlDictionaryItem> _onItem,
            ILogicNestedSetTreeNode<ILogicKeywordTreeElem> _PreviousNode,
            IList<ILogicKeyword> _keywords);
    }
}
