/*
 * Declares autocomplete broadcasts: one carries the search text and its DASearchContext, the other
 * only signals that the search list changed.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicIpClientAutoCompleteNotify
    {
        ReturnCode BroadCastSearchPerformed(string _search, DASearchContext _SearchContext);
        ReturnCode BroadCastSearchListUpdated();
    }
}
