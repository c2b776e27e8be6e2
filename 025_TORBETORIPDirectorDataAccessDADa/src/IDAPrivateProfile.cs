/*
 * Joins IDAProfile with the private data-object contract typed on IDAProfile.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateProfile : IDAProfile, IDAPrivateDataObject<IDAProfile>
  {
  }
}
