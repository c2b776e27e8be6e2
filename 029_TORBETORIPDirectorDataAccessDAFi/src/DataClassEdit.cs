/// <summary>
/// Defines als DAFilterEdit classes/interface
/// </summary>
namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Text;

    using TORBETOR.IPDirector.DataAccess.DACodecManager;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    /// <summary>
    /// Class for browse editor
    /// </summary>
    internal class DataClassEdit : DataClassBase
    {
        #region Constructor / Destructor

        /// <summary>
        /// Init a new instance of the DataClassEdit class
        /// </summary>
        /// <param name="_plugin">The plugin type</param>
        /// <param name="_level">The level in the database</param>
        /// <param name="_isLastLevel">If is the last level</param>
        /// <param name="_displayOrder">The display order</param>
        /// <param name="_isBin">If is in the bin</param>
        public DataClassEdit(CIPRemoteConstants.PluginGridType _plugin, int _level,  bool _isLastLevel, int _displayOrder, bool _isBin)
            : base(DAElementType.Browse, _plugin, "Edit", "ID", _level, _isLastLevel, _displayOrder, _isBin)
        {
        }

        #endregion Constructor / Destructor

        #region IDAManagedData Members

        /// <summary>
        /// Return the query list for all elements to create the SQL request
        /// </summary>
        /// <param name="_Request">The SQL request</param>
        /// <param name="_ListFrom">The table in 'FROM' clause</param>
        /// <param name="_ListWhere">The user condition</param>
        /// <returns>The query list for all elements to create the SQL request</returns>
        protected override string AddSpecialColumn(string _Request, List<string> _ListFrom, List<string> _ListWhere)
        {
            string returnValue = _Request;
            try
            {
                // Add the VideoStandard column, this column is needed for all request to be able to convert in timecode the LTC
                if (!_Request.Contains(this.m_MainTableName + ".VideoStandard"))
                {
                    // Appended with a leading comma, so the request must already list at least one
                    // column; the Contains test keeps it from being selected twice.
                    returnValue += ", " + this.m_MainTableName + ".VideoStandard ";
                }
            }
            catch (Exception ex)
            {
                // Add in the log
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Return the sons element type
        /// </summary>
        /// <returns>The sons element type</returns>
        public override DAElementType GetTypeSon()
        {
            // No son
            return DAElementType.None;
        }

        /// <summary>
        /// Get list of column available by default
        /// </summary>
        /// <returns> Get list of column available by default </returns>
        public override IDAListColumn GetListDefaultColumn()
        {
            IDAListColumn columnList = null;
            try
            {
                // Create original list
                columnList = DAFactory.Instance.CreateFilterIDAListColumn("DataClassBase", this.Level, this.Type);
            }
            catch (Exception ex)
            {
                // Add in the log
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return columnList;
        }

        /// <summary>
        /// Get list of column available for user (among the availables)
        /// </summary>
        /// <returns> Get list of column available for user (among the availables)</returns>
        public override IDAListColumn GetListAvailableColumn()
        {
            // Create the list
            IDAListColumn columnList = null;
            try
            {
                // Create original list
                columnList = DAFactory.Instance.CreateFilterIDAListColumn("DataClassEdit", this.Level, this.Type);

                // With all column available by default
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_NAME, this.Level, this.Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_IN, this.Level, this.Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_OUT, this.Level, this.Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_SMARTEDIT_STATUS, this.Level, this.Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_DURATION, this.Level, this.Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_ENTRY_POINT, this.Level, this.Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_PHYSICAL_DURATION, this.Level, this.Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_VIDEO_CHANNEL, this.Level, this.Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_AUDIO_OUTPUT_CHANNEL, this.Level, this.Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_LTC, this.Level, this.Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_VTC, this.Level, this.Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_VIDEO_STANDARD, this.Level, this.Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_ASPECT_RATIO, this.Level, this.Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_CONVERSION_TYPE, this.Level, this.Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_CREATION_DATE, this.Level, this.Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_RECORDER, this.Level, this.Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_SERVER_MASTER_GUID, this.Level, this.Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_VIDEO_CODEC_ID, this.Level, this.Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_COMPARTMENT_NAME, this.Level, this.Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EDIT_ID, this.Level, this.Type));
            }
            catch (Exception ex)
            {
                // Add in the log
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // A partly filled list is never returned; a failure on any column gives null.
                columnList = null;
            }

            // Return the list
            return columnList;
        }

        /// <summary>
        /// Get list of column for static column
        /// </summary>
        /// <returns>Get list of column for static column</returns>
        public override IDAListColumn GetStaticColumns()
        {
            // Create the list
            IDAListColumn columnList = null;
            try
            {
                // With all column available by default
                columnList = base.GetStaticColumns();
                // Adds the clip path to the base static columns; if the base call throws, the
                // result is null.
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.CLIP_PATH, this.Level, this.Type));
            }
            catch (Exception ex)
            {
                // Add in the log
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            // Return the list
            return columnList;
        }

        /// <summary>
        /// Create a row
        /// </summary>
        /// <param name="_Reader">The SQL reader to use for the row's construction</param>
        /// <param name="_SonListColumn">The list of sons column</param>
        /// <param name="_ColumnPosition">The columns positions</param>
        /// <param name="_showOffline">Show offline elements</param>
        /// <returns>A managed data</returns>
        public override IDAGridManagedData CreateRowByReader(SqlDataReader _Reader, IDAListColumn _SonListColumn, Dictionary<string, int> _ColumnPosition, bool _showOffline)
        {
            string strTemp2 = string.Empty;
            IDAGridManagedData returnValue = null;
            CIPRemoteConstants.LSM_Video videoType = CIPRemoteConstants.LSM_Video.VIDEO_HD_1920_1080;
            // Defaults to 1080 HD so LTC and VTC columns still get a timecode when VideoStandard
            // is NULL, missing or unreadable; the value chosen here drives every timecode column
            // in the row.
            try
            {
                // Create a row for the manage data object with the row identifier
                returnValue = FactoryPrivate.Instance.CreateIDAGridManagedData(_Reader.GetInt32(0), false, false, this.Level, _Reader.GetInt32(0), this.Type, DAElementType.None);
                // Failure to read or convert the video standard is swallowed here so one bad value
                // never drops the whole row; the row keeps the 1080 default.
                try
                {
                    // VideoStandard is always present in the result set because AddSpecialColumn
                    // appends it to every request.
                    if (!_Reader.IsDBNull(GetIndexColumnName("VideoStandard", _ColumnPosition)))
                    {
                        CIPRemoteConstants.VideoStandard videoStandardValue = (CIPRemoteConstants.VideoStandard)(Convert.ToInt32(_Reader.GetValue(GetIndexColumnName("VideoStandard", _ColumnPosition))));

                        // Only the 59.94 and 29.97/30 frame-rate families map to the 30-type
                        // timecode; every 50/25 standard and any unlisted value falls back to the
                        // 25-type default.
                        switch (videoStandardValue)
                        {
                            case CIPRemoteConstants.VideoStandard._1080i50:
                            case CIPRemoteConstants.VideoStandard._1080p25:
                            case CIPRemoteConstants.VideoStandard._1080p50:
                                {
                                    videoType = CIPRemoteConstants.LSM_Video.VIDEO_HD_1920_1080;
                                    break;
                                } 
                            case CIPRemoteConstants.VideoStandard._1080i59_94:
                            case CIPRemoteConstants.VideoStandard._1080p29_97:
                            case CIPRemoteConstants.VideoStandard._1080p30:
                                {
                                    videoType = CIPRemoteConstants.LSM_Video.VIDEO_HD_1920_1080_30;
                                    break;
                                } 
                            default:
                                {
                                    videoType = CIPRemoteConstants.LSM_Video.VIDEO_HD_1920_1080;
                                    break;
                                }
                        }
                    }
                }
                catch
                {
                    // Default value
                    videoType = CIPRemoteConstants.LSM_Video.VIDEO_HD_1920_1080;
                }

                // For each columns
                foreach (IDAColumn column in _SonListColumn)
                {
                    // If we need a specific reading
                    if (column is CodecManagerIIDataColumn)
                    {
                        // Output channel value
                        int intTempValue = int.MinValue;

                        // Read the value
                        strTemp2 = _Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)).ToString().Trim();
                        // When the value is not an integer (for example an empty string from a
                        // NULL), the raw trimmed text is shown instead of the codec text.
                        if (int.TryParse(strTemp2, out intTempValue))
                        {
                            // The column converts the numeric id to display text; the parsed value
                            // is only used when the parse succeeded.
                            strTemp2 = ((CodecManagerIIDataColumn)column).GetText(intTempValue);
                        }

                        // Add in the hashtable for the column
                        returnValue.Datas.Add(column.ColumnName, strTemp2);
                    }
                    else
                    {
                        // Switch on the origin
                        if (column.Origin == DAColumnOrigin.Database)
                        {
                            // Switch depending of the column name
                            switch (column.ColumnName)
                            {
                                case DAColumnName.EDIT_NAME:
                                    {
                                        // Read the value
                                        strTemp2 = _Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)).ToString();

                                        // Add in the hashtable for the column
                                        returnValue.Datas.Add(column.ColumnName, strTemp2);
                                        break;
                                    }

                                // Stored as an int rather than text, so a NULL or non-numeric
                                // duration throws here and the outer catch discards the whole row.
                                case DAColumnName.EDIT_DURATION:
                                    {
                                        // Add the value as integer in the hashtable for the column
                                        returnValue.Datas.Add(column.ColumnName, Convert.ToInt32(_Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)).ToString()));
                                        break;
                                    }

                                // Aspect ratio to string
                                case DAColumnName.EDIT_ASPECT_RATIO:
                                    {
                                        // Default value
                                        Byte intValue = 0;
                                        // The aspect ratio column is unboxed straight to Byte, so
                                        // the database type must be tinyint; any other numeric
                                        // type throws an InvalidCastException and loses the row.
                                        object objectTempValue = _Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition));
                                        if (objectTempValue != DBNull.Value)
                                        {
                                            intValue = (Byte)objectTempValue;
                                        }

                                        // Determine the enum value
                                        string strName = string.Format("ENUM_CTRLDATA_CTRLASPECTRATIO_{0}", Enum.GetName(typeof(DAIpDirectorAspectRatio), intValue)).ToUpper();
                                        string strValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString(strName);

                                        // Add in the hashtable for the column
                                        returnValue.Datas.Add(column.ColumnName, strValue);
                                        break;
                                    }

                                // Enum to string
                                case DAColumnName.EDIT_AUDIO_OUTPUT_CHANNEL:
                                case DAColumnName.EDIT_CONVERSION_TYPE:
                                case DAColumnName.EDIT_VIDEO_STANDARD:
                                    {
                                        // Default value
                                        int intValue = 0;
                                        // These columns are unboxed straight to int, so the
                                        // database type must be int; a smallint or tinyint column
                                        // throws here and the row is lost.
                                        object objectTempValue = _Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition));
                                        if (objectTempValue != DBNull.Value)
                                        {
                                            intValue = (int)objectTempValue;
                                        }

                                        // Determine the enum type
                                        Type enumType = null;
                                        // Each case label above must appear here too, otherwise
                                        // enumType stays null and building the key below throws.
                                        switch (column.ColumnName)
                                        {
                                            case DAColumnName.EDIT_AUDIO_OUTPUT_CHANNEL:
                                                enumType = typeof(CIPRemoteConstants.AudioOutputType);
                                                break;
                                            case DAColumnName.EDIT_VIDEO_STANDARD:
                                                enumType = typeof(CIPRemoteConstants.VideoStandard);
                                                break;
                                            case DAColumnName.EDIT_CONVERSION_TYPE:
                                                enumType = typeof(CIPRemoteConstants.ConversionType);
                                                break;
                                        }

                                        // Determine the enum name
                                        string strName = string.Format("ENUM_CIPREMOTECONSTANTS_{0}_{1}", enumType.Name, Enum.GetName(enumType, intValue)).ToUpper();

                                        // What we display
                                        string strValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString(strName);

                                        // Add in the hashtable for the column
                                        returnValue.Datas.Add(column.ColumnName, strValue);
                                        break;
                                    }

                                case DAColumnName.EDIT_VIDEO_CHANNEL:
                                    {
                                        // Read the value
                                        strTemp2 = _Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)).ToString();
                                        // A NULL channel reads as an empty string and is shown as
                                        // "0"; the round trip through int also drops leading zeros
                                        // and spaces.
                                        if (string.IsNullOrEmpty(strTemp2))
                                        {
                                            strTemp2 = "0";
                                        }
                                        returnValue.Datas.Add(column.ColumnName, Convert.ToInt32(strTemp2).ToString());
                                        break;
                                    }

                                case DAColumnName.EDIT_LTC:                          
                                    {
                                        // Read the value
                                        strTemp2 = _Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)).ToString();
                                        // The timecode is built with the video type chosen above,
                                        // so the frame rate used to decode the stored value
                                        // depends on the row's VideoStandard.
                                        try 
                                        {
                                            // Create the timecode
                                            TimeCode tc = new TimeCode(videoType);

                                            // Convert to uint64
                                            UInt64 valueUInt64;
                                            // A NULL or non-numeric LTC leaves the timecode at its
                                            // initial value, which is still displayed.
                                            if (UInt64.TryParse(strTemp2, out valueUInt64))
                                            {
                                                // Set the timecode
                                                tc.FromDB(valueUInt64);
                                            }

                                            strTemp2 = tc.ToString();
                                        }
                                        catch 
                                        {
                                            // Any failure in building or decoding the timecode
                                            // shows the empty timecode instead of dropping the
                                            // row.
                                            strTemp2 = TimeCode.Empty.ToString();
                                        }

                                        // Add in the hashtable for the column
                                        returnValue.Datas.Add(column.ColumnName, strTemp2);
                                        break;
                                    }

                                case DAColumnName.EDIT_VTC:
                                    {
                                        // Read the value											
                                        strTemp2 = _Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)).ToString();
                                        UInt32 valueUInt32;
                                        // Unlike LTC, an unparsable VTC is shown as the localized
                                        // not-available text rather than an empty timecode.
                                        if (UInt32.TryParse(strTemp2, out valueUInt32))
                                        {
                                            // Create the timecode
                                            TimeCode tc = new TimeCode(videoType, CIPRemoteConstants.TC_TYPE.TC_VTR);

                                            // Set the IRQ
                                            tc.SetIRQ(valueUInt32);

                                            strTemp2 = tc.ToString(false, true, true);
                                        }
                                        else
                                        {
                                            strTemp2 = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                        }

                                        // Add in the hashtable for the column
                                        returnValue.Datas.Add(column.ColumnName, strTemp2);
                                        break;
                                    }

                                case DAColumnName.EDIT_CREATION_DATE:
                                    {
                                        // The raw text is read first, but it is always replaced:
                                        // by the formatted date on success or by an empty string
                                        // when conversion fails, including on NULL.
                                        strTemp2 = _Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)).ToString();
                                        try
                                        {
                                            strTemp2 = DateTimeExtend.IPD_ToTORBETORDateAndTimeString(Convert.ToDateTime(_Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition))));
                                        }
                                        catch
                                        {
                                            strTemp2 = string.Empty;
                                        }

                                        // Add in the hashtable for the column
                                        returnValue.Datas.Add(column.ColumnName, strTemp2);
                                        break;
                                    }

                                case DAColumnName.EDIT_RECORDER:
                                    {
                                        // Clear the text
                                        strTemp2 = "";

                                        // Get all data of source name
                                        foreach (IDAColumnField field in column.Field)
                                        {
                                            // Get the value in progress
                                            strTemp2 = strTemp2 + _Reader.GetValue(GetIndexColumnName(field.Name, _ColumnPosition)).ToString() + " ";
                                        }

                                        // No name ?
                                        if (string.IsNullOrWhiteSpace(strTemp2))
                                        {
                                            // Use the default one
                                            strTemp2 = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_XT_GENERIC_USER");
                                        }

                                        // Add in the hashtable for the column
                                        returnValue.Datas.Add(column.ColumnName, strTemp2);
                                        break;
                                    }

                                case DAColumnName.EDIT_SMARTEDIT_STATUS:
                                    {
                                        strTemp2 = "";
                                        // A NULL status gives an empty string; the check comes
                                        // before the read so DBNull is never turned into text.
                                        if (!_Reader.IsDBNull(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)))
                                        {
                                            strTemp2 = _Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)).ToString();
                                        }

                                        // Add in the hashtable for the column
                                        returnValue.Datas.Add(column.ColumnName, strTemp2);
                                        break;
                                    }

                                // Multi-field columns are joined by single spaces with a trailing
                                // space kept; a NULL field adds only its separator.
                                default:
                                    {
                                        // Clear the text
                                        strTemp2 = string.Empty;

                                        // For each fields of the column
                                        foreach (IDAColumnField field in column.Field)
                                        {
                                            // Get the value in progress
                                            strTemp2 = strTemp2 + _Reader.GetValue(GetIndexColumnName(field.Name, _ColumnPosition)).ToString() + " ";
                                        }

                                        // Add in the hashtable for the column
                                        returnValue.Datas.Add(column.ColumnName, strTemp2);
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            // Other user field !                
                            if (!returnValue.Datas.ContainsKey(column.DisplayedName))
                            {
                                returnValue.Datas.Add(column.DisplayedName, this.DecodeUserfield(_Reader, (UserfieldColumn)column, _ColumnPosition));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Add in the log
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                returnValue = null;
            }
            return returnValue;
        }

        /// <summary>
        /// Refresh list of son element for an element
        /// </summary>
        /// <param name="_Id">The identifier of the element</param>
        /// <param name="_SonListColumn">The list of column</param>
        /// <param name="_showOffline">Show offline elements</param>
        /// <param name="_ForceRetrieveResult">Indicates if all results should be retrieved from the database (because filtered by user info)</param>
        /// <returns>List of Managed data</returns>
        public override List<IDAManagedDataIndexGridElement> GetListSon(int _Id, IDAListColumn _SonListColumn, bool _showOffline, bool _ForceRetrieveResult)
        {
            // No son
            return null;
        }

        #endregion IDAManagedData Members
    }
}
