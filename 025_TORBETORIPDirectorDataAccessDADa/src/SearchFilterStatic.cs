/*
 * Reads and copies saved search filters kept in the SearchFilter table, along with their column
 * settings in ColumnSaved. Listing groups filter names by owner for one plugin grid type, and the
 * existence check counts filters matching a name, type and owner. Copying saves a clone of a
 * filter under a new name and owner and duplicates its column rows against the new filter ID. It
 * then rewrites those rows that refer to the owning user so that they name the new user. Each
 * method opens its own connection, logs exceptions instead of throwing them, and releases the
 * connection in finally.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

using System.Data.Sql;
using System.Data.SqlTypes;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// Classe métier - SearchFilterStatic
  /// </summary>
  internal class SearchFilterStatic : IDASearchFilterStatic
  {
    #region (ATTRIBUTES)
    /// <summary>
    /// Nom de l'objet - SearchFilterStatic
    /// </summary>
    private string m_LogType = "DADataObject";
    #endregion

    #region (METHODS METIERS)
    /// <summary>
    /// Retourne la liste des Search filters par utilisateur définit dans le type
    /// </summary>
    /// <param name="_type">Type de plugin</param>
    /// <returns>Retourne la liste des Search filters par utilisateur</returns>
    public ReturnCodeGeneric<Dictionary<int, List<string>>> GetListSearchFilterNameByUserAndType(List<IDAUsers> _listUser, CIPRemoteConstants.PluginGridType _type)
    {
      int _userID = -1;
      string _name = string.Empty;
      string _sqlSelect = string.Empty;
      IInfraRemoteDb _db = null;
      ReturnCode _getReturnCode = ReturnCode.NOT_OK;
      SqlDataReader _reader = null;
      // ReturnValue stays null unless the query succeeds, so a failed load can be told apart from
      // a user list with no filters.
      ReturnCodeGeneric<Dictionary<int, List<string>>> _functionReturn = new ReturnCodeGeneric<Dictionary<int, List<string>>>(null);

      try
      {
        _db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("functionName", m_LogType);

        if (_db.Status == InfraEnumStatus.CONNECTED)
        {
          _sqlSelect = "SELECT Owner, [Name] FROM SearchFilter WHERE Type = @1 ORDER BY Owner";

          _getReturnCode = _db.Select(ref _reader, _sqlSelect, _type);

          if (_getReturnCode)
          {
            _functionReturn.ReturnCode = ReturnCode.OK;
            _functionReturn.ReturnValue = new Dictionary<int, List<string>>();

            while (_reader.Read())
            {
              _name = _reader.GetString(1);
              _userID = _reader.GetInt32(0);

              // Example: rows (3,"A"), (3,"B"), (5,"A"), (3,"A") give {3:["A","B"], 5:["A"]}; a
              // repeated name for the same owner is kept once.
              if (!_functionReturn.ReturnValue.ContainsKey(_userID))
                _functionReturn.ReturnValue.Add(_userID, new List<string>());

              if(!_functionReturn.ReturnValue[_userID].Contains(_name))
                _functionReturn.ReturnValue[_userID].Add(_name);
            }
          }
          else
            _functionReturn.ReturnCode = _getReturnCode;
        }
      }
      catch (Exception _ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
      }
      finally
      {
        try
        {
          if (_reader != null)
          {
            _reader.Close();
            _reader = null;
          }

          if (_db != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(_db);
            _db = null;
          }
        }
        catch (Exception _ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
        }
      }

      return _functionReturn;
    }

    public ReturnCodeGeneric<Boolean> IsExistSearchFilterName(string _name, CIPRemoteConstants.PluginGridType _pluginType, int _userID)
{
  object _val = null;
  string _sqlSelect = string.Empty;
  IInfraRemoteDb _db = null;
  // The value defaults to false, so a failed query reads as "does not exist" unless the caller
  // also checks the return code.
  ReturnCodeGeneric<Boolean> _functionReturn = new ReturnCodeGeneric <bool>(false);
        try
        {
          _db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUserID", m_LogType);
          
          if (_db != null && _db.Status == InfraEnumStatus.CONNECTED)
          {
            _sqlSelect = "SELECT COUNT(ID) FROM SearchFilter WHERE Name = @1 AND Type = @2 AND Owner = @3";
    
            // COUNT comes back as an int, hence the cast below; any count above zero means the
            // name is already used for this owner and plugin type.
            ReturnCode _getReturnCode = _db.Scalar(ref _val, _sqlSelect, _name,(byte)_pluginType, _userID);

            if (_getReturnCode != null)
            {
              _functionReturn.ReturnCode = _getReturnCode;

              if (_functionReturn)
                _functionReturn.ReturnValue = (int) _val > 0;
            } 
          }
        }
        catch (Exception _ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
        }
        finally
        {
          try
          {
            if (_db != null)
            {
              InfraFactoryDataAccess.Instance.Destroy(_db);
              _db = null;
            }
          }
          catch (Exception _ex)
          {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
          }
        }   

        return _functionReturn;
    }

    /// <summary>
    /// Fonction permettant de copier les searchfilters 
    /// </summary>
    /// <param name="_originalSearchFilter"> Le SF à dupliquer</param>
    /// <param name="_newName"> Le nom du nouveau SF</param>
    /// <param name="_newUserID"> Le nouvel user ID</param>
    /// <param name="_newUserLogin"> Le nouveau Login</param>
    /// <param name="_oldUserID">L'ancien user ID</param>
    /// <param name="_oldUserLogin"> L'ancien login</param>
    /// <returns>Retourne le code de retour</returns>


    public ReturnCode CopySearchFilter( IDASearchFilter _originalSearchFilter, string _newName, int _newUserID, string _newUserLogin, int _oldUserID, string _oldUserLogin)
    {
      string _sqlSelect = string.Empty;
      IInfraRemoteDb _db = null;
      ReturnCode _functionReturn = ReturnCode.NOT_OK;
      IDASearchFilter _newSearchFilter = null;
      IDAPrivateColumnSaved _privateColumnsaved = null;
      try
      {
        _db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUserID", m_LogType);

        if (_db != null && _db.Status == InfraEnumStatus.CONNECTED)
        {
          // Working on a clone leaves the caller's filter unchanged; the ID is cleared, and the ID
          // present after SaveIntoDB becomes the SavedFilterID of the copied columns.
          _newSearchFilter = (IDASearchFilter)_originalSearchFilter.Clone();
        
          _newSearchFilter.Owner.Value = _newUserID;
          _newSearchFilter.Name.Value = _newName;
          _newSearchFilter.ID.IsNull = true;

              
          // If saving the clone fails, nothing is copied and that save's return code is returned.
          ReturnCode _getReturnSaveCode = _newSearchFilter.SaveIntoDB(false);

          if (_getReturnSaveCode)
          {
            // Copies every ColumnSaved row of the original filter in one INSERT ... SELECT,
            // substituting the new filter's ID for SavedFilterID; both IDs are integers written
            // into the SQL text.
            _sqlSelect = "INSERT INTO ColumnSaved ([Type], GridElementType, PluginGridType, Origin, TypeID, [Order], Position, Width, Visible, [Level], SavedFilterID, FilterData, FilterDataSQL, FilterDataDisplay) "+
                         "SELECT [Type], GridElementType, PluginGridType, Origin, TypeID, [Order], Position, Width, Visible, [Level], "+_newSearchFilter.ID.Value.ToString()+", FilterData, FilterDataSQL, FilterDataDisplay "+
                         "FROM ColumnSaved WHERE SavedFilterID = "+_originalSearchFilter.ID.Value.ToString()+";";

            ReturnCodeGeneric<int> _getReturnCodeInsert = _db.Insert(_sqlSelect);

            if (_getReturnCodeInsert)
            {
              // Only copied rows whose FilterData contains OriginalValueFilter="Mine" refer to the
              // owning user, so only those are loaded and rewritten.
              _sqlSelect = "SELECT * FROM ColumnSaved WHERE SavedFilterID = " + _newSearchFilter.ID.Value.ToString() + " AND FilterData LIKE '%OriginalValueFilter=\"Mine\"%'";
              _privateColumnsaved = DataAccess.DAFactory.Instance.CreateIDAColumnSaved("CopySearchFilter") as IDAPrivateColumnSaved;

              ReturnCodeGeneric<List<IDAColumnSaved>> _getReturnCodeList = _privateColumnsaved.SelectFromDB(_sqlSelect, new object[0], false);
              if (_getReturnCodeList)
              {
                // OK here also covers the case where no copied row refers to the user and the loop
                // does nothing.
                _functionReturn = ReturnCode.OK;
                if (_getReturnCodeList.ReturnValue !=null && _getReturnCodeList.ReturnValue.Count >0)
                {
                  for (int i = 0; i < _getReturnCodeList.ReturnValue.Count; i++)
                  {
                    _privateColumnsaved = _getReturnCodeList.ReturnValue[i] as IDAPrivateColumnSaved;

                    // The SQL text is kept before it is rewritten so that the same fragment can
                    // then be found and replaced inside FilterData.
                    string _filterDataSQL = _privateColumnsaved.FilterDataSQL.Value;

                    // Replaces the old user ID only where it follows a comma and is not followed
                    // by another digit: with old 12 and new 40, ",12,120" becomes ",40,120".
                    _privateColumnsaved.FilterDataSQL.Value = Regex.Replace(_privateColumnsaved.FilterDataSQL.Value, "," + _oldUserID + "(?!\\d)", "," + _newUserID);
                    // Rewrites the attribute pair holding both user ID and login, e.g. Value="12"
                    // OriginalValue="old" becomes Value="40" OriginalValue="new".
                    _privateColumnsaved.FilterData.Value = _privateColumnsaved.FilterData.Value.Replace("Value=\"" + _oldUserID + "\" OriginalValue=\"" + _oldUserLogin + "\"", "Value=\"" + _newUserID + "\" OriginalValue=\"" + _newUserLogin + "\"");
                    // FilterData embeds the SQL text, so the old fragment is swapped for the
                    // rewritten one to keep the two fields consistent.
                    _privateColumnsaved.FilterData.Value = _privateColumnsaved.FilterData.Value.Replace(_filterDataSQL, _privateColumnsaved.FilterDataSQL.Value);

                    // Only the first matching case applies: the login as the whole value or
                    // leading word, as the trailing word, or as space-delimited words in the
                    // middle; a login that is only part of a longer word is left alone.
                    if (_privateColumnsaved.FilterDataDisplay.Value == _oldUserLogin || _privateColumnsaved.FilterDataDisplay.Value.StartsWith(_oldUserLogin + " "))
                      _privateColumnsaved.FilterDataDisplay.Value = _newUserLogin + _privateColumnsaved.FilterDataDisplay.Value.Substring(_oldUserLogin.Length);
                    else if (_privateColumnsaved.FilterDataDisplay.Value.EndsWith(" " + _oldUserLogin))
                      _privateColumnsaved.FilterDataDisplay.Value = _privateColumnsaved.FilterDataDisplay.Value.Substring(0, _privateColumnsaved.FilterDataDisplay.Value.Length - _oldUserLogin.Length) + _newUserLogin;
                    else
                      _privateColumnsaved.FilterDataDisplay.Value = _privateColumnsaved.FilterDataDisplay.Value.Replace(" " +_oldUserLogin + " "," "+ _newUserLogin + " ");

                    // The result of each save is checked, and a failed save sets the method
                    // return code.
                    ReturnCode _getReturnColumnSave = _privateColumnsaved.SaveIntoDB(false);
                    if (!_getReturnColumnSave)
                      _functionReturn = _getReturnColumnSave;
                  }
                }
              }
              else
                _functionReturn = _getReturnCodeList.ReturnCode;
            }
            else
              _functionReturn = _getReturnCodeInsert;
          }
          else
            _functionReturn = _getReturnSaveCode;
        }
      }
      catch (Exception _ex)
      {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
      }
      finally
      {
        try
        {
          if (_db != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(_db);
            _db = null;
          }
        }
        catch (Exception _ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
        }
      }

      return _functionReturn;
    }

    #endregion
  }
}
