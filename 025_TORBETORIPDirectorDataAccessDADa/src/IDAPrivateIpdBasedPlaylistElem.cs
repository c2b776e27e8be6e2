/*
 * Joins IDAIpdBasedPlaylistElem with the private nested-set contract, so these elements are tree
 * nodes.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateIpdBasedPlaylistElem : IDAIpdBasedPlaylistElem, IDAPrivateNestedSet<IDAIpdBasedPlaylistElem>
  {
  }
}
