using System;
using CLog = Log.CLog;

namespace PlaylistControler
{
    public partial class PlaylistElemManager
    {
        /// <summary>
        /// The delimiter of the CSV files (playlist export, as-will-run log): the CSVDelimiter
        /// parameter of the database, SEMICOLON, COMMA, TAB or SPACE; ";" when it is not set.
        /// </summary>
        private string GetCSVDelimiter()
        {
            string delimiter = "";
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetCSVDelimiter", m_LogType);
                db.GetParameter("CSVDelimiter", out delimiter);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (db != null)
                    db.Destroy();
            }
            switch (delimiter)
            {
                case "COMMA": return ",";
                case "TAB": return "\t";
                case "SPACE": return " ";
                default: return ";";
            }
        }
    }
}
