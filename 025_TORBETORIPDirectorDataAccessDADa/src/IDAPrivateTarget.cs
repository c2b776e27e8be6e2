/*
 * Joins IDATarget with the private data-object contract typed on IDATarget.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateTarget : IDATarget, IDAPrivateDataObject<IDATarget>
  {
  }
}
