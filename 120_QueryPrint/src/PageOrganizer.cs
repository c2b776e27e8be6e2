using System;
using System.Drawing.Printing;


namespace QueryPrint
{
    public partial class CQueryPrint
    {
        /// <summary>
        /// It has major role in computing the number of columns per page.
        /// </summary>
        private class PageOrganizer
        {
            /// <summary>
            /// Start Column Index
            /// </summary>
            public int					m_StartColIndex;
            /// <summary>
            /// End Colummn Index
            /// </summary>
            public int					m_EndColIndex;
            /// <summary>
            /// Last End Colummn Index
            /// </summary>
            public int					m_LastEndColIndex;
            /// <summary>
            /// Does WholePage Fits or not
            /// </summary>
            public bool					m_WholePageFits;
            /// <summary>
            /// Width of Each Column
            /// </summary>
            public int[]				m_WidthOfEachColumn;
            /// <summary>
            /// Get the Document Designer instance
            /// </summary>
            private CDocumentDesigner	m_DocDesigner;
            /// <summary>
            /// Log category for exceptions in this class.
            /// </summary>
            private static int          m_LogType = 144;
            #region Class construction
            /// <summary>
            /// The constructor is initialized with the document designer
            /// and the column length of original query
            /// </summary>
            /// <param name="docParams">Document Designer</param>
            /// <param name="maxLength">Maximum Length of the DataTable</param>
            public PageOrganizer(CDocumentDesigner docParams, int[] maxLength)
            {
                try
                {
                    m_WholePageFits	= false;
                    m_StartColIndex = 0;
                    m_EndColIndex	= 0;
                    m_LastEndColIndex = 0;//save it
                    m_DocDesigner	= docParams;
                    m_WidthOfEachColumn = maxLength;
                }
                catch(Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
            #endregion
            #region Class methods
            /// <summary>
            /// This method computes the number of columns per page based on
            /// the document designers space and the maximum lenght of the each columns in the backup datatable.
            /// </summary>
            /// <param name="e"></param>
            public void	ComputeNumberOfColPerPage(PrintPageEventArgs e)
            {
                // Works out the next slice of columns that fits the page width for the query
                // print. Widths are character counts, measured as runs of 'A' in the current font.
                // It needs the data font to be set first.
                try
                {
                    //Limit each column length to the page width
                    for (int cpt = 0; cpt < m_WidthOfEachColumn.Length; cpt++)
                    {
                        // A column wider than the printable width is capped to it, so a slice
                        // always holds at least one column.
                        if (m_WidthOfEachColumn[cpt] > System.Convert.ToInt32(m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin))
                        {
                            m_WidthOfEachColumn[cpt] = System.Convert.ToInt32(m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin);
                        }
                    }

                    // Continue after the last slice, or start from column 0 when reset.
                    if (m_EndColIndex > 0)
                    {
                        m_StartColIndex = m_EndColIndex + 1;
                    }
                    else
                    {
                        m_StartColIndex = 0;
                        m_EndColIndex = 0;
                    }

                    // Check the Column Lengths and the available pagewidth
                    // to determine where to wrap the columns
                    bool firstTurn = true;
                    float totalWidth = 0;
                    // The first pass always takes one column, even one that overflows. The loop
                    // goes on until the width is reached, and stops before a column that would
                    // spill over.
                    while (firstTurn || ((m_EndColIndex < m_WidthOfEachColumn.Length) && (totalWidth < m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin)))
                    {
                        string	dataLength = new string('A', m_WidthOfEachColumn[m_EndColIndex]);
                        float colWidth = e.Graphics.MeasureString(dataLength, m_DocDesigner.PrintFont).Width;
                        if (!firstTurn && (totalWidth + colWidth > m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin))
                        {
                            break;
                        }
                        firstTurn = false;
                        totalWidth += colWidth;
                        m_EndColIndex++;
                    }

                    // If the wholePage is fits the at the same time we checks for remaining columns
                    if (m_EndColIndex == m_WidthOfEachColumn.Length)
                    {
                        m_WholePageFits = true;
                    }
                    else
                    {
                        m_WholePageFits = false;
                    }

                    m_EndColIndex--;
                    // If backing off would repeat the previous end, keep one more column so that
                    // printing always moves forward.
                    if (m_LastEndColIndex == m_EndColIndex)
                    {
                        m_EndColIndex++;
                    }

                    m_LastEndColIndex = m_EndColIndex;
                }
                #region exceptions
                catch(Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                    // After an error the layout is treated as complete, so printing can end.
                    m_WholePageFits = true;
                }
                #endregion
            }

            /// <summary>
            /// Same slicing, but the widths are print units and each column adds twice the grid
            /// thickness when a grid is drawn. Example: widths 100, 200, 300 with space 2 and a
            /// page width of 450: 102 + 202 = 304, and 304 + 2 + 300 is not below 450, so the slice
            /// ends after two columns.
            /// </summary>
            public void ComputeNumberOfColPerPageLogSheet(PrintPageEventArgs e, bool _withGrid)
            {
                try
                {
                    float space = 0f;
                    if (_withGrid == true)
                    {
                        space = CQueryPrint.m_gridThickness * 2;
                    }

                    //Limit each column length to the page width
                    for (int cpt = 0; cpt < m_WidthOfEachColumn.Length; cpt++)
                    {
                        if (m_WidthOfEachColumn[cpt] > System.Convert.ToInt32(m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin))
                        {
                            m_WidthOfEachColumn[cpt] = System.Convert.ToInt32(m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin);
                        }
                    }

                    if (m_EndColIndex > 0)
                    {
                        m_StartColIndex = m_EndColIndex + 1;
                    }
                    else
                    {
                        m_StartColIndex = 0;
                        m_EndColIndex = 0;
                    }


                    // Check the Column Lengths and the available pagewidth
                    // to determine where to wrap the columns
                    float totalWidth = 0;
                    bool firstTurn = true;


                    while (firstTurn || ((m_EndColIndex < m_WidthOfEachColumn.Length) && (totalWidth + space + m_WidthOfEachColumn[m_EndColIndex] < m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin)))
                    {
                        firstTurn = false;
                        totalWidth += m_WidthOfEachColumn[m_EndColIndex] + space;
                        m_EndColIndex++;
                    }

                    // If the wholePage is fits the at the same time we checks for remaining columns
                    if (m_EndColIndex == m_WidthOfEachColumn.Length)
                    {
                        m_WholePageFits = true;
                    }
                    else
                    {
                        m_WholePageFits = false;
                    }

                    m_EndColIndex--;

                    // Uses >= so that the end index always moves on from the previous slice.
                    if (m_LastEndColIndex >= m_EndColIndex)
                    {
                        m_EndColIndex++;
                    }


                    m_LastEndColIndex = m_EndColIndex;
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                    m_WholePageFits = true;
                }
            }
            #endregion
        }
    }
}
