/*
 * Describes the read-only link between an XML unit ID and an LSM serial number, with two status
 * timestamps.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAXMLUnitSerialNumber : IDADataObjectBase<IDAXMLUnitSerialNumber>, ICloneable, IComparable, IEquatable<IDAXMLUnitSerialNumber>, IComparable<IDAXMLUnitSerialNumber>
    {
        DataPrimitif<int> XMLUnitID { get; }

        DataPrimitif<uint> LSMSerialNum { get; }
        DataPrimitif<System.DateTime> XFileLastStatusUpdate { get; }

        DataPrimitif<System.DateTime> XFileDBLastStatusUpdate { get; }
        /// <summary>
        /// XFileDBLastStatusUpdate_Update is a separate bool kept next to the timestamp it is named
        /// after.
        /// </summary>
        DataPrimitif<bool> XFileDBLastStatusUpdate_Update { get; }
    }
}
