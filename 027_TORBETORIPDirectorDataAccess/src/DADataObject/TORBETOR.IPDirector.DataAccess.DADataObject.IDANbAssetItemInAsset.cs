/*
 * A plain read-write set of six int counts, split by HI and LO variants, with separate offline
 * counts for files. It has no base interface and no data-holder wrapping.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    internal interface IDANbAssetItemInAsset {
        
        int NbFileHI {
            get;
            set;
        }
        
        int NbFileLO {
            get;
            set;
        }
        
        int NbXTHI {
            get;
            set;
        }
        
        int NbXTLO {
            get;
            set;
        }
        
        int NbFileLOOffline {
            get;
            set;
        }
        
        int NbFileHIOffline {
            get;
            set;
        }
    }
}
