/*
 * Declares lookups over user-field profile definitions. They resolve a field name to its type or
 * ID and list user fields for all data, for one logsheet or for one profile. The list queries wrap
 * their results in ReturnCodeGeneric.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAUFProfileDefinitionStatic
    {
        /// <summary>
        /// These two name lookups return plain values. Unlike the list queries below, they have no
        /// ReturnCodeGeneric wrapper around the result.
        /// </summary>
        CIPRemoteConstants.UFType GetTypeFromName(string _UFName);
        int GetIDFromName(string _UFName);
        ReturnCodeGeneric<List<IDAFilterUFProfile>> GetUserFieldList();
        ReturnCodeGeneric<List<int>> GetUserFieldListIDs();
        ReturnCodeGeneric<List<IDAFilterUFProfile>> GetLogsheetUserFieldList(int _logSheetID);
        ReturnCodeGeneric<List<IDAUFProfileDefinition>> GetAllAvailableUFProfileDefinitions();
        ReturnCodeGeneric<List<IDAUFProfileDefinition>> GetUFProfileDefinitionsForProfile(int _profileId);
    }
}
