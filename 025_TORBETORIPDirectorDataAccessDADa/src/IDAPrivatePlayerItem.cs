/*
 * Joins IDAPlayerItem with the private data-object contract typed on IDAPlayerItem.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivatePlayerItem : IDAPlayerItem, IDAPrivateDataObject<IDAPlayerItem>
  {
  }
}
