using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// One tag row on a timeline. It is identified by serial number, timeline number, track number,
    /// IRQIn, offset and type.
    /// </summary>
    interface IDATimelineTag : IDADataObjectBase<IDATimelineTag> , ICloneable, IComparable, IEquatable<IDATimelineTag>, IComparable<IDATimelineTag>
    {
        /// <summary>
		/// Structure version of the DB field
        /// Modified 4.8 : added StructVersion
		/// </summary>
		DataPrimitif<Byte> StructVersion { get;}

        /// <summary>
        /// Serial number of the lsm containing the timeline
        /// </summary>
        DataPrimitif<uint> SerialNum { get; }

		/// <summary>
		/// the timeline number
		/// </summary>
        DataPrimitif<ushort> TimelineNum { get; }

		/// <summary>
		/// the track number
		/// </summary>
        DataPrimitif<ushort> TrackNum { get; }

		/// <summary>
		/// the IRQInTrack
		/// </summary>
		DataPrimitif<uint> IRQIn { get;}

		/// <summary>
		/// The offset of a tag
		/// </summary>
		DataPrimitif<int> Offset { get;}

		/// <summary>
		/// the type (see xtag.h)
		/// </summary>
		DataPrimitif<Byte> Type { get;}

        /// <summary>
        /// the timeline ID
        /// </summary>
        DataPrimitif<int> TimelineID { get; }

        /// <summary>
		/// the parameter
		/// </summary>
		byte[] Param { get;set;}

        /// <summary>
        /// the extended type of the tag filled only for tags of type transition.
        /// </summary>
        object ExtendedType { get; set; }
    }
}
