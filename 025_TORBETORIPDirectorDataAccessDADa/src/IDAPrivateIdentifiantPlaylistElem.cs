/*
 * Joins IDAIdentifiantPlaylistElem with the private data-object contract for that same type.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateIdentifiantPlaylistElem : IDAIdentifiantPlaylistElem, IDAPrivateDataObject<IDAIdentifiantPlaylistElem>
  {
  }
}
