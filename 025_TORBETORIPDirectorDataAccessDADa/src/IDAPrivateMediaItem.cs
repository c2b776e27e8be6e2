/*
 * Joins IDAMediaItem with the private data-object contract typed on IDAMediaItem.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateMediaItem : IDAMediaItem, IDAPrivateDataObject<IDAMediaItem>
  {
  }
}
