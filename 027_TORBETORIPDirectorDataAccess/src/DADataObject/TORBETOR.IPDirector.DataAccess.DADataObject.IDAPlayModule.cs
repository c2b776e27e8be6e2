/*
 * Three wrapped byte settings, Type, AuxTrack and Recorder, each limited to 0 to 255 by its type,
 * under the usual data-object contract.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    internal interface IDAPlayModule : IDADataObjectBase<IDAPlayModule>, ICloneable, IComparable, IEquatable<IDAPlayModule>, IComparable<IDAPlayModule> {
        
        DataPrimitif<byte> Type {
            get;
        }
        
        DataPrimitif<byte> AuxTrack {
            get;
        }
        
        DataPrimitif<byte> Recorder {
            get;
        }
    }
}
