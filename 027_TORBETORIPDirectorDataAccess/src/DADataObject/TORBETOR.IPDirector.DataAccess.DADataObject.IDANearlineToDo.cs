/*
 * Pairs a data-object contract for a to-do row, made of three wrapped ints, with a separate
 * static-style contract for queries keyed by asset item id.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    internal interface IDANearlineToDo : IDADataObjectBase<IDANearlineToDo>, ICloneable, IComparable, IEquatable<IDANearlineToDo>, IComparable<IDANearlineToDo> {
        
        DataPrimitif<int> ID {
            get;
        }
        
        DataPrimitif<int> AssetID {
            get;
        }
        
        DataPrimitif<int> DirectoryID {
            get;
        }
    }
    
    
    /// <summary>
    /// Both methods key on an asset item id. The lookup yields a list of IDATargetIDAssetID and the
    /// delete yields an int, each inside ReturnCodeGeneric.
    /// </summary>
    internal interface IDANearlineToDoStatic {
        
        ReturnCodeGeneric<List<IDATargetIDAssetID>> GetNearlineIDAssetIDFromAssetItemID(int _assetItem);
        
        ReturnCodeGeneric<int> DeleteFromAssetItemID(int _assetItem);
    }
}
