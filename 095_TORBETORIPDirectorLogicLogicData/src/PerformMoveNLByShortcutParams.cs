/*
 * Data holder implementing ILogicPerformMoveNLByShortcutParams, carrying a Next flag and a Frame
 * count as unchecked settable properties.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    class PerformMoveNLByShortcutParams : ILogicPerformMoveNLByShortcutParams
    {
        #region ILogicPerformMoveNLByShortcutParams Membri di

        public bool Next
        {
            get;
            set;
        }

        public int Frame
        {
            get;
            set;
        }

        #endregion
    }
}
