/*
 * Joins IDAKeywordGridTab with both the private hierarchical contract and the data-object contract
 * for that type.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateKeywordGridTab : IDAKeywordGridTab, IDAPrivateHierarchicalDataObject<IDAKeywordGridTab>, IDAPrivateDataObject<IDAKeywordGridTab>
  {
  }
}
