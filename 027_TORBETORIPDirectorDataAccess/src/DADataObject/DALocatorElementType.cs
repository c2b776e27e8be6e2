/*
 * Kinds of element a locator can point at, as a byte: Undefined is zero and AirEdit is six.
 */
using System.Data.Objects.DataClasses;
using System.Linq.Expressions;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal enum DALocatorElementType : byte
    {
        Undefined = 0,
        Clip,
        ClipElement,
        Playlist,
        Timeline,
        TimelineElement,
        AirEdit,
    }
}
