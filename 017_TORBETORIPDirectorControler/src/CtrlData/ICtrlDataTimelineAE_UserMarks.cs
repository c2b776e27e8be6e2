/*
 * Exposes a user mark's timeline id, type and IRQIn position as read-only wrapped values.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlDataTimelineAE_UserMarks
    {
        DataPrimitif<uint> IRQIn { get; }
        DataPrimitif<int> TimelineId { get; }
        DataPrimitif<byte> Type { get; }
    }
}
