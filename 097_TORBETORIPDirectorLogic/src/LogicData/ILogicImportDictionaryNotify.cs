/*
 * Carries the Guid of a waiting-form operation together with the ID of the imported dictionary.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicImportDictionaryNotify
    {
        Guid WaitingFormOperationGuid
        {
            get;
            set;
        }

        int ImportedDictionaryID
        {
            get;
            set;
        }
    }
}
