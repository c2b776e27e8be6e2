/*
 * Measures elapsed time with the Stopwatch timestamp. The constructor stores the tick frequency,
 * StartCounter records a start timestamp, and StopCounter converts the ticks since that start.
 * GetFrequency and GetValue read the clock directly and leave the stored fields alone.
 */
using System;
using System.Runtime.InteropServices;

namespace RenlaNix
{
   [Serializable]
   public class CCounter
   {
      protected long lngFrequency;
      protected long lngCounterStart;
      protected long lngCounterStop;

      #region DLL Import

      /// <summary>The high-resolution counter (KERNEL32's on Windows), read through Stopwatch, which is it there.</summary>
      private static bool QueryPerformanceCounter(
         ref long lpPerformanceCount)
      {
         lpPerformanceCount = System.Diagnostics.Stopwatch.GetTimestamp();
         return true;
      }

      private static bool QueryPerformanceFrequency(
         ref long lpFrequency)
      {
         lpFrequency = System.Diagnostics.Stopwatch.Frequency;
         return true;
      }

      #endregion DLL Import

      #region public

      public CCounter()
      {
         QueryPerformanceFrequency(ref lngFrequency);
      }

      public void StartCounter()
      {         
         QueryPerformanceCounter(ref lngCounterStart);
      }

      public long GetFrequency()
      {
         long Frequency = 0;

         QueryPerformanceFrequency(ref Frequency);

         return (Frequency);
      }

      public long GetValue()
      {
         long Value = 0;

         QueryPerformanceCounter(ref Value);

         return (Value);
      }

      /// <summary>
      /// Elapsed ticks times 10000 are divided by the frequency in integer arithmetic, giving whole
      /// tenths of a millisecond. At 10,000,000 ticks per second, 25,000 ticks give 25, that is 2.5
      /// ms. Calling it again without StartCounter measures from the same start.
      /// </summary>
      public double StopCounter()
      {
         try
         {
            QueryPerformanceCounter(ref lngCounterStop);
            return Convert.ToDouble(((lngCounterStop - lngCounterStart) * 10000)/ lngFrequency);
         }
         catch
         {
            return (0);
         }
      }

      #endregion
   }
}
