/*
 * Fifteen wrapped byte settings: a global mode and a mode for each of six channels, followed by
 * Info, TC and Time.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    internal interface IDAPLOSDConfig : IDADataObjectBase<IDAPLOSDConfig>, ICloneable, IComparable, IEquatable<IDAPLOSDConfig>, IComparable<IDAPLOSDConfig> {
        
        /// <summary>
        /// Channels are separate numbered properties rather than an array. Adding a seventh channel
        /// would therefore mean adding new members to this contract and to every implementer.
        /// </summary>
        DataPrimitif<byte> Chan1GlobalMode {
            get;
        }
        
        DataPrimitif<byte> Chan2GlobalMode {
            get;
        }
        
        DataPrimitif<byte> Chan3GlobalMode {
            get;
        }
        
        DataPrimitif<byte> Chan4GlobalMode {
            get;
        }
        
        DataPrimitif<byte> Chan5GlobalMode {
            get;
        }
        
        DataPrimitif<byte> Chan6GlobalMode {
            get;
        }
        
        DataPrimitif<byte> Chan1Mode {
            get;
        }
        
        DataPrimitif<byte> Chan2Mode {
            get;
        }
        
        DataPrimitif<byte> Chan3Mode {
            get;
        }
        
        DataPrimitif<byte> Chan4Mode {
            get;
        }
        
        DataPrimitif<byte> Chan5Mode {
            get;
        }
        
        DataPrimitif<byte> Chan6Mode {
            get;
        }
        
        /// <summary>
        /// Info, TC and Time are used under their names as they stand. Like the channel modes, each
        /// is a byte, with a range of 0 to 255.
        /// </summary>
        DataPrimitif<byte> Info {
            get;
        }
        
        DataPrimitif<byte> TC {
            get;
        }
        
        DataPrimitif<byte> Time {
            get;
        }
    }
}
