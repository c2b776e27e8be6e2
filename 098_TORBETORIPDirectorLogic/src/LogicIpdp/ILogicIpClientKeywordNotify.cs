/*
 * Declares broadcasts about keyword grids, dictionaries and single keywords. Grid and dictionary
 * events pass only an int ID, and a grid update adds a tab index. Keyword insert, update and
 * delete pass the whole IDAKeyword object, so receivers get the keyword itself rather than an ID.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region interface ILogicIpClientKeywordNotify

    interface ILogicIpClientKeywordNotify
    {
        ReturnCode BroadCastKeywordGridUpdated(int _ID, int _tabIndex);
        ReturnCode BroadCastKeywordGridDeleted(int _ID);
        ReturnCode BroadCastKeywordGridCreated(int _ID);
        ReturnCode BroadCastDictionaryUpdated(int _ID);
        ReturnCode BroadCastDictionaryRenamed(int _ID);
        ReturnCode BroadCastDictionaryCreated(int _ID);
        ReturnCode BroadCastDictionaryDeleted(int _ID);
        ReturnCode BroadCastKeywordGridRenamed(int _ID);
        ReturnCode BroadCastKeywordInserted(IDAKeyword _Keyword);
        ReturnCode BroadCastKeywordUpdated(IDAKeyword _Keyword);
        ReturnCode BroadCastKeywordDeleted(IDAKeyword _Keyword);
    }

    #endregion
}
