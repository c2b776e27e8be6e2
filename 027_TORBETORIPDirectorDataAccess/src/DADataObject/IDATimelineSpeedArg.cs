using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Argument de l'action Speed
    /// </summary>
    internal interface IDATimelineSpeedArg : IDATimelineArgBase
    {
        /// <summary>
        /// Point IRQ du clip graphique sur la timeline
        /// </summary>
        DataPrimitif<uint> IRQIn { get; }
        /// <summary>
        /// Partie entière de la vitesse
        /// </summary>
        DataPrimitif<short> SpeedN { get; }
        /// <summary>
        /// Partie fractionnaire de la vitesse
        /// </summary>
        DataPrimitif<ushort> SpeedD { get; }
    }
}
