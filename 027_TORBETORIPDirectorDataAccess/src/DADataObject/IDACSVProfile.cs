/*
 * Describes a named CSV profile with its Profile string, a byte-backed ApplyTo enum and an ID.
 * CloneEx returns the same interface type.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDACSVProfile : IDADataObjectBase<IDACSVProfile>
   {
      IDACSVProfile CloneEx();
      DataPrimitif<string> Name { get; }
      DataPrimitif<string> Profile { get; }
      DataEnum<CIPRemoteConstants.CsvProfileApplyToType, byte> ApplyTo { get; }
      DataPrimitif<int> ID { get; }
   }
}
