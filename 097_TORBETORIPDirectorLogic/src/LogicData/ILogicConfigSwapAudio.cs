/*
 * Declares a cloneable, equatable swap-audio configuration. Its five members are get-only wrapped
 * values, so nothing can be assigned through a setter on this contract.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicConfigSwapAudio : ICloneable, IEquatable<ILogicConfigSwapAudio>
    {
        DataPrimitif<int> ID { get; }
        DataPrimitif<string> ConfigName { get; }
        DataPrimitif<string> ConfigSwapAudioStr { get; }
        DataPrimitif<int> MixDuration { get; }
        DataPrimitif<int> UserId { get; }
    }
}
