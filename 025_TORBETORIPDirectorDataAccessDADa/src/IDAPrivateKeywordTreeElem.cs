/*
 * Joins IDAKeywordTreeElem with the private nested-set contract, so tree elements are nested-set
 * nodes.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateKeywordTreeElem : IDAKeywordTreeElem, IDAPrivateNestedSet<IDAKeywordTreeElem>
  {
  }
}
