/*
 * Joins IDAIngestGroup with the private data-object contract typed on IDAIngestGroup.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateIngestGroup : IDAIngestGroup, IDAPrivateDataObject<IDAIngestGroup>
  {
  }
}
