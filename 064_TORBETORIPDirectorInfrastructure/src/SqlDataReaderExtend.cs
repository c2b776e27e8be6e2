using System;
using System.Data.SqlClient;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Manage the SQLData
    /// </summary>
    public static class SqlDataReaderExtend
    {
        private static string s_LogType = "IPStructures";

        /// <summary>
        /// Extended method to manage a understable handle of the name of the columns
        /// </summary>
        /// <param name="_Reader">the data table to read</param>
        /// <param name="_Name">the column to identify</param>
        /// <returns>-1 on error or when not found, the index of the column otherwise</returns>
        public static int IPD_GetIndexColumnName(this SqlDataReader _Reader, string _Name)
        {
            int ret = -1;
            string nameColonne = string.Empty;

            try
            {
                //remove [] before compare.
                nameColonne = _Name.Replace("[", "").Replace("]", "");

                if (_Reader != null && nameColonne != null && nameColonne.Length > 0)
                {
                    for (int i = 0; i < _Reader.FieldCount; i++)
                    {
                        // The comparison is exact and case-sensitive; the first matching column
                        // wins.
                        if (_Reader.GetName(i) == nameColonne)
                        {
                            ret = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
            }

            return ret;
        }
    }
}
