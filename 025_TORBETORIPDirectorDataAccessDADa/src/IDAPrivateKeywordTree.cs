/*
 * Joins IDAKeywordTree with the private data-object contract typed on IDAKeywordTree.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateKeywordTree : IDAKeywordTree, IDAPrivateDataObject<IDAKeywordTree>
  {
  }
}
