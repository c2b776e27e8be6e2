/*
 * Pairs a BinID with a BinElemID as read-only ints; the bin-rule apply queries return lists of
 * this type.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDABinIdBinElemId
   {
      int BinID { get; }
      int BinElemID { get; }
   }
}
