/*
 * Joins IDAEdit with the private data-object contract typed on IDAEdit.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateEdit : IDAEdit, IDAPrivateDataObject<IDAEdit>
  {
  }
}
