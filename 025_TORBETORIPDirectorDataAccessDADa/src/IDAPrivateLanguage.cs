/*
 * Joins IDALanguage with the private data-object contract typed on IDALanguage.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateLanguage : IDALanguage, IDAPrivateDataObject<IDALanguage>
  {
  }
}
