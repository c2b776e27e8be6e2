/*
 * A single-field data object holding one extension string. It still carries the full clone,
 * compare and equality contract of the other data objects.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    internal interface IDANearlineSupportedExtension : IDADataObjectBase<IDANearlineSupportedExtension>, ICloneable, IComparable, IEquatable<IDANearlineSupportedExtension>, IComparable<IDANearlineSupportedExtension> {
        
        DataPrimitif<string> Extension {
            get;
        }
    }
}
