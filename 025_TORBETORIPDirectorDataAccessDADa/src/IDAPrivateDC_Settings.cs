/*
 * Joins IDADC_Settings with the private data-object contract typed on IDADC_Settings.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateDC_Settings : IDADC_Settings, IDAPrivateDataObject<IDADC_Settings>
  {
  }
}
