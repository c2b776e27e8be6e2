/*
 * Maps rows of the TargetHistoryJob table into grid rows for a transfer-monitoring view that has
 * no child level. The constructor builds a table from transfer-type enum values to localized
 * labels. GetListAvailableColumn declares which columns the grid may show. CreateRowByReader then
 * reads one SqlDataReader row per call and turns each requested column into display text, using
 * the label table and the two GetStringValue overloads for enum columns. Failures are logged and
 * become fallback text, a skipped column or a null row instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

/*
 *  CLASS : DataClassTransfertMonitoring
 *  SQL TABLE : TargetHistoryJob
 * 
 *  INHERITANCE : DataClassBase
 */

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// DataClassTransfertMonitoring indexe les données de la table TargetHistoryJob en mémoire
    /// </summary>
    internal class DataClassTransfertMonitoring : DataClassBase
    {
        /// <summary>
        /// Filled once by the constructor and afterwards only read by CreateRowByReader for the
        /// TransferTypeText column. A type with no entry is shown by its enum name instead.
        /// </summary>
        private Dictionary<CIPRemoteConstants.TargetJobHistoryType, String> m_TargetJobHistoryTransferTypeText;

        public DataClassTransfertMonitoring(CIPRemoteConstants.PluginGridType _plugin, int _level, bool _isLastLevel, int _displayOrder, bool _isBin)
            : base(DAElementType.TransfertMonitoring, _plugin, "TargetHistoryJob", "ID", _level, _isLastLevel, _displayOrder, _isBin)
        {
            // Any exception while filling, including a duplicate key from Dictionary.Add, stops
            // the remaining entries. The error is logged and the object is still built, with a
            // partial table.
            try
            {
                m_TargetJobHistoryTransferTypeText = new Dictionary<CIPRemoteConstants.TargetJobHistoryType, string>();
                // Label strings are fetched from the resource manager once, here, and stored.
                // Later lookups reuse these stored texts rather than asking the resource manager
                // again.
                m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.TargetJobHistoryTypeNothing, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_EMPTY"));
                m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.TargetJobHistoryTypeBackup, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_BCKP"));
                m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.TargetJobHistoryTypeRestore, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_RESTORE"));
                m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.TargetJobHistoryTypeLowResCreation, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_LORES_CREATION"));
                m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.TargetJobHistoryTypeFileTransfert, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_FILE_TRANSFER"));
                m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.TargetJobHistoryTypeSDTICopy, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_SDTI_COPY"));
                m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.TargetJobHistoryTypeSDTIMove, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_SDTI_MOVE"));
                m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.TargetJobHistoryTypeGigECopy, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_GIGE_COPY"));
                m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.TargetJobHistoryTypeFileImport, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_FILE_IMPORT"));
                m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.TargetJobHistoryType_SDTITLCopy, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_SDTI_TL_COPY"));
                m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.TargetJobHistoryType_FileCopy, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_FILE_COPY"));
                m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.TargetJobHistoryType_FileMove, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_FILE_MOVE"));
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(DataClassBase.m_LogType, exc);
            }
        }

        /// <summary>
        /// Returning EmptyElement declares that no child level exists below this one, which matches
        /// GetListSon returning null.
        /// </summary>
        public override DAElementType GetTypeSon()
        {
            return DAElementType.EmptyElement;
        }

        public override IDAListColumn GetListDefaultColumn()
        {
            IDAListColumn sortList = null;
            try
            {
                // Only creates the list through the factory and adds no columns, so its content is
                // whatever the factory supplies. On exception the error is logged and null is
                // returned.
                sortList = DAFactory.Instance.CreateFilterIDAListColumn("DataClassBase", Level, Type);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(DataClassBase.m_LogType, exc);
            }
            return sortList;
        }

        /// <summary>
        /// Retourne la liste des colonnes disponibles pour l'affichage.
        /// </summary>
        /// <returns>Liste de colonne</returns>
        public override IDAListColumn GetListAvailableColumn()
        {
            IDAListColumn ColumnList = null;
            try
            {
                // Nineteen columns are added below, in order. If any factory call throws, the
                // partly filled list is discarded and null is returned.
                ColumnList = DAFactory.Instance.CreateFilterIDAListColumn("DataClassTransfertMonitoring", Level, Type);

                //-----------------------
                // DEFINITION DES COLONNES
                ColumnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.TransferType, Level, Type));
                ColumnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.SourceLibID, Level, Type));
                ColumnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.SourceClipID, Level, Type));
                ColumnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.Status, Level, Type));
                ColumnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ErrorCode, Level, Type));
                ColumnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.TaskMessage, Level, Type));
                ColumnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EndTime, Level, Type));
                ColumnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.SourceClipType, Level, Type));
                ColumnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.DuplicationMode, Level, Type));
                ColumnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.Name, Level, Type));
                // TransferTypeText is rendered through the label table, while TransferType stores
                // the raw byte.
                ColumnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.TransferTypeText, Level, Type));
                ColumnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.SourceType, Level, Type));
                ColumnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.RequestState, Level, Type));
                ColumnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ProgressPercent, Level, Type));
                ColumnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.SourceMediaName, Level, Type));
                ColumnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.SourceID, Level, Type));
                ColumnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.SourceName, Level, Type));
                ColumnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.SourceClipDuration, Level, Type));
                // FocusPoint values are rendered as timecode text by CreateRowByReader.
                ColumnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.FocusPoint, Level, Type));
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(DataClassBase.m_LogType, exc);
                ColumnList = null;
            }
            return ColumnList;
        }

        /// <summary>
        /// Crée un element DAGridManagedData en suivant une liste de colonne et un ordre fourni pour un reader fourni
        /// </summary>
        /// <param name="_Reader">Lecteur SQL</param>
        /// <param name="_SonListColumn">Liste de colonne</param>
        /// <param name="_ColumnPosition">Table de correspondance pour le reader</param>
        /// <param name="_showOffline">Afficher les éléments hors-ligne</param>
        /// <returns>Row créée ou null</returns>
        public override IDAGridManagedData CreateRowByReader(SqlDataReader _Reader, IDAListColumn _SonListColumn, Dictionary<string, int> _ColumnPosition, bool _showOffline)
        {
            // strVal is shared across columns, and every branch that reads it assigns it first, so
            // no text carries over from one column to the next.
            int intval = -1;
            string strVal = string.Empty;
            IDAGridManagedData Row = null;

            try
            {
                // Both the row Id and the level ID are read as an int from reader column 0. A null
                // or non-int value there throws, the error is logged and the method returns null.
                // New rows start neither expanded nor father, with no child type.
                Row = FactoryPrivate.Instance.CreateIDAGridManagedData(_Reader.GetInt32(0), false, false, Level, _Reader.GetInt32(0), Type, DAElementType.EmptyElement);

                foreach (IDAColumn Column in _SonListColumn)
                {
                    // Only Field[0] is tested for DBNull. When it is null, the column gets no
                    // entry in Datas at all, so consumers must handle missing keys rather than
                    // expect empty strings.
                    if (!_Reader.IsDBNull(GetIndexColumnName(Column.Field[0].Name, _ColumnPosition)))
                    {
                        switch (Column.ColumnName)
                        {
                            case DAColumnName.TransferType:
                                // Stored as the raw byte. This entry is keyed by the column name's
                                // string, while every other branch keys by the DAColumnName value
                                // itself.
                                Row.Datas.Add(Column.ColumnName.ToString(), _Reader.GetByte(GetIndexColumnName(Column.Field[0].Name, _ColumnPosition)));
                                break;
                            case DAColumnName.Status:
                                // This fallback is written only if reading the second field or
                                // adding the joined text throws.
                                CIPRemoteConstants.TargetJobHistoryStatus JobStatus = CIPRemoteConstants.TargetJobHistoryStatus.TargetJobHistoryStatusBad;
                                strVal = _Reader.GetValue(GetIndexColumnName(Column.Field[0].Name, _ColumnPosition)).IPD_SafeToString();
                                try
                                {
                                    // Status text joins two fields with a hyphen, so values 3 and
                                    // 0 give "3-0". A column with fewer than two fields makes
                                    // Field[1] throw, which lands in the fallback.
                                    strVal += "-" + _Reader.GetValue(GetIndexColumnName(Column.Field[1].Name, _ColumnPosition)).IPD_SafeToString();
                                    Row.Datas.Add(Column.ColumnName, strVal);
                                }
                                catch (Exception exc)
                                {
                                    InfraStaticPublic.Instance.Log.AddException(DataClassBase.m_LogType, exc);
                                    Row.Datas.Add(Column.ColumnName, JobStatus.ToString());
                                }
                                break;
                            case DAColumnName.TransferTypeText:
                                // Stays TargetJobHistoryTypeNothing if the byte read fails, and
                                // that value maps to the empty-job label in the table.
                                CIPRemoteConstants.TargetJobHistoryType eTargetJobHistoryType = CIPRemoteConstants.TargetJobHistoryType.TargetJobHistoryTypeNothing;
                                try
                                {
                                    eTargetJobHistoryType = (CIPRemoteConstants.TargetJobHistoryType)_Reader.GetByte(GetIndexColumnName(Column.Field[0].Name, _ColumnPosition));
                                }
                                catch (Exception exc)
                                {
                                    InfraStaticPublic.Instance.Log.AddException(DataClassBase.m_LogType, exc);
                                }

                                try
                                {
                                    // A byte with no table entry falls back to the enum's
                                    // ToString. For an undefined value this is the number itself,
                                    // so 200 gives "200".
                                    if (m_TargetJobHistoryTransferTypeText.ContainsKey(eTargetJobHistoryType))
                                    {
                                        Row.Datas.Add(Column.ColumnName, m_TargetJobHistoryTransferTypeText[eTargetJobHistoryType]);
                                    }
                                    else
                                    {
                                        Row.Datas.Add(Column.ColumnName, eTargetJobHistoryType.ToString());
                                    }
                                }
                                catch (Exception exc)
                                {
                                    // Only a failure while adding the entry reaches here, and the
                                    // row carries on without this column.
                                    InfraStaticPublic.Instance.Log.AddException(DataClassBase.m_LogType, exc);
                                }
                                break;
                            case DAColumnName.DuplicationMode:
                                // If the byte read fails, the unknown default is kept and
                                // GetStringValue returns its enum name.
                                CIPRemoteConstants.XFileBackupType eXFileBackupType = CIPRemoteConstants.XFileBackupType.XFileBackupUnknown;
                                try
                                {
                                    eXFileBackupType = (CIPRemoteConstants.XFileBackupType)_Reader.GetByte(GetIndexColumnName(Column.Field[0].Name, _ColumnPosition));
                                }
                                catch (Exception exc)
                                {
                                    InfraStaticPublic.Instance.Log.AddException(DataClassBase.m_LogType, exc);
                                }

                                Row.Datas.Add(Column.ColumnName, GetStringValue(eXFileBackupType));
                                break;
                            case DAColumnName.SourceType:
                                // On a read failure the source type defaults to Source_XT_Clip, so
                                // it is displayed as "XT Clip" rather than as an error.
                                CIPRemoteConstants.TargetSourceType eTargetSourceType = CIPRemoteConstants.TargetSourceType.Source_XT_Clip;
                                try
                                {
                                    eTargetSourceType = (CIPRemoteConstants.TargetSourceType)_Reader.GetByte(GetIndexColumnName(Column.Field[0].Name, _ColumnPosition));
                                }
                                catch (Exception exc)
                                {
                                    InfraStaticPublic.Instance.Log.AddException(DataClassBase.m_LogType, exc);
                                }
                                Row.Datas.Add(Column.ColumnName, GetStringValue(eTargetSourceType));

                                break;
                            // CreationTime, StartTime and LastModificationTime are not in
                            // GetListAvailableColumn's list. They are formatted here only when the
                            // supplied column list contains them.
                            case DAColumnName.CreationTime:
                            case DAColumnName.StartTime:
                            case DAColumnName.EndTime:
                            case DAColumnName.LastModificationTime:
                                strVal = _Reader.GetValue(GetIndexColumnName(Column.Field[0].Name, _ColumnPosition)).ToString();
                                try
                                {
                                    // Any value that Convert.ToDateTime rejects gives an empty
                                    // string. Accepted values are formatted by the
                                    // IPD_ToTORBETORDateAndTimeString extension.
                                    strVal = System.Convert.ToDateTime(_Reader.GetValue(GetIndexColumnName(Column.Field[0].Name, _ColumnPosition))).IPD_ToTORBETORDateAndTimeString();
                                }
                                catch
                                {
                                    strVal = string.Empty;
                                }
                                Row.Datas.Add(Column.ColumnName, strVal);                                
                                break;
                            case DAColumnName.FocusPoint:
                                strVal = _Reader.GetValue(GetIndexColumnName(Column.Field[0].Name, _ColumnPosition)).ToString();
                                // The value -1 marks an absent focus point and shows the N/A
                                // resource text without any conversion.
                                if (strVal != "-1")
                                {
                                    try
                                    {
                                        TimeCode tc = new TimeCode(CIPRemoteConstants.LSM_Video.LSM_PAL_YUV422);
                                        // Convert.ToUInt32 throws for any other negative or
                                        // non-numeric text, which also ends in N/A. Accepted
                                        // values are turned into timecode text using the
                                        // LSM_PAL_YUV422 video constant.
                                        tc.SetIRQ(System.Convert.ToUInt32(strVal));
                                        strVal = tc.ToString();
                                    }
                                    catch
                                    {
                                        strVal = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                    }
                                }
                                else
                                {
                                    strVal = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                }
                                Row.Datas.Add(Column.ColumnName, strVal);
                                break;
                            case DAColumnName.ErrorCode:
                            case DAColumnName.TaskMessage:
                                // ErrorCode and TaskMessage both read an int code from Field[0]
                                // and optional arguments from Field[1]. GetInt32 throws on a
                                // non-int column, and that nulls the whole row.
                                intval = _Reader.GetInt32(GetIndexColumnName(Column.Field[0].Name, _ColumnPosition));
                                // Codes of zero or below display as empty text.
                                if (intval > 0)
                                {
                                    string[] HRESULTArgument = null;
                                    if (!_Reader.IsDBNull(GetIndexColumnName(Column.Field[1].Name, _ColumnPosition)))
                                    {
                                        // A null argument column leaves HRESULTArgument null, and
                                        // the error text is looked up with no arguments.
                                        HRESULTArgument = _Reader.GetString(GetIndexColumnName(Column.Field[1].Name, _ColumnPosition)).IPD_ToStringArray();
                                    }
                                    strVal = (InfraStaticPublic.Instance.RessourceStringManagement.GetError(InfraStaticPublic.Instance.RessourceStringManagement.GetErrorTagFromCode(intval), HRESULTArgument)).Text;
                                    if (string.IsNullOrEmpty(strVal))
                                    {
                                        // When no resource text exists, the code is shown as 16
                                        // hexadecimal digits, so 255 gives "Error
                                        // 0x00000000000000FF".
                                        strVal = "Error 0x" + intval.ToString("X16");
                                    }
                                }
                                else
                                {
                                    strVal = "";
                                }
                                Row.Datas.Add(Column.ColumnName, strVal);
                                break;
                            default:
                                strVal = string.Empty;
                                // Any other column joins all of its fields, each followed by a
                                // space. Fields "Clip" and "12" give "Clip 12 ", with a trailing
                                // space.
                                foreach (IDAColumnField Field in Column.Field)
                                {
                                    strVal += _Reader.GetValue(GetIndexColumnName(Field.Name, _ColumnPosition)).ToString() + " ";
                                }
                                Row.Datas.Add(Column.ColumnName, strVal);
                                break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(DataClassBase.m_LogType, exc);
                // An exception not caught inside a branch discards the partly filled row, so the
                // caller gets null for this reader row.
                Row = null;
            }
            return Row;
        }

        /// <summary>
        /// Returns the enum name unless the value is one of three backup types with a display
        /// label. For example, XFileBackupForcedContiguous gives "File".
        /// </summary>
        private string GetStringValue(CIPRemoteConstants.XFileBackupType _Value)
        {
            string value = _Value.ToString();
            try
            {
                switch (_Value)
                {
                    case CIPRemoteConstants.XFileBackupType.XFileBackupFinalCutPro:
                        value = "Final Cut Pro";
                        break;
                    case CIPRemoteConstants.XFileBackupType.XFileBackupForcedContiguous:
                        value = "File";
                        break;
                    case CIPRemoteConstants.XFileBackupType.XFileBackupRawDataCopy:
                        value = "Clean Edit";
                        break;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(DataClassBase.m_LogType, exc);
            }
            return value;
        }

        /// <summary>
        /// Same pattern for source types: five values get display labels, and any other value
        /// returns its enum name.
        /// </summary>
        private string GetStringValue(CIPRemoteConstants.TargetSourceType _Value)
        {
            string value = _Value.ToString();
            try
            {
                switch (_Value)
                {
                    case CIPRemoteConstants.TargetSourceType.Source_X_Recorder:
                        value = "XT Recorder";
                        break;
                    case CIPRemoteConstants.TargetSourceType.Source_Playlist:
                        value = "Playlist";
                        break;
                    case CIPRemoteConstants.TargetSourceType.Source_XT_Clip:
                        value = "XT Clip";
                        break;
                    case CIPRemoteConstants.TargetSourceType.Source_IP_Edit_Timeline:
                        value = "IP Edit Timeline";
                        break;
                    case CIPRemoteConstants.TargetSourceType.Source_Edit:
                        value = "Edit";
                        break;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(DataClassBase.m_LogType, exc);
            }
            return value;
        }

        /// <summary>
        /// Ajoute les colonnes spéciales à une requete SQL.
        /// </summary>
        /// <param name="_Request">Requete SQL</param>
        /// <param name="_ListFrom">Liste des tables de jointure de la requete dans l'ordre</param>
        /// <param name="_ListWhere">Liste de parametre de restriction</param>
        /// <returns>Requete SQL modifiée</returns>
        protected override string AddSpecialColumn(string _Request, List<string> _ListFrom, List<string> _ListWhere)
        {
            // Adds no columns, joins or restrictions. The request is returned unchanged, and
            // _ListFrom and _ListWhere are left untouched.
            return _Request;
        }

        public override List<IDAManagedDataIndexGridElement> GetListSon(int _Id, IDAListColumn _SonListColumn, bool _showOffline, bool _ForceRetrieveResult)
        {
            // Null because this element type has no child level, as GetTypeSon declares.
            return null;
        }
    }
}
