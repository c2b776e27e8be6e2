/*
 * Caches localized UI strings and error messages loaded from the remote database, keyed first by
 * language and then by resource key, and answers lookups by trying the current language and then
 * English. Initialize loads at once if the remote DB is connected. Otherwise it subscribes to
 * connection status changes, and the handler loads on the first CONNECTED and then unsubscribes. A
 * lookup that finds nothing returns the key itself, or an error message whose text is the key. The
 * parameterized overloads replace %1, %2… placeholders after the plain lookup, which also turns
 * escaped newline sequences into real newlines.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRessourceStringManagement;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DARessourceStringManagement
{
    #region Class RessourceStringManagement

    /// <summary>
    /// Classe représentant la gestion des ressources string
    /// </summary>
    internal partial class RessourceStringManagement: IDARessourceStringManagement, IDisposable
    {
        /// <summary>
        /// Fallback language, used when m_Language is null or lacks the key; GetErrorTagFromCode
        /// searches only this language.
        /// </summary>
        private const string m_DefaultLanguage = "English";

        /// <summary>
        /// Log type passed to every log call and to the error message factory.
        /// </summary>
        private string m_LogType = "";

        /// <summary>
        /// Set only by SetLanguage; while it is null, lookups go straight to the default language.
        /// </summary>
        private string m_Language;

        /// <summary>
        /// Result of LoadLanguages, passed to both resource loaders to choose which languages to
        /// fetch.
        /// </summary>
        private List<string> m_AvailableLanguages;

        /// <summary>
        /// Language, then resource key, then text; it starts empty, so lookups made before a load
        /// fall through and return the key.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> m_RessourcesByLanguages = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Same shape as the string cache, but the values are error message objects that carry a
        /// numeric KeyCode.
        /// </summary>
        private Dictionary<string, Dictionary<string, IDAErrorMessage>> m_ErrorRessourcesByLanguages = new Dictionary<string, Dictionary<string, IDAErrorMessage>>();

        #region Constructor

        /// <summary>
        /// Initialise de ressources string management
        /// </summary>
        public void Initialize()
        {
            try
            {
                // When connected, loading happens synchronously here; otherwise the caches stay
                // empty until the event handler runs.
                if (DAStatic.Instance.RemoteDB.Status == DAConnectionStatus.CONNECTED)  // La DB est connectée. Il ne s'agit pas d'un redémarrage automatique de DB
                {
                    LoadRessourceFromDB();
                }
                else
                {
                    DAStatic.Instance.RemoteDB.eTestConnectionStatusChanged += new IPEvent<IDARemoteDB, DAConnectionStatus>.IPEventEventHandler(RemoteDB_eTestConnectionStatusChanged);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown, so a failure leaves the caches as they
                // were and lookups keep returning keys.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Raised by RemoteDB on connection status changes while the subscription from Initialize
        /// is active.
        /// </summary>
        private void RemoteDB_eTestConnectionStatusChanged(IDARemoteDB _sender, DAConnectionStatus _data)
        {
            try
            {
                // Other statuses are ignored and the handler stays subscribed until a CONNECTED
                // arrives.
                if (_data == DAConnectionStatus.CONNECTED)
                {
                    // Unsubscribing before the load stops later status changes from reloading; a
                    // new delegate instance still removes the original because delegates compare
                    // by target and method.
                    DAStatic.Instance.RemoteDB.eTestConnectionStatusChanged -= new IPEvent<IDARemoteDB, DAConnectionStatus>.IPEventEventHandler(RemoteDB_eTestConnectionStatusChanged);
                    // This reload runs only on a change to connected. If the loaders' return codes
                    // still fail, the caches stay as they are.
                    LoadRessourceFromDB();
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        private void LoadRessourceFromDB()
        {
            try
            {
                // If loading the languages fails, nothing below runs and both caches keep their
                // previous contents.
                ReturnCodeGeneric<List<string>> ReturnCodeLang = DAStaticInternal.Instance.IDARessourcesStatic.LoadLanguages();     // Chargement des langues
                if (ReturnCodeLang)
                {
                    m_AvailableLanguages = ReturnCodeLang.ReturnValue;

                    // Chargement des ressources string
                    m_RessourcesByLanguages.Clear();
                    // Both caches are cleared here, so if one of the loaders below fails, that
                    // cache ends up empty rather than holding old data.
                    m_ErrorRessourcesByLanguages.Clear();

                    // The return code is tested directly as the condition to decide whether
                    // ReturnValue is usable.
                    ReturnCodeGeneric<Dictionary<string, Dictionary<string, string>>> ReturnCode = DAStaticInternal.Instance.IDARessourcesStatic.LoadRessources(m_AvailableLanguages); // Chargement des ressources

                    if (ReturnCode)
                    {
                        // The returned dictionary replaces the cache by reference; its entries are
                        // not copied.
                        m_RessourcesByLanguages = ReturnCode.ReturnValue;
                    }

                    // Chargement des messages d'erreurs
                    ReturnCodeGeneric<Dictionary<string, Dictionary<string, IDAErrorMessage>>> ReturnCodeError = DAStaticInternal.Instance.IDARessourcesStatic.GetErrorRessourcesString(m_AvailableLanguages);

                    if (ReturnCodeError)
                    {
                        m_ErrorRessourcesByLanguages = ReturnCodeError.ReturnValue;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception during loading is only logged; the caches may be left cleared or
                // only partly replaced.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region IDARessourceStringManagement Membres

        /// <summary>
        /// Retourne un message d'erreur
        /// </summary>
        /// <param name="_ErrorRessourceKey">Clé du message d'erreur</param>
        /// <param name="param"> Liste des éléments du message </param>
        /// <returns>Message d'erreur</returns>
        public IInfraErrorMessage GetError(string _ErrorRessourceKey, params object[] param)
        {
            // This default, with the key as its text, is returned only if the call below throws
            // before assigning.
            IInfraErrorMessage ReturnValue = DAFactoryInternal.Instance.CreateIDAErrorMessage(m_LogType, -1, "", false, false, -1, false, false, false, false);
            ReturnValue.Text = _ErrorRessourceKey;

            try
            {
                // The single-argument overload does the language fallback and newline conversion
                // and returns its own clone.
                ReturnValue = GetError(_ErrorRessourceKey);

                if (ReturnValue != null)
                {
                    // Cloned again so that placeholder substitution works on a separate object.
                    ReturnValue = (IInfraErrorMessage)((ICloneable)ReturnValue).Clone();

                    if (param != null && param.Length > 0)
                    {
                        for (int i = 0; i < param.Length; i++)
                        {
                            // Example: text "File %1 in %2" with params ("a.txt", "C:") gives
                            // "File a.txt in C:"; a null param becomes empty; replacement runs in
                            // order, so %1 also matches the start of %10.
                            ReturnValue.Text = ReturnValue.Text.Replace(string.Format("%{0}", i + 1), param[i] != null ? param[i].ToString() : string.Empty);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return ReturnValue;
        }

        /// <summary>
        /// Retourne un message d'erreur
        /// </summary>
        /// <param name="_ErrorRessourceKey">Clé du message d'erreur</param>
        /// <returns>Message d'erreur</returns>
        public IInfraErrorMessage GetError(string _ErrorRessourceKey)
        {
            // The key becomes the default text, so an unknown key yields a message that shows the
            // key.
            IDAErrorMessage ReturnValue = DAFactoryInternal.Instance.CreateIDAErrorMessage(m_LogType, -1, "", false, false, -1, false, false, false, false);
            ReturnValue.Text = _ErrorRessourceKey;

            try
            {
                // The null check matters because Dictionary.ContainsKey throws on a null key.
                if (m_Language != null && m_ErrorRessourcesByLanguages.ContainsKey(m_Language) && m_ErrorRessourcesByLanguages[m_Language].ContainsKey(_ErrorRessourceKey)) // Recherche de la ressource dans main_language
                {
                    // Cloned so that callers who edit the result do not change the cached message.
                    ReturnValue = (IDAErrorMessage)m_ErrorRessourcesByLanguages[m_Language][_ErrorRessourceKey].Clone();
                }
                else if (m_ErrorRessourcesByLanguages.ContainsKey(m_DefaultLanguage) && m_ErrorRessourcesByLanguages[m_DefaultLanguage].ContainsKey(_ErrorRessourceKey)) // Recherche de la ressource dans default_language
                {
                    ReturnValue = (IDAErrorMessage)m_ErrorRessourcesByLanguages[m_DefaultLanguage][_ErrorRessourceKey].Clone();
                }
                else // La ressource n'a pas été trouvée dans default_language
                {
                    // A missing key is logged as critical with a stack trace, and the default
                    // message built above is returned.
                    InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Ressource " + _ErrorRessourceKey + " not found in database " + IPDebug.GetStackTrace());
                }

                // Turns literal backslash sequences stored in the DB into Environment.NewLine; the
                // two-character pairs go before \n, or a stored \r\n would leave a stray \r.
                ReturnValue.Text = ReturnValue.Text.Replace(@"\r\n", Environment.NewLine);
                ReturnValue.Text = ReturnValue.Text.Replace(@"\n\r", Environment.NewLine);
                ReturnValue.Text = ReturnValue.Text.Replace(@"\n", Environment.NewLine);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return ReturnValue;
        }

        /// <summary>
        /// Retourne une ressource string
        /// </summary>
        /// <param name="_RessourceKey">Clé de la ressource string</param>
        /// <param name="param"> Liste des éléments du message </param>
        /// <returns>Ressouce string</returns>
        public string GetString(string _RessourceKey, params object[] param)  // Permet de passer des paramètres à la ressource string
        {
            // Starting with the key means the key is returned even if the lookup or substitution
            // throws.
            string ReturnValue = _RessourceKey;

            try
            {
                ReturnValue = GetString(_RessourceKey);

                if (param != null && param.Length > 0)
                {
                    for (int i = 0; i < param.Length; i++)
                    {
                        // Same substitution as in GetError, e.g. "Hello %1" with ("Bob") gives
                        // "Hello Bob"; placeholders with no matching param stay as they are.
                        ReturnValue = ReturnValue.Replace(string.Format("%{0}", i + 1), param[i] != null ? param[i].ToString() : string.Empty);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return ReturnValue;
        }

        /// <summary>
        /// Retourne une ressource string
        /// </summary>
        /// <param name="_RessourceKey">Clé de la ressource string</param>
        /// <returns>Ressouce string</returns>
        public string GetString(string _RessourceKey)
        {
            // The key doubles as the fallback result when no language has it.
            string ReturnValue = _RessourceKey;

            try
            {
                // Tries the current language first, then the default below; a key missing in both
                // is logged.
                if (m_Language != null && m_RessourcesByLanguages.ContainsKey(m_Language) && m_RessourcesByLanguages[m_Language].ContainsKey(_RessourceKey)) // Recherche de la ressource dans main_language
                {
                    // Clone on a string returns the same instance, so this is only a typed copy of
                    // the reference.
                    ReturnValue = (string)m_RessourcesByLanguages[m_Language][_RessourceKey].Clone();
                }
                else if (m_RessourcesByLanguages.ContainsKey(m_DefaultLanguage) && m_RessourcesByLanguages[m_DefaultLanguage].ContainsKey(_RessourceKey)) // Recherche de la ressource dans default_language
                {
                    ReturnValue = (string)m_RessourcesByLanguages[m_DefaultLanguage][_RessourceKey].Clone();
                }
                else // La ressource n'a pas été trouvée dans default_language
                {
                    // Logged as critical, and the raw key is returned to the caller.
                    InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Ressource " + _RessourceKey + " not found in database " + IPDebug.GetStackTrace());
                }

                // Same newline conversion and ordering as in GetError.
                ReturnValue = ReturnValue.Replace(@"\r\n", Environment.NewLine);
                ReturnValue = ReturnValue.Replace(@"\n\r", Environment.NewLine);
                ReturnValue = ReturnValue.Replace(@"\n", Environment.NewLine);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return ReturnValue;
        }

        /// <summary>
        /// Règle la langue 
        /// </summary>
        /// <param name="_Language">Langue à utiliser</param>
        public void SetLanguage(string _Language)
        {
            try
            {
                // Only stores the name; nothing is reloaded, and an unknown language falls back to
                // the default key by key.
                m_Language = _Language;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retourne la clé du message d'erreur associé au code d'erreur
        /// </summary>
        /// <param name="_Code">Code d'erreur</param>
        /// <returns>Clé du message d'erreur -> String.Empty en cas d'échec</returns>
        public string GetErrorTagFromCode(int _Code)
        {
            string ReturnValue = string.Empty;

            try
            {
                #region Recherche de la ressource dans default_language

                // The indexer throws KeyNotFoundException if English was not loaded; the catch
                // below then leaves the result empty.
                Dictionary<string, IDAErrorMessage> DictErrors = m_ErrorRessourcesByLanguages[m_DefaultLanguage];

                // Linear scan; if several messages share a code, the one met first in enumeration
                // order wins, and Dictionary does not guarantee that order.
                foreach (KeyValuePair<string, IDAErrorMessage> KeyValue in DictErrors)
                {
                    if (KeyValue.Value.KeyCode == _Code)
                    {
                        // Returns the resource key, not the message text, so callers can pass it
                        // back to GetError.
                        ReturnValue = (string)KeyValue.Key.Clone();
                        break;
                    }
                }

                #endregion
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return ReturnValue;
        }

        #endregion

        #region IDisposable Membres

        /// <summary>
        /// Nothing is released here; the event subscription made in Initialize is removed only by
        /// its handler.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }

    #endregion
}
