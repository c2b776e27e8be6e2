/*
 * Joins IDAUsers with the private data-object contract typed on IDAUsers.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateUsers : IDAUsers, IDAPrivateDataObject<IDAUsers>
  {
  }
}
