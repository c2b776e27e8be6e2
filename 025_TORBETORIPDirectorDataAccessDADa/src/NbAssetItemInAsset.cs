/*
 * Six item counts for an asset, split HI and LO for files and XT, with an offline file count for
 * each side; all start at 0.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class NbAssetItemInAsset : IDANbAssetItemInAsset
	{
		#region constructor
		public NbAssetItemInAsset()
		{
            // These zero assignments match the int defaults, so removing them changes nothing.
            NbFileHI = 0;
            NbFileLO = 0;
            NbXTHI = 0;
            NbXTLO = 0;
            NbFileLOOffline = 0;
            NbFileHIOffline = 0;
		}
		#endregion

		#region public properties
        public int NbFileHI { get; set; }
        public int NbFileLO { get; set; }
        public int NbXTHI { get; set; }
        public int NbXTLO { get; set; }
        public int NbFileLOOffline { get; set; }
        public int NbFileHIOffline { get; set; }
        #endregion
	}

}
