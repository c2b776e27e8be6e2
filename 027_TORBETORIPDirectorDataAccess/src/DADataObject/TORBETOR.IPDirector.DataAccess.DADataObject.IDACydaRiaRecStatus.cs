/*
 * A read-only contract for one status record, with two enum fields and three numeric fields. Each
 * field is wrapped in an InfraLibrary data holder rather than exposed as a bare value.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    internal interface IDACydaRiaRecStatus : IDADataObjectBase<IDACydaRiaRecStatus>, ICloneable, IComparable, IEquatable<IDACydaRiaRecStatus>, IComparable<IDACydaRiaRecStatus> {
        
        /// <summary>
        /// Both enum properties pair their enum with byte as the second type argument of DataEnum.
        /// </summary>
        DataEnum<CIPRemoteConstants.CydaRiaManagementStatus, byte> ConnexionStatus {
            get;
        }
        
        DataEnum<CIPRemoteConstants.CydaRiaRecorderJobStatus, byte> JobStatus {
            get;
        }
        
        DataPrimitif<long> RecProgress {
            get;
        }
        
        DataPrimitif<int> SourceItemID {
            get;
        }
        
        DataPrimitif<int> StorageID {
            get;
        }
    }
}
