/*
 * Pairs an AutoCompleteSearchID with a DateTime Timestamp, both as read-only DataPrimitif
 * wrappers, on an object typed as its own data object base.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDAAutoCompleteSearchInstance : IDADataObjectBase<IDAAutoCompleteSearchInstance>
   {
      DataPrimitif<int> AutoCompleteSearchID { get; }
      DataPrimitif<DateTime> Timestamp { get; }
   }
}
