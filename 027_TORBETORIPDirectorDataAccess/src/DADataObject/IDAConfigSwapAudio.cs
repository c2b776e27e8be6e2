/*
 * Describes a named audio swap configuration owned by a user, with the swap settings held as one
 * string, an int mix duration and an ID.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// interface for DAConfigSwapAudio
    /// </summary>
    internal interface IDAConfigSwapAudio : IDADataObjectBase<IDAConfigSwapAudio>
    {
        DataPrimitif<int> ID { get; } //NON_NLS

        DataPrimitif<string> ConfigSwapAudioStr { get; }

        DataPrimitif<string> ConfigName { get; }

        DataPrimitif<int> MixDuration { get; } //NON_NLS

        DataPrimitif<int> UserId { get; }
    }
}
