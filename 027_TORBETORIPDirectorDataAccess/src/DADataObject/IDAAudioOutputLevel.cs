using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// DataObject representing an Audio Output level data for LSM-V connection
    /// </summary>
    internal interface IDAAudioOutputLevel
        : IDADataObjectBase<IDAAudioOutputLevel>,
        ICloneable, IComparable, IEquatable<IDAAudioOutputLevel>, IComparable<IDAAudioOutputLevel>
    {
        /// <summary>
        /// Audio Output level data
        /// </summary>
        DataPrimitif<byte>[] AudioOutputLevels { get; }
	}
}
