/*
 * Joins the public IDAAsset contract with the private data-object contract typed on IDAAsset.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateAsset : IDAAsset, IDAPrivateDataObject<IDAAsset>
  {
  }
}
