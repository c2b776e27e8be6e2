/*
 * Joins IDAMedia with the private data-object contract typed on IDAMedia.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateMedia : IDAMedia, IDAPrivateDataObject<IDAMedia>
  {
  }
}
