/*
 * Reads localisation data from the database: language names stored in Ressources, per-language
 * strings from RessourcesStrings and per-language error message definitions from
 * RessourcesErrorStrings. Each method gets a connection from InfraFactoryDataAccess and runs one
 * SELECT only when the connection reports CONNECTED. It fills its result object and hands the
 * connection back to the factory in finally. The two per-language loads add one bracketed column
 * per requested language to the query, and key their results first by language, then by the row's
 * Key. Exceptions are logged rather than thrown, and the return code is set to OK only after a
 * query has been fully read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess.DARessourceStringManagement;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// Classe métier - RessourcesStatic
  /// </summary>
  internal class RessourcesStatic : IDARessourcesStatic
  {
    #region (ATTRIBUTES)
    /// <summary>
    /// Nom de l'objet - RessourcesStatic
    /// </summary>
    private string m_LogType = "DARessourcesStatic";
    #endregion

    #region (METHODS METIERS)
    /// <summary>
    /// Charge les languages présents dans la base de données
    /// </summary>
    /// <returns>Retourne la liste des languages</returns>
    public ReturnCodeGeneric<System.Collections.Generic.List<string>> LoadLanguages()
    {
      // The list starts empty and is returned even when the load fails, so callers must check the
      // return code rather than rely on an empty list meaning no languages.
      ReturnCodeGeneric<List<string>> _functionReturn = new ReturnCodeGeneric<List<string>>(new List<string>());
      string _sqlSelect = string.Empty;
      IInfraRemoteDb _db = null;
      ReturnCode _getReturnCode = ReturnCode.NOT_OK;
      SqlDataReader _reader = null;

      try
      {
        _db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadLanguages", m_LogType);

        if (_db.Status == InfraEnumStatus.CONNECTED)
        {
          _sqlSelect = "SELECT ColumnName FROM Ressources";

          _getReturnCode = _db.Select(ref _reader, _sqlSelect);

          if (_getReturnCode == ReturnCode.OK)
          {
            while (_reader.Read())
            {
              // GetString throws on a NULL cell; the catch below logs it, and the caller receives
              // the names read so far without an OK code.
              _functionReturn.ReturnValue.Add(_reader.GetString(0));
            }

            // OK is set only after every row has been read; an exception while reading jumps to
            // the catch and skips this.
            _functionReturn.ReturnCode = ReturnCode.OK;
          }

          // Closing and nulling the reader here lets the finally block skip a second Close on the
          // normal path, while the copy in finally covers the exception path.
          if (_reader != null)
          {
            _reader.Close();
            _reader = null;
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
          if (_reader != null)
          {
            _reader.Close();
            _reader = null;
          }

          if (_db != null)
          {
            // The connection goes back to the factory even when the query failed or threw, so no
            // connection is left open by this method.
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
    /// Load les ressources pour les languages spécifiés
    /// </summary>
    /// <returns>Retourne l'ensemble des ressources similaires pour les languages spécifiés classé par languages</returns>
    public ReturnCodeGeneric<System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>> LoadRessources(List<string> _languages)
    {
      string _sqlSelect = string.Empty;
      IInfraRemoteDb _db = null;
      ReturnCode _getReturnCode = ReturnCode.NOT_OK;
      SqlDataReader _reader = null;
      ReturnCodeGeneric<System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>> _functionReturn = new ReturnCodeGeneric<Dictionary<string, Dictionary<string, string>>>(new Dictionary<string, Dictionary<string, string>>());
      // Position i of this list holds the reader column index for _languages[i]; it stays null
      // until the first row is read.
      List<int> _locationInReader = null;

      try
      {
        _db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadRessources", m_LogType);

        if (_db.Status == InfraEnumStatus.CONNECTED)
        {
          // Example: languages {"en","fr"} build SELECT [Key]  ,[en] ,[fr] FROM RessourcesStrings.
          // Doubling ']' keeps a name such as a]b inside one bracketed identifier, [a]]b].
          _sqlSelect = "SELECT [Key] ";

          for (int i = 0; i < _languages.Count; i++)
          {
            // Every distinct requested language gets an entry before the query runs, so a language
            // with no translated rows still appears with an empty dictionary; a repeated language
            // is added once.
            if (!_functionReturn.ReturnValue.ContainsKey(_languages[i]))
              _functionReturn.ReturnValue.Add(_languages[i], new Dictionary<string, string>());

            _sqlSelect += " ,[" + _languages[i].Replace("]", "]]") + "]";
          }
          _sqlSelect += " FROM RessourcesStrings";

          _getReturnCode = _db.Select(ref _reader, _sqlSelect);

          if (_getReturnCode == ReturnCode.OK)
          {
            while (_reader.Read())
            {
              // Column positions are resolved from the first row only, because every row of the
              // reader has the same columns.
              if (_locationInReader == null)
              {
                _locationInReader = new List<int>();

                for (int i = 0; i < _languages.Count; i++)
                {
                  // The search starts at 1 to skip the Key column, and names are compared with
                  // exact, case-sensitive equality, so each requested language must match a
                  // returned column name exactly for position i to line up.
                  for (int j = 1; j < _reader.FieldCount; j++)
                  {
                    if (_languages[i] == _reader.GetName(j))
                    {
                      _locationInReader.Add(j);
                      break;
                    }
                  }
                }
              }

              for (int i = 0; i < _languages.Count; i++)
              {
                // NULL cells are skipped, so a missing translation leaves no entry for that key;
                // when the same Key occurs on several rows, the first non-NULL text wins.
                if (!_reader.IsDBNull(_locationInReader[i]) && !_functionReturn.ReturnValue[_languages[i]].ContainsKey(_reader.GetString(0)))
                  _functionReturn.ReturnValue[_languages[i]][_reader.GetString(0)] = _reader.GetString(_locationInReader[i]);
              }
            }

            _functionReturn.ReturnCode = ReturnCode.OK;
          }

          if (_reader != null)
          {
            _reader.Close();
            _reader = null;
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

    /// <summary>
    /// Load l'ensemble des erreurs possibles
    /// </summary>
    /// <returns>Retourne l'ensemble des erreurs possibles treillées par [LANGUAGE][KEY]</returns>
    public ReturnCodeGeneric<System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, IDAErrorMessage>>> GetErrorRessourcesString(System.Collections.Generic.List<string> _languages)
    {
      ReturnCodeGeneric<System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, IDAErrorMessage>>> _functionReturn = new ReturnCodeGeneric<Dictionary<string, Dictionary<string, IDAErrorMessage>>>(new Dictionary<string, Dictionary<string, IDAErrorMessage>>());
      string _sqlSelect = string.Empty;
      IInfraRemoteDb _db = null;
      ReturnCode _getReturnCode = ReturnCode.NOT_OK;
      SqlDataReader _reader = null;
      List<int> _locationInReader = null;

      try
      {
        _db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetErrorRessourcesString", m_LogType);

        if (_db.Status == InfraEnumStatus.CONNECTED)
        {
          // The nine fixed columns take indexes 0 to 8, so the language columns begin at 9, which
          // is where the column search below starts.
          _sqlSelect = "SELECT [Key], CodeKey, Category, InTaskBar, InPopup, InLogFile, WithOSB, BroadCastError, CanRetry ";
          for (int i = 0; i < _languages.Count; i++)
          {
            if (!_functionReturn.ReturnValue.ContainsKey(_languages[i]))
              _functionReturn.ReturnValue.Add(_languages[i], new Dictionary<string, IDAErrorMessage>());

            _sqlSelect += ", [" + _languages[i].Replace("]", "]]") + "]";
          }
          _sqlSelect += " FROM RessourcesErrorStrings";

          _getReturnCode = _db.Select(ref _reader, _sqlSelect);

          if (_getReturnCode == ReturnCode.OK)
          {
            while (_reader.Read())
            {
              if (_locationInReader == null)
              {
                _locationInReader = new List<int>();

                for (int i = 0; i < _languages.Count; i++)
                {
                  for (int j = 9; j < _reader.FieldCount; j++)
                  {
                    if (_languages[i] == _reader.GetName(j))
                    {
                      _locationInReader.Add(j);
                      break;
                    }
                  }
                }
              }

              for (int i = 0; i < _languages.Count; i++)
              {
                // Same rule as for plain strings: NULL texts are skipped and the first row seen
                // for a Key wins within each language.
                if (!_reader.IsDBNull(_locationInReader[i]) && !_functionReturn.ReturnValue[_languages[i]].ContainsKey(_reader.GetString(0)))
                {
                  // This inner try lets one row that cannot be converted be logged and skipped
                  // while the rest of the load goes on.
                  try
                  {
                    // The message is created with fixed default values and then overwritten from
                    // the row; any optional column that is NULL keeps the value given here.
                    IDAErrorMessage _message = DAFactoryInternal.Instance.CreateIDAErrorMessage(m_LogType, -1, "",false,false,-1,false,false,false,false);
                    // CodeKey is read without a NULL check, so a NULL there throws and the inner
                    // catch drops the entry for this language.
                    _message.KeyCode = _reader.GetInt32(1);
                    _message.Text = _reader.GetString(_locationInReader[i]);

                    // GetByte requires the column to hold a tinyint; any other type throws and the
                    // entry is dropped.
                    if(!_reader.IsDBNull(2)) 
                    _message.Category = _reader.GetByte(2);
                    
                    if(!_reader.IsDBNull(3)) 
                    _message.InTaskBar = _reader.GetBoolean(3);

                    if(!_reader.IsDBNull(4)) 
                    _message.InPopup = _reader.GetBoolean(4);

                    if(!_reader.IsDBNull(5)) 
                    _message.InLogfile = _reader.GetBoolean(5);
                    
                    if(!_reader.IsDBNull(6)) 
                    _message.WithOSD = _reader.GetBoolean(6);

                    if (!_reader.IsDBNull(7)) 
                    _message.BroadCastError = _reader.GetBoolean(7);

                    if(!_reader.IsDBNull(8)) 
                    _message.CanRetry = _reader.GetBoolean(8);

                    // A new message object is built for each language, so the same Key in two
                    // languages yields two independent objects.
                    _functionReturn.ReturnValue[_languages[i]][_reader.GetString(0)] = _message;
                  }
                  catch (Exception _ex)
                  {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                  }
                }
              }
            }

            _functionReturn.ReturnCode = ReturnCode.OK;
          }

          if (_reader != null)
          {
            _reader.Close();
            _reader = null;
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
    #endregion
  }
}
