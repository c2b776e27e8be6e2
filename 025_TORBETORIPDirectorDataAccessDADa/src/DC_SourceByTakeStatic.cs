/*
 * Works with DC_SourceByTake rows, which attach source IDs to takes. It can build per-take lookup
 * dictionaries, delete all rows for a take, and group a production's rows by take. Deleting a take
 * first removes its DC_SourceByTakeAsset children through DAStatic and then removes the parents.
 * Connections from InfraFactoryDataAccess are destroyed in finally, and exceptions are logged and
 * turn into the current retVal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class DC_SourceByTakeStatic : IDADC_SourceByTakeStatic
    {
        private string m_LogType = "DADataObject";

        /// <summary>
        /// Returns one bloc-data object per SourceByTake row, keyed by that row's ID. Only the
        /// SourceByTake field is filled in here.
        /// </summary>
        public ReturnCodeGeneric<Dictionary<int, IDADCSourceByTakeBlocData>> GetSourceByTakeEmptyDicoFromTakeID(int _TakeID)
        {
            ReturnCodeGeneric<Dictionary<int, IDADCSourceByTakeBlocData>> retVal = new ReturnCodeGeneric<Dictionary<int, IDADCSourceByTakeBlocData>>(null);
            Dictionary<int, IDADCSourceByTakeBlocData> dicoSourceByTake = null;

            IDAPrivateDC_SourceByTake itemDbObj = null;

            string strSelect = string.Empty;
            try
            {
                if (_TakeID > 0)
                {
                    strSelect = "Select * FROM DC_SourceByTake WHERE TakeID = @1";
                    itemDbObj = DAFactory.Instance.CreateIDADC_SourceByTake("GetSourceByTakeEmptyDicoFromTakeID") as IDAPrivateDC_SourceByTake;
                    ReturnCodeGeneric<List<IDADC_SourceByTake>> listSourceByTake = itemDbObj.SelectFromDB(strSelect, new object[] { _TakeID }, false);
                    // The select result is tested as a condition and also for a non-null list. If
                    // either check fails, ReturnValue stays null and ReturnCode stays unset.
                    if (listSourceByTake && listSourceByTake.ReturnValue != null)
                    {
                        dicoSourceByTake = new Dictionary<int, IDADCSourceByTakeBlocData>();

                        foreach (IDADC_SourceByTake item in listSourceByTake.ReturnValue)
                        {
                            if (item != null)
                            {
                                IDADCSourceByTakeBlocData itemDAData = FactoryPrivate.Instance.CreateIDADCSourceByTakeBlocData();
                                itemDAData.SourceByTake = item;

                                // Dictionary.Add throws on a repeated ID. The catch below logs the
                                // exception, and the method then returns without a dictionary.
                                dicoSourceByTake.Add(item.ID.Value, itemDAData);
                            }
                        }
                        retVal.ReturnCode = ReturnCode.OK;

                        retVal.ReturnValue = dicoSourceByTake;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

            }
            return retVal;

        }

        /// <summary>
        /// Removes a take's SourceByTake rows, with child asset rows deleted first. ReturnValue is
        /// true only if both steps succeed, but ReturnCode becomes OK whenever no exception occurs.
        /// </summary>
        public ReturnCodeGeneric<bool> DeleteSourceByTakeFromTakeID(int _TakeID)
        {
            ReturnCodeGeneric<bool> retVal = new ReturnCodeGeneric<bool>(false);
            IInfraRemoteDb itemDbObj = null;

            string strSelect = string.Empty;
            try
            {
                itemDbObj = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteSourceByTakeFromTakeID", m_LogType);
                if (_TakeID > 0 && itemDbObj.Status == InfraEnumStatus.CONNECTED)
                {
                    // Runs before the parent delete so that no DC_SourceByTakeAsset rows are left
                    // pointing at removed SourceByTake IDs. The child method opens its own
                    // connection while this one is still open.
                    ReturnCodeGeneric<bool> RetVal2 = DAStatic.Instance.DCSourceByTakeAssetStatic.DeleteSourceByTakeAssetFromTakeID(_TakeID);
                    // The parent delete is skipped if the child result converts to false, leaving
                    // ReturnValue false.
                    if (RetVal2)
                    {
                        strSelect = string.Format("DELETE FROM DC_SourceByTake WHERE TakeID = @1");

                        if (itemDbObj.Delete(strSelect, new object[] { _TakeID }))
                        {
                            retVal.ReturnValue = true;
                        }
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

        /// <summary>
        /// Groups a production's SourceByTake rows by take ID through a join with DC_Take. Each row
        /// becomes a new object carrying only ID and SourceID. Rows (3, 10, 100), (3, 11, 101) and
        /// (4, 12, 100) give {3: [10, 11], 4: [12]}.
        /// </summary>
        public ReturnCodeGeneric<Dictionary<int, List<IDADC_SourceByTake>>> GetSourceByTakeListFromProductionID(int _ProductionID)
        {
            string strSelect = string.Empty;
            IInfraRemoteDb itemDbObj = null;
            ReturnCodeGeneric<Dictionary<int, List<IDADC_SourceByTake>>> retVal = new ReturnCodeGeneric<Dictionary<int, List<IDADC_SourceByTake>>>(null);

            SqlDataReader dataReader = null;
            try
            {
                itemDbObj = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSourceByTakeListFromTakeID", m_LogType);
                if (itemDbObj.Status == InfraEnumStatus.CONNECTED && _ProductionID > 0)
                {
                    strSelect = "Select DC_Take.ID,DC_SourceByTake.ID,DC_SourceByTake.SourceID FROM DC_SourceByTake,DC_Take WHERE DC_SourceByTake.TakeID = DC_Take.ID AND DC_Take.ProductionID = @1";
                    // The select's code is stored in retVal first, so a failed select passes its
                    // code back to the caller with a null dictionary.
                    retVal.ReturnCode = itemDbObj.Select(out dataReader, strSelect, new object[] { _ProductionID });
                    if (retVal == ReturnCode.OK)
                    {
                        retVal.ReturnValue = new Dictionary<int, List<IDADC_SourceByTake>>();
                        while (dataReader.Read())
                        {
                            int takeID = 0;
                            IDADC_SourceByTake sourceByTake = DAFactory.Instance.CreateIDADC_SourceByTake("GetSourceByTakeListFromTakeID");
                            // Each column is checked for DBNull before reading, so a NULL value
                            // leaves takeID at zero or the wrapper unset.
                            if (dataReader.IsDBNull(0) == false)
                            {
                                takeID = dataReader.GetInt32(0);
                            }
                            if (dataReader.IsDBNull(1) == false)
                            {
                                sourceByTake.ID.Value = dataReader.GetInt32(1);
                            }
                            if (dataReader.IsDBNull(2) == false)
                            {
                                sourceByTake.SourceID.Value = dataReader.GetInt32(2);
                            }
                            // Rows with no take ID, or a null ID or SourceID, are dropped instead
                            // of stored half-filled.
                            if (takeID > 0 && sourceByTake != null && sourceByTake.ID.IsNull == false && sourceByTake.SourceID.IsNull == false)
                            {
                                if (retVal.ReturnValue.ContainsKey(takeID))
                                {
                                    retVal.ReturnValue[takeID].Add(sourceByTake);
                                }
                                else
                                {
                                    retVal.ReturnValue.Add(takeID, new List<IDADC_SourceByTake>() { sourceByTake });
                                }

                            }
                        }

                    }
                    // The reader is closed here and set to null, so the finally block does not
                    // close it a second time.
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The nested try keeps a failure while closing or destroying from escaping
                // finally. Such a failure is logged instead.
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
    }
}
