/*
 * Joins IDAXMLUnitSerialNumber with the private data-object contract for that same type.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateXMLUnitSerialNumber : IDAXMLUnitSerialNumber, IDAPrivateDataObject<IDAXMLUnitSerialNumber>
  {
  }
}
