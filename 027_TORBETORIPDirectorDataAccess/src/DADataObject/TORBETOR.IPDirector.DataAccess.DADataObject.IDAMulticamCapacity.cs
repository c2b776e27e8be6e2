/*
 * A capacity snapshot that exposes a per-train breakdown as an array of wrapped IDATrainCapacity
 * objects, plus four aggregate int figures.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System;
    using System.ComponentModel;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    internal interface IDAMulticamCapacity : IDADataObjectBase<IDAMulticamCapacity>, ICloneable, IComparable, IEquatable<IDAMulticamCapacity>, IComparable<IDAMulticamCapacity> {
        
        /// <summary>
        /// This is an array, not a list, so its length is fixed once the implementer builds it.
        /// Callers can overwrite elements but cannot add or remove any.
        /// </summary>
        DataObject<IDATrainCapacity>[] TrainCapacityList {
            get;
        }
        
        DataPrimitif<int> CapaciteTotale {
            get;
        }
        
        DataPrimitif<int> CapaciteLibre {
            get;
        }
        
        DataPrimitif<int> CapaciteTotaleReelle {
            get;
        }
        
        DataPrimitif<int> CapaciteTotalClip {
            get;
        }
    }
}
