/*
 * Joins IDABin with the private nested-set contract, so bins are handled as tree nodes.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateBin : IDABin, IDAPrivateNestedSet<IDABin>
  {
  }
}
