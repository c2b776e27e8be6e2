/*
 * Data holder implementing ILogicE2ASetCommitColorParams: a Highlighted flag and a Smallest time
 * code, both settable auto-properties with no checks.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    class E2ASetCommitColorParams : ILogicE2ASetCommitColorParams
    {
        #region ILogicE2ASetCommitColorParams Membri di

        public bool Highlighted
        {
            get;
            set;
        }

        public TimeCode Smallest
        {
            get;
            set;
        }

        #endregion
    }
}
