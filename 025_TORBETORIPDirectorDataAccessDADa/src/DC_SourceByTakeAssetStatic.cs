/*
 * Reads, writes and deletes DC_SourceByTakeAsset rows, which link a DC_SourceByTake row to asset
 * IDs. Single rows are saved through data objects from DAFactory, while bulk reads and deletes go
 * through a remote DB connection that is always destroyed in finally. ResolveAssetIDFromOldAssetID
 * joins AssetItem on OldAssetID and feeds the grouped results back into
 * InsertSourceByTakeAssetInDB. Every method catches exceptions, logs them under m_LogType and
 * returns whatever retVal holds at that point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using System.Data.SqlClient;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class DC_SourceByTakeAssetStatic : IDADC_SourceByTakeAssetStatic
    {
        private string m_LogType = "DADataObject";

        /// <summary>
        /// Returns the IDs of the rows that saved; asset IDs of zero or less and failed saves are
        /// skipped. With {5, 0, 7} and both saves succeeding, the list holds two IDs and ReturnCode
        /// is OK. If _SourceByTakeID is not positive or the list is null or empty, ReturnValue
        /// stays null and ReturnCode is never set to OK.
        /// </summary>
        public ReturnCodeGeneric<List<int>> InsertSourceByTakeAssetInDB(int _SourceByTakeID, List<int> _ListAssetID)
        {
            ReturnCodeGeneric<List<int>> retVal = new ReturnCodeGeneric<List<int>>(null);

            IDADC_SourceByTakeAsset itemDAObj = null;

            try
            {
                if (_SourceByTakeID > 0 && _ListAssetID != null && _ListAssetID.Count > 0)
                {
                    retVal.ReturnValue = new List<int>();
                    foreach (int assetID in _ListAssetID)
                    {
                        if (assetID > 0)
                        {
                            // A fresh data object is made for each asset, so IDs from earlier
                            // saves are not overwritten.
                            itemDAObj = DAFactory.Instance.CreateIDADC_SourceByTakeAsset("InsertSourceByTakeAssetInDB");
                            itemDAObj.AssetID.Value = assetID;
                            itemDAObj.SourceByTakeID.Value = _SourceByTakeID;
                            if (itemDAObj.SaveIntoDB(true))
                            {
                                // The ID is read after SaveIntoDB, so the save is expected to fill
                                // it in.
                                retVal.ReturnValue.Add(itemDAObj.ID.Value);
                            }
                        }
                    }
                    // Set once the loop ends, regardless of how many saves failed. An exception
                    // thrown mid-loop skips this line but keeps the IDs already added.
                    retVal.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

            }
            return retVal;
        }

        /// <summary>
        /// Returns all rows for one SourceByTake ID. The result object from SelectFromDB replaces
        /// retVal as a whole, so its code and list pass straight through. A non-positive ID leaves
        /// ReturnValue null.
        /// </summary>
        public ReturnCodeGeneric<List<IDADC_SourceByTakeAsset>> GetSourceByTakeAssetListFromSourceByTakeID(int _SourceByTakeID)
        {
            ReturnCodeGeneric<List<IDADC_SourceByTakeAsset>> retVal = new ReturnCodeGeneric<List<IDADC_SourceByTakeAsset>>(null);
            IDAPrivateDC_SourceByTakeAsset itemDAObj = null;

            string strSelect = string.Empty;
            try
            {
                if (_SourceByTakeID > 0)
                {
                    strSelect = "Select * FROM DC_SourceByTakeAsset WHERE SourceByTakeID = @1";
                    itemDAObj = DAFactory.Instance.CreateIDADC_SourceByTakeAsset("GetSourceByTakeAssetListFromSourceByTakeID") as IDAPrivateDC_SourceByTakeAsset;
                    retVal = itemDAObj.SelectFromDB(strSelect, new object[] { _SourceByTakeID },false);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

            }
            return retVal;
        }

        /// <summary>
        /// For one take, finds assets whose OldAssetID equals an AssetID stored in
        /// DC_SourceByTakeAsset and inserts new link rows carrying the current AssetItem.AssetID.
        /// Existing rows are not removed here.
        /// </summary>
        public ReturnCodeGeneric<bool> ResolveAssetIDFromOldAssetID(int _TakeID)
        {
            ReturnCodeGeneric<bool> retVal = new ReturnCodeGeneric<bool>(false);

            Dictionary<int, List<int>> oldAssetIDAndDicoTake = null;

            IInfraRemoteDb itemDbObj = null;
            SqlDataReader dataReader = null;
            try
            {
                itemDbObj = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetIDFromOldAssetID", m_LogType);
                if (itemDbObj.Status == InfraEnumStatus.CONNECTED && _TakeID >0)
                {
                    // DISTINCT stops the same (AssetID, SourceByTake ID) pair from being inserted
                    // twice.
                    string strSelect = "SELECT DISTINCT AssetItem.AssetID,DC_SourceByTake.ID FROM AssetItem,DC_SourceByTake,DC_SourceByTakeAsset WHERE AssetItem.OldAssetID = DC_SourceByTakeAsset.AssetID AND DC_SourceByTake.ID = DC_SourceByTakeAsset.SourceByTakeID AND DC_SourceByTake.TakeID = @1";
                    if (itemDbObj.Select(out dataReader, strSelect, new object[] { _TakeID }) == ReturnCode.OK)
                    {
                        // Keys are DC_SourceByTake IDs and values are the new asset IDs. Rows (9,
                        // 4), (12, 4) and (9, 6) give {4: [9, 12], 6: [9]}.
                        oldAssetIDAndDicoTake = new Dictionary<int, List<int>>();
                        while (dataReader.Read())
                        {
                            int assetID = dataReader.GetInt32(0);
                            int dico = dataReader.GetInt32(1);

                            // Pairs with a non-positive value on either side are dropped, which
                            // also keeps InsertSourceByTakeAssetInDB's own guard from rejecting
                            // them.
                            if (assetID > 0 && dico > 0)
                            {
                                if (oldAssetIDAndDicoTake.ContainsKey(dico) == false)
                                {
                                    oldAssetIDAndDicoTake.Add(dico, new List<int>());
                                }
                                oldAssetIDAndDicoTake[dico].Add(assetID);
                            }

                        }
                        if (oldAssetIDAndDicoTake != null && oldAssetIDAndDicoTake.Count > 0)
                        {
                            foreach (KeyValuePair<int, List<int>> item in oldAssetIDAndDicoTake)
                            {
                                // The returned ReturnCodeGeneric is used directly as a condition.
                                // Inserts run while the select's reader is still open.
                                if (InsertSourceByTakeAssetInDB(item.Key, item.Value))
                                {
                                    retVal.ReturnCode = ReturnCode.OK;
                                }
                            }
                        }
                    }
                    // Reached after any select attempt on a connected database with a positive
                    // take ID, whatever the select or the inserts returned.
                    retVal.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try so that a failure while closing is logged instead of
                // escaping from finally.
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (itemDbObj != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(itemDbObj);
                        itemDbObj = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return retVal;

        }

        /// <summary>
        /// Deletes the asset links of every SourceByTake row in the take through a subquery, so no
        /// IDs need to be fetched first. ReturnValue is true only when Delete reports success,
        /// while ReturnCode is OK whenever no exception occurred, including for a non-positive take
        /// ID or a database that is not connected.
        /// </summary>
        public ReturnCodeGeneric<bool> DeleteSourceByTakeAssetFromTakeID(int _TakeID)
        {
            ReturnCodeGeneric<bool> retVal = new ReturnCodeGeneric<bool>(false);
            IInfraRemoteDb itemDbObj = null;

            string strSelect = string.Empty;
            try
            {
                itemDbObj = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Delete", m_LogType);
                if (_TakeID > 0 && itemDbObj.Status == InfraEnumStatus.CONNECTED)
                {
                    // string.Format with no arguments returns the text unchanged. @1 is bound to
                    // _TakeID through the parameter array.
                    strSelect = string.Format("DELETE FROM DC_SourceByTakeAsset WHERE SourceByTakeID IN (SELECT ID FROM DC_SourceByTake WHERE TakeID = @1)");

                    if ( itemDbObj.Delete(strSelect, new object[] {_TakeID}))
                    {
                        retVal.ReturnValue = true;
                    }
                }
                retVal.ReturnCode = ReturnCode.OK;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (itemDbObj != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(itemDbObj);
                    itemDbObj = null;
                }
            }
            return retVal;

        }
    }
}
