/*
 * Joins IDASourceItem with the private data-object contract typed on IDASourceItem.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateSourceItem : IDASourceItem, IDAPrivateDataObject<IDASourceItem>
  {
  }
}
