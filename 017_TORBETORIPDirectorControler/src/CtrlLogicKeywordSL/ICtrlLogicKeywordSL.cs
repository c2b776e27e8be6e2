/*
 * Declares the service-layer contract for keywords: read-only display limits and colours, keyword
 * typing and lookup, the keyword list, dictionaries and keyword grids. Nearly every mutating
 * method takes a Guid window owner first and returns ReturnCode or ReturnCodeGeneric, so success
 * is read from the code rather than from exceptions. Dictionaries and grids each have a lock and
 * unlock pair. Grid pages are addressed by a byte, limiting page numbers to 0 through 255, and
 * grid elements move through a clipboard with cut, copy, paste and a query for whether pasteable
 * elements are present.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Media;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Controler.CtrlLogicKeywordSL
{
    using System;
    using SVS_GfxWPFControls = TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

    /// <summary>
    /// Extends the action service-layer and graphics view-model service-layer contracts.
    /// </summary>
    internal interface ICtrlLogicKeywordSL : ICtrlLogicActionSL, SVS_GfxWPFControls.IGfxViewModelSL
    {
        /// <summary>
        /// Read-only limit for grid names; the setter is not part of the contract.
        /// </summary>
        int GridNameMaxLength
        {
            get;
        }

        /// <summary>
        /// The grid default and selected colours are System.Windows.Media.Color values, exposed
        /// only for reading.
        /// </summary>
        Color GridDefaultKeywordBackColor
        {
            get;
        }

        Color GridDefaultKeywordForeColor
        {
            get;
        }

        Color GridDefaultSelectedKeywordBackColor
        {
            get;
        }

        Color GridDefaultSelectedKeywordForeColor
        {
            get;
        }

        /// <summary>
        /// Same name and type as the read-only member on the dictionary view model, which can
        /// return this value.
        /// </summary>
        Color DictionaryDefaultSelectedKeywordForeColor
        {
            get;
        }

        /// <summary>
        /// Integer grid identifier, settable so the last grid used can be recorded.
        /// </summary>
        int LatestKeywordGrid
        {
            get;
            set;
        }

        /// <summary>
        /// Settable, but ExportDictionary, ImportDictionary and ExportKeywords still take the
        /// directory as an argument, so callers pass it explicitly.
        /// </summary>
        string LastDirectory
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only length limits for dictionary names, descriptions and keyword values.
        /// </summary>
        int DictionaryNameMaxLength
        {
            get;
        }

        int DictionaryDescriptionMaxLength
        {
            get;
        }

        int KeywordValueMaxLength
        {
            get;
        }

        /// <summary>
        /// One overload takes a single keyword and the other any enumerable of keywords; both set
        /// the same CIPRemoteConstants.KeywordType.
        /// </summary>
        ReturnCode SetKeywordType(Guid _windowsOwner, ICtrlKeyword _keyword, CIPRemoteConstants.KeywordType _type);
        ReturnCode SetKeywordType(Guid _windowsOwner, IEnumerable<ICtrlKeyword> _keyword, CIPRemoteConstants.KeywordType _type);

        ReturnCodeGeneric<List<ICtrlKeyword>> GetKeywordForLogsheet(ICtrlLogsheet _Logsheet);
        /// <summary>
        /// Looks up one keyword by name ignoring case.
        /// </summary>
        ReturnCodeGeneric<ICtrlKeyword> GetKeywordByCaseInsensistiveName(string _keywordName);

        /*---------------------------------------------------------------------------*/
        //! Keyword PropertyBrowser
        /*---------------------------------------------------------------------------*/
        ReturnCodeGeneric<ICtrlObservableCollection<ICtrlKeyword>> GetKeywordList();
        /*---------------------------------------------------------------------------*/
        //! END Keyword PropertyBrowser
        /*---------------------------------------------------------------------------*/

        /*---------------------------------------------------------------------------*/
        //! Keyword Dictionary
        /*---------------------------------------------------------------------------*/
        ReturnCodeGeneric<ICtrlObservableCollection<ICtrlDictionary>> GetDictionaryList();
        /// <summary>
        /// Opens by asking through the owner window, whereas OpenDictionaryById opens a known
        /// integer ID.
        /// </summary>
        ReturnCodeGeneric<ICtrlDictionary> OpenDictionary(Guid _windowsOwner);
        ReturnCodeGeneric<ICtrlDictionary> OpenDictionaryById(Guid _windowsOwner, int _dicId);
        ReturnCodeGeneric<ICtrlDictionary> NewDictionary(Guid _windowsOwner);
        ReturnCode UpdateDictionary(Guid _windowsOwner, ICtrlDictionary _dictionary);
        ReturnCode DeleteDictionary(Guid _windowsOwner);
        /// <summary>
        /// Needs the owner, the dictionary and the tree nodes to delete.
        /// </summary>
        ReturnCode DeleteDictionaryKwds(Guid _windowsOwner, ICtrlDictionary _dictionary, IList<ICtrlNestedSetTreeNode<ICtrlDictionaryItem>> _kwToDelete);
        /// <summary>
        /// Adds _newKeyword relative to _curElem inside the supplied hierarchy.
        /// </summary>
        ReturnCode AddKeywordInDictionary(Guid _windowsOwner, ICtrlNestedSetTreeNode<ICtrlDictionaryItem> _curElem, string _newKeyword, ICtrlNestedSetTree<ICtrlDictionaryItem> _dictionaryHierarchy);
        ReturnCode ExportDictionary(Guid _windowsOwner, ICtrlDictionary _dictionary, string _lastDirectory);
        /// <summary>
        /// Returns a Guid rather than the imported dictionary, so callers must resolve it to open
        /// the dictionary.
        /// </summary>
        ReturnCodeGeneric<Guid> ImportDictionary(Guid _windowsOwner, string _LastDirectory);

        /// <summary>
        /// Lock and unlock are separate calls, so each lock needs a matching unlock.
        /// </summary>
        ReturnCode LockKeywordDictionary(Guid _windowsOwner, ICtrlDictionary _dictionary);
        ReturnCode UnLockKeywordDictionary(Guid _windowsOwner, ICtrlDictionary _dictionary);

        /// <summary>
        /// Fetches a single dictionary item by integer ID.
        /// </summary>
        ReturnCodeGeneric<ICtrlDictionaryItem> GetDictionaryItem(int _id);

        /*---------------------------------------------------------------------------*/
        //! END Keyword DictionaryViewer
        /*---------------------------------------------------------------------------*/

        /*---------------------------------------------------------------------------*/
        //! Keyword List 
        /*---------------------------------------------------------------------------*/
        ReturnCode AddKeyword(Guid _windowsOwner, string _kwdValue, bool IsParticipant);
        /// <summary>
        /// Takes the keyword object and the new text, not an ID.
        /// </summary>
        ReturnCode RenameKeyword(Guid _windowsOwner, ICtrlKeyword _toRename, string _newValue);
        /// <summary>
        /// _suggestedFileName is the proposed name for the export file.
        /// </summary>
        ReturnCode ExportKeywords(Guid _windowsOwner, ICtrlObservableCollection<ICtrlKeyword> _keywords, string _lastDirectory, string _suggestedFileName);
        ReturnCode DeleteUnusedKwd(Guid _windowOwner);
        ReturnCode DeleteKeyword(Guid _windowsOwner, ICtrlKeyword _keyword);
        /// <summary>
        /// Overload deleting a whole sequence of keywords in one call.
        /// </summary>
        ReturnCode DeleteKeyword(Guid _windowsOwner, IEnumerable<ICtrlKeyword> _keywords);
        /*---------------------------------------------------------------------------*/
        //! END Keyword List 
        /*---------------------------------------------------------------------------*/

        /*---------------------------------------------------------------------------*/
        //! Keyword Grid
        /*---------------------------------------------------------------------------*/
        ReturnCodeGeneric<ICtrlKeywordGrid> OpenKeywordGrid(Guid _windowsOwner);
        /// <summary>
        /// Returns the created grid, like OpenKeywordGrid and ImportInNewKeywordGrid.
        /// </summary>
        ReturnCodeGeneric<ICtrlKeywordGrid> NewKeywordGrid(Guid _windowsOwner);
        ReturnCode RenameKeywordGrid(Guid _windowsOwner, ICtrlKeywordGrid _torename);
        ReturnCode PublishKeywordGrid(Guid _windowsOwner, ICtrlKeywordGrid _Grid);
        /// <summary>
        /// Returns a grid rather than a plain code.
        /// </summary>
        ReturnCodeGeneric<ICtrlKeywordGrid> DeleteKeywordGrid(Guid _windowsOwner);
        ReturnCodeGeneric<ICtrlKeywordGrid> ImportInNewKeywordGrid(Guid _windowsOwner);
        ReturnCode ImportInCurrentKeywordGrid(Guid _windowsOwner, ICtrlKeywordGrid _Grid);
        /// <summary>
        /// Inserts relative to a byte page number, so pages above 255 cannot be addressed.
        /// </summary>
        ReturnCode InsertPageKeywordGrid(Guid _windowsOwner, ICtrlKeywordGrid _Grid, byte _CurrentPageNum);
        /// <summary>
        /// Returns the new tab so the caller can show it without reloading the grid.
        /// </summary>
        ReturnCodeGeneric<ICtrlKeywordGridTab> AppendPageKeywordGrid(Guid _windowsOwner, ICtrlKeywordGrid _Grid);
        /// <summary>
        /// Pages are addressed by byte index here but by tab object when deleting or clearing.
        /// </summary>
        ReturnCode RenamePageKeywordGrid(Guid _windowsOwner, ICtrlKeywordGrid _Grid, byte _pageIndex, string _name);
        ReturnCode DeletePageKeywordGrid(Guid _windowsOwner, ICtrlKeywordGrid _Grid, ICtrlKeywordGridTab _tab);
        ReturnCode ClearPageKeywordGrid(Guid _windowsOwner, ICtrlKeywordGrid _Grid, ICtrlKeywordGridTab _tab);
        ReturnCode ExportKeywordGrid(Guid _windowsOwner, ICtrlKeywordGrid _Grid);

        /// <summary>
        /// Lock may only refresh instead of locking; always pair with UnLockKeywordGrid.
        /// </summary>
        ReturnCode LockKeywordGrid(Guid _windowsOwner, ICtrlKeywordGrid _Grid); //!< lock or just refesh
        ReturnCode UnLockKeywordGrid(Guid _windowsOwner, ICtrlKeywordGrid _Grid); //!< UnLock

        ReturnCode ChangeLayoutKeywordGrid(Guid _windowsOwner, ICtrlKeywordGrid _Grid, ICtrlKeywordGridLayout _layout); //!< Change Layout of the Grid

        ReturnCodeGeneric<ICtrlObservableCollection<ICtrlKeywordGrid>> GetGridList();
        /// <summary>
        /// Removes the selected elements from the page given by the byte page number.
        /// </summary>
        ReturnCode RemoveKeywordGridElems(Guid _windowsOwner, ICtrlKeywordGrid _Grid, ICtrlObservableCollection<ICtrlKeywordGridElem> _selectedKeywords, byte _onPageNumber);
        /// <summary>
        /// Change and reset of colour work on the selected elements with no page number.
        /// </summary>
        ReturnCode ChangeKeywordGridElemColor(Guid _windowsOwner, ICtrlKeywordGrid _Grid, ICtrlObservableCollection<ICtrlKeywordGridElem> _selectedKeywords);
        ReturnCode ResetKeywordGridElemColor(Guid _windowsOwner, ICtrlKeywordGrid _Grid, ICtrlObservableCollection<ICtrlKeywordGridElem> _selectedKeywords);
        ReturnCode CutInKeywordGrid(Guid _windowsOwner, ICtrlKeywordGrid _Grid, ICtrlObservableCollection<ICtrlKeywordGridElem> _selectedKeywords, byte _onPageNumber);
        ReturnCode CopyInKeywordGrid(Guid _windowsOwner, ICtrlKeywordGrid _Grid, ICtrlObservableCollection<ICtrlKeywordGridElem> _selectedKeywords, byte _onPageNumber);
        /// <summary>
        /// The bool is wrapped in a return code, so check the code before trusting the value.
        /// </summary>
        ReturnCodeGeneric<bool> IsClipboardContainingKeywordGridElements();
        /// <summary>
        /// _startPastAt marks the element where pasting begins on the given page.
        /// </summary>
        ReturnCode PasteInKeywordGrid(Guid _windowsOwner, ICtrlKeywordGrid _Grid, ICtrlKeywordGridElem _startPastAt, byte _onPageNumber);

        /*---------------------------------------------------------------------------*/
        //! END Keyword Grid
        /*---------------------------------------------------------------------------*/
    }
}
