/*
 * Rewrites database names in SQL script text and handles one script marker that needs a DLL placed
 * on the database server. ReplaceMediaDBNameByRealDbName swaps "[Media]." qualifiers and a
 * placeholder token for the target database name. SearchForSpecialString checks a single script
 * line for a marker and, when it is found, copies a DLL from the application folder into the
 * server's DB_BACKUPS share, showing an error box and returning false when the share or the file
 * is missing.
 */
using System;
using System.Windows.Forms;

using CLog = Log.CLog;
using TORVOLINMessageBox;
using RenlaNix;

using RemoteProtocol;

namespace Remote_Installer
{
    class DBScriptUtils
    {
        /// <summary>
        /// Replace the Fully Qualified DB Name for the real DBName.
        /// </summary>
        static public string ReplaceMediaDBNameByRealDbName(string _Query, string _MyDbName)
        {
            // Replace is case-sensitive, so "[media]." is left as is. Example: "SELECT * FROM
            // [Media].dbo.T" with "Prod" gives "SELECT * FROM [Prod].dbo.T".
            return _Query.Replace("[Media].", "[" + _MyDbName + "].").Replace("###DATABASENAME###", _MyDbName);
        }

        /// <summary>
        /// Look for special string action when installing db program.
        /// </summary>
        /// <returns>true if special string found.</returns>
        public static bool SearchForSpecialString(Control _Sender, string _Line, DataBase _DB)
        {
            // Starts true, so lines without the marker, and exceptions caught below, report
            // success.
            bool oSuccess = true;

            try
            {
                if (_Line.Contains("###NEEDIPENGINEDLL###"))
                {
                    if (CPing.Ping.DirectoryExist(@"\\" + _DB.MachineName + @"\DB_BACKUPS\", false, false))
                    {
                        if (System.IO.File.Exists(Application.StartupPath + @"\IP Engine.dll"))
                        {
                            // File.Copy without the overwrite flag throws when the DLL is already
                            // on the share; the catch logs it and the method still returns true.
                            System.IO.File.Copy(Application.StartupPath + @"\IP Engine.dll",
                                                @"\\" + _DB.MachineName + @"\DB_BACKUPS\IP Engine.dll");
                        }
                        else
                        {
                            ZensaRo.MessageBox.BeginShow(_Sender,
                                                               "File 'IP Engine.dll' not found", "Script Error", MessageBoxButtons.OK,
                                                               MessageBoxIcon.Error);
                            oSuccess = false;
                        }
                    }
                    else
                    {
                        ZensaRo.MessageBox.BeginShow(_Sender,
                                                           "To perform this operation, you must share the c:\\DB_BACKUPS directory on the database server",
                                                           "Script Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        oSuccess = false;
                    }
                }
            }
            catch (Exception e)
            {
                // Category 55 is the log type passed to CLog for this exception.
                CLog.Log.AddException(55, e);
            }

            return oSuccess;
        }
    }
}
