/*
 * Joins IDAColumnSaved with the private data-object contract typed on IDAColumnSaved.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateColumnSaved : IDAColumnSaved, IDAPrivateDataObject<IDAColumnSaved>
  {
  }
}
