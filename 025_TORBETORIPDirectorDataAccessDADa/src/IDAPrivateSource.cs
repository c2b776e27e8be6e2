/*
 * Joins IDASource with the private data-object contract typed on IDASource.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateSource : IDASource, IDAPrivateDataObject<IDASource>
  {
  }
}
