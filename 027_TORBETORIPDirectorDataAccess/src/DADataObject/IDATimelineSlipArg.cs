using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Argument de l'action Slip
    /// </summary>
    internal interface IDATimelineSlipArg : IDATimelineArgBase
    {
        /// <summary>
        /// Point IRQ du clip d'edition 
        /// </summary>
        DataPrimitif<uint> EditInPointIrq { get; }
        /// <summary>
        /// Décalage à appliquer au trim In (en frames)   
        /// </summary>
        DataPrimitif<int> Offset { get; }
        /// <summary>
        /// Fait une création de clip
        /// </summary>
        DataPrimitif<bool> ClipCreation { get; }
    }
}
