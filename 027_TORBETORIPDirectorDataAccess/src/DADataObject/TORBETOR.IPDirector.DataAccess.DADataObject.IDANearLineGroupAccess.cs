/*
 * Links one user id to one storage id, with independent Read and Write flags. Each flag is its own
 * wrapped bool, so all four combinations can be represented.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    internal interface IDANearLineGroupAccess : IDADataObjectBase<IDANearLineGroupAccess>, ICloneable, IComparable, IEquatable<IDANearLineGroupAccess>, IComparable<IDANearLineGroupAccess> {
        
        DataPrimitif<int> UserId {
            get;
        }
        
        DataPrimitif<int> StorageId {
            get;
        }
        
        DataPrimitif<bool> Read {
            get;
        }
        
        DataPrimitif<bool> Write {
            get;
        }
    }
}
