/*
 * Links a UserID to a BinID with an IsProprio flag, all as read-only wrappers.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDABinAccess : IDADataObjectBase<IDABinAccess>
   {
      DataPrimitif<int> UserID { get; }
      DataPrimitif<int> BinID { get; }
      DataPrimitif<bool> IsProprio { get; }
   }
}
