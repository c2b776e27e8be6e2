using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Argument de l'action Merge
    /// </summary>
    internal interface IDATimelineMergeArg : IDATimelineArgBase
    {
        /// <summary>
        /// Nombre de timeline à insérer à la suite
        /// </summary>
        DataPrimitif<byte> NumTLineToAppend { get; }

        /// <summary>
        /// Options. Valeurs possibles :
        /// \li 0x00000000 : merge with guardband
        /// \li 0x40000000 : merge with overlap, on the same track. If overlap is impossible, an insert is applied instead.
        /// \li 0x80000000 : merge; only clips are copied, marks and other elements are dropped.
        /// </summary>
        DataPrimitif<uint> Options { get; }

    }
}
