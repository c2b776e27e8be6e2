/*
 * Joins IDADC_Production with the private nested-set contract, so productions are handled as tree
 * nodes.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateDCProduction : IDADC_Production, IDAPrivateNestedSet<IDADC_Production>
  {
  }
}
