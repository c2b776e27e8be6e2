/*
 * One filter string, tagged with the DAFiltersOrigin that produced it.
 */
#region "Using..."
using System;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAFilterString:ICloneable
    {
        DAFiltersOrigin Origin { get; set; }
        string String { set; get;}
    }
}
