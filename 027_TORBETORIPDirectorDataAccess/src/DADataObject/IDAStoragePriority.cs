using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    ///<summary>IDAStoragePriority interface</summary>
    internal interface IDAStoragePriority : IDADataObjectBase<IDAStoragePriority>
    {

        /// <summary>
        /// Get member ID
        /// </summary>
        DataPrimitif<Int32> ID
        {
            // Primary key of the priority row.
            get;
        }
        /// <summary>
        /// Get member Priority
        /// </summary>
        DataPrimitif<Int32> Priority
        {
            // Rank used to order storages for a given action, storage and mode combination.
            get;
        }
        /// <summary>
        /// Get member ActionType : primitif data type
        /// </summary>
        DataPrimitif<Byte> ActionType
        {
            get;
        }
        /// <summary>
        /// Get member Storage : primitif data type
        /// </summary>
        DataPrimitif<Byte> Storage
        {
            get;
        }
        /// <summary>
        /// Get member Mode : primitif data type
        /// </summary>
        DataPrimitif<Byte> Mode
        {
            get;
        }
    }
}
