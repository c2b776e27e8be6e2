/*
 * Declares one query that lists CSV profiles for a single ApplyTo value, ordered by the IDAOrderBy
 * it is given.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDACSVProfileStatic
   {
      ReturnCodeGeneric<List<IDACSVProfile>> GetAllCSVProfile(CIPRemoteConstants.CsvProfileApplyToType _applyTo, IDAOrderBy<IDACSVProfile> _order);
   }
}
