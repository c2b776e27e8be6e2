/*
 * Joins IDACategory with the private data-object contract typed on IDACategory.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateCategory : IDACategory, IDAPrivateDataObject<IDACategory>
  {
  }
}
