/*
 * Times repeated runs of one named task. Start records the clock and marks the statistic running.
 * Stop marks it stopped and folds the elapsed milliseconds into minimum, maximum and an AvgObject
 * average. Reset clears the figures but leaves State as it was.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class Statistic : ILogicStatistic
    {
        private DateTime m_startTime;

        public string Name { get; private set; }
        public double MinTime { get; private set; }
        public double MaxTime { get; private set; }
        private AvgObject m_AvgTime;
        public double AvgTime { get { return m_AvgTime.AVG; } }
        public DateTime LastTime { get; private set; }
        public LogicStatisticState State { get; private set; }

        public Statistic(string _name)
        {
            Name = _name;
            Reset();
        }

        public void Reset()
        {
            // -1 means no run has been measured yet, so UpdateStatistics treats it as empty. For
            // example, a first run of 5 ms sets both to 5, and a second run of 3 ms lowers MinTime
            // to 3.
            this.MinTime = -1;
            this.MaxTime = -1;
            this.m_AvgTime = new AvgObject(1000);
            this.LastTime = DateTime.MinValue;
        }

        public void Start()
        {
            this.State = LogicStatisticState.RUNNING;
            this.m_startTime = DateTime.Now;
        }

        public void Stop()
        {
            this.State = LogicStatisticState.STOPED;
            UpdateStatistics(m_startTime, DateTime.Now);
        }

        private void UpdateStatistics(DateTime _startTime, DateTime _stopTime)
        {
            double l_TotalTime = _stopTime.Subtract(_startTime).TotalMilliseconds;
            if (this.MinTime == -1 || l_TotalTime < this.MinTime)
            {
                this.MinTime = l_TotalTime;
            }
            if (this.MaxTime == -1 || l_TotalTime > this.MaxTime)
            {
                this.MaxTime = l_TotalTime;
            }
            m_AvgTime.Add(l_TotalTime);

            // LastTime holds the start time of the latest measured run, not its stop time.
            this.LastTime = _startTime;
        }
    }
}
