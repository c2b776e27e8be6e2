using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Adds the serial number and value equality, so instances can be compared and used as keys.
    /// </summary>
    internal interface IDAIDLSMEx : IDAIDLSM, IEquatable<IDAIDLSMEx>
    {
        /// <summary>
        /// Gets the LSM serial num.
        /// </summary>
        /// <value>The LSM serial num.</value>
        DataPrimitif<uint> LsmSerialNum
        {
            get;
        }

        /// <summary>
        /// Determines whether this instance is empty.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is empty; otherwise, <c>false</c>.
        /// </returns>
        bool IsEmpty();
    }
}
