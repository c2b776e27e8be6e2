/*
 * Groups a quick filter with its parameter and query lists. LoadFromDB fills the group by Guid and
 * returns a bool, ValidForPlugin tests a plugin grid type, and GetFromClause returns a string for
 * a plugin and a list of playlist IDs.
 */
#region USING

using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAQuickFilterData
    {
        IDAQuickFilter							QuickFilter			{ get; }
        List<IDAQuickFilterParam>				QuickFilterParams	{ get; }
        List<IDAQuickFilterQuery>				QuickFilterQuerys	{ get; }

        bool LoadFromDB(System.Guid _guid);
        bool ValidForPlugin(CIPRemoteConstants.PluginGridType _plugin);
        string GetFromClause(CIPRemoteConstants.PluginGridType _plugin, List<int> _playlistIDs);
    }
}
