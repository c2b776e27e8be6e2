/*
 * Builds an SQL ORDER BY clause for data objects of type U. The constructor creates a throwaway U
 * to learn its runtime type and its TableDBNameAttribute table name. Add finds which property of a
 * given object returns the passed value and records that property's FieldDBNameAttribute column as
 * "Table.[Field]" with a sort direction. GetOrderBy joins the recorded entries in the order they
 * were added. The entry list and the used-name set must change together, which Add and Clear keep
 * in step. Errors are logged and leave the clause empty or unchanged.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable()]
    class OrderBy<T, U> : IDAOrderBy<T>
        where T : IDADataObjectBase<T>
        where U : T, new()
    {
        private Type m_Type;
        private List<OrderItem> m_ListOrder;
        private string m_LogType = "DADataObject";

        private String m_TableName = String.Empty;
        private HashSet<String> m_UsedFieldName = new HashSet<String>();

        /// <summary>
        /// One column and its direction, both fixed at construction.
        /// </summary>
        private class OrderItem
        {
            private string m_dbField = string.Empty;
            private DAOrderType m_orderType;
            private String m_LogType = "DADataObject";

            public string DbField { get { return this.m_dbField; } }
            public DAOrderType OrderType { get { return this.m_orderType; } }

            public OrderItem(string _dbField, DAOrderType _orderType)
            {
                try
                {
                    this.m_dbField = _dbField;
                    this.m_orderType = _orderType;
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// With several TableDBNameAttributes, the last one enumerated wins. With none, the table
        /// name stays empty and columns come out as ".[Field]".
        /// </summary>
        public OrderBy()
        {
            try
            {
                this.m_ListOrder = new List<OrderItem>();

                //remark: the new() requires that all the subclasses of dataobjectbase have a public default constructor
                this.m_Type = new U().GetType();

                //object tabel name
                foreach (object l_Tmp in this.m_Type.GetCustomAttributes(typeof(TableDBNameAttribute), true))//all attributes that are TableDBName
                {
                    this.m_TableName = ((TableDBNameAttribute)l_Tmp).TableName;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// A column already added is ignored, so its first direction wins. For example, Add(x,
        /// x.Name, asc) followed by Add(x, x.Name, desc) keeps ASC. An empty field name, meaning no
        /// match, is also ignored.
        /// </summary>
        public void Add(T _ObjectBase, object _Property, DAOrderType _Order)
        {
            try
            {
                string l_fieldName = this.GetFieldName(_ObjectBase, _Property);
                if (!string.IsNullOrEmpty(l_fieldName) && !this.m_UsedFieldName.Contains(l_fieldName))
                {
                    this.m_UsedFieldName.Add(l_fieldName);
                    this.m_ListOrder.Add(new OrderItem(l_fieldName, _Order));
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void Clear()
        {
            try
            {
                this.m_UsedFieldName.Clear();
                this.m_ListOrder.Clear();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Any direction other than desc gives ASC. With entries Tbl.[A] desc and Tbl.[B] asc the
        /// result is "ORDER BY  Tbl.[A] DESC, Tbl.[B] ASC", with two spaces after BY because each
        /// entry starts with one. No entries give an empty string.
        /// </summary>
        public string GetOrderBy()
        {
            string l_Return = string.Empty;
            try
            {
                foreach (OrderItem l_item in m_ListOrder)
                {
                    if (l_item.OrderType == DAOrderType.desc)
                    {//native correspond to DESC
                        l_Return += " " + l_item.DbField + " DESC,";
                    }
                    else
                    {
                        l_Return += " " + l_item.DbField + " ASC,";
                    }
                }

                if (l_Return.Length > 0)
                {
                    l_Return = "ORDER BY " + l_Return.TrimEnd(new char[] { ',' });
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return l_Return;
        }


        /// <summary>
        /// The == compares object references, so _Property must be the very instance a getter
        /// returns, not just an equal value. A boxed value type never matches. The first match in
        /// reflection order is used. If the object is not of the expected type, InvokeMember throws
        /// and an empty string is returned.
        /// </summary>
        private string GetFieldName(T _ObjectBase, object _Property)
        {
            string l_Return = String.Empty;
            try
            {
                PropertyInfo[] l_listProperties = this.m_Type.GetProperties(BindingFlags.Public | BindingFlags.Instance); //all the property of the class

                foreach (PropertyInfo l_Property in l_listProperties)//all porperty of the data object
                {
                    if (this.m_Type.InvokeMember(l_Property.Name, BindingFlags.GetProperty, null, _ObjectBase, null) == _Property)
                    {
                        foreach (FieldDBNameAttribute l_tmp in l_Property.GetCustomAttributes(typeof(FieldDBNameAttribute), true))//all attributes that are FieldDBName
                        {
                            // Gives "Table.[Field]". A matched property without FieldDBName gives
                            // an empty string, which Add skips.
                            l_Return = this.m_TableName + ".[" + l_tmp.FieldName + "]";
                        }
                        //if property matchs, quit the loop
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_Return = string.Empty;
            }
            return l_Return;
        }

    }
}
