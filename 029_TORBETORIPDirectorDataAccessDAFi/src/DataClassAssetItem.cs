/*
 * Supplies the grid layer with the leaf-level description of asset item rows. It lists the
 * default, available and static columns. It turns each SqlDataReader row into a grid data object
 * whose Datas map holds one display value per requested column. The row builder reads VideoFormat,
 * Online, IsTrain and Type outside its per-column loop, and AddSpecialColumn is what appends those
 * four fields to the query text. Because there is no child level, GetTypeSon reports NONE and
 * GetListSon yields null. Most failures are logged and swallowed. Callers therefore see null
 * results or missing entries rather than exceptions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data;
using System.Data.SqlClient;
using System.Data.Sql;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Cette classe permet de récupérer la liste des items SD d'un asset ip-direcotor
    /// </summary>
    class DataClassAssetItem : DataClassBase, IDADataClassAssetItem
    {
        #region Accessors
        /// <summary>
        /// Definie si on est au premier niveau
        /// </summary>
        public bool IsFirstLevel { get; set; }

        /// <summary>
        /// La clause propre à l'item
        /// </summary>
        protected override string UserClause
        {
            // Read anew from the user manager singleton on every access, so whatever clause that
            // manager holds at query time is the one used.
            get { return DAStatic.Instance.UserManager.AssetItemClause; }
        }
        #endregion Accessors
        #region Constructor
        /// <summary>
        /// Constructeur
        /// </summary>
        public DataClassAssetItem(CIPRemoteConstants.PluginGridType _plugin, int _level, bool _isLastLevel, int _displayOrder, bool _isBin)
            : base(DAElementType.ITEM, _plugin, "AssetItem", "ID", _level, _isLastLevel, _displayOrder, _isBin)
        {
        }
        #endregion Constructor
        #region Public Methodes
        /// <summary>
        /// Retourne le type des fils
        /// </summary>
        /// <returns></returns>
        public override DAElementType GetTypeSon()
        {
            // NONE marks asset items as the last level of the hierarchy, in line with GetListSon
            // returning null and with the NONE son type given to each row created in
            // CreateRowByReader.
            return DAElementType.NONE;
        }
        /// <summary>
        /// Adds no columns of its own: it hands back whatever list the factory builds for the
        /// "DataClassBase" key at this Level and Type, or null if the factory throws.
        /// </summary>
        public override IDAListColumn GetListDefaultColumn()
        {
            // Stays null when the factory call fails, so callers of this method must handle a null
            // list.
            IDAListColumn Collec = null;

            try
            {
                Collec = DAFactory.Instance.CreateFilterIDAListColumn("DataClassBase", Level, Type);
            }
            catch (System.Exception exc)
            {
                // The exception is logged and not rethrown, so the null assigned above is what
                // reaches the caller.
                InfraStaticPublic.Instance.Log.AddException(DataClassBase.m_LogType, exc);
            }
            return Collec;
        }
        /// <summary>
        /// Retourne les colonnes disponibles
        /// </summary>
        /// <returns></returns>
        public override IDAListColumn GetListAvailableColumn()
        {
            // The catalogue of every column a user can add for an asset item, built in a fixed
            // order; a failure anywhere yields null rather than a partial list.
            IDAListColumn Collec = null;
            // Held in a local only for the one column whose sort order is changed before it is
            // added.
            IDAColumn Column;

            try
            {
                // Unlike the default list, the list here is created under this class's own key,
                // and every column is then appended to it below.
                Collec = DAFactory.Instance.CreateFilterIDAListColumn("DataClassAssetItem", Level, Type);

                // Each column comes from the shared column factory for the current Level and Type;
                // the order of these Add calls is the order in which the columns sit in the
                // returned list.
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ARCHIVEALLOWED, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.FILEFINGERPRINT, Level, Type));

                // RECORDINGDATE is fetched apart from the others so its Order can be set to DESC
                // before it is added; every other column keeps whatever order the factory gave it.
                Column = FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.RECORDINGDATE, Level, Type);
                Column.Order = CIPRemoteConstants.ColumnOrder.DESC;

                Collec.Add(Column);

                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.RECID, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PORTID, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PARENTID, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.AUTOMATICMOVETOARCHIVE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.FILENAME, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.AGERECORDING, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.TCIN, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.TCINDATE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.TCOUT, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.TCOUTDATE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.TCDURATION, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LIMITIN, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LIMITINDATE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LIMITOUT, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LIMITOUTDATE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LIMITDURATION, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.CREATIONDATE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.THUMBNAILTIMEIRQ, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.THUMBNAILTIMEDATE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.FOCUSTIME, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.FOCUSTIMEDATE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.POSTERFRAMETCIN, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.POSTERFRAMETCINDATE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MARKORIGINTCIN, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MARKORIGINTCINDATE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.STARTKEYTC, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.STARTKEYTCDATE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ORIGINTCIN, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ORIGINTCINDATE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ORIGINTCOUT, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ORIGINTCOUTDATE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.RECORDTCIN, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.RECORDTCINDATE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.VIDEOFORMATEXT, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.SIZE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.VIDEOFORMAT, Level, Type));
                // MSLIST is built from several database fields; CreateRowByReader joins them into
                // an "id/position" text.
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MSLIST, Level, Type));
                // FILLANDKEY is also a multi-field column; its row value is "type/position",
                // assembled from fields named FillAndKeyType and FillAndKeyPos.
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.FILLANDKEY, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.SYNCHRONIZED, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.NAME, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.DELETEFLAG, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.SSD1STATUS, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.STATUS, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.XKEEP, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.AUDIOCHANNELMAPPINGS, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.XVFC, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.XERROR, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PORTNUMBER, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.SSD2STATUS, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.XSTATUS, Level, Type));
                // The virtual column and track entries have no dedicated case in
                // CreateRowByReader. They fall to its default branch, which joins their raw field
                // values with spaces.
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.VIRTUALCOLUMNTOUSED, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.VIRTUALTRACKTOUSED, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LASTVIRTUALTRACKUSED, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.XFILESIZE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ARCHIVEDATE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ONLINE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.XLIVE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.THUMBNAILCREATED, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.REALDURATION, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MJPEGUSEDFOROFF, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.AUDIOFORMAT, Level, Type));
                // KEEPINVIRTUALDISK also appears in GetStaticColumns. In rows it is stored as the
                // raw database value, not as text.
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.KEEPINVIRTUALDISK, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.XOFFLINE, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.XPURGE, Level, Type));
            }
            catch (System.Exception exc)
            {
                // Any failure part way through discards the list built so far. Callers get null,
                // never a partial catalogue, which differs from GetStaticColumns below.
                InfraStaticPublic.Instance.Log.AddException(DataClassBase.m_LogType, exc);
                Collec = null;
            }
            return Collec;
        }
        /// <summary>
        /// Retourne la liste des colonnes statiques
        /// </summary>
        /// <returns></returns>
        public override IDAListColumn GetStaticColumns()
        {
            // Starts from the base class's static columns and appends the asset-specific ones. If
            // the base returns null, the first Add throws, the catch logs it, and null is
            // returned.
            IDAListColumn Collec = base.GetStaticColumns();
            try
            {
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.OWNERNAME, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.KEEPINVIRTUALDISK, Level, Type));

                // DURATION is a composite column whose five fields are read by index in
                // CreateRowByReader. There, index 0 is loaded with SetIRQ and indexes 1 to 4 with
                // FromDB. They are labelled duration, TC in, TC out, limit in and limit out, so
                // the order of the Field.Add calls below must stay as it is.
                PredefinedColumn col =  new PredefinedColumn("GRIDCTRL_COLUMN_DURATION", DAColumnName.DURATION, Level, Type, false, DAColumnType.FRAMECOUNT);
                col.Field.Add(new ColumnField("TCDuration","Asset","",false));
                col.Field.Add(new ColumnField("TCIn","Asset","",false));
                col.Field.Add(new ColumnField("TCOut","Asset","",false));
                col.Field.Add(new ColumnField("LimitIn","Asset","",false));
                col.Field.Add(new ColumnField("LimitOut","Asset","",false));

                Collec.Add(col);

                // VIDEOFORMAT, PORTNUMBER, FILLANDKEY, ISPROTECTED and MODIFIERNAME each have a
                // dedicated formatting case in CreateRowByReader.
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.VIDEOFORMAT, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PORTNUMBER, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.FILLANDKEY, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ISPROTECTED, Level, Type));
                Collec.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MODIFIERNAME, Level, Type));
            }
            catch (System.Exception exc)
            {
                // Unlike GetListAvailableColumn, a failure here keeps the columns already added,
                // so the returned list may be partial.
                InfraStaticPublic.Instance.Log.AddException(DataClassBase.m_LogType, exc);
            }
            return Collec;
        }
        /// <summary>
        /// Creer un element a partir d'un SqlDataReader et d'une collection de colonne
        /// </summary>
        /// <param name="_Reader">Jeu d'enregistrement</param>
        /// <param name="_SonListColumn">Collection de colonnes</param>
        /// <param name="_ColumnPosition">Position des colonnes</param>
        /// <returns></returns>
        public override IDAGridManagedData CreateRowByReader(SqlDataReader _Reader, IDAListColumn _SonListColumn, Dictionary<string, int> _ColumnPosition, bool _showOffline)
        {
            // Locals are declared once and reused across all columns of the row, so data and
            // iValue may hold values left from the previous column when a case does not assign
            // them.
            uint colNumber = 0;
            int columnNamePosition = -1;
            int fieldIndex = 0;
            int iValue = -1;

            // Computed once per row and passed to every TimeCode built below, so each timecode
            // field of a row is formatted with the same video format.
            byte videoFormat = 0;
            string[] strTimeCodes = null;
            string data = string.Empty;
            CIPRemoteConstants.OnlineStatus Online = CIPRemoteConstants.OnlineStatus.ONLINE;

            IDAGridManagedData Collec = null;
            try
            {
                // The row's identifier is read from reader column 0 and used for both ID
                // arguments, so the query must put the integer ID first. A null or non-integer
                // value there throws and the whole row becomes null.
                Collec = FactoryPrivate.Instance.CreateIDAGridManagedData(_Reader.GetInt32(0), false, false, this.Level, _Reader.GetInt32(0),this.Type, DAElementType.NONE);

                try
                {
                    // Only the low three bits of the stored value are kept, giving 0 to 7; for
                    // example a stored 13 (binary 1101) gives 5. A null value falls back to 1. So
                    // does a missing column, whose -1 index makes IsDBNull throw into the catch.
                    if (!_Reader.IsDBNull(GetIndexColumnName("VideoFormat",_ColumnPosition)))
                        videoFormat = Convert.ToByte(Convert.ToByte(_Reader.GetValue(GetIndexColumnName("VideoFormat", _ColumnPosition))) & 7);
                    else
                        videoFormat = 1;
                }
                catch
                {
                    // Any read or conversion failure falls back to the same value used for null.
                    videoFormat = 1;
                }
                try
                {
                    // Converted to an int, cast to byte and then to OnlineStatus. When the field
                    // is null, missing or unconvertible, Online keeps its initial ONLINE value.
                    if (!_Reader.IsDBNull(GetIndexColumnName("Online", _ColumnPosition)))
                        Online = (CIPRemoteConstants.OnlineStatus)(byte)Convert.ToInt32(_Reader.GetValue(GetIndexColumnName("Online", _ColumnPosition)));
                }
                catch
                {
                }

                // Each requested column gets its own try block, so a failing column is logged and
                // simply left out of Datas while the remaining columns are still filled.
                foreach (IDAColumn SonColumn in _SonListColumn)
                {
                    try
                    {
                        // Codec-managed columns are tested before Origin and never reach the
                        // switch. The first field is trimmed; if it parses as an integer, it is
                        // replaced by GetText, for example " 12 " becomes GetText(12); otherwise
                        // the trimmed raw text is stored.
                        if (SonColumn is CodecManagerIIDataColumn)
                        {
                            iValue = Int32.MinValue;
                            data = _Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)).ToString().Trim();
                            if (Int32.TryParse(data, out iValue))
                            {
                                data = ((CodecManagerIIDataColumn)SonColumn).GetText(iValue);
                            }
                            Collec.Datas.Add(SonColumn.ColumnName, data); 
                        }
                        else
                        if (SonColumn.Origin == DAColumnOrigin.DATABASE)
                        {
                            colNumber++;
                            // Each case stores one entry keyed by ColumnName. Only
                            // XKEEP/XTEMPORARY check for an existing key first.
                            switch (SonColumn.ColumnName)
                            {
                                case DAColumnName.REFERENCEDELETIONDATE:
                                    // Convert.ToDateTime throws on a DBNull value, so a null
                                    // deletion date drops this column from the row through the
                                    // per-column catch.
                                    data = Convert.ToDateTime(_Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition))).IPD_ToTORBETORDateAndTimeString();
                                    Collec.Datas.Add(SonColumn.ColumnName, data);
                                    break;
                                case DAColumnName.STATUS:
                                case DAColumnName.SSDSTATUS:
                                    data = string.Empty;
                                    // STATUS and SSDSTATUS map the trimmed text "2" to "2x" and
                                    // "3" to "3x"; any other value, including null, becomes an
                                    // empty string.
                                    fieldIndex = GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition);
                                    if (!_Reader.IsDBNull(fieldIndex))
                                    {
                                        data = _Reader.GetValue(fieldIndex).ToString().Trim();
                                    }

                                    if (data == "2")
                                        data = "2x";
                                    else if (data == "3")
                                        data = "3x";
                                    else
                                        data = string.Empty;
                                    Collec.Datas.Add(SonColumn.ColumnName, data);
                                    break;

                                case DAColumnName.AUTOMATICMOVETOARCHIVE:
                                    // Null is read as "0". Then "1" shows "Principal" and "2"
                                    // shows "Secondary", and anything else, including null, shows
                                    // an empty string.
                                    data = "0";
                                    fieldIndex = GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition);
                                    if (!_Reader.IsDBNull(fieldIndex))
                                    {
                                        data = _Reader.GetValue(fieldIndex).ToString().Trim();
                                    }
                                    if (data == "1") 
                                    { 
                                        data = "Principal"; 
                                    }
                                    else
                                        if (data == "2")
                                        {
                                            data = "Secondary";
                                        }
                                        else
                                        {
                                            data = string.Empty;
                                        }

                                    Collec.Datas.Add(SonColumn.ColumnName, data);
                                    break;
                                case DAColumnName.MJPEGUSEDFOROFF:
                                    data = string.Empty;
                                    // Every field is appended followed by a space, and the trimmed
                                    // result is compared with "True" and "False", which is how a
                                    // boolean prints. With one boolean field the result is the
                                    // upper-cased localized YES or NO; any other text is kept
                                    // untrimmed.
                                    foreach (IDAColumnField Field in SonColumn.Field)
                                    {
                                        data += _Reader.GetValue(GetIndexColumnName(Field.Name, _ColumnPosition)).ToString() + " ";
                                    }

                                    switch (data.Trim())
                                    {
                                        case "True":
                                            data = InfraStaticPublic.Instance.RessourceStringManagement.GetString("YES").ToUpper();
                                            break;
                                        case "False":
                                            data = InfraStaticPublic.Instance.RessourceStringManagement.GetString("NO").ToUpper();
                                            break;
                                    }

                                    Collec.Datas.Add(SonColumn.ColumnName, data);
                                    break;
                                case DAColumnName.THUMBNAILCREATED:
                                    // 0 shows an empty string, 1 the upper-cased NO and 2 the
                                    // upper-cased YES. A null value converts from an empty string,
                                    // throws FormatException and drops the column.
                                    iValue = Convert.ToInt32(_Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)).ToString());
                                    switch (iValue)
                                    {
                                        case 0:         // None
                                            data = string.Empty;
                                            break;
                                        case 1:         // Generating
                                            data = InfraStaticPublic.Instance.RessourceStringManagement.GetString("NO").ToUpper();
                                            break;
                                        case 2:         // Generated
                                            data = InfraStaticPublic.Instance.RessourceStringManagement.GetString("YES").ToUpper();
                                            break;
                                    }
                                    Collec.Datas.Add(SonColumn.ColumnName, data);
                                    break;
                                case DAColumnName.KEEPINVIRTUALDISK:
                                    // The raw value, possibly DBNull, is stored as an object. The
                                    // index is resolved through the reader extension from the
                                    // reader itself rather than through _ColumnPosition.
                                    Collec.Datas.Add(SonColumn.ColumnName, _Reader.GetValue(SqlDataReaderExtend.IPD_GetIndexColumnName(_Reader,SonColumn.Field[0].Name)));
                                    break;
                                case DAColumnName.FILENAME:
                                    // A null file name is shown as an empty string rather than
                                    // dropping the column.
                                    data = "";
                                    if (!_Reader.IsDBNull(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)))
                                    {
                                        data = _Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)).ToString();
                                    }
                                    Collec.Datas.Add(SonColumn.ColumnName, data);
                                    break;
                                case DAColumnName.PORTNUMBER:
                                    data = string.Empty;
                                    // The index is computed here and again in the read below; both
                                    // lookups give the same position.
                                    columnNamePosition = GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition);
                                    if (!_Reader.IsDBNull(columnNamePosition))
                                    {
                                        data = _Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)).ToString();
                                    }
                                    // A null or blank port number is replaced by the localized
                                    // generic-user string.
                                    if (data.Trim() == string.Empty)
                                    {
                                        data = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_XT_GENERIC_USER");
                                    }
                                    Collec.Datas.Add(SonColumn.ColumnName, data);
                                    break;
                                case DAColumnName.USERNAME:
                                case DAColumnName.MODIFIERNAME:
                                case DAColumnName.OWNERNAME:
                                    // Owner, modifier and user names are located by the reader
                                    // extension. GetString requires the field to be a string type,
                                    // and null becomes an empty string.
                                    if (!_Reader.IsDBNull(SqlDataReaderExtend.IPD_GetIndexColumnName(_Reader, SonColumn.Field[0].Name)))
                                    {
                                        Collec.Datas.Add(SonColumn.ColumnName, _Reader.GetString(SqlDataReaderExtend.IPD_GetIndexColumnName(_Reader, SonColumn.Field[0].Name)));
                                    }
                                    else
                                    {
                                        Collec.Datas.Add(SonColumn.ColumnName, "");
                                    }
                                    break;
                                case DAColumnName.VIDEOCOMPFORMAT:
                                    // VIDEOCOMPFORMAT and AUDIOFORMAT are fixed texts and read
                                    // nothing from the database.
                                    Collec.Datas.Add(SonColumn.ColumnName, "Uncompressed");
                                    break;
                                case DAColumnName.AUDIOFORMAT:
                                    Collec.Datas.Add(SonColumn.ColumnName, "48KHz Audio");
                                    break;
                                case DAColumnName.CREATIONDATE:
                                case DAColumnName.MODIFYDATE:
                                    // As with the deletion date, a null creation or modify date
                                    // makes Convert.ToDateTime throw, so the column is dropped.
                                    Collec.Datas.Add(SonColumn.ColumnName, Convert.ToDateTime(_Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition))).IPD_ToTORBETORDateAndTimeString());
                                    break;
                                case DAColumnName.FILLANDKEY:
                                    // Result is the FillAndKeyType value, a slash, then the
                                    // FillAndKeyPos value; for example type 2 and position 5 give
                                    // "2/5". If neither field is listed, the value is just "/".
                                    string fillAndKey = string.Empty;
                                    for (int i = 0; i < SonColumn.Field.Count; i++)
                                    {
                                        if (SonColumn.Field[i].Name == "FillAndKeyType")
                                        {
                                            fillAndKey += _Reader.GetValue(GetIndexColumnName(SonColumn.Field[i].Name, _ColumnPosition)).ToString();
                                        }
                                    }
                                    fillAndKey += "/";
                                    for (int i = 0; i < SonColumn.Field.Count; i++)
                                    {
                                        if (SonColumn.Field[i].Name == "FillAndKeyPos")
                                        {
                                            fillAndKey += _Reader.GetValue(GetIndexColumnName(SonColumn.Field[i].Name, _ColumnPosition)).ToString();
                                        }
                                    }
                                    Collec.Datas.Add(SonColumn.ColumnName, fillAndKey);
                                    break;
                                case DAColumnName.MSLIST:
                                    // The ID is normalised through an integer, and the 0-based
                                    // position is shown 1-based; for example ID "7" and position
                                    // "0" give "7/1". A negative position leaves just "7", and
                                    // empty (null) fields are skipped. The ID field must come
                                    // before the position field, since reading the ID overwrites
                                    // the text.
                                    string msList = string.Empty;
                                    for (int i = 0; i < SonColumn.Field.Count; i++)
                                    {
                                        data = _Reader.GetValue(GetIndexColumnName(SonColumn.Field[i].Name, _ColumnPosition)).ToString();
                                        if (data != string.Empty)
                                        {
                                            switch (SonColumn.Field[i].Name)
                                            {
                                                case "MSListID":
                                                    msList = Convert.ToInt32(data).ToString();
                                                    break;
                                                case "MSListPos":
                                                    if (Convert.ToInt32(data) >= 0)
                                                    {
                                                        msList = msList + "/" + (Convert.ToInt32(data) + 1).ToString();
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                    Collec.Datas.Add(SonColumn.ColumnName, msList);
                                    break;
                                case DAColumnName.VIDEOFORMAT:
                                    // Stored as an int, not a string, and taken from the unmasked
                                    // database value, unlike the videoFormat local used for
                                    // timecodes.
                                    Collec.Datas.Add(SonColumn.ColumnName, Convert.ToInt32(_Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)).ToString()));
                                    break;
                                case DAColumnName.SYNCHRONIZED:
                                    // The raw database object is stored unconverted.
                                    Collec.Datas.Add(SonColumn.ColumnName, _Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)));
                                    break;
                                case DAColumnName.FILEFINGERPRINT:
                                    data = _Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)).ToString();
                                    Collec.Datas.Add(SonColumn.ColumnName, data);
                                    break;
                                case DAColumnName.AGERECORDING:
                                    // Null gives 0. Convert.ToInt16 throws OverflowException for
                                    // values outside -32768 to 32767, dropping the column, and the
                                    // result is stored as an int.
                                    iValue = 0;
                                    columnNamePosition = GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition);
                                    if (!_Reader.IsDBNull(columnNamePosition))
                                    {
                                        iValue = Convert.ToInt16(_Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)).ToString());
                                    }
                                    Collec.Datas.Add(SonColumn.ColumnName, iValue);
                                    break;
                                case DAColumnName.TCDURATION:
                                case DAColumnName.LIMITDURATION:
                                    try
                                    {
                                        // Duration fields hold a count loaded through SetIRQ. A
                                        // value that will not convert, including null read as an
                                        // empty string, gives the localized N/A. A timecode equal
                                        // to TimeCode.Empty gives an empty string. The outer catch
                                        // logs any other failure and leaves the column out.
                                        TimeCode irqTC = new TimeCode(videoFormat);
                                        data = _Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)).ToString();
                                        try
                                        {
                                            irqTC.SetIRQ(Convert.ToUInt32(data));
                                            if (irqTC != TimeCode.Empty)
                                                data = irqTC.ToString(false, true, true);
                                            else
                                                data = string.Empty;
                                        }
                                        catch
                                        {
                                            data = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                        }
                                        Collec.Datas.Add(SonColumn.ColumnName, data);
                                    }
                                    catch (System.Exception exc)
                                    {
                                        InfraStaticPublic.Instance.Log.AddException(DataClassBase.m_LogType, exc);
                                    }
                                    break;
                                case DAColumnName.TCIN:
                                case DAColumnName.TCOUT:
                                case DAColumnName.LIMITIN:
                                case DAColumnName.LIMITOUT:
                                case DAColumnName.THUMBNAILTIMEIRQ:
                                case DAColumnName.FOCUSTIME:
                                case DAColumnName.POSTERFRAMETCIN:
                                case DAColumnName.MARKORIGINTCIN:
                                case DAColumnName.STARTKEYTC:
                                case DAColumnName.ORIGINTCIN:
                                case DAColumnName.ORIGINTCOUT:
                                case DAColumnName.RECORDTCIN:
                                    // Point-in-time timecodes are loaded with FromDB from an
                                    // unsigned 64-bit value and printed with the parameterless
                                    // ToString. A null field reads as an empty string and is
                                    // stored empty. An unconvertible value gives the localized
                                    // N/A.
                                    data = _Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)).ToString();
                                    try
                                    {
                                        TimeCode thumbTC = null;
                                        if (data != string.Empty)
                                        {
                                            thumbTC = new TimeCode(videoFormat);
                                            if (data != null)
                                            {
                                                thumbTC.FromDB(Convert.ToUInt64(data));
                                            }
                                            data = thumbTC.ToString();
                                        }
                                    }
                                    catch
                                    {
                                        data = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                    }
                                    Collec.Datas.Add(SonColumn.ColumnName, data);
                                    break;

                                case DAColumnName.TCINDATE:
                                case DAColumnName.TCOUTDATE:
                                case DAColumnName.LIMITINDATE:
                                case DAColumnName.LIMITOUTDATE:
                                case DAColumnName.THUMBNAILTIMEDATE:
                                case DAColumnName.FOCUSTIMEDATE:
                                case DAColumnName.POSTERFRAMETCINDATE:
                                case DAColumnName.MARKORIGINTCINDATE:
                                case DAColumnName.STARTKEYTCDATE:
                                case DAColumnName.ORIGINTCINDATE:
                                case DAColumnName.ORIGINTCOUTDATE:
                                case DAColumnName.RECORDTCINDATE:
                                    // These date columns decode the same kind of stored timecode
                                    // value, but display only its date part through ToDateTime.
                                    // Null again stays empty and conversion failures show N/A.
                                    data = _Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)).ToString();
                                    try
                                    {
                                        TimeCode dateTC = null;
                                        if (data != string.Empty)
                                        {
                                            dateTC = new TimeCode(videoFormat);
                                            dateTC.FromDB(Convert.ToUInt64(data));
                                            data = dateTC.ToDateTime().IPD_ToTORBETORDateString();
                                        }
                                    }
                                    catch
                                    {
                                        data = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                    }

                                    Collec.Datas.Add(SonColumn.ColumnName, data);
                                    break;
                                case DAColumnName.ARCHIVEALLOWED:
                                    try
                                    {
                                        // The value is cast through byte to AssetItemType. SOURCE
                                        // and BINFILE get their own localized labels; any other
                                        // value, and any conversion failure, gets the localized
                                        // UNKNOWN.
                                        iValue = Convert.ToInt32(_Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)).ToString());
                                        switch ((CIPRemoteConstants.AssetItemType)(byte)iValue)
                                        {
                                            case CIPRemoteConstants.AssetItemType.SOURCE:
                                                data = InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPDIRECTOR_STATUS_XT");
                                                break;
                                            case CIPRemoteConstants.AssetItemType.BINFILE:
                                                data = InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPDIRECTOR_MENU_FILE");
                                                break;
                                            default:
                                                data = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                                                break;
                                        }
                                    }
                                    catch
                                    {
                                        data = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                                    }
                                    Collec.Datas.Add(SonColumn.ColumnName, data);
                                    break;
                                case DAColumnName.ONLINE:
                                    // Only the trimmed text "1" shows the localized ON; every
                                    // other value, null included, shows OFF.
                                    data = _Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)).ToString().Trim();
                                    data = (data == "1") ? InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_ON") : InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_OFF");
                                    Collec.Datas.Add(SonColumn.ColumnName, data);
                                    break;
                                case DAColumnName.XFILESIZE:
                                    try
                                    {
                                        // Empty (null) stays empty and "0" shows N/A. Any other
                                        // value gets the localized unit appended after a space,
                                        // for example "50" becomes "50 " plus that unit text.
                                        data = _Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)).ToString().Trim();
                                        if (data != string.Empty)
                                        {
                                            if (data == "0")
                                            {
                                                data = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                            }
                                            else
                                            {
                                                data = data + " " + InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_MB_SEC");
                                            }
                                        }
                                        Collec.Datas.Add(SonColumn.ColumnName, data);
                                    }
                                    catch (System.Exception exc)
                                    {
                                        InfraStaticPublic.Instance.Log.AddException(DataClassBase.m_LogType, exc);
                                    }
                                    break;
                                case DAColumnName.XUFILESIZE:
                                    // Reads the field named XFileStatus directly rather than the
                                    // column's own field list.
                                    Collec.Datas.Add(SonColumn.ColumnName, _Reader.GetValue(GetIndexColumnName("XFileStatus", _ColumnPosition)).ToString());
                                    break;
                                case DAColumnName.XKEEP:
                                case DAColumnName.XTEMPORARY:
                                    // Convert.ToBoolean on the text accepts only "True" or "False"
                                    // in any case; "1", or an empty string from null, throws and
                                    // drops the column. The texts "Yes" and "No" are literal, not
                                    // localized.
                                    bool bValue = Convert.ToBoolean(_Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)).ToString());
                                    if (bValue)
                                        data = "Yes";
                                    else
                                        data = "No";
                                    // Unlike the other cases, an existing key is left untouched,
                                    // so a second column with the same ColumnName adds nothing.
                                    if (!Collec.Datas.ContainsKey(SonColumn.ColumnName))
                                    {
                                        Collec.Datas.Add(SonColumn.ColumnName, data);
                                    }
                                    break;
                                case DAColumnName.DURATION:
                                    // Relies on the five-field order set up in GetStaticColumns.
                                    // Index 0 is loaded with SetIRQ and the others with FromDB,
                                    // and empty values or conversion failures become N/A. All five
                                    // use the same three-flag ToString as the duration columns.
                                    strTimeCodes = new string[5];
                                    for (int i = 0; i < 5; i++)
                                    {
                                        strTimeCodes[i] = _Reader.GetValue(GetIndexColumnName(SonColumn.Field[i].Name, _ColumnPosition)).ToString();
                                        try
                                        {
                                            if (strTimeCodes[i] != null && strTimeCodes[i] != string.Empty)
                                            {
                                                TimeCode durationTC = new TimeCode(videoFormat);
                                                if (i == 0)
                                                    durationTC.SetIRQ(Convert.ToUInt32(strTimeCodes[i]));
                                                else if (data != null)
                                                    durationTC.FromDB(Convert.ToUInt64(strTimeCodes[i]));
                                                strTimeCodes[i] = durationTC.ToString(false, true, true);
                                            }
                                            else
                                            {
                                                strTimeCodes[i] = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                            }
                                        }
                                        catch
                                        {
                                            strTimeCodes[i] = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                        }
                                    }
                                    // Labels are prefixed after conversion, so entries that fell
                                    // back to N/A are labelled too. The whole string array, not a
                                    // single string, is stored as this column's value.
                                    strTimeCodes[0] = InfraStaticPublic.Instance.RessourceStringManagement.GetString("GRIDCTRL_COLUMN_DURATION") + " : " + strTimeCodes[0];
                                    strTimeCodes[1] = InfraStaticPublic.Instance.RessourceStringManagement.GetString("GRIDCTRL_COLUMN_TCIN") + " : " + strTimeCodes[1];
                                    strTimeCodes[2] = InfraStaticPublic.Instance.RessourceStringManagement.GetString("GRIDCTRL_COLUMN_TCOUT") + " : " + strTimeCodes[2];
                                    strTimeCodes[3] = InfraStaticPublic.Instance.RessourceStringManagement.GetString("GRIDCTRL_COLUMN_LIMITIN") + " : " + strTimeCodes[3];
                                    strTimeCodes[4] = InfraStaticPublic.Instance.RessourceStringManagement.GetString("GRIDCTRL_COLUMN_LIMITOUT") + " : " + strTimeCodes[4];
                                    Collec.Datas.Add(SonColumn.ColumnName, strTimeCodes);
                                    break;
                                case DAColumnName.ISPROTECTED:
                                    // Null counts as 0. Then 0 shows the upper-cased NO, 1 the
                                    // upper-cased YES, and any other number an empty string.
                                    iValue = 0;
                                    columnNamePosition = GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition);
                                    if (!_Reader.IsDBNull(columnNamePosition))
                                    {
                                        iValue = Convert.ToInt32(_Reader.GetValue(columnNamePosition));
                                    }
                                    switch (iValue)
                                    {
                                        case 0:
                                            data = InfraStaticPublic.Instance.RessourceStringManagement.GetString("NO").ToUpper();
                                            break;
                                        case 1:
                                            data = InfraStaticPublic.Instance.RessourceStringManagement.GetString("YES").ToUpper();
                                            break;
                                        default:
                                            data = string.Empty;
                                            break;
                                    }
                                    Collec.Datas.Add(SonColumn.ColumnName, data);
                                    break;
                                default:
                                    // Fallback for any other database column: every field is
                                    // appended with a trailing space and the text is not trimmed,
                                    // so fields "A" and "B" give "A B ".
                                    data = string.Empty;
                                    foreach (IDAColumnField Field in SonColumn.Field)
                                    {
                                        data += _Reader.GetValue(GetIndexColumnName(Field.Name, _ColumnPosition)).ToString() + " ";
                                    }
                                    Collec.Datas.Add(SonColumn.ColumnName, data);
                                    break;
                            }
                        }
                        else
                        {
                            // Columns not coming from the database are cast to UserfieldColumn;
                            // any other type throws InvalidCastException, which the per-column
                            // catch logs.
                            if (!Collec.Datas.ContainsKey(SonColumn.DisplayedName))
                            {
                                // The presence check and the added value both use DisplayedName.
                                Collec.Datas.Add(SonColumn.DisplayedName, this.DecodeUserfield(_Reader, (UserfieldColumn)SonColumn, _ColumnPosition));
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        InfraStaticPublic.Instance.Log.AddException(DataClassBase.m_LogType, exception);
                    }
                }

                // Train and offline flags are set only when both IsTrain and Type are in the
                // position map, which AddSpecialColumn arranges. Without them, the OFFLINE status
                // is never set either way.
                if (GetIndexColumnName("IsTrain", _ColumnPosition) != -1 && GetIndexColumnName("Type", _ColumnPosition) != -1)
                {
                    data = _Reader.GetValue(GetIndexColumnName("IsTrain", _ColumnPosition)).ToString().Trim();
                    // TRAIN is set only when Type reads "1" and IsTrain prints as bool.TrueString,
                    // that is "True".
                    if (_Reader.GetValue(GetIndexColumnName("Type", _ColumnPosition)).ToString() == "1")
                    {
                        if (data == true.ToString())
                        {
                            Collec.SetStatus(DARowType.TRAIN, true);
                        }
                    }
                    // Uses the Online value decoded before the loop, so this flag reflects the
                    // Online field even if no ONLINE column was requested.
                    if (Online == CIPRemoteConstants.OnlineStatus.OFFLINE)
                    {
                        Collec.SetStatus(DARowType.OFFLINE, true);
                    }
                    else
                    {
                        Collec.SetStatus(DARowType.OFFLINE, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure outside the per-column handlers, such as a non-integer ID, is logged
                // and turns the whole row into null.
                InfraStaticPublic.Instance.Log.AddException(DataClassBase.m_LogType, ex);
                Collec = null;
            }
            return Collec;
        }
      
        /// <summary>
        /// Modification des colonnes
        /// </summary>
        /// <param name="_Request"></param>
        /// <param name="_ListFrom"></param>
        /// <param name="_ListWhere"></param>
        /// <returns></returns>
        protected override string AddSpecialColumn(string _Request, List<string> _ListFrom, List<string> _ListWhere)
        {
            // Appends the fields that CreateRowByReader reads outside its column loop. With main
            // table name T and request "SELECT T.ID", the result is "SELECT T.ID, T.VideoFormat ,
            // T.IsTrain , T.Type , AssetItem.Online ". _ListFrom and _ListWhere are not changed.
            string request = _Request;

            try
            {
                // Presence is tested by substring search over the whole request, so any existing
                // occurrence of the qualified name prevents a duplicate.
                if (!_Request.Contains(m_MainTableName + ".VideoFormat"))
                {
                    request += ", " + m_MainTableName + ".VideoFormat ";
                }
                if (!_Request.Contains(m_MainTableName + ".IsTrain"))
                {
                    request += ", " + m_MainTableName + ".IsTrain ";
                }

                if (!_Request.Contains(m_MainTableName + ".Type"))
                {
                    request += ", " + m_MainTableName + ".Type ";
                }

                // This test looks for the bare word Online anywhere in the request, and the added
                // field uses the literal AssetItem table name rather than m_MainTableName.
                if (!_Request.Contains("Online"))
                {
                    request += ", AssetItem.Online ";
                }
            }
            catch (Exception exc)
            {
                // On failure the request is returned with whatever fields were appended before the
                // exception.
                InfraStaticPublic.Instance.Log.AddException(DataClassBase.m_LogType, exc);
            }
            return request;
        }
        #region *** Gestion des relations ***
        /// <summary>
        /// Retourne la liste de fils
        /// Ne fonctionne pas avec ce type de classe
        /// </summary>
        /// <param name="_Id"></param>
        /// <param name="_SonListColumn"></param>
        /// <param name="_showOffline"></param>
        /// <param name="_ForceRetrieveResult"></param>
        /// <returns></returns>
        public override List<IDAManagedDataIndexGridElement> GetListSon(int _Id, IDAListColumn _SonListColumn, bool _showOffline, bool _ForceRetrieveResult)
        {
            // Asset items have no children, so this always returns null regardless of its
            // arguments, matching the NONE son type.
            return null;
        }
        #endregion *** Gestion des relations ***
 
        #endregion Public Methodes
    }
}
