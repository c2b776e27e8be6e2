using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Informations about Capacity Clip
    /// </summary>
    internal interface IDAChannelCapacity : IDADataObjectBase<IDAChannelCapacity> 
    {
        #region Read-Only Public Properties
        /// <summary>
        /// Source ID
        /// </summary>
        DataPrimitif<int> SourceID { get;}
        #endregion

        #region Read-Only Public Properties
        /// <summary>
        /// Capacity in Megabytes
        /// </summary>
        DataPrimitif<float> CapacityMB { get;}
        #endregion

        #region Read-Only Public Properties
        /// <summary>
        /// Capacity in Frames
        /// </summary>
        DataPrimitif<UInt64> CapacityTC { get;}
        #endregion

        #region Read-Only Public Properties
        /// <summary>
        /// Indicator of capacity
        /// </summary>
        DataPrimitif<bool> CapacityWarning { get;  }
        #endregion        
    }
}
