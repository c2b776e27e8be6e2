/*
 * An element stored by level, as IDAListType looks elements up with Get(level).
 */
using System;
namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAListTypeElem:IDisposable
    {
        int Level { get; }
        DAElementType Type { get; }
    }
}
