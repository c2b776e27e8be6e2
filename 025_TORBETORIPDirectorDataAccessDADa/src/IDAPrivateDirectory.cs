/*
 * Joins IDADirectory with the private nested-set contract, so directories are handled as tree
 * nodes.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateDirectory : IDADirectory, IDAPrivateNestedSet<IDADirectory>
  {
  }
}
