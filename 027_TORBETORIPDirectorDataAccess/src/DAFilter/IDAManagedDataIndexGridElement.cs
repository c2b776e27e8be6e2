/*
 * An index element that also has a fixed Level and a settable position within it.
 */
#region "Using..."
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAManagedDataIndexGridElement:IDAManagedDataIndexElement
    {
        int Level { get; }
        int LevelPosition { get; set; }
    }
}
