/*
 * Extends the local auto-complete server with a call that broadcasts a performed search string
 * together with its data-access search context.
 */
using System;

using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicAutoCompleteServer
{
    internal interface ILogicLocalAutoCompleteServerInternal
        : ILogicLocalAutoCompleteServer
    {
        void BroadCastSearchPerformed(String _search, DASearchContext _SearchContext);
    }
}
