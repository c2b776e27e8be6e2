/*
 * Adds a user-field column for a user-field definition, and converts a profile's stored user-field
 * text into a typed value. AddColumn goes ahead only when the default column name is not already
 * present. It then derives a byte size from the field type and passes it to the suffix-table call,
 * derives a SQL column type and creates the fields, and finally stores the column name and saves
 * the definition. Each step runs only if the one before it succeeded. Exceptions are logged under
 * m_LogType instead of thrown, and outcomes travel back in ReturnCodeGeneric values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Class includes static function related to Metadata
    /// </summary>
    internal partial class MetaDataStatic : IDAMetaDataStaticInternal
    {
        #region Members

        /// <summary>
        /// Category name passed with every exception logged by the methods here.
        /// </summary>
        protected string m_LogType = "DADataObject";

        #endregion Members

        /// <summary>
        /// Get Value for Given UF Definition from UF profile
        /// </summary>
        /// <param name="_ProfileUF">UF Profile</param>
        /// <returns>value of UF Profile</returns>
        private Object GetValueForUFDefinition(IDAProfileUFs _ProfileUF)
        {
            // Stays null if a conversion throws, so a bad value yields null after the exception is
            // logged.
            Object vObj = null;
            try
            {
                switch (_ProfileUF.UFProfileDefinition.FieldType.Value)
                {
                    case CIPRemoteConstants.UFType.INTEGER:
                        // A blank or whitespace value yields null; otherwise "12" becomes 12, and
                        // non-numeric text throws into the catch below.
                        if (_ProfileUF.Value.Value.IPD_IsNullEmptyOrSpaces())
                        {
                            vObj = null;
                        }
                        else
                        {
                            vObj = Convert.ToInt32(_ProfileUF.Value.Value);
                        }
                        break;
                    case CIPRemoteConstants.UFType.DATE:
                        // A blank date becomes 1 January 1970 rather than null; other text goes
                        // through IPD_ToDateTime with false.
                        vObj = (_ProfileUF.Value.Value.IPD_IsNullEmptyOrSpaces()) ? new DateTime(1970, 1, 1) : _ProfileUF.Value.Value.IPD_ToDateTime(false);
                        break;
                    case CIPRemoteConstants.UFType.TIMECODE:
                        // A blank value or the trimmed text "8" yields boxed int 0, whereas other
                        // text is converted to a long, so callers may see either type.
                        if (_ProfileUF.Value.Value.IPD_IsNullEmptyOrSpaces() || _ProfileUF.Value.Value.Trim() == "8")
                        {
                            vObj = 0;
                        }
                        else
                        {
                            vObj = Convert.ToInt64(_ProfileUF.Value.Value);
                        }
                        break;
                    default:
                        // Other types pass the stored string through, with null turned into an
                        // empty string.
                        if (_ProfileUF.Value.Value == null)
                        {
                            vObj = "";
                        }
                        else
                        {
                            vObj = _ProfileUF.Value.Value;
                        }
                        break;
                }
            }
            catch (Exception _Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Ex);
            }
            return vObj;
        }

        #region IDAMetaDataStaticInternal Members

        /// <summary>
        /// Function to add column  for  user obejcts.
        /// </summary>
        public ReturnCodeGeneric<bool> AddColumn(IDAUFProfileDefinition _Column)
        {
            bool lHasError = false;
            ReturnCode vRC = null;
            // Stays NOT_OK/false for a null column, a null ID, or any exception logged in the
            // catch.
            ReturnCodeGeneric<bool> vRes = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            try
            {
                if ((_Column != null) && (!_Column.ID.IsNull))
                {
                    // Only an OK check that reports no such column continues; an existing column
                    // or a failed check goes to the else branch.
                    ReturnCodeGeneric<bool> res = DAStatic.Instance.MetadataStatic.IsColumnExists(_Column.GetDefaultColumnName());
                    if (res == ReturnCode.OK && !res.ReturnValue)
                    {
                        // The return code is not inspected; a type without a mapping gives size
                        // -1, which is passed on as is.
                        ReturnCodeGeneric<int> vColSize = GetColumnSize(_Column.FieldType.Value);
                        // Must return OK before any fields are created; otherwise its code becomes
                        // the result and later steps are skipped.
                        vRC = DAStatic.Instance.MetadataStatic.ExecuteGetSuffixTableForNewUserField(vColSize.ReturnValue, _Column);
                        if (vRC != ReturnCode.OK)
                        {
                            lHasError = true;
                            vRes.ReturnCode = vRC;
                        }

                        // lHasError keeps the order suffix table, then fields, then save, stopping
                        // at the first failure.
                        if (!lHasError)
                        {
                            ReturnCodeGeneric<string> vColType = GetColumnType(_Column.FieldType.Value);
                            // A type without a mapping yields an empty type string here.
                            vRC = CreateFields(_Column, vColType.ReturnValue);
                            if (vRC != ReturnCode.OK)
                            {
                                lHasError = true;
                                vRes.ReturnCode = vRC;
                            }
                        }

                        if (!lHasError)
                        {
                            // The column name is set only after the database fields exist, so a
                            // failed creation leaves it untouched.
                            _Column.ColumnName.Value = _Column.GetDefaultColumnName();
                            // Requires _Column to also implement IDADataObjectBase; if not, the
                            // cast throws and the result stays NOT_OK.
                            IDADataObjectBase<IDAUFProfileDefinition> vDCBase = (IDADataObjectBase<IDAUFProfileDefinition>)_Column;
                            ReturnCode res1 = vDCBase.SaveIntoDB(false);
                            // Only a successful save turns the result into OK/true; a failed save
                            // copies its code into the result.
                            if ((bool)res1)
                            {
                                vRes = new ReturnCodeGeneric<bool>(ReturnCode.OK, true);
                            }
                            else
                            {
                                vRes.ReturnCode = res1;
                            }
                        }
                    }
                    else
                    {
                        // Replaces the result with one built from false alone, so the check's own
                        // return code is not passed back.
                        vRes = new ReturnCodeGeneric<bool>(false);
                    }
                }
            }
            catch (Exception _Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Ex);
            }
            return vRes;
        }


        /// <summary>
        /// Function to return the database column type for UF type
        /// </summary>
        private ReturnCodeGeneric<string> GetColumnType(CIPRemoteConstants.UFType _Type)
        {
            string vRes = String.Empty;
            // Starts NOT_OK with an empty string, but is set to OK after the switch even when no
            // case matched.
            ReturnCodeGeneric<string> vRet = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, vRes);
            try
            {
                switch (_Type)
                {
                    // STRING and TEXT both map to nvarchar(64), matching the size of 128 in
                    // GetColumnSize at two bytes per character.
                    case CIPRemoteConstants.UFType.STRING:
                        {
                            vRes = "nvarchar(64)";
                            break;
                        }
                    case CIPRemoteConstants.UFType.DATE:
                        {
                            vRes = "datetime";
                            break;
                        }
                    case CIPRemoteConstants.UFType.MULTI_LIST:
                        {
                            // Multi-list values get unbounded text, while GetColumnSize reports
                            // 2048 for them.
                            vRes = "NVARCHAR(MAX)";
                            break;
                        }
                    case CIPRemoteConstants.UFType.INTEGER:
                        {
                            vRes = "int";
                            break;
                        }
                    case CIPRemoteConstants.UFType.TIMECODE:
                        {
                            // Emitted as the type name "Timecode" as given; the values put into it
                            // come from Int64 conversion in GetValueForUFDefinition.
                            vRes = "Timecode";
                            break;
                        }
                    case CIPRemoteConstants.UFType.TEXT:
                        {
                            vRes = "nvarchar(64)";
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
                vRet.ReturnCode = ReturnCode.OK;
                vRet.ReturnValue = vRes;
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return vRet;
        }

        /// <summary>
        ///Function to return the database column size for UF type
        /// </summary>
        private ReturnCodeGeneric<int> GetColumnSize(CIPRemoteConstants.UFType _Type)
        {
            // -1 marks a type with no size mapping; it is returned with an OK code all the same.
            int vRes = -1;
            ReturnCodeGeneric<int> vRet = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, vRes);
            try
            {
                switch (_Type)
                {
                    case CIPRemoteConstants.UFType.INTEGER:
                        {
                            // Sizes are in bytes: 4 for int, 8 for datetime and for timecode,
                            // which holds Int64 values.
                            vRes = 4;
                            break;
                        }
                    case CIPRemoteConstants.UFType.DATE:
                    case CIPRemoteConstants.UFType.TIMECODE:
                        {
                            vRes = 8;
                            break;
                        }
                    case CIPRemoteConstants.UFType.STRING:
                    case CIPRemoteConstants.UFType.TEXT:
                        {
                            vRes = 128;
                            break;
                        }
                    case CIPRemoteConstants.UFType.MULTI_LIST:
                        {
                            // Multi-list gets 2048 even though its column type is NVARCHAR(MAX).
                            vRes = 2048;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
                vRet.ReturnCode = ReturnCode.OK;
                vRet.ReturnValue = vRes;
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return vRet;
        }

        #endregion IDAMetaDataStaticInternal Members

        #region Private Internal class

        /// <summary>
        /// Ties one user-field column to its item type, table name, column name and column ID.
        /// </summary>
        private class AutoCompleteUFDefinition
        {
            public CIPRemoteConstants.ProfileType ItemType { get; set; }
            public string TableName { get; set; }
            public string ColumnName { get; set; }
            public int ColumnID { get; set; }
        }

        /// <summary>
        /// A column's ID and name; ToString returns Name, so the name is what shows wherever the
        /// object is turned into text.
        /// </summary>
        private class AutoCompleteColumn
        {
            public int ID { get; set; }
            public string Name { get; set; }
            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// Groups auto-complete columns under the table they belong to.
        /// </summary>
        private class AutoCompleteColumnDefinition
        {
            public string TableName { get; set; }
            public List<AutoCompleteColumn> Columns { get; set; }
        }
        #endregion Private Internal class
    }
}
