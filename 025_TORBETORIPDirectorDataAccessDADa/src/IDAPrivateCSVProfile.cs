/*
 * Joins IDACSVProfile with the private data-object contract typed on IDACSVProfile.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateCSVProfile : IDACSVProfile, IDAPrivateDataObject<IDACSVProfile>
  {
  }
}
