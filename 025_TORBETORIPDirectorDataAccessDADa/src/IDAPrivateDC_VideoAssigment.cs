/*
 * Joins IDADC_VideoAssigment with the private data-object contract for that same type.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateDC_VideoAssigment : IDADC_VideoAssigment, IDAPrivateDataObject<IDADC_VideoAssigment>
  {
  }
}
