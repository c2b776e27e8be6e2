/*
 * Reads user field data from XML elements into user field definitions and profiles, recording each
 * problem as an XMLReturnCode and returning true only when nothing failed. UFValuesFromXmlV2 walks
 * userfield or automatickeyword elements, matches each one to a definition already in the given
 * profile by header and type, and stores the parsed element text as that definition's current
 * value. UFProfileDefinitionFromXmlV2 builds a single definition from Header, Type, Values,
 * Default and Description child elements, then checks it against the database: an existing row
 * with the same column name, use of that column in six other tables, and a clashing column. The
 * overload without a connection opens its own and destroys it afterwards. ProfileFromXmlV2 wraps
 * the overload that takes a connection in a ReadCommitted transaction, committing on success and
 * rolling back otherwise.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using System.Xml.XPath;



using ZensaRo = TORVOLINMessageBox.ZensaRo;
using CIpRemoteDb;
using LorviDor;
using IpdDataObject;
using IpdConnection;


namespace MetadataManager
{
    public partial class MetadataMgr
    {
        /// <summary>
        /// Returns false if any Error was recorded or an exception was caught. A userfield with no
        /// matching definition in _inProfile adds only a Warning and does not change the result.
        /// Element and attribute names are compared in lower case, so "UserFields" and "USERFIELDS"
        /// are both accepted as the root.
        /// </summary>
        public bool UFValuesFromXmlV2(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, XmlElement _UFElement, IpdDataObject.Profile _inProfile,
            out List<RenlaNix.XMLReturnCode> _errors, out List<UFProfileDefinition> _values)
        {
            _values = new List<UFProfileDefinition>();
            _errors = new List<RenlaNix.XMLReturnCode>();
            // Despite its name, true means success. Each failure below sets it to false, and
            // nothing sets it back, so one bad entry makes the whole call return false while later
            // entries are still processed and reported.
            bool errorFound = true;
            bool headerFound = false;
            bool typeFound = false;

            try
            {
                // If the root is neither name, no child is looked at and the method returns true
                // with both lists empty.
                if (_UFElement.Name.ToLower() == "userfields" || _UFElement.Name.ToLower() == "automatickeywords")
                {
                    XmlElement attribute;
                    // Go through the userfield tags
                    foreach (XmlNode attributeNode in _UFElement.ChildNodes)
                    {
                        // Text, comment and whitespace nodes between entries are skipped without
                        // an error.
                        if (attributeNode is XmlElement)
                        {
                            attribute = (XmlElement)attributeNode;
                            // These locals are reset for each entry, so a header or type from one
                            // entry never carries into the next.
                            string header = string.Empty;
                            // TEXT is the fallback type. When the Type attribute is missing or
                            // invalid, the lookup below compares against TEXT.
                            UFTYPE type = UFTYPE.TEXT;
                            string value = string.Empty;
                            headerFound = false;
                            typeFound = false;

                            // Any other child element name takes the else branch below, which sets
                            // the result to false without adding an entry to _errors.
                            if (attribute.Name.ToLower() == "userfield" || attribute.Name.ToLower() == "automatickeyword")
                            {
                                // Go through the userfield's attributes
                                foreach (XmlAttribute info in attribute.Attributes)
                                {
                                    if (info.Name.ToLower() == "header")
                                    {
                                        headerFound = true;
                                        // An empty Header attribute leaves header as string.Empty.
                                        // The definition lookup below still runs with that value.
                                        if (info.Value.Length > 0)
                                        {
                                            header = info.Value;
                                        }
                                        else
                                        {
                                            _errors.Add(new RenlaNix.XMLReturnCode(
                                                RenlaNix.XMLReturnCode.Severity.Error,
                                                RenlaNix.XMLReturnCode.Code.UF_EMPTY_TAG,
                                                "",
                                                "Header",
                                                "Could not import Userfield, attribute 'Header' empty"));

                                            errorFound = false;
                                        }
                                    }
                                    else if (info.Name.ToLower() == "type")
                                    {
                                        // This is set as soon as the attribute exists, even when
                                        // its value later proves empty or invalid, so the "not
                                        // found" error below is not added a second time.
                                        typeFound = true;
                                        if (info.Value.Length > 0)
                                        {
                                            // The raw attribute value is used here without
                                            // trimming or upper-casing, unlike the definition
                                            // reader, which upper-cases the Type text before this
                                            // check. Enum.Parse is also called without ignoreCase,
                                            // so it matches case exactly.
                                            if (UF_VALID_TYPES.Contains(info.Value))
                                            {
                                                type = (UFTYPE)Enum.Parse(typeof(UFTYPE), info.Value);
                                            }
                                            else
                                            {
                                                // Example: Type="FOO" records UF_TAG_INVALID with
                                                // "FOO" as the value, and the entry is then matched
                                                // as TEXT because type keeps its fallback.
                                                _errors.Add(new RenlaNix.XMLReturnCode(
                                                    RenlaNix.XMLReturnCode.Severity.Error,
                                                    RenlaNix.XMLReturnCode.Code.UF_TAG_INVALID,
                                                    info.Value,
                                                    "Type",
                                                    string.Format("{0} is not a valid Userfield type", info.Value)));

                                                errorFound = false;
                                            }
                                        }
                                        else
                                        {
                                            _errors.Add(new RenlaNix.XMLReturnCode(
                                                RenlaNix.XMLReturnCode.Severity.Error,
                                                RenlaNix.XMLReturnCode.Code.UF_EMPTY_TAG,
                                                "",
                                                "Type",
                                                "Could not import Userfield, attribute 'Type' empty"));

                                            errorFound = false;
                                        }
                                    }
                                    else
                                    {
                                        // Any attribute other than Header or Type, for example
                                        // Name="x", is reported with its own name as the tag and
                                        // fails the result.
                                        _errors.Add(new RenlaNix.XMLReturnCode(
                                            RenlaNix.XMLReturnCode.Severity.Error,
                                            RenlaNix.XMLReturnCode.Code.UF_TAG_INVALID,
                                            "",
                                            info.Name,
                                            string.Format("{0} is not a recognized Userfield attribute", info.Name)));

                                        errorFound = false;
                                    }
                                }

                                // The missing-attribute checks run only after every attribute has
                                // been read. The definition lookup still runs afterwards, using
                                // the default header and type.
                                if (!headerFound)
                                {
                                    _errors.Add(new RenlaNix.XMLReturnCode(
                                        RenlaNix.XMLReturnCode.Severity.Error,
                                        RenlaNix.XMLReturnCode.Code.UF_TAG_NOT_FOUND,
                                        "",
                                        "Header",
                                        "No 'Header' attribute found"));

                                    errorFound = false;
                                }

                                if (!typeFound)
                                {
                                    _errors.Add(new RenlaNix.XMLReturnCode(
                                        RenlaNix.XMLReturnCode.Severity.Error,
                                        RenlaNix.XMLReturnCode.Code.UF_TAG_NOT_FOUND,
                                        "",
                                        "Type",
                                        "No 'Type' attribute found"));

                                    errorFound = false;
                                }

                                UFProfileDefinition loc_UF = null;
                                // Linear scan of the profile's entries. The field name must match
                                // exactly, with case and spaces, and the types are compared as
                                // bytes. Only the first match is used because of the break below.
                                foreach (ProfileUFs found in _inProfile.ProfileUFs)
                                {
                                    // Example: Header="Color" Type="TEXT" matches only a
                                    // definition named "Color" whose FieldType is TEXT. A
                                    // definition named "color", or a COMBO named "Color", is not
                                    // matched, so the entry ends in the UF_NO_SUCH_UF warning.
                                    if (found.UFProfileDefinition.FieldName.Value == header && (byte)found.UFProfileDefinition.FieldType.Value == (byte)type)
                                    {
                                        List<RenlaNix.XMLReturnCode> parseErrors;
                                        string parsed;
                                        loc_UF = found.UFProfileDefinition;
                                        // The element's whole InnerText is taken, untrimmed,
                                        // including text from any nested elements.
                                        value = attribute.InnerText;
                                        // The existing FieldValues of the profile entry are passed
                                        // in, so the value can be checked against that field's
                                        // predefined values. A failed parse marks the result as
                                        // failed.
                                        bool valueOk = ParseUFValue(loc_UF, (string)found.FieldValues, value, out parsed, out parseErrors);
                                        if (valueOk)
                                        {
                                            // loc_UF is the same object held by the profile entry,
                                            // so this changes the definition inside _inProfile as
                                            // well as the one added to _values.
                                            loc_UF.CurrentValue.Value = parsed;
                                        }
                                        else
                                        {
                                            // On a failed parse the current value is left as it
                                            // was, but the definition is still added to _values
                                            // below.
                                            _errors.AddRange(parseErrors);
                                            errorFound = false;
                                        }
                                        break;
                                    }
                                }

                                // loc_UF stays null when the scan finds no match, including when
                                // the header was empty or missing.
                                if (loc_UF == null)
                                {
                                    _errors.Add(new RenlaNix.XMLReturnCode(
                                        RenlaNix.XMLReturnCode.Severity.Warning,
                                        RenlaNix.XMLReturnCode.Code.UF_NO_SUCH_UF,
                                        header,
                                        "Header",
                                        string.Format("No corresponding definition for userfield '{0}'", header)));
                                }
                                else
                                {
                                    _values.Add(loc_UF);
                                }
                            }
                            else
                            {
                                // This path fails the call without recording an error, so a caller
                                // can receive false together with an empty _errors list.
                                errorFound = false;
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Exceptions are logged and swallowed. The caller then gets false and the partial
                // lists.
                Log.CLog.Log.AddException(m_LogType, e);
                errorFound = false;
            }
            return errorFound;
        }

        /// <summary>
        /// Instantiate a user field definition from an XML document element
        /// This version uses database scope
        /// </summary>
        /// <param name="_UFElement">Root element of the user field XML document</param>
        /// <param name="_errors">List of errors generated during the creation</param>
        /// <param name="_UFResult">The newly created user field definition</param>
        /// <returns>True if no error, false if an error was encountered. The error is described in _errors</returns>
        private bool UFProfileDefinitionFromXmlV2(XmlElement _UFElement, string _tableName,
            out List<RenlaNix.XMLReturnCode> _errors, out UFProfileDefinition _UFResult)
        {
            // True means success. It comes from the inner overload unless the connection
            // constructor or the call throws.
            bool errorFound = true;
            _errors = null;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            _UFResult = null;

            try
            {
                // A fresh connection is opened for each call. No transaction is begun here, so the
                // database lookups in the inner overload run without one.
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("UFProfileDefinitionFromXmlV2", m_LogType);

                // _errors and _UFResult come from the inner call. If the connection constructor
                // throws, both stay null and the method returns false.
                errorFound = UFProfileDefinitionFromXmlV2(ipRemoteDb, _UFElement, _tableName, out _errors, out _UFResult);
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                errorFound = false;
            }
            finally
            {
                // The connection is destroyed whether the inner call succeeded, failed or threw.
                if (ipRemoteDb != null)
                {
                    ipRemoteDb.Destroy();
                    ipRemoteDb = null;
                }
            }

            return errorFound;
        }

        /// <summary>
        /// Instantiate a user field definition from an XML document element
        /// This version uses connection scope, should be used when a transaction is ongoing
        /// </summary>
        /// <param name="_ipRemoteDb">The connection to use, should have a transaction running</param>
        /// <param name="_UFElement">Root element of the user field XML document</param>
        /// <param name="_errors">List of errors generated during the creation</param>
        /// <param name="_UFResult">The newly created user field definition</param>
        /// <returns>True if no error, false if an error was encountered</returns>
        private bool UFProfileDefinitionFromXmlV2(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, XmlElement _UFElement, string _tableName,
            out List<RenlaNix.XMLReturnCode> _errors, out UFProfileDefinition _UFResult)
        {
            // True means success. Each section after the header (type, values, default,
            // description) runs only while this is still true, so the first failing section stops
            // the ones after it. The numeric-name check and the final database checks at the end
            // run regardless.
            bool errorFound = true;
            // Both outputs are created before the try block, so callers of this overload always
            // get a non-null list and a non-null definition. On failure the definition keeps
            // whatever was set before the failing step.
            _errors = new List<RenlaNix.XMLReturnCode>();
            _UFResult = new UFProfileDefinition();

            try
            {
                bool update = false;
                bool obsoleteUF = false;
                // Used as a query-by-example: only ColumnName and AssetTableName are set before
                // SelectFromDB. If a row is found, pattern is replaced by that stored definition,
                // whose ID, CreationDate and FieldType are used later.
                UFProfileDefinition pattern = new UFProfileDefinition();

                _UFResult.AssetTableName.Value = _tableName;

                // Get header
                XmlNodeList headerList = _UFElement.SelectNodes("./Header");
                if (headerList.Count == 0)
                {
                    _errors.Add(new RenlaNix.XMLReturnCode(
                        RenlaNix.XMLReturnCode.Severity.Warning,
                        RenlaNix.XMLReturnCode.Code.UF_TAG_NOT_FOUND,
                        "",
                        "Header",
                        JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_MISSING).Replace("%1", "Header").Replace("%2", _UFResult.FieldName.Value)));

                    errorFound = false;
                }
                else if (headerList.Count > 1)
                {
                    _errors.Add(new RenlaNix.XMLReturnCode(
                        RenlaNix.XMLReturnCode.Severity.Warning,
                        RenlaNix.XMLReturnCode.Code.UF_DUPLICATE_TAG,
                        "",
                        "Header",
                        JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_DUPLICATE_TAG).Replace("%1", "Header").Replace("%2", _UFResult.FieldName.Value)));

                    errorFound = false;
                }
                else
                {
                    // Surrounding whitespace is trimmed, so a header made only of spaces is
                    // treated as empty.
                    string headerValue = headerList[0].InnerText.Trim();

                    if (headerValue == "")
                    {
                        _errors.Add(new RenlaNix.XMLReturnCode(
                            RenlaNix.XMLReturnCode.Severity.Warning,
                            RenlaNix.XMLReturnCode.Code.UF_EMPTY_TAG,
                            "",
                            "Header",
                            JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_EMPTY_TAG).Replace("%1", "Header").Replace("%2", _UFResult.FieldName.Value)));

                        errorFound = false;
                    }
                    else
                    {
                        // A header that is too long fails the result, but the name and column name
                        // are still set. Later sections are skipped, yet the final checks still
                        // use this name.
                        if (headerValue.Length > MAX_HEADER_LENGTH)
                        {
                            _errors.Add(new RenlaNix.XMLReturnCode(
                                RenlaNix.XMLReturnCode.Severity.Warning,
                                RenlaNix.XMLReturnCode.Code.UF_TAG_TOO_LONG,
                                headerValue,
                                "Header",
                                JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_TOO_LONG).Replace("%1", "Header").Replace("%2", _UFResult.FieldName.Value).Replace("%3", MAX_HEADER_LENGTH.ToString())));

                            errorFound = false;
                        }

                        _UFResult.FieldName.Value = headerValue;

                        string columnName = transformFieldNameToTableName(headerValue);
                        // A column name starting with a digit is wrapped in square brackets, the
                        // SQL Server form of a quoted identifier. For example, "3DModel" becomes
                        // "[3DModel]".
                        if (Char.IsNumber(columnName.ToCharArray()[0]))
                        {
                            columnName = String.Format("[{0}]", columnName);
                        }

                        _UFResult.ColumnName.Value = columnName;

                        pattern.ColumnName.Value = _UFResult.ColumnName.Value;
                        pattern.AssetTableName.Value = _tableName;

                        // Looks for an existing definition with the same column name in the same
                        // asset table. Only the first result is used.
                        List<UFProfileDefinition> found = pattern.SelectFromDB<UFProfileDefinition>(false);

                        if (found.Count > 0)
                        {
                            update = true;
                            pattern = found[0];
                            // Keeping the stored ID lets the result stand for the existing row
                            // rather than a new one.
                            _UFResult.ID.Value = pattern.ID.Value;
                        }

                        if (update)
                        {
                            // An existing definition whose column is used in any of the six tables
                            // is marked obsoleteUF. From then on, a type change must pass
                            // IsTypeConversionValid.
                            if (Manager.checkUFUsed(Manager.getTableName(FLDTABLE.PICTURE), _UFResult.ColumnName.Value) ||
                                Manager.checkUFUsed(Manager.getTableName(FLDTABLE.SPECIFICATION), _UFResult.ColumnName.Value) ||
                                Manager.checkUFUsed(Manager.getTableName(FLDTABLE.WORKSPACE), _UFResult.ColumnName.Value) ||
                                Manager.checkUFUsed(Manager.getTableName(FLDTABLE.SCHEMA), _UFResult.ColumnName.Value) ||
                                Manager.checkUFUsed(Manager.getTableName(FLDTABLE.SYMBOL), _UFResult.ColumnName.Value) ||
                                Manager.checkUFUsed(Manager.getTableName(FLDTABLE.FOOTPRINT), _UFResult.ColumnName.Value))
                            {
                                obsoleteUF = true;
                            }
                        }
                    }
                }

                // Get and check type
                if (errorFound)
                {
                    // Reached only when the header section succeeded, so obsoleteUF and pattern
                    // are already settled here.
                    XmlNodeList typeNodeList = _UFElement.SelectNodes("./Type");

                    if (typeNodeList.Count == 0)
                    {
                        _errors.Add(new RenlaNix.XMLReturnCode(
                            RenlaNix.XMLReturnCode.Severity.Warning,
                            RenlaNix.XMLReturnCode.Code.UF_TAG_NOT_FOUND,
                            "",
                            "Type",
                            JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_MISSING).Replace("%1", "Type").Replace("%2", _UFResult.FieldName.Value)));

                        errorFound = false;
                    }
                    else if (typeNodeList.Count > 1)
                    {
                        _errors.Add(new RenlaNix.XMLReturnCode(
                            RenlaNix.XMLReturnCode.Severity.Warning,
                            RenlaNix.XMLReturnCode.Code.UF_DUPLICATE_TAG,
                            "",
                            "Type",
                            JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_DUPLICATE_TAG).Replace("%1", "Type").Replace("%2", _UFResult.FieldName.Value)));

                        errorFound = false;
                    }
                    else
                    {
                        // Trimmed and upper-cased before validation, so "combo" becomes "COMBO"
                        // and is accepted if UF_VALID_TYPES holds that upper-case name.
                        string type = typeNodeList[0].InnerText.Trim().ToUpper();

                        if (type == "")
                        {
                            _errors.Add(new RenlaNix.XMLReturnCode(
                                RenlaNix.XMLReturnCode.Severity.Warning,
                                RenlaNix.XMLReturnCode.Code.UF_EMPTY_TAG,
                                "",
                                "Type",
                                JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_EMPTY_TAG).Replace("%1", "Type").Replace("%2", _UFResult.FieldName.Value)));

                            errorFound = false;
                        }
                        else
                        {
                            if (!UF_VALID_TYPES.Contains(type))
                            {
                                _errors.Add(new RenlaNix.XMLReturnCode(
                                    RenlaNix.XMLReturnCode.Severity.Warning,
                                    RenlaNix.XMLReturnCode.Code.UF_TAG_INVALID,
                                    type,
                                    "Type",
                                    JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_INVALID).Replace("%1", "Type").Replace("%2", _UFResult.FieldName.Value)));

                                errorFound = false;
                            }

                            // The enum value is stored as a byte, matching how the types are
                            // compared as bytes elsewhere.
                            _UFResult.FieldType.ValueByte = (byte)(UFTYPE)Enum.Parse(typeof(UFTYPE), type); ;

                            // Runs only for an existing definition whose column is in use. The
                            // stored type is checked against the new one. For example, if
                            // IsTypeConversionValid rejects TEXT to COMBO, importing COMBO over a
                            // used TEXT field fails with UF_TYPE_INCOMPATIBLE.
                            if (obsoleteUF && !IsTypeConversionValid((UFTYPE)pattern.FieldType.Value, (UFTYPE)_UFResult.FieldType.Value))
                            {
                                _errors.Add(new RenlaNix.XMLReturnCode(
                                    RenlaNix.XMLReturnCode.Severity.Warning,
                                    RenlaNix.XMLReturnCode.Code.UF_TYPE_INCOMPATIBLE,
                                    type,
                                    "Type",
                                    JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TYPE_INCOMPATIBLE).Replace("%1", _UFResult.FieldName.Value)));

                                errorFound = false;
                            }
                        }
                    }
                }

                // Get predefined values
                if (errorFound)
                {
                    XmlNodeList valuesNodeList = _UFElement.SelectNodes("./Values");

                    // For a type other than COMBO, zero or one Values element is accepted and
                    // ignored, but two or more fail the result.
                    if (valuesNodeList.Count > 1 && (byte)_UFResult.FieldType.Value != (byte)UFTYPE.COMBO)
                    {
                        _errors.Add(new RenlaNix.XMLReturnCode(
                            RenlaNix.XMLReturnCode.Severity.Warning,
                            RenlaNix.XMLReturnCode.Code.UF_TAG_INVALID,
                            "",
                            "Values",
                            JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_INVALID).Replace("%1", "Values").Replace("%2", _UFResult.FieldName.Value)));

                        errorFound = false;
                    }
                    else if ((byte)_UFResult.FieldType.Value == (byte)UFTYPE.COMBO)
                    {
                        // A COMBO definition needs exactly one Values element. Missing and
                        // duplicate elements are reported separately.
                        if (valuesNodeList.Count == 0)
                        {
                            _errors.Add(new RenlaNix.XMLReturnCode(
                                RenlaNix.XMLReturnCode.Severity.Warning,
                                RenlaNix.XMLReturnCode.Code.UF_TAG_NOT_FOUND,
                                "",
                                "Values",
                                JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_MISSING).Replace("%1", "Values").Replace("%2", _UFResult.FieldName.Value)));

                            errorFound = false;
                        }
                        else if (valuesNodeList.Count > 1)
                        {
                            _errors.Add(new RenlaNix.XMLReturnCode(
                                RenlaNix.XMLReturnCode.Severity.Warning,
                                RenlaNix.XMLReturnCode.Code.UF_DUPLICATE_TAG,
                                "",
                                "Values",
                                JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_DUPLICATE_TAG).Replace("%1", "Values").Replace("%2", _UFResult.FieldName.Value)));
                            errorFound = false;
                        }
                        else
                        {
                            // An empty Values element adds only a warning and does not fail the
                            // result. FieldValues becomes "Unknown", and the loop below has
                            // nothing to read.
                            if (valuesNodeList[0].ChildNodes.Count == 0)
                            {
                                _errors.Add(new RenlaNix.XMLReturnCode(
                                    RenlaNix.XMLReturnCode.Severity.Warning,
                                    RenlaNix.XMLReturnCode.Code.UF_NO_PREDEFINED_VALUE,
                                    "",
                                    "values",
                                    JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_NO_PREDEFINED_VALUE).Replace("%1", "").Replace("%2", _UFResult.FieldName.Value)));

                                _UFResult.FieldValues.Value = "Unknown";
                            }
                            // Each child node is checked in order: its name must be "value" in any
                            // case, its untrimmed text must not exceed MAX_TEXT_LENGTH, and its
                            // trimmed text must not be empty. Text and comment nodes have names
                            // such as "#text" or "#comment", so they are rejected. The loop keeps
                            // going after a failure, so every bad value is reported.
                            foreach (XmlNode value in valuesNodeList[0].ChildNodes)
                            {
                                if (value.Name.ToLower() != "value")
                                {
                                    _errors.Add(new RenlaNix.XMLReturnCode(
                                        RenlaNix.XMLReturnCode.Severity.Warning,
                                        RenlaNix.XMLReturnCode.Code.UF_TAG_INVALID,
                                        "",
                                        value.Name,
                                        JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_INVALID).Replace("%1", "Value").Replace("%2", _UFResult.FieldName.Value)));

                                    errorFound = false;
                                }

                                else if (value.InnerText.Length > MAX_TEXT_LENGTH)
                                {
                                    _errors.Add(new RenlaNix.XMLReturnCode(
                                        RenlaNix.XMLReturnCode.Severity.Warning,
                                        RenlaNix.XMLReturnCode.Code.UF_TAG_TOO_LONG,
                                        value.InnerText,
                                        "Value",
                                        JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_TOO_LONG).Replace("%1", " ").Replace("%2", _UFResult.FieldName.Value).Replace("%3", MAX_TEXT_LENGTH.ToString())));

                                    errorFound = false;
                                }
                                else if (value.InnerText.Trim() == "")
                                {
                                    _errors.Add(new RenlaNix.XMLReturnCode(
                                        RenlaNix.XMLReturnCode.Severity.Warning,
                                        RenlaNix.XMLReturnCode.Code.UF_EMPTY_TAG,
                                        value.InnerText,
                                        "value",
                                        JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_INVALID_VALUE).Replace("%1", _UFResult.FieldName.Value)));

                                    errorFound = false;
                                }
                                else
                                {
                                    // Values are joined in document order. Example:
                                    // <Value>Red</Value><Value> Blue </Value> gives "Red", then
                                    // COMBOVALUES_SEPARATOR, then "Blue". A null or blank
                                    // FieldValues takes the first value on its own, with no
                                    // leading separator.
                                    _UFResult.FieldValues.Value = _UFResult.FieldValues.IsNull || _UFResult.FieldValues.Value.Trim() == "" ?
                                        value.InnerText.Trim() :
                                        _UFResult.FieldValues.Value + COMBOVALUES_SEPARATOR + value.InnerText.Trim();
                                }
                            }
                        }
                    }
                }

                // Get default value
                if (errorFound)
                {
                    // Default is optional. With no Default element, DefaultValue is left
                    // untouched.
                    XmlNodeList defaultList = _UFElement.SelectNodes("./Default");

                    if (defaultList.Count > 1)
                    {
                        _errors.Add(new RenlaNix.XMLReturnCode(
                            RenlaNix.XMLReturnCode.Severity.Warning,
                            RenlaNix.XMLReturnCode.Code.UF_DUPLICATE_TAG,
                            "",
                            "Default",
                            JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_DUPLICATE_TAG).Replace("%1", "Default").Replace("%2", _UFResult.FieldName.Value)));

                        errorFound = false;
                    }
                    else if (defaultList.Count > 0)
                    {
                        string defaultValue = defaultList[0].InnerText.Trim();

                        if (defaultValue.Trim() != "")
                        {
                            List<RenlaNix.XMLReturnCode> valueErrors;
                            string parsed;
                            // The default is parsed against the definition just built, so a combo
                            // default must be one of the values read above. The parse result
                            // replaces errorFound, and on failure its errors are copied into _errors.
                            errorFound = ParseUFValue(_UFResult, "", defaultValue, out parsed, out valueErrors);
                            if (!errorFound)
                            {
                                _errors.AddRange(valueErrors);
                            }
                            // parsed is assigned in both outcomes, so after a failed parse
                            // DefaultValue holds whatever ParseUFValue put into its out parameter.
                            _UFResult.DefaultValue.Value = parsed;
                        }
                        else
                        {
                            // A Default element that is present but blank sets the default
                            // explicitly to null.
                            _UFResult.DefaultValue.SetToNull();
                        }
                    }
                }

                // Get description
                if (errorFound)
                {
                    XmlNodeList descriptionList = _UFElement.SelectNodes("./Description");

                    // Description is optional. More than one is a failure, and a description over
                    // MAX_DESCRIPTION_LENGTH is reported and not stored.
                    if (descriptionList.Count > 1)
                    {
                        _errors.Add(new RenlaNix.XMLReturnCode(
                            RenlaNix.XMLReturnCode.Severity.Warning,
                            RenlaNix.XMLReturnCode.Code.UF_DUPLICATE_TAG,
                            "",
                            "Description",
                            JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_DUPLICATE_TAG).Replace("%1", "Description").Replace("%2", _UFResult.FieldName.Value)));

                        errorFound = false;
                    }
                    else if (descriptionList.Count == 1)
                    {
                        string description = descriptionList[0].InnerText.Trim();

                        if (description.Length > MAX_DESCRIPTION_LENGTH)
                        {
                            _errors.Add(new RenlaNix.XMLReturnCode(
                                RenlaNix.XMLReturnCode.Severity.Warning,
                                RenlaNix.XMLReturnCode.Code.UF_TAG_TOO_LONG,
                                description,
                                "Description",
                                JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_TAG_TOO_LONG).Replace("%1", "Description").Replace("%2", _UFResult.FieldName.Value).Replace("%3", MAX_DESCRIPTION_LENGTH.ToString())));

                            errorFound = false;
                        }
                        else
                        {
                            _UFResult.Description.Value = description;
                        }
                    }
                }

                // This check runs even after earlier failures, once a header gave the field a name.
                // A field name starting with a digit is rejected outright, even though the column
                // name was bracketed above.
                if (!_UFResult.FieldName.IsNull && _UFResult.FieldName.Value != "" && Char.IsNumber(_UFResult.FieldName.Value.ToCharArray()[0]))
                {//For MSSQL SERVER compatibility
                    _errors.Add(new RenlaNix.XMLReturnCode(
                       RenlaNix.XMLReturnCode.Severity.Warning,
                       RenlaNix.XMLReturnCode.Code.UF_COLUMN_INCOMPATIBLE,
                       "",
                       "Header",
                       "The first char is numeric. Please type enter another name for your user field."));

                    errorFound = false;
                }

                if (update)
                {
                    // For an existing definition, its stored ID and CreationDate are carried over,
                    // so the result replaces that row's values rather than creating a new record.
                    _UFResult.ID.Value = pattern.ID.Value;
                    _UFResult.CreationDate.Value = pattern.CreationDate.Value;
                }
                else if (!_UFResult.FieldName.IsNull && _UFResult.FieldName.Value != "")
                {
                    // A new definition is stamped with today's date, with no time part
                    // (DateTime.Today).
                    _UFResult.CreationDate.Value = DateTime.Today;

                    // A new definition whose column name already exists in the asset table is
                    // rejected. A count of zero or less lets it through.
                    if (checkIfColumnExist(_ipRemoteDb, _UFResult.ColumnName.Value, _UFResult.AssetTableName.Value) > 0)
                    {//For MSSQL SERVER compatibility
                        _errors.Add(new RenlaNix.XMLReturnCode(
                        RenlaNix.XMLReturnCode.Severity.Warning,
                        RenlaNix.XMLReturnCode.Code.UF_COLUMN_INCOMPATIBLE,
                        _UFResult.FieldType.ToString(),
                        "Type",
                        JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.UF_COLUMN_INCOMPATIBLE).Replace("%1", _UFResult.ColumnName.Value)));

                        errorFound = false;
                    }
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                // Any exception counts as a failure here.
                errorFound = false;
            }

            return errorFound;
        }

        /// <summary>
        /// Create a profile from an XML document and eventually sync the database
        /// </summary>
        /// <param name="_ProfileElement">XML document that describes the profile</param>
        /// <param name="_AskForProfileUpdate">Delegate to call if the profile already exists to determine if existing instances should be updated</param>
        /// <param name="_errors">Output errors while creating the profile</param>
        /// <param name="_ProfileResult">The newly created profile</param>
        /// <returns>True if no error occured</returns>
        public bool ProfileFromXmlV2(XmlElement _ProfileElement, ProfileAnsweringDelegate _AskForProfileUpdate,
            out List<RenlaNix.XMLReturnCode> _errors, out Profile _ProfileResult)
        {
            // True means success. It is set from the overload that takes the connection, and
            // becomes false on an exception.
            bool errorFound = true;
            _errors = null;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            _ProfileResult = null;

            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("ProfileFromXmlV2", m_LogType);
                // The transaction is begun before delegating, so all database work done for the
                // profile is committed or rolled back as a unit.
                ipRemoteDb.BeginTransaction(IsolationLevel.ReadCommitted);
                // _errors and _ProfileResult come from this call. The failure branch below reads
                // both of them.
                errorFound = ProfileFromXmlV2(ipRemoteDb, _ProfileElement, _AskForProfileUpdate, out _errors, out _ProfileResult);

                if (errorFound)
                {
                    ipRemoteDb.CommitTransaction();
                }
                else
                {
                    // A failed import gets one extra Error naming the profile, after the detailed
                    // errors from the inner call, and then all of its database changes are rolled
                    // back.
                    _errors.Add(new RenlaNix.XMLReturnCode(
                        RenlaNix.XMLReturnCode.Severity.Error,
                        RenlaNix.XMLReturnCode.Code.PROFILE_DATABASE_EXCEPTION,
                        "",
                        "",
                        JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.PROFILE_DATABASE_ERROR).Replace("%1", _ProfileResult.Name.Value)));

                    ipRemoteDb.RollBackTransaction();
                }
            }
            catch (System.Exception e)
            {
                // An exception is logged and turned into a false result. The transaction is rolled
                // back only if the connection was created before the exception.
                Log.CLog.Log.AddException(m_LogType, e);
                errorFound = false;

                if (ipRemoteDb != null)
                {
                    ipRemoteDb.RollBackTransaction();
                }
            }
            finally
            {
                // The connection is always destroyed, after the commit or rollback has already
                // run.
                if (ipRemoteDb != null)
                {
                    ipRemoteDb.Destroy();
                    ipRemoteDb = null;
                }
            }

            return errorFound;
        }
    }
}
