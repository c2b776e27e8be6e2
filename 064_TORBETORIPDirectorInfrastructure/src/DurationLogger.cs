/*
 * Writes a start line when created and a line with the elapsed milliseconds when disposed, both
 * under the same log name. It is meant to wrap timed code in a using block; without Dispose the
 * second line is never written.
 */
using System;
using System.Diagnostics;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public class DurationLogger : IDisposable
    {
        private Stopwatch m_stopwatch;
        private string m_Filename;
        private string m_Message;

        public DurationLogger(string _filename, string _message)
        {
            m_Filename = _filename;
            m_Message = _message;
            m_stopwatch = new Stopwatch();
            m_stopwatch.Start();
            LogManager.Instance.AddLog( m_Filename, String.Format("-> {0}", m_Message));
        }

        public void Dispose()
        {
            m_stopwatch.Stop();
            LogManager.Instance.AddLog(m_Filename, String.Format("   {0}: {1} ms", m_Message, m_stopwatch.ElapsedMilliseconds));
        }
    }
}
