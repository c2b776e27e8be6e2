using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// A template holding a name, left and right bytes, a gain, a user and visible channels, all
    /// settable through DataPrimitif wrappers. Its typed equality is declared against ILogicBin,
    /// not ILogicAvhTemplate, so Equals(ILogicBin) is the strongly typed comparison implementations
    /// provide.
    /// </summary>
    internal interface ILogicAvhTemplate : ICloneable, IEquatable<ILogicBin>
    {
        DataPrimitif<string> Name { get; set; }
        DataPrimitif<byte> Left { get; set; }
        DataPrimitif<byte> Right { get; set; }
        DataPrimitif<int> Gain { get; set; }
        DataPrimitif<int> UserID { get; set; }
        DataPrimitif<int> VisibleChannels { get; set; }
    }
}
