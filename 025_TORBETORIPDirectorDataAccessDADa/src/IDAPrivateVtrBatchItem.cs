/*
 * Joins IDAVtrBatchItem with the private data-object contract typed on IDAVtrBatchItem.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateVtrBatchItem : IDAVtrBatchItem, IDAPrivateDataObject<IDAVtrBatchItem>
  {
  }
}
