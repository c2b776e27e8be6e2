/*
 * Describes a saved column setting for a grid view: the element type and display mode it applies
 * to, the column, its position, width and visibility, plus ID, Type and TypeID. From and To copy
 * every field between this object and the data-access IDAIPBrowseSelectedColumn, reading and
 * writing each field through its Value and translating the three enums with FilterEnumConversion.
 * Clone builds a fresh copy through LogicFactory, and Compare orders columns for sorting. To and
 * Clone return null on any failure instead of a partial object.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class IPBrowseSelectedColumn : ILogicIPBrowseSelectedColumnInternal, IComparer<ILogicIPBrowseSelectedColumn>
    {
        #region ILogicIPBrowseSelectedColumn Membres

        public int ID
        { get; set; }

        public LogicElementType ElementType
        { get; set; }

        public LogicDataGridDisplayMode DataGridDisplayMode
        { get; set; }

        public LogicColumnName ColumnName
        { get; set; }

        public int ColumnIndex
        { get; set; }

        public bool Visible
        { get; set; }

        public int ColumnSize
        { get; set; }

        public CIPRemoteConstants.ColumnSavedType Type
        { get; set; }

        public int TypeID
        { get; set; }

        #endregion

        protected string m_LogType = "LogicData";

        public IPBrowseSelectedColumn()
        {
            ;
        }

        #region ILogicIPBrowseSelectedColumnInternal Membres

        public void From(IDAIPBrowseSelectedColumn _obj)
        {
            try
            {
                // Fields are filled in order; if one Value read or conversion throws, the earlier
                // fields keep their new values and the rest keep their old ones.
                ID = _obj.ID.Value;
                ElementType = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicElementType(_obj.ElementType.Value);
                DataGridDisplayMode = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicDataGridDisplayMode(_obj.DataGridDisplayMode.Value);
                ColumnName = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicColumnName(_obj.ColumnName.Value);
                ColumnIndex = _obj.ColumnIndex.Value;
                Visible = _obj.Visible.Value;
                ColumnSize = _obj.ColumnSize.Value;
                Type = _obj.Type.Value;
                TypeID = _obj.TypeID.Value;
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        public IDAIPBrowseSelectedColumn To()
        {
            IDAIPBrowseSelectedColumn newCase;

            try
            {
                // The catch sets newCase to null, so a failure at any step returns null rather
                // than a partly filled object.
                newCase = DataAccess.DAFactory.Instance.CreateIDAIPBrowseSelectedColumn("To");
                newCase.ID.Value = ID;
                newCase.ElementType.Value = LogicStaticInternal.Instance.FilterEnumConversion.ConvertDAElementType(ElementType);
                newCase.DataGridDisplayMode.Value = LogicStaticInternal.Instance.FilterEnumConversion.ConvertDADataGridDisplayMode(DataGridDisplayMode);
                newCase.ColumnName.Value = LogicStaticInternal.Instance.FilterEnumConversion.ConvertDAColumnName(ColumnName);
                newCase.ColumnIndex.Value = ColumnIndex;
                newCase.Visible.Value = Visible;
                newCase.ColumnSize.Value = ColumnSize;
                newCase.Type.Value = Type;
                newCase.TypeID.Value = TypeID;
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                newCase = null;
            }
            return newCase;
        }

        public object Clone()
        {
            ILogicIPBrowseSelectedColumn newCase;

            try
            {
                // The copy is built through LogicFactory, so its concrete type comes from the
                // factory; every property is then assigned from this instance.
                newCase = LogicFactory.Instance.CreateILogicIPBrowseSelectedColumn("Clone");
                newCase.ID = ID;
                newCase.ElementType = ElementType;
                newCase.DataGridDisplayMode = DataGridDisplayMode;
                newCase.ColumnName = ColumnName;
                newCase.ColumnIndex = ColumnIndex;
                newCase.Visible = Visible;
                newCase.ColumnSize = ColumnSize;
                newCase.Type = Type;
                newCase.TypeID = TypeID;
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                newCase = null;
            }
            return newCase;
        }
        #endregion

        #region IComparer<IPBrowseSelectedColumnState> Membres

        /// <summary>
        /// Sorts by element type, then column name, then display mode. Each step returns the
        /// signed difference of the enum values.
        /// </summary>
        public int Compare(ILogicIPBrowseSelectedColumn x, ILogicIPBrowseSelectedColumn y)
        {
            int returnValue;
            try
            {
                // For example, ElementType 2 against 5 gives -3 and the later keys are not
                // consulted; they are used only on a tie. ID, ColumnIndex, Visible, ColumnSize,
                // Type and TypeID are never compared, so columns that differ only in those compare
                // equal.
                returnValue = ((int)x.ElementType) - ((int)y.ElementType);

                if (returnValue == 0)
                {
                    returnValue = (int)x.ColumnName - (int)y.ColumnName;
                }

                if (returnValue == 0)
                {
                    returnValue = (int)x.DataGridDisplayMode - (int)y.DataGridDisplayMode;
                }
            }
            catch (Exception exp)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType,exp);
                // A null argument or any other failure is logged and treated as equal.
                returnValue = 0;
            }
            
            return returnValue;
        }
        #endregion
    }
}
