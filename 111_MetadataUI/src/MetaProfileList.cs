using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Log.CLog;
using CLog = Log.CLog;

namespace MetadataUI
{
    /// <summary>
    /// A list of the metadata profiles wrapped in a bindable object.
    /// The properties of the elements can be bind to DataGridView properties
    /// and sortable on columns.
    /// </summary>
    class MetaProfileList : System.Collections.Generic.List<LogsheetMetaProfileWrapper>,  IBindingList, System.Collections.IList
    {
        /// <summary>
        /// Category passed to CLog.Log.AddException for exceptions caught here.
        /// </summary>
        private int m_LogType = 101;

        #region Ctors
        /// <summary>
        /// Class constructor
        /// </summary>
        public MetaProfileList()
        {

        }
        #endregion

        #region Public IBindingList Functions
        /// <summary>
        /// Adds a PropertyDescriptor to the indexes used for searching.
        /// </summary>
        /// <param name="property">The PropertyDescriptor to add to the indexes used for searching.</param>
        public void AddIndex(System.ComponentModel.PropertyDescriptor property)
        {
            // Nothing
        }

        /// <summary>
        /// Adds a new item to the list.
        /// </summary>
        /// <returns>The item added to the list.</returns>
        public object AddNew()
        {
            // Uses the parameterless wrapper constructor, so the new row starts with today's
            // creation date. ListChanged is not raised for it.
            LogsheetMetaProfileWrapper profile = new LogsheetMetaProfileWrapper();
            this.Add(profile);
            return profile;
        }

        /// <summary>
        /// Gets whether you can update items in the list.
        /// </summary>
        /// <returns>true if you can update the items in the list; otherwise, false.</returns>
        public bool AllowEdit
        {
            get { return true; }
        }

        /// <summary>
        /// Gets whether you can add items to the list using AddNew.
        /// </summary>
        /// <returns>true if you can add items to the list using AddNew; otherwise, false.</returns>
        public bool AllowNew
        {
            get { return true; }
        }

        /// <summary>
        /// Gets whether you can remove items from the list, using Remove or RemoveAt.
        /// </summary>
        /// <returns>true if you can remove items from the list; otherwise, false.</returns>
        public bool AllowRemove
        {
            get { return true; }
        }

        /// <summary>
        /// Sorts the list based on a PropertyDescriptor and a ListSortDirection.
        /// </summary>
        /// <param name="property">The PropertyDescriptor to sort by.</param>
        /// <param name="direction">One of the ListSortDirection values.</param>
        public void ApplySort(System.ComponentModel.PropertyDescriptor property, System.ComponentModel.ListSortDirection direction)
        {

            // The property is read by name through reflection on every comparison, so
            // property.Name must be a readable public property of LogsheetMetaProfileWrapper.
            Comparison<LogsheetMetaProfileWrapper> comparison = (LogsheetMetaProfileWrapper x, LogsheetMetaProfileWrapper y) =>
            {
                Type type = typeof(LogsheetMetaProfileWrapper);
                Object xValue = type.InvokeMember(property.Name, System.Reflection.BindingFlags.GetProperty, null, x, null);
                Object yValue = type.InvokeMember(property.Name, System.Reflection.BindingFlags.GetProperty, null, y, null);
                // Null check
                if (xValue == null)
                    xValue = "";
                if (yValue == null)
                    yValue = "";
                // Values of the same comparable type are compared by value; otherwise they are compared
                // as their ToString text. A null value becomes "" and sorts first when ascending.
                int result;
                if (xValue.GetType() == yValue.GetType() && xValue is IComparable)
                    result = ((IComparable)xValue).CompareTo(yValue);
                else
                    result = xValue.ToString().CompareTo(yValue.ToString());
                return result * (direction == ListSortDirection.Ascending ? 1 : -1);
            };

            try
            {
                // List<T>.Sort is not stable, so rows with equal values may change their relative
                // order on each sort.
                this.Sort(comparison);
                // Stored only after Sort returns, so SortProperty and SortDirection describe the
                // last sort that completed; a failed sort leaves them unchanged.
                m_lastProperty = property;
                m_lastDirection = direction;
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Returns the index of the row that has the given PropertyDescriptor.
        /// </summary>
        /// <param name="property">The PropertyDescriptor to search on.</param>
        /// <param name="key">The value of the property parameter to search for.</param>
        /// <returns>Always 0.</returns>
        public int Find(System.ComponentModel.PropertyDescriptor property, object key)
        {
            // Returns 0 whatever the key; SupportsSearching is false, so binders are not expected
            // to call it.
            return 0;
        }

        /// <summary>
        /// Gets whether the items in the list are sorted.
        /// </summary>
        /// <returns>Always true.</returns>
        public bool IsSorted
        {
            // Reports true even before any ApplySort, while SortProperty is still null.
            get { return true; }
        }

        /// <summary>
        /// Occurs when the list changes or an item in the list changes.
        /// </summary>
        public event System.ComponentModel.ListChangedEventHandler ListChanged;

        /// <summary>
        /// Removes the PropertyDescriptor from the indexes used for searching. 
        /// </summary>
        /// <param name="property">The PropertyDescriptor to remove from the indexes used for searching.</param>
        public void RemoveIndex(System.ComponentModel.PropertyDescriptor property)
        {
            // The List<T> does not support indexes. Do nothing.
        }

        /// <summary>
        /// Removes any sort applied using ApplySort.
        /// </summary>
        public void RemoveSort()
        {
        }

        /// <summary>
        /// Gets the direction of the sort.
        /// </summary>
        /// <returns>One of the ListSortDirection values.</returns>
        public System.ComponentModel.ListSortDirection SortDirection
        {
            // Ascending until the first successful ApplySort, because the field defaults to 0.
            get { return m_lastDirection; }
        }

        /// <summary>
        /// Gets the PropertyDescriptor that is being used for sorting.
        /// </summary>
        /// <returns>The PropertyDescriptor that is being used for sorting</returns>
        public System.ComponentModel.PropertyDescriptor SortProperty
        {
            get { return m_lastProperty; }
        }

        /// <summary>
        /// Gets whether a ListChanged event is raised when the list changes or an item in the list changes.
        /// </summary>
        /// <returns> false because ListChanged event will not be fired when the list changes or when an item in the list changes.</returns>
        public bool SupportsChangeNotification
        {
            // ListChanged is never raised in this class, so bound controls are not told about
            // adds, removes or sorts.
            get { return false; }
        }

        /// <summary>
        /// Gets whether the list supports searching using the Find method. 
        /// </summary>
        /// <returns>false because the BindingList do not implement the Find method.</returns>
        public bool SupportsSearching
        {
            get { return false; }
        }

        /// <summary>
        /// Gets whether the list supports sorting.
        /// </summary>
        public bool SupportsSorting
        {
            get { return true; }
        }

        /// <summary>
        /// The sort property if sorted (otherwise null).
        /// </summary>
        private PropertyDescriptor m_lastProperty = null;

        /// <summary>
        /// The sort direction if sorted.
        /// </summary>
        private ListSortDirection m_lastDirection;

        #endregion
    }



}
