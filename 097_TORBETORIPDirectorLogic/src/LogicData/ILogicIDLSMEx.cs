/*
 * Extends ILogicIDLSM with a uint LsmSerialNum and adds equality against the extended type.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicIDLSMEx : ILogicIDLSM, IEquatable<ILogicIDLSMEx>
    {
        DataPrimitif<uint> LsmSerialNum { get; }
    }
}
