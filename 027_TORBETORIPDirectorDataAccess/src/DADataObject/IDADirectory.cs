/*
 * Describes a directory as a nested-set node that can also act as a send-to target. It holds its
 * full path, storage ID and storage object, scan flags, two SQLDateTime timestamps, a Guid, a
 * byte-backed error enum and a writable flag.
 */
using System;

using System.ComponentModel;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDADirectory : IDANestedSet<IDADirectory>, IDASendTo
    {
        DataPrimitif<String> FullPath
        {
            get;            
        }
        DataPrimitif<int> StorageID
        {
            get;
        }

        DataPrimitif<bool> ScanInProgress
        {
            get;
        }

        DataPrimitif<bool> ScanCancelled
        {
            get;
        }
        DataObject<SQLDateTime> DateLastUpdate
        {
            get;
        }
        DataObject<SQLDateTime> CreationDate
        {
            get;
        }

        DataPrimitif<Guid> Guid
        {
            get;
        }
        DataEnum<CIPRemoteConstants.DirectoryError, byte> Error
        {
            get;
        }

        IDAStorage Storage
        {
            get;
        }

        /// <summary>
        /// IsOnline is a plain bool, and Storage is an interface rather than a data wrapper, unlike
        /// most fields here.
        /// </summary>
        bool IsOnline
        {
            get;
        }
        DataPrimitif<bool> IsWritable
        {
            get;
        }
    }
}
