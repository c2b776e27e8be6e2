/*
 * Joins IDAStorage with the private data-object contract typed on IDAStorage.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateStorage : IDAStorage, IDAPrivateDataObject<IDAStorage>
  {
  }
}
