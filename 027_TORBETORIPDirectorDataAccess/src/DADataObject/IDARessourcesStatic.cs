/*
 * Loads localized strings. LoadLanguages lists language names. LoadRessources and
 * GetErrorRessourcesString each take such a list and return nested string-keyed dictionaries that
 * hold plain strings or IDAErrorMessage entries.
 */
#region USING

using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DARessourceStringManagement;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARessourcesStatic
    {
        ReturnCodeGeneric<List<String>> LoadLanguages();
        ReturnCodeGeneric<Dictionary<string, Dictionary<string, string>>> LoadRessources(List<string> _languages);
        ReturnCodeGeneric<Dictionary<string, Dictionary<string, IDAErrorMessage>>> GetErrorRessourcesString(
            List<string> _languages);
    }
}
