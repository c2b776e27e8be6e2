/*
 * Joins IDAXMLUnit with the private data-object contract typed on IDAXMLUnit.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateXMLUnit : IDAXMLUnit, IDAPrivateDataObject<IDAXMLUnit>
  {
  }
}
