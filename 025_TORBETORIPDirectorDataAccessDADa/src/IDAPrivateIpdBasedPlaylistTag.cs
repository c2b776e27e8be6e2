/*
 * Joins IDAIpdBasedPlaylistTag with the private data-object contract for that same type.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateIpdBasedPlaylistTag : IDAIpdBasedPlaylistTag, IDAPrivateDataObject<IDAIpdBasedPlaylistTag>
  {
  }
}
