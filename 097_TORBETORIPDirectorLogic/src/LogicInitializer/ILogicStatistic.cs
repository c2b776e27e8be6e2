/*
 * Timing statistic with a name, minimum, maximum and average times, the last time and a running
 * state, driven by Start, Stop and Reset.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    enum LogicStatisticState
    {
        idle,
        running,
        /// <summary>
        /// RUNNING and STOPED are aliases of running and idle, so each pair compares equal.
        /// </summary>
        RUNNING = running, STOPED = idle
    }

    interface ILogicStatistic
    {
        String Name { get; }
        double MinTime { get; }
        double MaxTime { get; }
        double AvgTime { get; }
        DateTime LastTime { get; }
        LogicStatisticState State { get; }

        void Start();
        void Stop();
        void Reset();
    }
}
