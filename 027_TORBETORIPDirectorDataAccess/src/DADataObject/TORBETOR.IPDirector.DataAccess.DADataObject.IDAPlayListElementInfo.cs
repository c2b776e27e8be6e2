/*
 * Settable bounds for one playlist element, held separately for video and audio so the two can
 * differ. It also carries a position and the out-bound type.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    internal interface IDAPlayListElementInfo {
        
        System.Nullable<uint> VideoBorneIn {
            get;
            set;
        }
        
        System.Nullable<uint> AudioBorneIn {
            get;
            set;
        }
        
        System.Nullable<uint> VideoBorneOut {
            get;
            set;
        }
        
        System.Nullable<uint> AudioBorneOut {
            get;
            set;
        }
        
        /// <summary>
        /// Position is a nullable ushort, so it ranges from 0 to 65535 or is null.
        /// </summary>
        System.Nullable<ushort> Position {
            get;
            set;
        }
        
        CIPRemoteConstants.ElemPlsTypeBorneOut TypeBorneOut {
            get;
            set;
        }
    }
}
