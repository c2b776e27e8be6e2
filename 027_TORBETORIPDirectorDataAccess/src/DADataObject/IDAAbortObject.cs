/*
 * The whole contract is one Interupt flag that can be both read and set.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAbortObject
    {
        Boolean Interupt { get; set; }
    }
}
