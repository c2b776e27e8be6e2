using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Succès/Echec de l'action Pull
    /// </summary>
    internal interface IDATimelinePullNotify : IDADataObjectBase<IDATimelinePullNotify>
    {
        /// <summary>
        /// API instance number of the requester.
        /// </summary>
        DataPrimitif<byte> Instance { get; }
        /// <summary>
        /// API user number of the requester.
        /// </summary>
        DataPrimitif<byte> NumUser { get; }
        /// <summary>
        /// Ticket of the user request, matching TicketUser in timeline notifications.
        /// </summary>
        DataPrimitif<uint> TicketUser { get; }
        /// <summary>
        /// Network number of the source timeline.
        /// </summary>
        DataPrimitif<byte> NetNumberSrc { get; }
        /// <summary>
        /// Source timeline number, unsigned 16-bit here although the pull argument carries it as a
        /// byte.
        /// </summary>
        DataPrimitif<ushort> NumTLSrc { get; }
        /// <summary>
        /// Destination timeline number.
        /// </summary>
        DataPrimitif<ushort> NumTLDest { get; }
        /// <summary>
        /// Theres same clips IDs in our destination timeline it is possible or not to accept it
        /// </summary>
        DataPrimitif<byte> DuplicateRec { get; }
        /// <summary>
        /// avancement de l'opération en %
        /// </summary>
        DataPrimitif<byte> PercentCopyProgress { get; }
    }
}
