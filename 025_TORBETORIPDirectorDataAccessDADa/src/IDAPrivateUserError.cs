/*
 * Joins IDAUserError with the private data-object contract typed on IDAUserError.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateUserError : IDAUserError, IDAPrivateDataObject<IDAUserError>
  {
  }
}
