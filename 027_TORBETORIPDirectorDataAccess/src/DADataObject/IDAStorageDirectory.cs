using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region IDAStorageDirectory interface
    ///<summary>IDAStorageDirectory interface</summary>
    internal interface IDAStorageDirectory : IDADataObjectBase<IDAStorageDirectory>
    {
        #region Members
        /// <summary>
        /// Get member Id : primitif data type
        /// </summary>
        DataPrimitif<Int32> Id
        {
            // Primary key of the directory row.
            get;
        }
        /// <summary>
        /// Get member Guid : primitif data type
        /// </summary>
        DataPrimitif<System.Guid> Guid
        {
            get;
        }
        /// <summary>
        /// Get member Name : primitif data type
        /// </summary>
        DataPrimitif<System.String> Name
        {
            get;
        }
        /// <summary>
        /// Get member StorageId : primitif data type
        /// </summary>
        DataPrimitif<Int32> StorageId
        {
            // Links the directory to the storage that holds it.
            get;
        }
        /// <summary>
        /// Get member Left : primitif data type
        /// </summary>
        DataPrimitif<Int32> Left
        {
            // Left and Right come as a pair bounding this folder within its storage tree.
            get;
        }
        /// <summary>
        /// Get member Right : primitif data type
        /// </summary>
        DataPrimitif<Int32> Right
        {
            get;
        }
        /// <summary>
        /// Get member RowType : enum data type
        /// </summary>
        DataEnum<eRowType, Int32> RowType
        {
            // Kind of row, kept as an enum stored in a 32 bit integer.
            get;
        }
        #endregion
    }
    #endregion
}
