/*
 * Describes a clip move or copy operation. Source and target are nested IDAIDLSMEx objects,
 * alongside a name, user numbers, an operation code and progress. Three methods render parts of
 * the record as strings.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System;
    using System.ComponentModel;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    internal interface IDAMoveCopyClipData : IDADataObjectBase<IDAMoveCopyClipData>, ICloneable, IComparable, IEquatable<IDAMoveCopyClipData>, IComparable<IDAMoveCopyClipData> {
        
        DataObject<IDAIDLSMEx> ClipSource {
            get;
        }
        
        DataObject<IDAIDLSMEx> ClipTarget {
            get;
        }
        
        DataPrimitif<string> ClipName {
            get;
        }
        
        /// <summary>
        /// OperationType is a wrapped int. OperationTypeValue, by contrast, is typed as
        /// CIPRemoteConstants.CopyMoveClipType and is not wrapped in a data holder.
        /// </summary>
        DataPrimitif<int> OperationType {
            get;
        }
        
        DataPrimitif<byte> NumUserSourceClip {
            get;
        }
        
        DataPrimitif<byte> NumUserTargetClip {
            get;
        }
        
        DataPrimitif<int> ProgressValue {
            get;
        }
        
        CIPRemoteConstants.CopyMoveClipType OperationTypeValue {
            get;
        }
        
        string GetOperation();
        
        string GetSourceClip();
        
        string GetTargetClip();
    }
}
