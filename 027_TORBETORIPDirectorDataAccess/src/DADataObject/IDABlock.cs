/*
 * Describes a block that links an Asset and an AssetItem as object wrappers, with an int
 * SourceItemID.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDABlock : IDADataObjectBase<IDABlock>
   {
      DataObject<IDAAsset> Asset { get; }
      DataObject<IDAAssetItem> AssetItem { get; }
      DataPrimitif<int> SourceItemID { get; }
   }
}
