/*
 * Maps one web-service column name to DAColumnName values and a filter column type.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAFilterColumn
    {
        List<DAColumnName> IPDColumnName { get; }
        DAFilterColumnTypeEnum Type { get; }
        string WSColumnName { get; } 
    }
}
