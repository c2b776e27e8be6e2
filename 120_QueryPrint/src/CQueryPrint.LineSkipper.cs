using System.Windows.Forms;
using System.Drawing.Printing;

namespace QueryPrint
{
    public partial class CQueryPrint
    {
        /// <summary>
        /// Counts down through lines to skip. Skip() returns false while lines remain to skip, and
        /// true when a line is taken, which starts the count again.
        /// </summary>
        private class LineSkipper
        {
            private int m_NbOfLinesToSkip = 0;
            private int m_StillToSkip = 0;

            /// <summary>
            /// Use this class to skip "nbOfLinesToSkip" lines every time a line is taken
            /// example :
            /// LineSkipper skipper = new LineSkipper(2);
            /// for 0 to 10
            /// {
            ///		if (skipper.Skip() == true)
            ///		{
            ///			print line
            ///		}
            ///	}
            /// Will print line 2, line 5, line 8
            /// </summary>
            /// <param name="nbOfLinesToSkip"></param>
            public LineSkipper(int nbOfLinesToSkip)
            {
                m_NbOfLinesToSkip = nbOfLinesToSkip;
                ReInit();
            }

            public bool Skip()
            {
                // Zero or a negative count means never skip.
                if (m_NbOfLinesToSkip < 1)
                {
                    return true;
                }
                else if (m_StillToSkip == 0)
                {
                    m_StillToSkip = m_NbOfLinesToSkip;
                    return true;
                }
                else
                {
                    m_StillToSkip--;
                    return false;
                }
            }

            public void SetNbOfLinesToSkip(int nbOfLinesToSkip)
            {
                m_NbOfLinesToSkip = nbOfLinesToSkip;
            }

            /// <summary>
            /// Starts the count at the full skip value, so the first lines after a reset are
            /// skipped.
            /// </summary>
            public void ReInit()
            {
                m_StillToSkip = m_NbOfLinesToSkip;
            }
        }
    }
}
