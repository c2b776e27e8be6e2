/*
 * Column configuration: lists of ILogicColumn for displayed columns and search fields, plus three
 * single columns, MadLine1 to MadLine3.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicIPBrowseColumnConfig 
    {
        List<ILogicColumn> Columns { get; set;}
        List<ILogicColumn> SearchFields { get; set;}

        ILogicColumn MadLine1 { get; set; }
        ILogicColumn MadLine2 { get; set; }
        ILogicColumn MadLine3 { get; set; }
    }
}
