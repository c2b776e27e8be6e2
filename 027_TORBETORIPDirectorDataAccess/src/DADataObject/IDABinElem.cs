/*
 * Describes one bin entry: the BinID, the ElemID, an ElemType stored as a byte-backed enum, and a
 * UserOrder int.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDABinElem : IDADataObjectBase<IDABinElem>
   {
      DataPrimitif<int> BinID { get; }
      DataPrimitif<int> ElemID { get; }
      DataEnum<CIPRemoteConstants.BinElemType, byte> ElemType { get; }
      DataPrimitif<int> UserOrder { get; }
   }
}
