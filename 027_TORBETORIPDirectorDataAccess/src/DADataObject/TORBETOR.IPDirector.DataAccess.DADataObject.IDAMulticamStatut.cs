/*
 * A read-only status snapshot made of six wrapped bool flags and one wrapped byte, TCStatus.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    internal interface IDAMulticamStatut : IDADataObjectBase<IDAMulticamStatut>, ICloneable, IComparable, IEquatable<IDAMulticamStatut>, IComparable<IDAMulticamStatut> {
        
        /// <summary>
        /// SatutGenlock is spelled exactly as declared. Implementers and callers must use this
        /// exact name, because interface members bind by name.
        /// </summary>
        DataPrimitif<bool> SatutGenlock {
            get;
        }
        
        DataPrimitif<bool> ChangementConfigMulticam {
            get;
        }
        
        DataPrimitif<bool> ChangementConfigAV4 {
            get;
        }
        
        DataPrimitif<bool> BgTaskRunning {
            get;
        }
        
        DataPrimitif<bool> PlayListEvent {
            get;
        }
        
        DataPrimitif<bool> GPIEvent {
            get;
        }
        
        /// <summary>
        /// TCStatus is the only member of this contract that is not a bool.
        /// </summary>
        DataPrimitif<byte> TCStatus {
            get;
        }
    }
}
