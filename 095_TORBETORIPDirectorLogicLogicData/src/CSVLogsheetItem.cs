/*
 * Holds one column of a CSV logsheet, stored as a CSV tree item. The column has a column name, a
 * header and a field type. The header is also used as the tree item's Name and as the string form
 * of the column. Clone first copies the base part through CloneBase and then the column fields. If
 * anything in Clone throws, the exception is logged and Clone returns null.
 */
#region Using directives

using System;
using TORBETOR.IPDirector.Logic;
using System.Reflection;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

#endregion

namespace TORBETOR.IPDirector.Logic.LogicData
{
    #region CSVLogsheetItem

    /// <summary>
    /// Element representing a column in the CSV logsheet
    /// </summary>
    internal class CSVLogsheetItem : CSVTreeBase, ILogicCSVLogsheetItem
    {
        #region ILogicCSVLogsheetItem members

        public string ColumnName
        {
            get;
            set;
        }

        public LogicFieldType FieldType
        {
            get;
            set;
        }

        public string Header
        {
            get;
            set;
        }

        #endregion ILogicCSVLogsheetItem members

        #region ILogicInternalCSVColumn

        /// <summary>
        /// StorageValue is the column name itself, so stored data and Equals(string) both key on
        /// ColumnName and not on the header.
        /// </summary>
        public string StorageValue
        {
            get
            {
                return ColumnName;
            }
        }
        #endregion ILogicInternalCSVColumn

        #region ILogicCSVColumn members

        public int UFID
        {
            get;
            set;
        }

        #endregion ILogicCSVColumn members

        #region Constructors

        public CSVLogsheetItem()
            : base()
        {

        }

        /// <summary>
        /// Leaves UFID at -1 for a column that is not bound to a user field.
        /// </summary>
        public CSVLogsheetItem(LogicFieldType _type, string _ColumnName, string _header)
            : this(_type, _ColumnName, _header, -1)
        {

        }

        public CSVLogsheetItem(LogicFieldType _type, string _ColumnName, string _header, int _UfId)
            : base()
        {
            ColumnName = _ColumnName;
            FieldType = _type;
            Header = _header;
            // The tree item's Name is given the header text, so the tree and ToString show the
            // same label.
            Name = Header;
            UFID = _UfId;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Indicate if a _ColonneName is equal to the column
        /// </summary>        
        public bool Equals(string _ColonneName)
        {
            // This is an ordinal, case-sensitive string comparison, and a null argument matches
            // only a null ColumnName.
            return _ColonneName == ColumnName;
        }

        /// <summary>
        /// Represent the column
        /// </summary>        
        public override string ToString()
        {
            return Header;
        }



        protected override ILogicCSVTreeItem Create()
        {
            // The factory receives the string "Create", the name of this method, as its caller
            // label.
            return LogicFactory.Instance.CreateILogicCSVLogsheetItem(MethodBase.GetCurrentMethod().Name);            
        }
        #endregion Methods

        #region ICloneable Membres

        /// <summary>
        /// If CloneBase returns something that is not an ILogicCSVLogsheetItem, ret is null and the
        /// next assignment throws; the catch then logs the error and null is returned.
        /// </summary>
        public object Clone()
        {
            ILogicCSVLogsheetItem ret = null;
            try
            {

                ret = CloneBase() as ILogicCSVLogsheetItem;
                ret.ColumnName=ColumnName;
                ret.FieldType=FieldType;
                ((ILogicCSVColumn)ret).Header=Header;
                ((ILogicCSVTreeItem)ret).Name=Name;
                ret.UFID = UFID;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = null;
            }
            return ret;
        }

        #endregion
    }

    #endregion CSVLogsheetItem
}
