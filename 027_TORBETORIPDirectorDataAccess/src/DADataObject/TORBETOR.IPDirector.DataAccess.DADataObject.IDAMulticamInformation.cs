/*
 * A read-only diagnostic snapshot made of wrapped uint counters and codes, byte and ushort
 * figures, three IDADebugDatas objects, and a block of flags. The Bad_ flags and Warning are bare
 * bool getters rather than data holders.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System;
    using System.ComponentModel;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    internal interface IDAMulticamInformation : IDADataObjectBase<IDAMulticamInformation>, ICloneable, IComparable, IEquatable<IDAMulticamInformation>, IComparable<IDAMulticamInformation> {
        
        DataPrimitif<uint> Status {
            get;
        }
        
        /// <summary>
        /// The counters and codes from ExcessIrq down to Div2mCode are all uint wrapped in
        /// DataPrimitif, so none of them can hold a negative value.
        /// </summary>
        DataPrimitif<uint> ExcessIrq {
            get;
        }
        
        DataPrimitif<uint> NbIrq {
            get;
        }
        
        DataPrimitif<uint> SdtiCmdTimeOut {
            get;
        }
        
        DataPrimitif<uint> SdtiBdcTimeOut {
            get;
        }
        
        DataPrimitif<uint> Div2mCode {
            get;
        }
        
        DataPrimitif<byte> SdtiLight {
            get;
        }
        
        DataPrimitif<byte> SdtiHeavy {
            get;
        }
        
        /// <summary>
        /// Both BgTask values are ushort, so each is limited to the range 0 to 65535.
        /// </summary>
        DataPrimitif<ushort> BgTaskSpeed {
            get;
        }
        
        DataPrimitif<ushort> BgTaskPer100It {
            get;
        }
        
        /// <summary>
        /// The three debug members share one type, IDADebugDatas, so one reader can handle all of
        /// them alike.
        /// </summary>
        DataObject<IDADebugDatas> StartItTaskSendCommand {
            get;
        }
        
        DataObject<IDADebugDatas> EndItTaskSendCommand {
            get;
        }
        
        DataObject<IDADebugDatas> EndItTaskControlManager {
            get;
        }
        
        /// <summary>
        /// The seven Bad_ flags and Warning have no setters and no wrapper, so callers can only
        /// read them as plain bool.
        /// </summary>
        bool Bad_DISK_PROBLEM {
            get;
        }
        
        bool Bad_GLK_KO {
            get;
        }
        
        bool Bad_SDTI_CONNECTION_ERROR {
            get;
        }
        
        bool Bad_SDTI_CORRUPTION_NOTIFY_LOST {
            get;
        }
        
        bool Bad_SDTI_CORRUPTION_USED_CLIP_FIFO {
            get;
        }
        
        bool Bad_DB_CORRUPTION_INDEX_MISMATCH {
            get;
        }
        
        bool Bad_DB_CORRUPTION_LOCAL_CLIPS {
            get;
        }
        
        bool Warning {
            get;
        }
    }
}
