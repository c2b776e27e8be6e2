/*
 * Joins IDALogsheetRelevantMedia with the private data-object contract for that same type.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateLogsheetRelevantMedia : IDALogsheetRelevantMedia, IDAPrivateDataObject<IDALogsheetRelevantMedia>
  {
  }
}
