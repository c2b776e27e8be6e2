/*
 * Carries two values for an import notification: a Guid for a waiting-form operation and the ID of
 * the imported dictionary. Both are plain get/set properties over private fields with no checks,
 * and they hold Guid.Empty and 0 until set.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class ImportDictionaryNotify : ILogicImportDictionaryNotify
    {
        private Guid m_WaitingFormOperationGuid;
        private int m_ImportedDictionaryID;

        public Guid WaitingFormOperationGuid
        {
            get
            {
                return m_WaitingFormOperationGuid;
            }
            set
            {
                m_WaitingFormOperationGuid = value;
            }
        }

        public int ImportedDictionaryID
        {
            get
            {
                return m_ImportedDictionaryID;
            }
            set
            {
                m_ImportedDictionaryID = value;
            }
        }

        protected string m_LogType = "ImportDictionaryNotify";

        public ImportDictionaryNotify()
        {
        }

    }
}
