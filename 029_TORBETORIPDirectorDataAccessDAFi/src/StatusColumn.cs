/*
 * Builds the choice list for a status filter column from the known backup targets. The first entry
 * has ID 0 and the localized archive label. Then each target returned by GetOrderedTargets whose
 * type is one of six backup kinds is added with its ID and send-to name, in the order the targets
 * arrive. Nothing is cached: each read of FilterChoiceValues fetches the targets again. Clone
 * recreates the column through the factory and deep-copies its filter data and both field lists.
 */
using System;
using System.Collections.Generic;
using System.Text;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    internal class StatusColumn : PredefinedColumn, IDAStatusColumn
    {
        public override List<IDAChoiceValue> FilterChoiceValues
        {
            get
            {
                return this.GetTarget();
            }
        }

        /// <summary>
        /// The filter control type is fixed to ucList here and not taken from a parameter, so every
        /// status column is filtered through a list.
        /// </summary>
        public StatusColumn(string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable, DAColumnType _ColumnType)
            : base(_DisplayNameDefinition, _Name, _Level, _Type, _Sortable, _ColumnType, DAFilterUCType.ucList, null)
        {

        }

        private List<IDAChoiceValue> GetTarget()
        {
            ReturnCodeGeneric<List< IDATarget>> result = null;
            List<IDAChoiceValue> choices = new List<IDAChoiceValue>();

            try
            {
                choices.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("StatusColumn", 0, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_MENU_ARCHIVE"), string.Empty, -1));
                result = DAStatic.Instance.TargetStatic.GetOrderedTargets();

                // ReferenceEquals tests for null without going through the == used against
                // ReturnCode.OK. A null or failed result leaves only the archive entry.
                if (!object.ReferenceEquals(result, null) && result == ReturnCode.OK && result.ReturnValue != null)
                {
                    foreach (IDATarget target in result.ReturnValue)
                    {
                        // The six listed types all add the same kind of choice. Targets of any
                        // other type are skipped without a log entry.
                        switch (target.Type.Value)
                        {
                            case CIPRemoteConstants.XFileBackupType.TAPE:
                                // Each added target is cast to IDASendTo to get its name. A target
                                // that does not implement it raises an exception, which is caught
                                // below, so the method returns the choices built up to that
                                // target.
                                choices.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("StatusColumn", target.ID.Value, ((IDASendTo)target).Name.Value, string.Empty, -1));
                                break;

                            case CIPRemoteConstants.XFileBackupType.VOIP:
                                choices.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("StatusColumn", target.ID.Value, ((IDASendTo)target).Name.Value, string.Empty, -1));

                                break;

                            case CIPRemoteConstants.XFileBackupType.VTR:
                                choices.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("StatusColumn", target.ID.Value, ((IDASendTo)target).Name.Value, string.Empty, -1));

                                break;

                            case CIPRemoteConstants.XFileBackupType.FILE:
                                choices.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("StatusColumn", target.ID.Value, ((IDASendTo)target).Name.Value, string.Empty, -1));

                                break;

                            case CIPRemoteConstants.XFileBackupType.XSEND:
                                choices.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("StatusColumn", target.ID.Value, ((IDASendTo)target).Name.Value, string.Empty, -1));

                                break;

                            case CIPRemoteConstants.XFileBackupType.XPORT:
                                choices.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("StatusColumn", target.ID.Value, ((IDASendTo)target).Name.Value, string.Empty, -1));
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return choices;
        }

        public override Object Clone()
        {
            // Errors from the factory or from nested clones are logged and swallowed, so null or a
            // partly filled copy can come back.
            IDAStatusColumn column = null;
            try
            {
                column = DAFactory.Instance.CreateFilterIDAStatusColumn("StatusColumn", this.DisplayNameDefinition, this.m_columnName, this.Level, this.Type, this.IsSortable, this.ColumnType);
                 column.Order = this.m_columnOrder;
                column.OrderName = this.OrderName;
                if (this.FilterData != null)
                    column.FilterData = (IDAFilterData)this.FilterData.Clone();
                foreach (IDAColumnField field in this.Field)
                {
                    column.Field.Add((IDAColumnField)field.Clone());
                }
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
    }
}
