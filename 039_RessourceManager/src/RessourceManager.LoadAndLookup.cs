/*
 * Loads localized text and error messages from a database into per-language dictionaries and
 * answers lookups by key. Initialize loads at once or defers loading to the connection status
 * event, whose handler loads on the first OK status and then unsubscribes; Dispose also removes
 * that handler. LoadRessourceFromDB reads the language column names first, and that list then
 * drives the queries for plain strings and for error messages. GetString and GetError try the
 * language set by SetLanguage, then m_DefaultLanguage, and otherwise hand back the key itself and
 * log a critical entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace RessourceManager
{
    public partial class RessourceManager : JallaDex.IRessourceManager
    {
        #region Attributes
        /// <summary>
        /// Log category passed to every log call and to the database object.
        /// </summary>
        private int m_LogType;
        /// <summary>
        /// Current language; stays null until SetLanguage is called, and lookups then go straight
        /// to m_DefaultLanguage.
        /// </summary>
        private string m_Language;
        /// <summary>
        /// Language name, then resource key, then text.
        /// </summary>
        private Dictionary<string,Dictionary<string,string>> m_RessourcesByLanguages = new Dictionary<string,Dictionary<string,string>>();
        /// <summary>
        /// Language name, then error key, then the ErrorMessage built from one row of
        /// RessourcesErrorStrings.
        /// </summary>
        private Dictionary<string,Dictionary<string,JallaDex.ErrorMessage>> m_ErrorRessourcesByLanguages = new Dictionary<string,Dictionary<string,JallaDex.ErrorMessage>>();
        #endregion

        
         #region IRessourceManager Membres

        /// <summary>
        /// Loads at once when the connection test already reports OK. Otherwise it subscribes, so
        /// loading happens on the first status change to OK.
        /// </summary>
        public void Initialize()
        {
            try
            {
                if (CIpRemoteDb.CIpRemoteDb.TestConnectionStatus == CIpRemoteDb.CIpRemoteDb.EnumStatus.OK)
                {
                    LoadRessourceFromDB();
                }
                else
                {
                    // Loading is deferred to the handler below; Dispose removes this subscription
                    // if no OK status ever arrived.
                    CIpRemoteDb.CIpRemoteDb.EventTestConnectionStatusChanged+=new CIpRemoteDb.CIpRemoteDb.TestConnectionStatusEventHandler(CIpRemoteDb_EventTestConnectionStatusChanged);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType,ex);
            }
        }

        /// <summary>
        /// connexion statut changed
        /// </summary>
        private void CIpRemoteDb_EventTestConnectionStatusChanged()
        {
            try
            {
                // Runs on any status change, but loads only once the status is OK. Until then the
                // handler stays subscribed and waits for a later change.
                if (CIpRemoteDb.CIpRemoteDb.TestConnectionStatus != CIpRemoteDb.CIpRemoteDb.EnumStatus.OK) return;
                LoadRessourceFromDB();
                // Unsubscribes after a load so that later status changes do not reload the
                // dictionaries.
                CIpRemoteDb.CIpRemoteDb.EventTestConnectionStatusChanged -= new CIpRemoteDb.CIpRemoteDb.TestConnectionStatusEventHandler(CIpRemoteDb_EventTestConnectionStatusChanged);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void Dispose()
        {
            try
            {
                // Removes the deferred-load handler so no load runs after disposal.
                CIpRemoteDb.CIpRemoteDb.EventTestConnectionStatusChanged-=new CIpRemoteDb.CIpRemoteDb.TestConnectionStatusEventHandler(CIpRemoteDb_EventTestConnectionStatusChanged);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs three queries in order: the language column names, then RessourcesStrings, then
        /// RessourcesErrorStrings. All failures are logged and not rethrown. If the first query
        /// fails, the language list stays empty, so the error query selects only the fixed columns
        /// and the error dictionary ends up cleared with no languages in it.
        /// </summary>
        private void LoadRessourceFromDB()
        {

            CIpRemoteDb.CIpRemoteDb l_Db = null;
            System.Data.SqlClient.SqlDataReader l_Reader = null;
            string l_strQuery = "";
            List<string> l_Languages = new List<string>();
            List<int> l_LanguagesIndex = null;

            try
            {
                // Released in the finally block through Destroy.
                l_Db = new CIpRemoteDb.CIpRemoteDb("LoadRessourceFromDB", m_LogType);

                //load LanguagesColumn
                l_strQuery = "SELECT ColumnName FROM Ressources";

                if (l_Db.Select(ref l_Reader, l_strQuery) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Cleared only when the language query succeeds, so a reload replaces the old
                    // strings instead of merging with them.
                    m_RessourcesByLanguages.Clear();
                    while (l_Reader.Read())
                    {
                        l_Languages.Add(l_Reader.GetString(0));
                    }
                    l_Reader.Close();
                    l_Reader = null;

                    // load ressources Strings

                    l_strQuery = "SELECT [Key] ";
                    // Builds one bracketed column per language. For languages FR and EN the query
                    // becomes "SELECT [Key]  ,[FR] ,[EN] FROM RessourcesStrings".
                    for (int l_intIndex = 0; l_intIndex < l_Languages.Count; l_intIndex++)
                    {
                        if (!m_RessourcesByLanguages.ContainsKey(l_Languages[l_intIndex]))
                        {
                            m_RessourcesByLanguages.Add(l_Languages[l_intIndex], new Dictionary<string, string>());
                        }
                        // Doubling "]" keeps a name such as a]b valid as the identifier [a]]b].
                        l_strQuery += " ,[" + l_Languages[l_intIndex].Replace("]", "]]") + "]";
                    }

                    l_strQuery += " FROM RessourcesStrings";
                    if (l_Db.Select(ref l_Reader,l_strQuery) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (l_Reader.Read())
                        {
                            //pser matrice index des languages des StringColumn
                            if (l_LanguagesIndex == null)
                            {
                                l_LanguagesIndex = new List<int>();
                                for (int l_intIndex = 0; l_intIndex < l_Languages.Count; l_intIndex++)
                                {
                                    for (int l_intField = 1; l_intField < l_Reader.FieldCount; l_intField++)
                                    {
                                        if (l_Languages[l_intIndex] == l_Reader.GetName(l_intField))
                                        {
                                            l_LanguagesIndex.Add(l_intField);
                                            break;
                                        }
                                    }
                                }
                            }
                            for (int l_intIndex = 0; l_intIndex < l_Languages.Count; l_intIndex++)
                            {
                                // NULL cells are skipped, so that language lacks the key and
                                // lookups fall back to the default language. For a duplicated Key,
                                // the first row with a non-null value wins.
                                if (!l_Reader.IsDBNull(l_LanguagesIndex[l_intIndex])
                                    && !m_RessourcesByLanguages[l_Languages[l_intIndex]].ContainsKey(l_Reader.GetString(0)))
                                {
                                    m_RessourcesByLanguages[l_Languages[l_intIndex]][l_Reader.GetString(0)]
                                        = l_Reader.GetString(l_LanguagesIndex[l_intIndex]);
                                }
                            }
                        }

                        l_Reader.Close();
                        l_Reader = null;
                    }

                }

                //load error Strings

                l_strQuery = "SELECT [Key], CodeKey, Category, InTaskBar, InPopup, InLogFile, WithOSB, BroadCastError, CanRetry ";

                // Cleared whatever the outcome of the language query.
                m_ErrorRessourcesByLanguages.Clear();
                for (int l_intIndex = 0; l_intIndex < l_Languages.Count; l_intIndex++)
                {
                    if (!m_ErrorRessourcesByLanguages.ContainsKey(l_Languages[l_intIndex]))
                    {
                        m_ErrorRessourcesByLanguages.Add(l_Languages[l_intIndex], new Dictionary<string, JallaDex.ErrorMessage>());
                    }
                    l_strQuery += ", [" + l_Languages[l_intIndex].Replace("]", "]]") + "]";
                }
                l_strQuery += " FROM RessourcesErrorStrings";
                if (l_Db.Select(ref l_Reader,l_strQuery) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (l_Reader.Read())
                    {
                        //pser matrice index des languages des StringColumn
                        l_LanguagesIndex = new List<int>();
                        for(int l_intIndex = 0; l_intIndex < l_Languages.Count;l_intIndex++)
                        {
                            // Starts at 9 to skip the fixed columns.
                            for (int l_intField = 9; l_intField < l_Reader.FieldCount;l_intField++)
                            {
                                if (l_Languages[l_intIndex] == l_Reader.GetName(l_intField))
                                {
                                    l_LanguagesIndex.Add(l_intField);
                                    break;
                                }
                            }
                        }
                        for (int l_intIndex = 0; l_intIndex < l_Languages.Count;l_intIndex++)
                        {
                            if (!l_Reader.IsDBNull(l_LanguagesIndex[l_intIndex]) && 
                                !m_ErrorRessourcesByLanguages[l_Languages[l_intIndex]].ContainsKey(l_Reader.GetString(0)))
                            {
                                // Per-entry try: a row that fails to convert, for example a NULL
                                // CodeKey that makes GetInt32 throw, is logged and skipped, and
                                // the remaining rows still load.
                                try
                                {
                                    JallaDex.ErrorMessage l_ErrorMessage = new JallaDex.ErrorMessage();
                                    l_ErrorMessage.KeyCode = l_Reader.GetInt32(1);
                                    l_ErrorMessage.Text = l_Reader.GetString(l_LanguagesIndex[l_intIndex]);
                                    // When one of these optional columns is NULL, the matching
                                    // property keeps the value set by the ErrorMessage
                                    // constructor.
                                    if (!l_Reader.IsDBNull(2))
                                        l_ErrorMessage.Category = l_Reader.GetByte(2);
                                    if (!l_Reader.IsDBNull(3))
                                        l_ErrorMessage.InTaskBar = l_Reader.GetBoolean(3);
                                    if (!l_Reader.IsDBNull(4))
                                        l_ErrorMessage.InPopup = l_Reader.GetBoolean(4);
                                    if (!l_Reader.IsDBNull(5))
                                        l_ErrorMessage.InLogfile = l_Reader.GetBoolean(5);
                                    if (!l_Reader.IsDBNull(6))
                                        l_ErrorMessage.WithOSD = l_Reader.GetBoolean(6);
                                    if (!l_Reader.IsDBNull(7))
                                        l_ErrorMessage.BroadCastError = l_Reader.GetBoolean(7);
                                    if (!l_Reader.IsDBNull(8))
                                        l_ErrorMessage.CanRetry = l_Reader.GetBoolean(8);
                                    m_ErrorRessourcesByLanguages[l_Languages[l_intIndex]][l_Reader.GetString(0)]
                                        =l_ErrorMessage;
                                }
                                catch (Exception ex)
                                {
                                    Log.CLog.Log.AddException(m_LogType,ex);
                                }
                            }

                        }
                    }

                    l_Reader.Close();
                    l_Reader = null;
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType,ex);
            }
            finally
            {
                // Closes a reader that an exception left open, then destroys the database object.
                // The inner try logs cleanup errors so they do not escape.
                try
                {
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }

                    if (l_Db != null)
                    {
                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch(Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType,ex);
                }
            }
        }

        /// <summary>
        /// Starts from a fresh ErrorMessage whose Text is the key. On a miss the caller gets the
        /// key as text, with every other field at its default.
        /// </summary>
        public JallaDex.ErrorMessage GetError(string _ErrorRessourceKey)
        {
            JallaDex.ErrorMessage l_Error = new JallaDex.ErrorMessage();
            l_Error.Text = _ErrorRessourceKey;
            try
            {
                // Lookup order: the current language if it is set and has the key, then
                // m_DefaultLanguage, otherwise the miss is logged with a stack trace.
                if (m_Language != null && m_ErrorRessourcesByLanguages.ContainsKey(m_Language) 
                    && m_ErrorRessourcesByLanguages[m_Language].ContainsKey(_ErrorRessourceKey))
                {
                    l_Error = m_ErrorRessourcesByLanguages[m_Language][_ErrorRessourceKey];
                }
                else if (m_ErrorRessourcesByLanguages.ContainsKey(m_DefaultLanguage) 
                    && m_ErrorRessourcesByLanguages[m_DefaultLanguage].ContainsKey(_ErrorRessourceKey))
                {
                    l_Error = m_ErrorRessourcesByLanguages[m_DefaultLanguage][_ErrorRessourceKey];

                }
                else
                {
                    Log.CLog.Log.AddCritical(m_LogType, "Ressource " + _ErrorRessourceKey + " not found in database " + RenlaNix.CUtilities.CUtil.GetStackTrace());

                }
                // Converts escape sequences stored as literal text into real line breaks. "\r\n"
                // is handled first, then "\n\r", then "\n". If "\n" went first, a stored "A\r\nB"
                // would keep a stray "\r" before the newline; in this order it becomes A, NewLine,
                // B.
                l_Error.Text = l_Error.Text.Replace("\\r\\n",
                    System.Environment.NewLine);
                l_Error.Text = l_Error.Text.Replace("\\n\\r",
                    System.Environment.NewLine);
                l_Error.Text = l_Error.Text.Replace("\\n",
                    System.Environment.NewLine);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return l_Error;
        }

        /// <summary>
        /// Same lookup order as GetError, but on plain strings. On a miss, the key itself comes
        /// back as the text.
        /// </summary>
        public string GetString(string _RessourceKey)
        {
            string l_String = _RessourceKey;
            try
            {
                if (m_Language != null && m_RessourcesByLanguages.ContainsKey(m_Language) 
                    && m_RessourcesByLanguages[m_Language].ContainsKey(_RessourceKey))
                {
                    l_String = m_RessourcesByLanguages[m_Language][_RessourceKey];
                }
                else if (m_RessourcesByLanguages.ContainsKey(m_DefaultLanguage) 
                    && m_RessourcesByLanguages[m_DefaultLanguage].ContainsKey(_RessourceKey))
                {
                    l_String = m_RessourcesByLanguages[m_DefaultLanguage][_RessourceKey];

                }
                else
                {
                    Log.CLog.Log.AddCritical(m_LogType,
                        "Ressource " + _RessourceKey + " not found in database " + RenlaNix.CUtilities.CUtil.GetStackTrace());

                }
                // Same ordered escape-to-newline conversion as in GetError.
                l_String = l_String.Replace("\\r\\n",
                    System.Environment.NewLine);
                l_String = l_String.Replace("\\n\\r",
                    System.Environment.NewLine);
                l_String = l_String.Replace("\\n",
                    System.Environment.NewLine);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType,ex);
            }

            return l_String;
        }

        /// <summary>
        /// Stores the name without checking it. A language missing from the loaded data makes every
        /// lookup fall back to m_DefaultLanguage.
        /// </summary>
        public void SetLanguage(string _Language)
        {
            try
            {
                
                m_Language = _Language;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        /// <summary>
        /// Reverse lookup that scans the default language's error entries for a matching KeyCode
        /// and returns the key of the first match found in dictionary enumeration order. Returns an
        /// empty string when there is no match. If the default language was never loaded, the
        /// indexer throws KeyNotFoundException, which is logged, and an empty string comes back.
        /// </summary>
        public string GetErrorTagFromCode(int _Code)
        {
            string l_Message = string.Empty;
            try
            {
                Dictionary<string, JallaDex.ErrorMessage> l_Error = m_ErrorRessourcesByLanguages[m_DefaultLanguage];
                foreach (KeyValuePair<string, JallaDex.ErrorMessage> l_KeyPair in l_Error)
                {
                    if (l_KeyPair.Value.KeyCode == _Code)
                    {
                        l_Message = l_KeyPair.Key;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return l_Message;
        }

    }
}
