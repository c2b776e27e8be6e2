/*
 * Holds four ushort statistics. Implementers must supply IComparable ordering and IEquatable
 * equality, and this interface does not fix which fields those use.
 */
using System;
namespace TORBETOR.IPDirector.Logic.LogicData
{
    #region Interfaces

    internal interface ILogicDebugData : IComparable, IEquatable<ILogicDebugData>
    {
        #region Properties

        ushort Average { get; set; }
        ushort Worst { get; set; }
        ushort DeltaAverage { get; set; }
        ushort DeltaWorst { get; set; }
        #endregion
    }

    #endregion
}
