/*
 * Pairs one GangGuid with a list of asset Guids; equality comes from IEquatable.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicGangGuidAssetGuids : IEquatable<ILogicGangGuidAssetGuids>
    {
        Guid GangGuid { get; }
        List<Guid> AssetGuids { get; }
        bool IsEmpty { get; }
    }
}
