/*
 * Extends IDAPlayerItem and IDAGangable<IDAPlayerItem> with the MSList and FillKey fields also
 * found on IDAPlayer, plus a LockTimeline flag.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    /// <summary>
    /// Because it derives from IDAPlayerItem, an IDAPlayerInfo can be placed directly in
    /// IDAPlayer.PlayerItems without conversion.
    /// </summary>
    internal interface IDAPlayerInfo : IDAPlayerItem, IDAGangable<IDAPlayerItem> {
        
        DataPrimitif<int> MSListID {
            get;
        }
        
        DataPrimitif<byte> MSListPos {
            get;
        }
        
        DataPrimitif<byte> MSListType {
            get;
        }
        
        DataPrimitif<byte> MSUnsync {
            get;
        }
        
        DataPrimitif<int> FillKeyID {
            get;
        }
        
        DataPrimitif<byte> FillKeyPos {
            get;
        }
        
        DataPrimitif<byte> FillKeyType {
            get;
        }
        
        DataPrimitif<bool> LockTimeline {
            get;
        }
    }
}
