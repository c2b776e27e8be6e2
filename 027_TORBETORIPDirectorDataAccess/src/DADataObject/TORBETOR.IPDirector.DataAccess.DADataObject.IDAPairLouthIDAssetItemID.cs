/*
 * A settable pair of an int ID and a string LouthID, with no base interface.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    internal interface IDAPairLouthIDAssetItemID {
        
        int ID {
            get;
            set;
        }
        
        string LouthID {
            get;
            set;
        }
    }
}
