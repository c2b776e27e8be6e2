using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Interface des classes DataObject qui sont utilisées dans la gestion des Timelines
    /// </summary>
    internal interface IDATimelineList :IDADataObjectBase<IDATimelineList>
    {
        /// <summary>
        /// Number of meaningful entries in aTimelineID; entries past this count are not timelines.
        /// </summary>
        DataPrimitif<ushort> NbrTimeline { get; }
        /// <summary>
        /// Timeline identifiers; only the first NbrTimeline entries are used.
        /// </summary>
        DataPrimitif<ushort> [] aTimelineID { get; }
    }
}
