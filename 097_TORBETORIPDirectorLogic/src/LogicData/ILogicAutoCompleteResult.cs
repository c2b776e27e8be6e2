using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{

    /// <summary>
    /// A read-only pair of a result type and a string value, declared cloneable, comparable and
    /// equatable with its own type.
    /// </summary>
    internal interface ILogicAutoCompleteResult : ICloneable, IComparable<ILogicAutoCompleteResult>, IEquatable<ILogicAutoCompleteResult>
    {
        LogicResultType Type { get; }
        string Value { get; }
    }

}
