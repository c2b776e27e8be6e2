/*
 * Describes a category as an ID and a Name, each a read-only wrapper.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDACategory : IDADataObjectBase<IDACategory>
   {
      DataPrimitif<int> ID { get; }
      DataPrimitif<string> Name { get; }
   }
}
