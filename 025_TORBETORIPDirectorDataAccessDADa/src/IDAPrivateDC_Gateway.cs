/*
 * Joins IDADC_Gateway with the private data-object contract typed on IDADC_Gateway.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateDC_Gateway : IDADC_Gateway, IDAPrivateDataObject<IDADC_Gateway>
  {
  }
}
