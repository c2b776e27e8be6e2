/*
 * Joins IDAKeyword with the private data-object contract typed on IDAKeyword.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateKeyword : IDAKeyword, IDAPrivateDataObject<IDAKeyword>
  {
  }
}
