/*
 * Joins IDADC_GatewayNotif with the private data-object contract for that same type.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateDC_GatewayNotif : IDADC_GatewayNotif, IDAPrivateDataObject<IDADC_GatewayNotif>
  {
  }
}
