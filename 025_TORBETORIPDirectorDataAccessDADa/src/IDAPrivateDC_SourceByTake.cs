/*
 * Joins IDADC_SourceByTake with the private data-object contract for that same type.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateDC_SourceByTake : IDADC_SourceByTake, IDAPrivateDataObject<IDADC_SourceByTake>
  {
  }
}
