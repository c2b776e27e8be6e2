/*
 * Joins IDADC_Take with the private data-object contract typed on IDADC_Take.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateDC_Take : IDADC_Take, IDAPrivateDataObject<IDADC_Take>
  {
  }
}
