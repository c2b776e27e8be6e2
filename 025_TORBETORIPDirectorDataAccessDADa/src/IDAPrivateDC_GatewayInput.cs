/*
 * Joins IDADC_GatewayInput with the private data-object contract for that same type.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateDC_GatewayInput : IDADC_GatewayInput, IDAPrivateDataObject<IDADC_GatewayInput>
  {
  }
}
