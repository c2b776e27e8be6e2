/*
 * A grid column whose filter offers backup targets: a fixed archive entry first, then the Target
 * rows grouped by their Type in a set order, each shown with an icon and its name. Reading
 * FilterChoiceValues runs GetTarget, which builds one UNION query, loads the rows as Target
 * objects through SelectFromDB, and maps each target's type to an image. Unlike the sibling
 * columns, the column type is a constructor argument, and the filter control type is passed to the
 * base as UCFilterSendTo. Clone copies the column type, filter data and both field lists. No
 * GetColumnSaved override appears here.
 */
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using System;
using System.Collections.Generic;

using JallaDex;
using TorvoLinReturnCode;
using RenlaNix;
using IpdDataObject;
using LorviDor;
using CLog = Log.CLog;
using UserManager;
using System.Data.SqlClient;

using CIpRemoteDb;

namespace LanlaVo
{
    public class StatusColumn : PredefinedColumn
    {
        /// <summary>
        /// Each get calls GetTarget and queries afresh; nothing is cached.
        /// </summary>
        public override List<LanlaVo.ChoiceValue> FilterChoiceValues
        {
            get
            {
                return GetTarget();
            }
        }

        /// <summary>
        /// The last two base arguments name UCFilterSendTo as the filter control type and pass
        /// null.
        /// </summary>
        public StatusColumn(String _DisplayNameDefinition, ColumnName _Name, int _Level, CIPRemoteConstants.GridElementType _Type, int _Width,
            CIPRemoteConstants.ColumnAlign _Align, Boolean _Visible, Boolean _Sortable, LanlaVo.ColumnType _ColumnType)
            : base(_DisplayNameDefinition, _Name, _Level, _Type, _Width, _Align, _Visible, _Sortable, _ColumnType, typeof(UCFilterSendTo), null)
        {

        }

        /// <summary>
        /// The result opens with a choice of ID 0 that uses the localized DBCLIENT_MENU_ARCHIVE
        /// text and image 201 of ImageList16x16. Targets follow in query order. If that first line
        /// throws, the list comes back empty.
        /// </summary>
        private List<ChoiceValue> GetTarget()
        {
            IpdDataObject.Target target = null;
            List<IpdDataObject.Target> listTarget;
            CIpRemoteDb.CIpRemoteDb bd = null;
            SqlDataReader dataReader = null;
            List<ChoiceValue> choices = new List<ChoiceValue>();
            
            try
            {
                // Add Archive by default                
                choices.Add(new ChoiceValue(0, JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_ARCHIVE"), IpdImages.ipdImage.ImageList16x16.Images[201], ChoiceValueDisplay.IconAndText));

                target = new IpdDataObject.Target();

                listTarget = new List<IpdDataObject.Target>();
                // The constant Temp column ranks the six SELECTs so that ORDER BY Temp, Name
                // returns Type 1 targets first, then Types 2, 0, 3, 4 and 5, each sorted by Name.
                // For example, a Type 0 target named "A" still comes after every Type 2 target.
                // The text from AllTypeTargetClause is placed into each branch as is. UNION
                // removes rows that are identical across all selected columns.
                string query = "SELECT 1 as Temp, Target.* FROM Target WHERE " + CUserManager.UserManager.AllTypeTargetClause + " AND [Type] = 1 " +
                                        "UNION " +
                                        "SELECT 2 as Temp, Target.* FROM Target WHERE " + CUserManager.UserManager.AllTypeTargetClause + " AND [Type] = 2 " +
                                        "UNION " +
                                        "SELECT 3 as Temp, Target.* FROM Target WHERE " + CUserManager.UserManager.AllTypeTargetClause + " AND [Type] = 0 " +
                                        "UNION " +
                                        "SELECT 4 as Temp, Target.* FROM Target WHERE " + CUserManager.UserManager.AllTypeTargetClause + " AND [Type] = 3 " +
                                        "UNION " +
                                        "SELECT 5 as Temp, Target.* FROM Target WHERE " + CUserManager.UserManager.AllTypeTargetClause + " AND [Type] = 4 " +
                                        "UNION " +
                                        "SELECT 6 as Temp, Target.* FROM Target WHERE " + CUserManager.UserManager.AllTypeTargetClause + " AND [Type] = 5 " +
                                        "ORDER BY Temp, Name";
                        

                bd = new CIpRemoteDb.CIpRemoteDb("GetTarget", Column.s_LogType);


                // The query takes no parameters, so an empty argument array is passed. Results are
                // read only when SelectFromDB returns OK; otherwise the list holds just the
                // archive choice.
                if (target.SelectFromDB<IpdDataObject.Target>(bd, query, new object[0], false, out listTarget) == (TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    foreach (IpdDataObject.Target targetItem in listTarget)
                    {
                        // Each handled type gets its own image index. TYPE_AFTER_BACKUP and
                        // TYPE_ARCHIVE share index 268. A target whose type matches no case is
                        // left out of the list.
                        switch (targetItem.Type.Value)
                        {
                            case CIPRemoteConstants.XFileBackupType.TYPE_OFFLINE:
                                choices.Add(new ChoiceValue(targetItem.ID.Value, targetItem.Name.Value, IpdImages.ipdImage.ImageList16x16.Images[209],
                                                            ChoiceValueDisplay.IconAndText));
                                break;
                            case CIPRemoteConstants.XFileBackupType.TYPE_ONLINE:
                                choices.Add(new ChoiceValue(targetItem.ID.Value, targetItem.Name.Value, IpdImages.ipdImage.ImageList16x16.Images[213],
                                                            ChoiceValueDisplay.IconAndText));
                                break;
                            case CIPRemoteConstants.XFileBackupType.TYPE_REMOTEXT:
                                choices.Add(new ChoiceValue(targetItem.ID.Value, targetItem.Name.Value, IpdImages.ipdImage.ImageList16x16.Images[215],
                                                            ChoiceValueDisplay.IconAndText));
                                break;
                            case CIPRemoteConstants.XFileBackupType.TYPE_AFTER_BACKUP:
                                choices.Add(new ChoiceValue(targetItem.ID.Value, targetItem.Name.Value, IpdImages.ipdImage.ImageList16x16.Images[268],
                                                            ChoiceValueDisplay.IconAndText));
                                break;
                            case CIPRemoteConstants.XFileBackupType.TYPE_ARCHIVE:
                                choices.Add(new ChoiceValue(targetItem.ID.Value, targetItem.Name.Value, IpdImages.ipdImage.ImageList16x16.Images[268],
                                                           ChoiceValueDisplay.IconAndText));
                                break;
                            case CIPRemoteConstants.XFileBackupType.TYPE_MEDIA_MANAGER:
                                choices.Add(new ChoiceValue(targetItem.ID.Value, targetItem.Name.Value, IpdImages.ipdImage.ImageList16x16.Images[291],
                                                            ChoiceValueDisplay.IconAndText));
                                break;

                        }
                    }
                }

            }
            catch (Exception exc)
            {
                CLog.Log.AddException(Column.s_LogType, exc);
            }
            finally
            {
                // The connection is destroyed whatever happened above. Cleanup errors are logged,
                // so the choices built so far are still returned.
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (bd != null)
                    {
                        bd.Destroy();
                        bd = null;
                    }
                }
                catch (Exception exept)
                {
                    CLog.Log.AddException(Column.s_LogType, exept);
                }
            }
            // The choices are returned in insertion order: the archive entry, then the targets.
            return choices;
        }


        /// <summary>
        /// Exceptions are logged and swallowed. The result is null if the constructor throws, or a
        /// partly filled copy if a later step fails.
        /// </summary>
        public override object Clone()
        {
            StatusColumn c = null;

            try
            {
                // m_columnType is passed on so the copy keeps the same column type as this one.
                c = new StatusColumn(m_DisplayNameDefinition, m_columnName, m_Level, m_Type, m_Width, m_columnAlign, m_Visible, m_isSortable, m_columnType);

                c.IsMovable = IsMovable;
                c.Order = m_columnOrder;
                c.OrderName = m_columnOrderName;
                // Copied only when m_FilterData is set; a null value is left as is.
                if (m_FilterData != null)
                    c.FilterData = (FilterData)m_FilterData.Clone();
                c.IsMovable = m_isMovable;

                // Each ColumnField is cloned into the copy's Field list, and the same is done for
                // FieldOffline.
                foreach (ColumnField cf in Field)
                {
                    c.Field.Add((ColumnField)cf.Clone());
                }

                foreach (ColumnField cf in FieldOffline)
                {
                    c.FieldOffline.Add((ColumnField)cf.Clone());
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(Column.s_LogType, exc);
            }

            return c;
        }
    }
}
