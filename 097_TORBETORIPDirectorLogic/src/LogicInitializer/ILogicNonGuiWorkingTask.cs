/*
 * Contract for work that runs in the background, with a counter it can reset and timing
 * statistics.
 */
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicNonGuiWorkingTask
    {
        void BackgroundTask();
        void ResetCounter();

        ILogicStatistic Statistic { get; }
    }
}
