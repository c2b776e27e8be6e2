/*
 * Read-only identity of an indexed element: an integer ID and an element type.
 */
#region "Using..."
using System;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAManagedDataIndexElement
    {
        int ID { get; }
        DAElementType Type { get; }
    }
}
