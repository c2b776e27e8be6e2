using System;
using System.Collections.Generic;
namespace TORBETOR.IPDirector.Logic.LogicData
{
	/// <summary>
	/// Defines a hierarchical data structure with assets and their associated log files
	/// This is a interface only visible inside logic
	/// </summary>
    internal class AssetLogGuids: ILogicAssetLogGuids
    {
		/// <summary>
		/// Asset (i.e low-res media file) GUID
		/// </summary>
		public Guid Asset { get; set; }
		/// <summary>
		/// Log(i.e. high-res media file) GUIDs
		/// </summary>
		public List<Guid> Logs { get; set; }

		/// <summary>
		/// Basic constructor 
		/// </summary>
		public AssetLogGuids(Guid _asset, List<Guid> _logs)
		{
			// The list is stored by reference, not copied, so later changes by the caller show
			// through here.
			this.Asset = _asset;
			this.Logs = _logs;
		}
    }
}
