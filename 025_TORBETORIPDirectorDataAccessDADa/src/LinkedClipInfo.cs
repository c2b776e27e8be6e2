/*
 * Two internal data holders are exposed through the IDARelatedClipWithMeInfo and
 * IDALinkedClipInfo2 interfaces. Every property has a public setter, so the objects stay mutable
 * after creation. They carry no checks or defaults beyond the type defaults.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class RelatedClipWithMeInfo : IDARelatedClipWithMeInfo 
	{
		public Int32 AssetID { get; set; }
		public Byte AssetItemMode { get; set; }
		public String AssetItemName { get; set; }
		public String AssetItemSourceName { get; set; }
		public Byte AssetItemType { get; set; }
		public String AssetName { get; set; }
	}

	internal class LinkedClipInfo2 : IDALinkedClipInfo2 
	{
		public Int32					AssetItemID { get; set; }
		public String					AssetItemName { get; set; }
		public Int32					AssetTCDuration { get; set; }
		public Byte						AssetItemVideoFormat { get; set; }
		public String					AssetItemDisplayLsmKey { get; set; }
		/// <summary>
		/// Nullable, like AssetItemLsmID and AssetPrimaryType, so a missing value stays distinct
		/// from zero.
		/// </summary>
		public UInt32?					AssetItemLsmSerialNum { get; set; }
		public String					AssetItemCamera { get; set; }
		public Int16?					AssetItemLsmID { get; set; }
		public String					MediaItemLouthID { get; set; }
		public CIPRemoteConstants.TC_PRIMARY?		AssetPrimaryType { get; set; }
	}
}
