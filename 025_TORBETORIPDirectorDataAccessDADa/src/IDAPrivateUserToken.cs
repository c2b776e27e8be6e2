/*
 * Joins IDAUserToken with the private data-object contract typed on IDAUserToken.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateUserToken : IDAUserToken, IDAPrivateDataObject<IDAUserToken>
  {
  }
}
