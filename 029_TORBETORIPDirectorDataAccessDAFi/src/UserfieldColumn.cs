/*
 * Represents a filter column backed by one user-defined field profile definition. Its displayed
 * name comes from the field name and its Name from the definition ID. The constructor picks the
 * table holding the field for the element type, then sets the column type, the accepted token
 * operator and a single Field entry from the field type. Only string columns offer a choice list,
 * built from every value the metadata layer reports for the field ID, behind an empty entry; other
 * columns return an empty list. Clone recreates the column from the same definition through the
 * factory.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    internal class UserfieldColumn : Column, IDAUserfieldColumn
    {
        public override string DisplayedName
        {
            get
            {
                return this.UFDefinition.FieldName.Value;
            }
        }

        /// <summary>
        /// The definition ID as text serves as Name, so ID 12 gives "12". The field name is used
        /// only for display.
        /// </summary>
        public override string Name
        {
            get
            {
                return this.UFDefinition.ID.Value.ToString();
            }
        }

        public override DAColumnName ColumnName
        {
            get
            {
                return DAColumnName.USERFIELD;
            }
        }

        public override List<IDAChoiceValue> FilterChoiceValues
        {
            get
            {
                return this.GetUFValues();
            }
        }

        /// <summary>
        /// Set once in the constructor. The getters above read through it and would throw if it
        /// were null.
        /// </summary>
        public IDAUFProfileDefinition UFDefinition { get; private set; }

        public override DAColumnOrigin Origin
        {
            get
            {
                return DAColumnOrigin.coUF;
            }
        }

        /// <summary>
        /// The base receives ntScalar, which remains the column type if the field type matches none
        /// of the cases below. A failure anywhere is logged and leaves the column partly set up.
        /// </summary>
        public UserfieldColumn(IDAUFProfileDefinition _UserFieldDefinition, int _Level, DAElementType _Type, bool _Sortable, DAFilterUCType _UCFilterType)
            : base(_Level, _Type, _Sortable, DAColumnType.ntScalar, _UCFilterType, null, DADetectFormatType.NONE, DATokenOperator.UNDEFINED)
        {
            string tableName = string.Empty;
            try
            {
                this.UFDefinition = _UserFieldDefinition;
                switch (_Type)
                {
                    // Assets and playlist clips both take their table from the asset table name of
                    // the definition.
                    case DAElementType.ASSET:
                    case DAElementType.CILPLAYLISTCLIP:
                        tableName = this.UFDefinition.AssetTableName.Value;
                        break;
                    case DAElementType.LOGGINGEVENT:
                        tableName = this.UFDefinition.LogTableName.Value;
                        break;
                    case DAElementType.LOGSHEET:
                        tableName = this.UFDefinition.LogsheetTableName.Value;
                        break;
                    case DAElementType.PLAYLIST:
                        tableName = this.UFDefinition.PlaylistTableName.Value;
                        break;
                    case DAElementType.TIMELINE:
                        tableName = this.UFDefinition.TimeLineTableName.Value;
                        break;
                    case DAElementType.EDIT:
                        tableName = this.UFDefinition.EditTableName.Value;
                        break;
                    // An unknown element type is logged and leaves the table name empty. The
                    // field-type switch still runs and adds a Field with that empty table.
                    default:
                        tableName = string.Empty;
                        InfraStaticPublic.Instance.Log.AddException(s_LogType, "UserfieldColumn> Type inconnu : " + _Type.ToString());
                        break;

                }
                switch (_UserFieldDefinition.FieldType.Value)
                {
                    // String, date and numeric fields accept the integer-list token operator and
                    // pass true as the field's last argument. Time and the two scalar time/date
                    // kinds keep the operator given to the base and pass false.
                    case CIPRemoteConstants.UFType.cipUFString:
                        this.ColumnType = DAColumnType.ntString;
                        this.AcceptedTokenOperator = DATokenOperator.toIntegerList;
                        this.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField("UserfieldColumn", (string)this.UFDefinition.ColumnName, tableName, string.Empty, true));
                        break;
                    case CIPRemoteConstants.UFType.cipUFTime:
                        this.ColumnType = DAColumnType.ntTimeScalar;
                        this.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField("UserfieldColumn", (string)this.UFDefinition.ColumnName, tableName, string.Empty, false));
                        break;

                    // A date field becomes ntIntScalar, the same as numeric, so it gets no choice
                    // list from GetUFValues.
                    case CIPRemoteConstants.UFType.cipUFDate:
                        this.ColumnType = DAColumnType.ntIntScalar;
                        this.AcceptedTokenOperator = DATokenOperator.toIntegerList;
                        this.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField("UserfieldColumn", (string)this.UFDefinition.ColumnName, tableName, string.Empty, true));
                        break;

                    case CIPRemoteConstants.UFType.cipUFIntScalartime:
                        this.ColumnType = DAColumnType.ntIntScalarTime;
                        this.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField("UserfieldColumn", (string)this.UFDefinition.ColumnName, tableName, string.Empty, false));
                        break;

                    case CIPRemoteConstants.UFType.cipUFIntScalarDate:
                        this.ColumnType = DAColumnType.ntIntScalarDate;
                        this.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField("UserfieldColumn", (string)this.UFDefinition.ColumnName, tableName, string.Empty, false));
                        break;

                    case CIPRemoteConstants.UFType.cipUFNumeric:
                        this.ColumnType = DAColumnType.ntIntScalar;
                        this.AcceptedTokenOperator = DATokenOperator.toIntegerList;
                        this.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField("UserfieldColumn", (string)this.UFDefinition.ColumnName, tableName, string.Empty, true));
                        break;

                    // An unrecognised field type adds no Field and leaves the column type at
                    // ntScalar.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }

        }


        /// <summary>
        /// Only FieldOffline entries are cloned here, not Field. Errors are logged and swallowed,
        /// so null or a partly filled copy may come back.
        /// </summary>
        public override Object Clone()
        {
            IDAUserfieldColumn column = null;
            try
            {
                column = DAFactory.Instance.CreateFilterIDAUserfieldColumn("UserfieldColumn", this.UFDefinition, this.Level, this.Type, this.IsSortable,this.UCFilterType);
                column.Order = this.m_columnOrder;
                column.OrderName = this.OrderName;
                if (this.FilterData != null)
                    column.FilterData = (IDAFilterData)this.FilterData.Clone();
                foreach (IDAColumnField field in this.FieldOffline)
                {
                    column.FieldOffline.Add((IDAColumnField)field.Clone());
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return column;
        }

        private List<IDAChoiceValue> GetUFValues()
        {
            List<IDAChoiceValue> values = new List<IDAChoiceValue>();
            try
            {
                // Only ntString, which is set for cipUFString fields, gets values. Every other
                // type returns an empty list without even the empty entry.
                if (this.ColumnType == DAColumnType.ntString)
                {
                    values.Add(DAStatic.IDAChoiceValueEmpty);

                    ReturnCodeGeneric<List<string>> returnCode = DAStatic.Instance.MetadataStatic.GetAllPossibleValues(this.UFDefinition.ID.Value);
                    // A null or failed result leaves just the empty entry. Values are added in the
                    // order the metadata layer returns them.
                    if (!object.ReferenceEquals(returnCode, null) && returnCode == ReturnCode.OK)
                    {
                        foreach (string value in returnCode.ReturnValue)
                        {
                            values.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("UserfieldColumn", value));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return values;
        }

    }
}
