/*
 * Pairs a BinID with an AssetID as read-only ints; the delayed post-process bin element queries
 * return lists of this type.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDABinIDAssetID
   {
      int BinID { get; }
      int AssetID { get; }
   }
}
