/*
 * Joins IDATimeline with the private data-object contract typed on IDATimeline.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateTimeline : IDATimeline, IDAPrivateDataObject<IDATimeline>
  {
  }
}
