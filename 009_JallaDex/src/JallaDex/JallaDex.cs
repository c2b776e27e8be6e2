/*
 * Looks up localized UI and error texts and switches the active language. All state is static, so
 * every instance of the struct, including the default value in RsxMgr, reads and writes the same
 * manager, culture and language. SetCulture passes the language to m_RessourceManager and loads
 * the culture from the database. The key-based GetString and GetError read through
 * m_RessourceManager, while the definition-based GetString reads through m_OldResourceManager with
 * the stored culture and falls back to the definition's default text. The params overloads call
 * the plain lookup, then substitute %1, %2 and so on.
 */
using System;
using System.Resources;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using TorvoLinReturnCode;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using RenlaNix;

namespace JallaDex
{
   public struct JallaDex
   {
      /// <summary>
      /// Default instance for callers; the struct has no instance fields, so which value is used
      /// never matters.
      /// </summary>
      public static JallaDex RsxMgr;

      /// <summary>
      /// Read only by the JallaDexDefinition overload of GetString; while it is null, that overload
      /// returns the definition's default text.
      /// </summary>
      public static ResourceManager m_OldResourceManager = null;

      /// <summary>
      /// Null until SetCulture reads a culture name from the database; a null culture makes
      /// ResourceManager.GetString use the current UI culture.
      /// </summary>
      private static CultureInfo m_CultureInfo = null;

      private static string m_Language = "English";

      /// <summary>
      /// Source for the key-based GetString and GetError; while it is null they return the key
      /// itself.
      /// </summary>
      private static IRessourceManager m_RessourceManager = null;
      #region Public

      public static IRessourceManager RessourceManager
      {
         get { return m_RessourceManager; }
         set { m_RessourceManager = value; }
      }

      public static CultureInfo CurrentCultureInfo
      {
         get { return m_CultureInfo; }
      }

      #endregion

      #region Public
      /// <summary>
      /// The language is stored and handed to the resource manager before the database query, so
      /// both changes stay even when the query fails and NOT_OK is returned. Only a successful
      /// query replaces m_CultureInfo and the font name. Any exception, including a null culture
      /// name rejected by the CultureInfo constructor, also ends in NOT_OK.
      /// </summary>
      public TorvoLinReturnDefinition.TorvoLinCode SetCulture(string _NewCulture)
      {
         CIpRemoteDb.CIpRemoteDb Db = null;
         SqlDataReader Reader = null;

         try
         {
            m_Language = _NewCulture;
            if (m_RessourceManager != null)
            {
               m_RessourceManager.SetLanguage(m_Language);
            }
            
            // Released in the finally block whether the lookup succeeds, fails or throws.
            Db = new CIpRemoteDb.CIpRemoteDb(TorvoLinNetModule.DbUtil, CLogManager.CModuleInit.INIT_UTIL);
            string Statement = "select Culture from Ressources where ColumnName = @1";
            object Value = null;

            if (Db.ExecScalar(ref Value, Statement, true, _NewCulture) == TorvoLinReturnCode.General.Default.OK)
            {
               // Passing false keeps user overrides from the system settings out of the culture's
               // formats.
               m_CultureInfo = new CultureInfo((string)Value, false);

               if ((string)Value == "zh-CHT")
               {
                  TorvoLinSystemColors.TextFontName = "Arial Unicode MS";
               }
               else 
               {
                  TorvoLinSystemColors.TextFontName = "Microsoft Sans Serif";
               }

               return (TorvoLinReturnCode.General.Default.OK);
            }
            else
            {
                return (TorvoLinReturnCode.General.Default.NOT_OK);
            }
         }
         catch (Exception)
         {
            return (TorvoLinReturnCode.General.Default.NOT_OK);
         }
         finally
         {
            // Cleanup errors are swallowed so they cannot replace the return value already chosen.
            try
            {
               if (Reader != null)
               {
                  Reader.Close();
                  Reader = null;
               }
               if (Db != null)
               {
                  Db.Destroy();
                  Db = null;
               }
            }
            catch (Exception) {}
         }         
      }

      /// <summary>
      /// Placeholders are replaced from the highest number down. With ten parameters, %10 is
      /// replaced before %1; in the other order, replacing %1 would turn %10 into the first value
      /// followed by 0. A null parameter throws inside the loop, and the string built so far is
      /// returned.
      /// </summary>
      public string GetString( JallaDexDefinition _TorbetorCultureDefinition, params object[] _params)
      {
         string cultureString = _TorbetorCultureDefinition.DefaultString;
         try
         {
            //first get a standard string
            cultureString = GetString(_TorbetorCultureDefinition);
            //combine the string parameters
            for (int i = _params.Length - 1; i >= 0; i--)
            {
               cultureString = cultureString.Replace(string.Format("%{0}", i + 1), _params[i].ToString());
            }
         }
         catch (Exception)
         { }
         return cultureString;
      }
      
      /// <summary>
      /// An empty or missing resource, or any exception, yields the definition's DefaultString.
      /// </summary>
      public string GetString( JallaDexDefinition _TorbetorCultureDefinition)
      {
         string cultureString = null;
         try
         {
            if (m_OldResourceManager != null)
            {
               cultureString = m_OldResourceManager.GetString(_TorbetorCultureDefinition.ID_Rsx, m_CultureInfo);
            }
            if (!string.IsNullOrEmpty(cultureString))
               return cultureString;

            return _TorbetorCultureDefinition.DefaultString;
         }
         catch (Exception)
         {
            return _TorbetorCultureDefinition.DefaultString;
         }
      }

      /// <summary>
      /// Resources may hold literal backslash sequences. The two-pair forms are replaced before the
      /// lone backslash-n, because replacing backslash-n first would leave a stray backslash-r
      /// before the new line. A null result from the manager throws on Replace, and the key is
      /// returned.
      /// </summary>
      public string GetString( string _RessourceKey)
      {
         string sResult = _RessourceKey;
         try
         {
            if (m_RessourceManager != null)
            {
               sResult = m_RessourceManager.GetString(_RessourceKey);
               sResult = sResult.Replace("\\r\\n", Environment.NewLine);
               sResult = sResult.Replace("\\n\\r", Environment.NewLine);
               sResult = sResult.Replace("\\n", Environment.NewLine);
            }
         }
         catch (Exception)
         {
             return _RessourceKey;
         }
         return sResult;
      }

      /// <summary>
      /// Same highest-first placeholder substitution as the definition overload, keeping the
      /// partial result if a parameter is null.
      /// </summary>
      public string GetString( string _RessourceKey, params object[] _params)
      {
         string cultureString = _RessourceKey;
         try
         {
            //first get a standard string
            cultureString = GetString(_RessourceKey);

            //combine the string parameters
            for (int i = _params.Length - 1; i >= 0; i--)
            {
               cultureString = cultureString.Replace(string.Format("%{0}", i + 1), _params[i].ToString());
            }
         }
         catch (Exception)
         {}
         return cultureString;
      }

      /// <summary>
      /// Without a manager, the returned object carries the key as its Text. Exceptions are
      /// swallowed, and the object is returned as it stood.
      /// </summary>
      public ErrorMessage GetError(string _RessourceKey)
      {
         ErrorMessage sResult;
         sResult = new ErrorMessage();
         sResult.Text = _RessourceKey;
         try
         {
            if (m_RessourceManager != null)
            {
               sResult = m_RessourceManager.GetError(_RessourceKey);

               sResult.Text = sResult.Text.Replace("\\r\\n", Environment.NewLine);
               sResult.Text = sResult.Text.Replace("\\n\\r", Environment.NewLine);
               sResult.Text = sResult.Text.Replace("\\n", Environment.NewLine);
            }
         }
         catch (Exception)
         {
         }
         return sResult;
      }

      /// <summary>
      /// Substitutes %n placeholders into the error's Text, highest number first.
      /// </summary>
      public ErrorMessage GetError(string _RessourceKey, params object[] _params)
      {
         ErrorMessage cultureString = new ErrorMessage();
         cultureString.Text = _RessourceKey;
         try
         {
            //first get a standard string
            cultureString = GetError(_RessourceKey);

            //combine the string parameters
            for (int i = _params.Length - 1; i >= 0; i--)
            {
               cultureString.Text = cultureString.Text.Replace(string.Format("%{0}", i + 1), _params[i].ToString());
            }
         }
         catch (Exception) { }
         return cultureString;
      }

      #endregion
   }
}
