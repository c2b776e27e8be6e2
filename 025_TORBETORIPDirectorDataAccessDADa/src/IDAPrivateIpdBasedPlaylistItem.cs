/*
 * Joins IDAIpdBasedPlaylistItem with the private data-object contract for that same type.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateIpdBasedPlaylistItem : IDAIpdBasedPlaylistItem, IDAPrivateDataObject<IDAIpdBasedPlaylistItem>
  {
  }
}
