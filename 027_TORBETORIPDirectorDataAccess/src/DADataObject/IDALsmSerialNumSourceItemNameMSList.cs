/*
 * Read-only row in which every member may be null: an LsmSerialNum, a SourceItemName string, the
 * MSList ID, position and type, a byte MSUnsync, and the FillKey ID, position and type.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDALsmSerialNumSourceItemNameMSList
	{
		
		uint? LsmSerialNum { get; }

		string SourceItemName { get; }

		int? MSListID { get; }

		byte? MSListPos { get; }

		byte? MSListType { get; }

		byte? MSUnsync { get; }

		int? FillKeyID { get; }

		byte? FillKeyPos { get; }

		byte? FillKeyType { get; }
	}
}
