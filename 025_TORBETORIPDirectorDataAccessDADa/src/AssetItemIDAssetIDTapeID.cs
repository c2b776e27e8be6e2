/*
 * Holds an asset item ID, its asset ID, a tape ID and an AssetItemBorneOut value. Instances are
 * filled either from constructor arguments or from the current row of a SqlDataReader. The reader
 * constructor matches columns by name and maps database NULLs to -1, an empty string or 0. It logs
 * read errors instead of throwing, so a failed read still returns an object.
 */
using System;
using System.Text;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class AssetItemIDAssetIDTapeID : IDAAssetItemIDAssetIDTapeID
    {
        #region IDAAssetItemIDAssetIDTapeID Members

        public int AssetItemID { get; set; }

        public int AssetID { get; set; }

        public string AssetTapeID { get; set; }

        public int AssetItemBorneOut { get; set; }

        #endregion

        /// <summary>
        /// Category label used when logging exceptions from the reader constructor.
        /// </summary>
        protected string m_LogType = "DADataObject";

        /// <summary>
        /// Defaults give -1 for both IDs, an empty tape ID and 0 for AssetItemBorneOut.
        /// </summary>
        public AssetItemIDAssetIDTapeID(int _assetItemID = -1, int _assetID = -1, string _assetTapeID = "", int _assetBorneOut = 0)
        {
            AssetItemID = _assetItemID;
            AssetID = _assetID;
            AssetTapeID = _assetTapeID;
            AssetItemBorneOut = _assetBorneOut;
        }

        /// <summary>
        /// Reads only the row the reader points at. Unknown columns are skipped. A listed column
        /// missing from the result leaves its property at the type default; for example,
        /// AssetTapeID stays null rather than empty.
        /// </summary>
        public AssetItemIDAssetIDTapeID(SqlDataReader _dataReader)
        {
            try
            {
                if (_dataReader != null)
                {
                    for (int CounterLoop = 0; CounterLoop < _dataReader.FieldCount; CounterLoop++)
                    {
                        string FiledName = _dataReader.GetName(CounterLoop);
                        // Matching is by exact, case-sensitive column name, so column order is
                        // irrelevant but query aliases must match these strings.
                        switch (FiledName)
                        {
                            case "AssetItemID":
                                if (_dataReader.IsDBNull(CounterLoop) == false)
                                {
                                    AssetItemID = _dataReader.GetInt32(CounterLoop);
                                }
                                else
                                {
                                    AssetItemID = -1;
                                }
                                break;

                            case "AssetTapeID":
                                if (_dataReader.IsDBNull(CounterLoop) == false)
                                {
                                    AssetTapeID = _dataReader.GetString(CounterLoop);
                                }
                                else
                                {
                                    AssetTapeID = String.Empty;
                                }
                                break;

                            case "AssetID":
                                if (_dataReader.IsDBNull(CounterLoop) == false)
                                {
                                    AssetID = _dataReader.GetInt32(CounterLoop);
                                }
                                else
                                {
                                    AssetID = -1;
                                }
                                break;

                            case "AssetItemBorneOut":
                                if (_dataReader.IsDBNull(CounterLoop) == false)
                                {
                                    AssetItemBorneOut = _dataReader.GetInt32(CounterLoop);
                                }
                                else
                                {
                                    AssetItemBorneOut = 0;
                                }
                                break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged and not rethrown; fields read before the failure keep
                // their values.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }
}
