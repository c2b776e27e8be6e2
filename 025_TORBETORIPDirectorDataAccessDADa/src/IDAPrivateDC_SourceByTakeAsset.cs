/*
 * Joins IDADC_SourceByTakeAsset with the private data-object contract for that same type.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateDC_SourceByTakeAsset : IDADC_SourceByTakeAsset, IDAPrivateDataObject<IDADC_SourceByTakeAsset>
  {
  }
}
