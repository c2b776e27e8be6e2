using System;
using System.Collections.Generic;
using static RenlaNix.CUtilities;

namespace Evnetro
{
   /// <summary>
   /// This class has two orders: CompareTo sorts ascending, while Compare, used as an IComparer,
   /// sorts descending.
   /// </summary>
   class MyDateTime : IComparable, System.Collections.IComparer, ICloneable
   {
      private DateTime m_DateTime = DateTime.Now;

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="_DateTime">DateTime</param>
      public MyDateTime(DateTime _DateTime)
      {
         m_DateTime = _DateTime;
      }
      /// <summary>
      /// Returns a String that represents the current instance of DateTime.
      /// </summary>
      /// <returns>String</returns>
      public override string ToString()
      {
         return CUtil.DateTimeToDateAndTimeString(m_DateTime);
      }


      /// <summary>
      /// Compare a Object with this.
      /// </summary>
      /// <param name="obj">Object to compare with the instance of this class.</param>
      /// <returns>1 » this is later, 0 » same date, -1 » this is earlier or obj is not comparable</returns>
      public int CompareTo(object obj)
      {
         try
         {
            // Null or any other type yields -1, as if this date were earlier.
            if (obj is MyDateTime)
            {
               // compare dates
               if (((MyDateTime)obj).m_DateTime < m_DateTime)
               {
                  return 1;
               }
               if (((MyDateTime)obj).m_DateTime > m_DateTime)
               {
                  return -1;
               }
               return 0; // the same
            }
         }
         catch
         { }
         return -1;
      }


      /// <summary>
      /// IComparer sorting dates in descending order.
      /// </summary>
      /// <param name="x">X instance.</param>
      /// <param name="y">Y instance.</param>
      /// <returns>-1 X > Y | 1 X < Y | 0 X == Y.</returns>
      public int Compare(object x, object y)
      {
         try
         {
            // The order is reversed from CompareTo: an earlier x returns 1, so later dates come
            // first.
            if (x is MyDateTime && y is MyDateTime)
            {
               // compare dates
               if (((MyDateTime)x).m_DateTime < ((MyDateTime)y).m_DateTime)
               {
                  return 1;
               }
               if (((MyDateTime)x).m_DateTime > ((MyDateTime)y).m_DateTime)
               {
                  return -1;
               }
               return 0; // the same
            }
         }
         catch
         { }
         // Returns -1 when either argument is not a MyDateTime.
         return -1;
      }
      /// <summary>
      /// <see cref="System.ICloneable"/>
      /// </summary>
      /// <returns><see cref="System.ICloneable"/></returns>
      public object Clone()
      {
         try
         {
            // DateTime is a value type, so the clone shares no state with this instance.
            return new MyDateTime(m_DateTime);
         }
         catch
         { }
         return null;
      }
   }
}
