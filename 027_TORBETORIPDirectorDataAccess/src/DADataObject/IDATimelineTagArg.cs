using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Tag argument row. It adds a LastOffset so that a whole span of offsets can be described.
    /// </summary>
    interface IDATimelineTagArg : IDATimelineArgBase , ICloneable, IComparable, IEquatable<IDATimelineArgBase>, IComparable<IDATimelineArgBase>
    {
        /// <summary>
        /// the IrqIn
        /// </summary>
        DataPrimitif<uint> IRQIn { get;}

        /// <summary>
        /// The offset of a tag
        /// </summary>
        DataPrimitif<uint> Offset { get;}

        /// <summary>
		/// The LastOffset of a tag
		/// </summary>
		DataPrimitif<uint> LastOffset { get;}

        /// <summary>
        ///the parameter
        /// </summary>
        byte[] Param { get; set; }
    }
}
