/*
 * Holds an In and an Out TimeCode for an asset item behind IDAAssetItemTodLimits. Both start null,
 * so a reader must handle either limit being absent.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class AssetItemTodLimits : IDAAssetItemTodLimits
	{
		#region IDAAssetItemTodLimits Members

        public TimeCode AssetItemTodLimitOut
		{
			get;
			set;

        }

        public TimeCode AssetItemTodLimitIn
		{
			get;
			set;
		}

		#endregion

		#region Constructor

        public AssetItemTodLimits()
		{
            AssetItemTodLimitOut = null;
            AssetItemTodLimitIn = null;
		}

		#endregion
	}
}
