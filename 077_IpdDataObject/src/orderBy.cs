/*
 * Builds an SQL ORDER BY clause for records of type T from the properties a caller names. The
 * constructor creates a throwaway T to learn its type and the table name from its TableDBName
 * attribute. Add finds which public property of a given instance returned the object passed in,
 * turns its FieldDBName into a Table.[Field] column and stores it with a direction; GetOrderBy
 * then joins the stored terms in the order they were added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace IpdDataObject
{
    [Serializable()]
    public class orderBy<T> where T : DataObjectBase, new()
    {
        #region Private Members

        /// <summary>
        /// One sort term: a qualified column name and its direction, fixed at construction.
        /// </summary>
        private class OrderItem
        {
            private string m_dbField = "";
            private OrderType m_orderType;
            private int m_LogType = 98;

            public OrderItem(string _dbField, OrderType _orderType)
            {
                try
                {
                    m_dbField = _dbField;
                    m_orderType = _orderType;
                }
                catch (Exception ex)
                {
                    global::Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            public string DbField
            {
                get { return m_dbField; }
            }

            public OrderType OrderType
            {
                get { return m_orderType; }
            }
        }

        private Type m_Type;
        private List<OrderItem> m_ListOrder;
        private int m_LogType = 98;
        private string m_TableName = "";
        #endregion

        #region Constructor

        public orderBy()
        {
            try
            {
                m_ListOrder = new List<OrderItem>();
                T m_Instance = new T();
                m_Type = m_Instance.GetType();

                // Extract table name
                foreach (TableDBNameAttribute attribute in m_Type.GetCustomAttributes(typeof(TableDBNameAttribute), true))
                {
                    // If several attributes are found the last one wins; with none, the name stays
                    // empty and columns come out as .[Field].
                    m_TableName = attribute.TableName;
                }
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }

        }

        #endregion

        #region Public Methods

        /// <summary>Ascending order on _Property.</summary>
        public void Add(T _ObjectBase, object _Property) { Add(_ObjectBase, _Property, OrderType.inc); }

        /// <summary>
        /// _Property must be the very object a getter of _ObjectBase returns, for example
        /// g.Duration on an IngestGroup g; a copy or an unrelated object matches nothing and no
        /// term is added.
        /// </summary>
        public void Add(T _ObjectBase, object _Property, OrderType _Order)
        {
            try
            {
                string strField = this.GetFieldName(_ObjectBase, _Property);
                if (strField.Length > 0)
                {
                    m_ListOrder.Add(new OrderItem(strField, _Order));
                }
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Clear Order 
        /// </summary>
        public void Clear()
        {
            try
            {
                m_ListOrder.Clear();
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public string GetOrderBy()
        {
            string strOrderBy = "";
            try
            {
                // Adding field A descending then field B ascending for table T builds " T.[A]
                // DESC, T.[B] ASC,"; the trailing comma is then trimmed and the prefix added,
                // giving "ORDER BY  T.[A] DESC, T.[B] ASC".
                foreach (OrderItem item in m_ListOrder)
                {
                    // Any OrderType other than desc sorts ascending.
                    if (item.OrderType == OrderType.desc)
                    {
                        strOrderBy += String.Format(" {0} DESC,", item.DbField);
                    }
                    else
                    {
                        strOrderBy += String.Format(" {0} ASC,", item.DbField);
                    }
                }

                //Clean last comma
                if (strOrderBy.Length > 0)
                {
                    // With no terms the result stays empty, so a caller can append it to a query
                    // without checking.
                    strOrderBy = "ORDER BY " + strOrderBy.TrimEnd(',');
                }
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }

            return strOrderBy;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Get Field Name from name of Property
        /// </summary>
        /// <param name="_ObjectBase"></param>
        /// <param name="_Property"></param>
        /// <returns></returns>
        private string GetFieldName(T _ObjectBase, object _Property)
        {
            string strFieldName = "";
            try
            {
                // All public instance properties are read, including TableName and the
                // binding-free ones.
                PropertyInfo[] m_Properties = m_Type.GetProperties(BindingFlags.Public | BindingFlags.Instance);

                foreach (PropertyInfo property in m_Properties)
                {
                    object nValue = m_Type.InvokeMember(property.Name, BindingFlags.GetProperty, null, _ObjectBase, null);
                    // == on object compares references, so only a property returning the same
                    // instance can match; a value-type property is boxed anew on each read and
                    // never matches.
                    if (nValue == _Property)
                    {
                        foreach (FieldDBNameAttribute attribute in property.GetCustomAttributes(typeof(FieldDBNameAttribute), true))
                        {
                            // If the matched property has no FieldDBName attribute, the name stays
                            // empty and Add does not add a term to the sort.
                            strFieldName = m_TableName + ".[" + attribute.FieldName + "]"; ;
                        }
                        // Stops at the first matching property even when it has no attribute.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
                // Any failure, such as a getter that throws, yields an empty name so Add skips the
                // term.
                strFieldName = "";
            }
            return strFieldName;

        }

        #endregion

    }
}
