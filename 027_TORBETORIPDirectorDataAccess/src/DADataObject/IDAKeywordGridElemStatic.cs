/*
 * Declares the operations on keyword grid elements. Each element places a keyword id at a numbered
 * position inside a grid tab, with x and y coordinates, back and fore colours and a hide flag.
 * Callers address the tab either by its id or by a grid id plus a tab number. The delete-all
 * members and both plain inserts take the caller's IDADBTransaction as their first argument.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAKeywordGridElemStatic
    {
        /// <summary>
        /// Move is the only member here that returns a plain ReturnCode without a value. It names
        /// the source by keyword id, grid and tab, and the target by tab, element number and
        /// coordinates.
        /// </summary>
        ReturnCode Move(int _keywordId, int _fromGrid, int _fromTab, int _toTab, int _newNum, int _positionX, int _positionY);
        ReturnCodeGeneric<int> DeleteAllFromTab(IDADBTransaction _transaction, int _tabId);
        ReturnCodeGeneric<int> DeleteAllFromGrid(IDADBTransaction _transaction, int _gridId);
        ReturnCodeGeneric<int> DeleteAtNum(int _gridId, int _tabNumber, int _elemNum);
        ReturnCodeGeneric<int> InsertKeywordGridElem(IDADBTransaction _transaction, int _tabID, int _num, int _kwdID, short _x, short _y, int _backColor, int _foreColor, bool _hide);
        /// <summary>
        /// Unlike InsertKeywordGridElem above, the coordinates here are int rather than short, and
        /// the tab number is a byte.
        /// </summary>
        ReturnCodeGeneric<int> InsertKeywordGridElemInTabNum(IDADBTransaction _transaction, int _GridID, byte _TabNumber, int _KWID, int _Position, int _PositionX, int _PositionY, int _BackColor, int _ForeColor, bool _Hide);
        ReturnCodeGeneric<int> UpdateGridElemColor(int _kwdID, int _TabID, int _num, int _backColor, int _foreColor);
        ReturnCodeGeneric<int> UpdateKwdGridElem(int _kwdID, int _gridId, int _tabNum, int _oldNum, int _newNum, int _x, int _y, int _backColor, int _foreColor);
        /// <summary>
        /// Takes no transaction. Besides the element fields, it takes the current grid id and a
        /// page number.
        /// </summary>
        ReturnCodeGeneric<int> InsertKeywordGridElemIfNotExist(int _tabID, int _kwdID, int _num, short _x, short _y, int _backColor, int _foreColor, bool _hide, int _currentGridId, int _pageNumber);
    }
}
