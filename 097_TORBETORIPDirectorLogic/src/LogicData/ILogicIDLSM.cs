/*
 * Identifier made of a char Camera and a short LsmID, which is equatable, comparable and
 * cloneable.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicIDLSM : IEquatable<ILogicIDLSM>, IComparable, ICloneable
    {
        DataPrimitif<char> Camera { get; }
        DataPrimitif<short> LsmID { get; }
    }
}
