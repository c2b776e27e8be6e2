/*
 * Joins IDADC_AudioAssigment with the private data-object contract for that same type.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateDC_AudioAssigment : IDADC_AudioAssigment, IDAPrivateDataObject<IDADC_AudioAssigment>
  {
  }
}
