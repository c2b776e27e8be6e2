/*
 * Holds four ushort figures, an average and a worst value plus their deltas, and supports
 * comparison and equality.
 */
using System;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDADebugDatas : IComparable, IEquatable<IDADebugDatas>
    {
        ushort Average { get; set; }
        ushort Worst { get; set; }
        ushort DeltaAverage { get; set; }
        ushort DeltaWorst { get; set; }
    }
}
