/*
 * Measures elapsed time with the Windows high-resolution performance counter, which it reaches
 * through NativeMethods. The constructor caches the counter frequency in m_Frequency. StartCounter
 * records a start tick and StopCounter reads the stop tick and converts the difference, so
 * StartCounter must run first. If it does not, the start tick stays at 0 and the result counts
 * from counter zero.
 */
using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    [Serializable]
    public class IPCounter
    {
        #region Private properties

        protected long m_Frequency;
        protected long m_CounterStart;
        protected long m_CounterStop;
        protected string m_LogType = "IPStructures";

        #endregion

        #region Constructor

        public IPCounter()
        {
            NativeMethods.QueryPerformanceFrequency(ref m_Frequency);
        }

        #endregion

        #region Public methods
        public void StartCounter()
        {
            NativeMethods.QueryPerformanceCounter(ref m_CounterStart);
        }

        public long GetFrequency()
        {
            long tmpFrequency = 0;
            NativeMethods.QueryPerformanceFrequency(ref tmpFrequency);
            return tmpFrequency;
        }

        public long GetValue()
        {
            long retValue = 0;
            NativeMethods.QueryPerformanceCounter(ref retValue);
            return retValue;
        }

        public double StopCounter()
        {
            double returnValue = 0.0;
            try
            {
                NativeMethods.QueryPerformanceCounter(ref m_CounterStop);
                // The result is in units of 1/10000 second. Integer division runs before the
                // double conversion, so fractions are truncated. For example, with a frequency of
                // 10,000,000 and 25,000,005 elapsed ticks, the result is 25000 (2.5 s). A zero
                // frequency throws DivideByZeroException, which the empty catch turns into 0.0.
                returnValue = Convert.ToDouble(((m_CounterStop - m_CounterStart) * 10000 / m_Frequency));
            }
            catch
            {
            }
            return returnValue;
        }

        #endregion
    }
}
