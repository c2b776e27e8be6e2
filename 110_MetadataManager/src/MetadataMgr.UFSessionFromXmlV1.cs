/*
 * Validates one user-field definition read from an XML element and builds an
 * IpdDataObject.UFSessionDefinition from it, collecting localized error messages as it goes. The
 * header, type, values, default and description tags are read in that order, and each section runs
 * only if every earlier one passed. The header becomes a column name, which is looked up in the
 * database. An existing definition keeps its ID, creation date and table names, and if its column
 * is already in use, the type change must pass IsTypeConversionValid. A new field gets today's
 * date and fresh table names, and is rejected if its column already exists in any of six tables or
 * its name starts with a numeric character.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Xml;




namespace MetadataManager
{
    public partial class MetadataMgr
    {
        /// <summary>
        /// Get User Fields definitions according to the Xml Definition
        /// </summary>
        /// <param name="_UFElement">XmlNode containing all information about the User Field</param>
        /// <param name="_errors">Output of errors</param>
        /// <param name="_UFResult">Output UserField definition</param>
        /// <returns>true if UF Definition is valid false otherwise</returns>
        private bool UFSessionDefinitionFromXmlV1(XmlElement _UFElement, out List<string> _errors, out IpdDataObject.UFSessionDefinition _UFResult)
        {
            // Nothing sets success back to true, and each later section is guarded by it. After
            // the first failing section, later sections are skipped and their problems go
            // unreported. The final existing-or-new block is the one part that runs either way.
            bool success = true;
            _errors = new List<string>();
            // The result is created before any check, so error messages can read its FieldName for
            // the %2 placeholder and the caller always receives an object, even on failure.
            _UFResult = new IpdDataObject.UFSessionDefinition();
            try
            {
                // ufExist means the lookup found a stored definition for the same column name.
                // ufAlreadyUsed means that column is in use in at least one of six tables, which
                // later limits the allowed type changes.
                bool ufExist = false;
                bool ufAlreadyUsed = false;
                // currentUF first serves as a query template holding only the column name, then is
                // replaced by the stored definition when the lookup finds one.
                IpdDataObject.UFSessionDefinition currentUF = new IpdDataObject.UFSessionDefinition();
                List<IpdDataObject.UFSessionDefinition> ufList;

                ///////////////////////////////////////////
                /// Get Field Header
                XmlNodeList headerList = _UFElement.SelectNodes("./header");
                // The header is mandatory and must appear exactly once. In these messages %1 is
                // the tag name and %2 the field name.
                if (headerList.Count == 0)
                {
                    _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_MISSING).Replace("%1", "header").Replace("%2", _UFResult.FieldName.Value));
                    success = false;
                }
                else
                {
                    if (headerList.Count > 1)
                    {
                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_DUPLICATE_TAG).Replace("%1", "header").Replace("%2", _UFResult.FieldName.Value));
                        success = false;
                    }
                    else
                    {
                        // The text is trimmed, so a header made only of whitespace is reported as
                        // empty.
                        string headerString = headerList[0].InnerText.Trim();
                        if (headerString == "")
                        {
                            _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_EMPTY_TAG).Replace("%1", "header").Replace("%2", _UFResult.FieldName.Value));
                            success = false;
                        }
                        else
                        {
                            // A too-long header is reported, but this branch still stores the name
                            // and runs the database lookup. Later sections are then skipped
                            // because success is false.
                            if (headerString.Length > MAX_HEADER_LENGTH)
                            {
                                _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_TOO_LONG).Replace("%1", "header").Replace("%2", _UFResult.FieldName.Value).Replace("%3", (MAX_HEADER_LENGTH).ToString()));
                                success = false;
                            }
                            _UFResult.FieldName.Value = headerString;
                            // The field is matched against stored definitions by the column name
                            // derived here, not by the header text.
                            _UFResult.ColumnName.Value = transformFieldNameToTableName(headerString);
                            currentUF.ColumnName.Value = _UFResult.ColumnName.Value;
                            // The query uses the column name set on currentUF, and only the first
                            // returned row is used.
                            ufList = currentUF.SelectFromDB<IpdDataObject.UFSessionDefinition>(false);
                            if (ufList.Count > 0)
                            {
                                ufExist = true;
                                currentUF = ufList[0];
                                _UFResult.ID.Value = currentUF.ID.Value;
                                // The column is checked through Manager in the asset, playlist,
                                // log sheet, material log, bin and timeline tables. The ||
                                // operator short-circuits, so the checks stop at the first table
                                // that reports use.
                                if (Manager.checkUFUsed(Manager.getTableName((int)UFTableType.Asset), _UFResult.ColumnName.Value) || Manager.checkUFUsed(Manager.getTableName((int)UFTableType.Playlist), _UFResult.ColumnName.Value) || Manager.checkUFUsed(Manager.getTableName((int)UFTableType.LogSheet), _UFResult.ColumnName.Value) || Manager.checkUFUsed(Manager.getTableName((int)UFTableType.MaterialLog), _UFResult.ColumnName.Value) || Manager.checkUFUsed(Manager.getTableName((int)UFTableType.Bin), _UFResult.ColumnName.Value) || Manager.checkUFUsed(Manager.getTableName((int)UFTableType.TimeLine), _UFResult.ColumnName.Value))
                                {
                                    ufAlreadyUsed = true;
                                }
                            }
                        }
                    }
                }

                ///////////////////////////////////////////
                /// Get Field Type
                if (success)
                {
                    XmlNodeList typeList = _UFElement.SelectNodes("./type");
                    if (typeList.Count == 0)
                    {
                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_MISSING).Replace("%1", "type").Replace("%2", _UFResult.FieldName.Value));
                        success = false;
                    }
                    else
                    {
                        if (typeList.Count > 1)
                        {
                            _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_DUPLICATE_TAG).Replace("%1", "type").Replace("%2", _UFResult.FieldName.Value));
                            success = false;
                        }
                        else
                        {
                            // The type text is uppercased before it is checked against
                            // UF_VALID_TYPES and parsed as UFTYPE, so any letter case of a valid
                            // type name matches.
                            string typeString = typeList[0].InnerText.Trim().ToUpper();
                            if (typeString == "")
                            {
                                _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_EMPTY_TAG).Replace("%1", "type").Replace("%2", _UFResult.FieldName.Value));
                                success = false;
                            }
                            else
                            {
                                if (!UF_VALID_TYPES.Contains(typeString))
                                {
                                    _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_INVALID).Replace("%1", "type").Replace("%2", _UFResult.FieldName.Value));
                                    success = false;
                                }
                                // The parsed enum is stored as a byte, and later code casts
                                // FieldType back to UFTYPE or compares it with int values of
                                // UFTYPE.
                                _UFResult.FieldType.Value = (byte)(UFTYPE)Enum.Parse(typeof(UFTYPE), typeString);
                                // The conversion rule applies only when the existing column is in
                                // use somewhere. It compares the stored type with the newly parsed
                                // one, so an existing field that is not in use may change type
                                // freely.
                                if (ufAlreadyUsed && !IsTypeConversionValid((UFTYPE)currentUF.FieldType.Value, (UFTYPE)_UFResult.FieldType.Value))
                                {
                                    _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TYPE_INCOMPATIBLE).Replace("%1", "type"));
                                    success = false;
                                }
                            }
                        }
                    }
                }


                ///////////////////////////////////////////
                /// Get predefined values
                if (success)
                {
                    XmlNodeList valuesList = _UFElement.SelectNodes("./values");
                    // For a non-COMBO type, more than one values tag is an error and a single one
                    // is ignored. For COMBO, the branch below requires exactly one values tag.
                    if ((valuesList.Count > 1) && (_UFResult.FieldType.Value != (int)UFTYPE.COMBO))
                    {
                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_INVALID).Replace("%1", "values").Replace("%2", _UFResult.FieldName.Value));
                        success = false;
                    }
                    else
                        if (_UFResult.FieldType.Value == (int)UFTYPE.COMBO)
                    {

                        if (valuesList.Count == 0)
                        {
                            _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_MISSING).Replace("%1", "values").Replace("%2", _UFResult.FieldName.Value));
                            success = false;
                        }
                        else
                        {
                            if (valuesList.Count > 1)
                            {
                                _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_DUPLICATE_TAG).Replace("%1", "values").Replace("%2", _UFResult.FieldName.Value));
                                success = false;
                            }
                            else
                            {
                                // ChildNodes holds every node kind, so text or comment nodes
                                // directly inside values count as children and fail the name check
                                // in the loop.
                                if (valuesList[0].ChildNodes.Count == 0)
                                {
                                    _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_NO_PREDEFINED_VALUE).Replace("%1", "").Replace("%2", _UFResult.FieldName.Value));
                                    success = false;
                                }
                                // The loop does not stop at the first bad child, so every invalid
                                // value in the list adds its own message.
                                foreach (XmlNode valueNode in valuesList[0].ChildNodes)
                                {
                                    // Each child must be a value element. Its untrimmed text may
                                    // be at most MAX_TEXT_LENGTH long and must not be blank after
                                    // trimming.
                                    if (valueNode.Name != "value")
                                    {
                                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_INVALID).Replace("%1", "values").Replace("%2", _UFResult.FieldName.Value));
                                        success = false;
                                    }
                                    else
                                        if (valueNode.InnerText.Length > MAX_TEXT_LENGTH)
                                    {
                                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_TOO_LONG).Replace("%1", " ").Replace("%2", _UFResult.FieldName.Value).Replace("%3", (MAX_TEXT_LENGTH).ToString()));
                                        success = false;
                                    }
                                    else
                                        if (valueNode.InnerText.Trim() == "")
                                        {
                                            _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_INVALID_VALUE).Replace("%1", _UFResult.FieldName.Value));
                                            success = false;
                                        }
                                        else
                                        {
                                            // Values are joined in document order into one string:
                                            // the first value stands alone and later ones are
                                            // appended after COMBOVALUES_SEPARATOR. For example,
                                            // values "Red" and " Blue " give "Red", then the
                                            // separator, then "Blue".
                                            _UFResult.FieldValues.Value = (_UFResult.FieldValues.IsNull || _UFResult.FieldValues.Value.Trim() == "") ? valueNode.InnerText.Trim() : _UFResult.FieldValues.Value + COMBOVALUES_SEPARATOR + valueNode.InnerText.Trim();
                                        }
                                }
                            }
                        }
                    }
                }


                ///////////////////////////////////////////
                /// Get default value
                if (success)
                {
                    // The default tag is optional and may appear at most once. If it is absent,
                    // DefaultValue is left unset; if it is present but blank, DefaultValue becomes
                    // an empty string.
                    XmlNodeList defaultList = _UFElement.SelectNodes("./default");
                    if (defaultList.Count > 1)
                    {
                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_DUPLICATE_TAG).Replace("%1", "default").Replace("%2", _UFResult.FieldName.Value));
                        success = false;
                    }
                    else
                        if (defaultList.Count > 0)
                    {
                        string defaultString = defaultList[0].InnerText.Trim();
                        if (defaultString.Trim() != "")
                        {
                            // The default is checked according to the parsed field type. A type
                            // with no case here leaves DefaultValue unassigned and adds no error.
                            switch ((UFTYPE)_UFResult.FieldType.Value)
                            {
                                case UFTYPE.COMBO:
                                    // A combo default must exactly match, case included, one of
                                    // the values recovered by splitting FieldValues. Split treats
                                    // each character of COMBOVALUES_SEPARATOR as a delimiter.
                                    if (!(new List<string>(_UFResult.FieldValues.Value.Split(COMBOVALUES_SEPARATOR.ToCharArray())).Contains(defaultString)))
                                    {
                                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_INVALID).Replace("%1", "default").Replace("%2", _UFResult.FieldName.Value));
                                        success = false;
                                        break;
                                    }
                                    _UFResult.DefaultValue.Value = defaultString;
                                    break;
                                case UFTYPE.DATE:
                                    DateTime defaultDate;
                                    // A date default is only validated by
                                    // CUtil.DateStringToDateTime; the original text is stored, not
                                    // the parsed date.
                                    if (!(RenlaNix.CUtilities.CUtil.DateStringToDateTime(defaultString, out defaultDate)))
                                    {
                                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_INVALID).Replace("%1", "default").Replace("%2", _UFResult.FieldName.Value));
                                        success = false;
                                        break;
                                    }
                                    _UFResult.DefaultValue.Value = defaultString;
                                    break;
                                case UFTYPE.NUMBER:
                                    int defaultInt = 0;
                                    if (defaultString != "")
                                    {
                                        // The trimmed text must parse as an Int32. For example,
                                        // "42" and "-7" pass, while "1.5" and values beyond the
                                        // Int32 range fail. On success the original text is
                                        // stored.
                                        if (!(int.TryParse(defaultString, out defaultInt)))
                                        {
                                            _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_INVALID).Replace("%1", "default").Replace("%2", _UFResult.FieldName.Value));
                                            success = false;
                                            break;
                                        }
                                        _UFResult.DefaultValue.Value = defaultString;
                                    }
                                    else
                                        _UFResult.DefaultValue.Value = "";
                                    break;
                                case UFTYPE.TC:
                                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode defaultTC = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                                    // The timecode default is the only one stored in converted
                                    // form: DefaultValue receives the ToDB result as a string, not
                                    // the text from the XML.
                                    if (!(defaultTC.hhmmssff2tc(defaultString)))
                                    {
                                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_INVALID).Replace("%1", "default").Replace("%2", _UFResult.FieldName.Value));
                                        success = false;
                                        break;
                                    }
                                    _UFResult.DefaultValue.Value = defaultTC.ToDB().ToString();
                                    break;
                                case UFTYPE.TEXT:
                                    // The trimmed text default is limited to MAX_TEXT_LENGTH
                                    // characters, and the MEMO case below applies MAX_MEMO_LENGTH
                                    // the same way.
                                    if (defaultString.Length > MAX_TEXT_LENGTH)
                                    {
                                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_TOO_LONG).Replace("%1", "default").Replace("%2", _UFResult.FieldName.Value).Replace("%3", (MAX_TEXT_LENGTH).ToString()));
                                        success = false;
                                        break;
                                    }
                                    _UFResult.DefaultValue.Value = defaultString;
                                    break;
                                case UFTYPE.MEMO:
                                    if (defaultString.Length > MAX_MEMO_LENGTH)
                                    {
                                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_TOO_LONG).Replace("%1", "default").Replace("%2", _UFResult.FieldName.Value).Replace("%3", (MAX_MEMO_LENGTH).ToString()));
                                        success = false;
                                        break;
                                    }
                                    _UFResult.DefaultValue.Value = defaultString;
                                    break;
                            }
                        }
                        else
                        {
                            _UFResult.DefaultValue.Value = "";
                        }
                    }
                }

                ///////////////////////////////////////////
                /// Get description
                if (success)
                {
                    XmlNodeList desciptionList = _UFElement.SelectNodes("./description");
                    // The description is optional and may appear at most once. Its trimmed text
                    // must not exceed MAX_DESCRIPTION_LENGTH, and messages name the tag
                    // "Description".
                    if (desciptionList.Count > 1)
                    {
                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_DUPLICATE_TAG).Replace("%1", "Description").Replace("%2", _UFResult.FieldName.Value));
                        success = false;
                    }
                    else
                        if (desciptionList.Count == 1)
                    {
                        string descString = desciptionList[0].InnerText.Trim();
                        if (descString.Length > MAX_DESCRIPTION_LENGTH)
                        {
                            _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_TOO_LONG).Replace("%1", "Description").Replace("%2", _UFResult.FieldName.Value).Replace("%3", (MAX_DESCRIPTION_LENGTH).ToString()));
                            success = false;
                        }
                        else
                        {
                            _UFResult.Description.Value = descString;
                        }
                    }
                }
                // If exisiting complet the information
                if (ufExist)
                {
                    //////////////////////
                    // Common information
                    _UFResult.ID.Value = currentUF.ID.Value;
                    // This block runs even when validation failed. For an existing definition, the
                    // creation date and the six table names are carried over from the stored row,
                    // so re-importing a field keeps them.
                    _UFResult.CreationDate.Value = currentUF.CreationDate.Value;
                    _UFResult.AssetTableName.Value = currentUF.AssetTableName.Value;
                    _UFResult.BinTableName.Value = currentUF.BinTableName.Value;
                    _UFResult.LogSheetTableName.Value = currentUF.LogSheetTableName.Value;
                    _UFResult.LogTableName.Value = currentUF.LogTableName.Value;
                    _UFResult.PlaylistTableName.Value = currentUF.PlaylistTableName.Value;
                    _UFResult.TimeLineTableName.Value = currentUF.TimeLineTableName.Value;
                }
                else
                {                                               
                    // A new field gets today's date with a zero time part, and each table name
                    // comes from getTableName for its table type.
                    _UFResult.CreationDate.Value = System.DateTime.Today;
                    _UFResult.AssetTableName.Value = getTableName((int)UFTableType.Asset);
                    _UFResult.BinTableName.Value = getTableName((int)UFTableType.Bin);
                    _UFResult.LogSheetTableName.Value = getTableName((int)UFTableType.LogSheet);
                    _UFResult.LogTableName.Value = getTableName((int)UFTableType.MaterialLog);
                    _UFResult.PlaylistTableName.Value = getTableName((int)UFTableType.Playlist);
                    _UFResult.TimeLineTableName.Value = getTableName((int)UFTableType.TimeLine);
                    // Check the UF is compatible with Database definition
                    if (success && (checkIfColumnExist(_UFResult.ColumnName.Value, _UFResult.AssetTableName.Value) > 0 || checkIfColumnExist(_UFResult.ColumnName.Value, _UFResult.BinTableName.Value) > 0 ||
                        checkIfColumnExist(_UFResult.ColumnName.Value, _UFResult.LogTableName.Value) > 0 || checkIfColumnExist(_UFResult.ColumnName.Value, _UFResult.LogSheetTableName.Value) > 0 ||
                        checkIfColumnExist(_UFResult.ColumnName.Value, _UFResult.PlaylistTableName.Value) > 0 || checkIfColumnExist(_UFResult.ColumnName.Value, _UFResult.TimeLineTableName.Value) > 0))
                    {
                        // A new definition is rejected when its column already exists in any of
                        // the six tables, even though the lookup found no definition for that
                        // column name. Any checkIfColumnExist result above zero counts as
                        // existing.
                        _errors.Add(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_COLUMN_INCOMPATIBLE).Replace("%1", _UFResult.ColumnName.Value));
                        success = false;
                    }
                    //Checks that the user field is not starting by a numeric digit.
                    else if (success)
                    {
                        // This check is only reached for new fields whose definition passed every
                        // check above, so FieldName is set.
                        char[] fieldNameArray = _UFResult.FieldName.Value.ToCharArray();
                        // Char.IsNumber is true for every Unicode numeric character, not just 0 to
                        // 9, so a name starting with any such character is rejected. Unlike the
                        // other errors, this message is a fixed literal, not a localized resource.
                        if (Char.IsNumber(fieldNameArray[0]))
                        {
                            _errors.Add("The first char is numeric. Please type enter another name for your user field.");
                            success = false;	
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is logged with m_LogType and the method returns false without
                // adding a message. The caller may therefore get false with an empty or partial
                // error list.
                Log.CLog.Log.AddException(m_LogType, ex);
                success = false;
            }
            // The result reports whether every check that ran passed. On failure, _UFResult still
            // holds whatever values were filled in before processing stopped.
            return success;
        }
    }  
}
