/*
 * Pairs a check-status kind with a true or false value in two plain auto-properties.
 */
using TORBETOR.IPDirector.Logic.LogicTimelineEdit;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class SetCheckStatusParams : ILogicSetCheckStatusParams
    {
        #region Configurable Methods
        public LogicCheckStatusEnum Status { get; set; }
        public bool Value { get; set; }
        #endregion

    }
}
