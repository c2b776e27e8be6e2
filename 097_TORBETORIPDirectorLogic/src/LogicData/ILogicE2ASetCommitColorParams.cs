/*
 * Pairs a highlight flag with a TimeCode named Smallest, both plain settable values.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicE2ASetCommitColorParams
    {
        #region Properties

        bool Highlighted { get; set; }

        TimeCode Smallest { get; set; }

        #endregion
    }
}
