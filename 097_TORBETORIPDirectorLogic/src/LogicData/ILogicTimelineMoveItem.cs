using System;
using System.Windows.Forms;

using TORBETOR.IPDirector.Logic.LogicTimeline;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Describes moving one timeline element from a source IRQ and track to a new IRQ and track.
    /// </summary>
    internal interface ILogicTimelineMoveItem
    {
        // Guid Timeline Element
        DataPrimitif<string> GuidElem { get; set; }
        
        // Source IRQ In
        DataPrimitif<uint> IRQIn { get; set; }

        // Source IRQ Out
        DataPrimitif<uint> IRQOut { get; set; }

        // New IRQ In
        DataPrimitif<uint> NewIRQIn { get; set; }

        // New Track
        DataPrimitif<ushort> NewTrack { get; set; }

        // Struct Version
        DataPrimitif<byte> StructVersion { get; set; }

        // Source Track
        DataPrimitif<ushort> Track { get; set; }
    }
}
