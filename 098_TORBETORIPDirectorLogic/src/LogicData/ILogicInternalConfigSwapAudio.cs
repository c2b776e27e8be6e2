/*
 * Extends ILogicConfigSwapAudio with a read-only config name, swap-audio string, mix duration,
 * user ID and ID in DataPrimitif wrappers. It also adds mapping to and from IDAConfigSwapAudio,
 * cloning, and typed equality.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What ConfigSwapAudio offers through this interface.
    /// </summary>
    internal interface ILogicInternalConfigSwapAudio : ILogicConfigSwapAudio
    {
        DataPrimitif<string> ConfigName { get; }
        /// <summary>
        /// The swap configuration is kept as one string, ConfigSwapAudioStr, rather than as
        /// structured members.
        /// </summary>
        DataPrimitif<string> ConfigSwapAudioStr { get; }
        DataPrimitif<int> MixDuration { get; }
        DataPrimitif<int> UserId { get; }
        DataPrimitif<int> ID { get; }
        void From(IDAConfigSwapAudio _obj);
        IDAConfigSwapAudio To();
        object Clone();
        /// <summary>
        /// A typed overload that takes ILogicConfigSwapAudio, next to the inherited object-based
        /// Equals.
        /// </summary>
        bool Equals(ILogicConfigSwapAudio other);
    }
}
