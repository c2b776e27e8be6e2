/*
 * Describes a bin as a nested-set node that is also a send-to target. Its type, description, date,
 * protection, session and Guid fields are read-only wrappers.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDABin : IDANestedSet<IDABin>, IDASendTo
   {
      DataEnum<CIPRemoteConstants.BinType, byte> Type { get; }
      DataPrimitif<string> Description { get; }
      DataPrimitif<DateTime> Date { get; }
      DataPrimitif<byte> ProtectedBy { get; }
      DataPrimitif<string> SolelyUsedBy { get; }
      DataPrimitif<int> SessionID { get; }
      DataPrimitif<Guid> Guid { get; }

      /// <summary>
      /// Returns a plain Guid rather than a DataPrimitif wrapper.
      /// </summary>
      Guid GetParentGuid();
   }
}
