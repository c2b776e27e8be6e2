/*
 * A bare-value view of a node's ID, Left, Right and Level, with no data-holder wrappers and no
 * setters.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    internal interface IDANestedSetInfo {
        
        int ID {
            get;
        }
        
        int Left {
            get;
        }
        
        int Right {
            get;
        }
        
        byte Level {
            get;
        }
    }
}
