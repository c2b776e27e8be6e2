/*
 * Holds one settable owner name and a getter-only list of group names. Callers can change the
 * list's contents but cannot replace the list itself.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System.Collections.Generic;
    
    
    internal interface IDAOwnerGroups {
        
        string Owner {
            get;
            set;
        }
        
        List<string> Groups {
            get;
        }
    }
}
