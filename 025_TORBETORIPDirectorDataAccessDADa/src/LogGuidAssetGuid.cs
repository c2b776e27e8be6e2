/*
 * Immutable pair of an asset Guid and a log Guid.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class LogGuidAssetGuid : IDALogGuidAssetGuid
	{
		#region Constructor
		/// <summary>
		/// The asset Guid comes first, and both parameters are Guid, so swapping the arguments
		/// compiles without error.
		/// </summary>
		public LogGuidAssetGuid(Guid _assetGuid , Guid _logGuid)
		{
			AssetGuid = _assetGuid;
			LogGuid = _logGuid;
		}
		#endregion

		#region public properties
        public Guid AssetGuid { get; protected set; }
        public Guid LogGuid { get; protected set; }
        #endregion
	}
}
