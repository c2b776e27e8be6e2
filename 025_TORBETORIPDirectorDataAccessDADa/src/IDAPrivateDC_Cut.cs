/*
 * Joins IDADC_Cut with the private data-object contract typed on IDADC_Cut.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateDC_Cut : IDADC_Cut, IDAPrivateDataObject<IDADC_Cut>
  {
  }
}
