/*
 * Describes a hierarchy node with a Parent of the same type, a clonable list of Children, the bin
 * it holds as Item, and a byte Level.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDABinHierarchy : IDADataObjectBase<IDABinHierarchy>
   {
      DataObject<IDABinHierarchy> Parent { get; }
      ClonableList<IDABinHierarchy> Children { get; }
      DataObject<IDABin> Item { get; }
      DataPrimitif<byte> Level { get; }
   }
}
