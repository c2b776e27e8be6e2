using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// argument de l'action Pull de la timeline; récupère sur un serveur LSM distant une timeline complète ou des éléments de timeline
    /// </summary>
    internal interface IDATimelinePullArg : IDATimelineArgBase
    {
        /// <summary>
        /// Numéro du réseau de la timeline source
        /// </summary>
        DataPrimitif<byte> NetNumberSrc { get; }

        /// <summary>
        /// Numéro de la timeline source
        /// </summary>
        DataPrimitif<byte> NumTimeLineSrc { get; }

        /// <summary>
        /// Vaut 1 si on accepte le doublon de ClipID, 0 sinon
        /// </summary>
        DataPrimitif<byte> DuplicateRec { get; }
    }
}
