using System;
using System.Collections;
using System.Windows.Forms;
using Log.CLog;
using CLog = Log.CLog;

namespace MetadataUI
{
    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
    public class ListViewComparer : IComparer
    {
        /// <summary>
        /// Category passed to CLog.Log.AddException for every exception caught in this class.
        /// </summary>
        private int m_LogType = 101;

        #region Ctors
        /// <summary>
        /// Class constructor. Initializes various elements
        /// </summary>
        public ListViewComparer()
        {
            // Initialize the column to '0'.
            m_columnToSort = 0;

            // Initialize the sort order to 'none'.
            m_orderOfSort = SortOrder.None;

            // Initialize the CaseInsensitiveComparer object.
            m_objectCompare = new CaseInsensitiveComparer();
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Enum to determine the sort type.
        /// </summary>
        public enum SortType
        {
            Text = 0,
            Number = 1,
            DateTime = 2,
        };

        /// <summary>
        /// Gets or sets the type to sort.
        /// </summary>
        public SortType TypeToSort
        {
            get { return m_typeToSort; }
            set { m_typeToSort = value; }

        }

        private SortType m_typeToSort;


        /// <summary>
        /// Gets or sets the column number that is to be sorted.
        /// </summary>
        public int SortColumn
        {
            set
            {
                // The index is not checked; a column past an item's SubItems makes every compare
                // throw, log, and count the pair as equal.
                m_columnToSort = value;
            }
            get
            {
                return m_columnToSort;
            }
        }

        /// <summary>
        /// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
        /// </summary>
        public SortOrder Order
        {
            set
            {
                m_orderOfSort = value;
            }
            get
            {
                return m_orderOfSort;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// This method is inherited from the IComparer interface. It compares the two passed objects and
        /// returns an integer indicating their relationship.
        /// </summary>
        /// <param name="x">First object to be compared.</param>
        /// <param name="y">Second object to be compared.</param>
        /// <returns>Returns 1 if the first object is greater, 0 if they are equal or -1 if the first object is less than the second.</returns>
        /// <remarks>All items must be of type ListViewItem.</remarks>
        ///
        public int Compare(Object x, Object y)
        {
            // Starts at 0 so that a failed cast, a bad column or unparsable text leaves the pair
            // reported as equal instead of throwing out of the sort.
            int compareResult = 0;
            try
            {
                // Cast the objects to be compared to ListViewItem objects
                ListViewItem listviewX, listviewY;
                listviewX = (ListViewItem)x;
                listviewY = (ListViewItem)y;

                // TypeToSort is never set in the constructor, so it starts as Text (value 0). With
                // Order left at None, every pair still compares equal whatever the type.
                if (TypeToSort == SortType.Text)
                {
                    // Compare the two items and get the result
                    compareResult = m_objectCompare.Compare(listviewX.SubItems[m_columnToSort].Text,
                                                            listviewY.SubItems[m_columnToSort].Text);
                }
                else if (TypeToSort == SortType.Number)
                {
                    try
                    {
                        // Cells are parsed as Int32, so "9" sorts before "10", where a text
                        // compare would put "10" first. A cell that does not parse sorts before
                        // every number, and such cells count as equal to each other.
                        int numX, numY;
                        bool okX = int.TryParse(listviewX.SubItems[m_columnToSort].Text, out numX);
                        bool okY = int.TryParse(listviewY.SubItems[m_columnToSort].Text, out numY);
                        if (okX && okY)
                            compareResult = numX.CompareTo(numY);
                        else
                            compareResult = okX.CompareTo(okY);
                    }
                    catch (Exception Ex)
                    {
                        CLog.Log.AddException(m_LogType, Ex);
                    }

                }
                else if (TypeToSort == SortType.DateTime)
                {
                    try
                    {
                        // An empty cell sorts before every date; two empty cells count as equal.
                        if (listviewX.SubItems[m_columnToSort].Text != "" && listviewY.SubItems[m_columnToSort].Text != "")
                        {
                            // Convert.ToDateTime parses with the current culture, so the cell text
                            // must follow the culture the list was filled with.
                            if (Convert.ToDateTime(listviewX.SubItems[m_columnToSort].Text) > Convert.ToDateTime(listviewY.SubItems[m_columnToSort].Text))
                                compareResult = 1;
                            else if (Convert.ToDateTime(listviewX.SubItems[m_columnToSort].Text) < Convert.ToDateTime(listviewY.SubItems[m_columnToSort].Text))
                                compareResult = -1;
                            else
                                compareResult = 0;
                        }
                        else
                            compareResult = (listviewX.SubItems[m_columnToSort].Text != "").CompareTo(listviewY.SubItems[m_columnToSort].Text != "");
                    }
                    catch (Exception Ex)
                    {
                        CLog.Log.AddException(m_LogType, Ex);
                    }
                }

                // Calculate correct return value based on object comparison
                if (m_orderOfSort == SortOrder.Ascending)
                {
                    // Ascending sort is selected, return normal result of compare operation
                    return compareResult;
                }
                else if (m_orderOfSort == SortOrder.Descending)
                {
                    // Descending sort is selected, return negative result of compare operation
                    return (-compareResult);
                }
                else
                {
                    // Return '0' to indicate they are equal
                    return 0;
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            // Reached only when an exception escapes the inner blocks; the sort order is not
            // applied to this value.
            return compareResult;
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// Specifies the column to be sorted
        /// </summary>
        private int m_columnToSort;
        /// <summary>
        /// Specifies the order in which to sort (i.e. 'Ascending').
        /// </summary>
        private SortOrder m_orderOfSort;
        /// <summary>
        /// Case insensitive comparer object
        /// </summary>
        private CaseInsensitiveComparer m_objectCompare;
        #endregion


    }



}
