/*
 * Declares lookups for user-defined metadata fields: resolving field profiles from a list of
 * header strings, and filling combo values into a dictionary the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAWSMetadataUserFieldStatic
    {
        ReturnCodeGeneric<List<IDAWSMetadataUserField>> GetUFProfileDetailFromHeader(List<String> _ListHeader);
        /// <summary>
        /// The dictionary is passed by ref, so an implementation may replace the caller's
        /// dictionary as well as fill its entries.
        /// </summary>
        ReturnCode LoadComboValuesFromUFList(ref Dictionary<Int32, IDAWSMetadataUserField> _UFandIPID, Boolean _ChargeAll);
    }
}
