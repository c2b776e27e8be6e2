/*
 * Plain holder for IP-Browse column settings: the shown columns, the search fields and three
 * single MadLine column slots, with no logic of its own.
 */
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class IPBrowseColumnConfig : ILogicIPBrowseColumnConfig
    {
        public List<ILogicColumn> Columns { get; set; }
        public List<ILogicColumn> SearchFields { get; set; }
        public ILogicColumn MadLine1 { get; set; }
        public ILogicColumn MadLine2 { get; set; }
        public ILogicColumn MadLine3 { get; set; }
    }
}
