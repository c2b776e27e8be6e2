/*
 * Reads and updates rows of VtrBatchItem, the items of a VTR batch list. Two readers build
 * VtrJobItem objects from the same thirteen-column select. One reads every item of a list in
 * DigitizePosition order; the other reads a single item that is not in a given status. The updater
 * sets an item's status and error message unless the item is already complete. Each method takes
 * its own remote database handle from InfraFactoryDataAccess, reports problems through the return
 * code instead of throwing, and destroys the handle in finally.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class VtrBatchItemStatic : IDAVtrBatchItemStatic
    {
        //-----------------------------------------------------
        public struct BatchListColumns
        {
            public const string ClipNameHeader = "CLIP_NAME";
            public const string TapeIDHeader = "TAPE_ID";
            public const string VarIDHeader = "VAR_ID";
            public const string UmIDHeader = "UM_ID";
            public const string TcInHeader = "TC_IN";
            public const string TcOutHeader = "TC_OUT";
            public const string DurationHeader = "DURATION";
            public const string SendToHeader = "SEND_TO";
            public const string LevelHeader = "LEVEL";
            public const string TypeHeader = "TYPE";
            public const string KeywordsHeader = "KEYWORDS";
            public const string PrimaryTCHeader = "PRIMARYTC";
            public const string JobHeader = "DIGITIZE_TYPE";

            public const int ID = 0;
            public const int ClipName = 1;
            public const int TapeID = 2;
            public const int VarID = 3;
            public const int UmID = 4;
            public const int Status = 5;
            public const int TcIn = 6;
            public const int TcOut = 7;
            public const int Duration = 8;
            public const int SendTo = 9;
            public const int Level = 10;
            public const int Type = 11;
            public const int Keywords = 12;
            public const int Groups = 13;
            public const int PrimayTC = 14;
            public const int Job = 15;
            public const int ErrorMessage = 16;

        }
        //-----------------------------------------------------
        protected string m_LogType = "DADataObject";

        //-----------------------------------------------------
        public ReturnCodeGeneric<int> UpdateJobItem(CIPRemoteConstants.VtrBatchStatus _status, int _jobListID, int _jobListItemID, string _error)
        {
            IInfraRemoteDb infraDB = null;
            ReturnCodeGeneric<int> returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            try
            {
                infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateJobItem", m_LogType);

                if (infraDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Placeholders are numbered by position in the parameter array, not by their
                    // order in the text: @1 is the status, @2 the item ID, @3 the list ID, @4
                    // COMPLETE and @5 the error. Matching both IDs means an item ID from another
                    // list changes nothing. Status!=@4 leaves items already COMPLETE untouched.
                    string request = "UPDATE VtrBatchItem SET Status=@1,ErrorMessage=@5 WHERE ID=@2 AND VtrBatchListID=@3 AND Status!=@4";

                    // The whole result, code and value, is replaced by what Update returns. The
                    // initial 0 survives only on the not-connected and exception paths.
                    returnCode = infraDB.Update(request, new object[] { _status, _jobListItemID, _jobListID, CIPRemoteConstants.VtrBatchStatus.COMPLETE, _error});
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDB);
                        infraDB = null;
                    }
                }
                catch (System.Exception e) { InfraStaticPublic.Instance.Log.AddException(m_LogType, e); }
            }
            return returnCode;
        }

        //-----------------------------------------------------
        public ReturnCodeGeneric<List<IDAVtrJobItem>> GetBatchList(int _jobListId)
        {
            IInfraRemoteDb infraDB = null;
            SqlDataReader reader = null;
            // ReturnValue starts null and is set only after every row has been read. A failed
            // query, a missing connection or an exception part-way leaves it null; a successful
            // query with no rows yields an empty list.
            ReturnCodeGeneric<List<IDAVtrJobItem>> returnCode = new ReturnCodeGeneric<List<IDAVtrJobItem>>(ReturnCode.NOT_OK, null);
            try
            {
                infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToAsset", m_LogType);

                if (infraDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Reader ordinals follow this column order: 0 ClipName, 1 Level, 2 Type, 3 ID,
                    // 4 TcIn, 5 TcOut, 6 VideoFormat, 7 TapeID, 8 UserID, 9 UmID, 10 VarID, 11
                    // Job, 12 PrimaryTC. Changing the list means changing every ordinal in both
                    // readers.
                    string request = "SELECT ClipName,Level,Type,ID,TcIn,TcOut,VideoFormat,TapeID,UserID,UmID,VarID,Job,PrimaryTC FROM VtrBatchItem WHERE VtrBatchListID=@1 ORDER BY DigitizePosition";
                    // The list ID is passed as a single argument, not an array, and binds to @1.
                    returnCode.ReturnCode = infraDB.Select(ref reader, request, _jobListId);

                    if (returnCode == ReturnCode.OK && reader != null)
                    {
                        List<IDAVtrJobItem> TmpBatchList = new List<IDAVtrJobItem>();
                        while (reader.Read())
                        {
                            IDAVtrJobItem vtrJobItem = new VtrJobItem();
                            vtrJobItem.ClipName = reader.GetString(0);
                            // Level, Type, VideoFormat, Job and PrimaryTC are read as bytes, so
                            // their columns must be tinyint. Job and PrimaryTC are cast to enums
                            // without a range check.
                            vtrJobItem.InterestLevel = reader.GetByte(1);
                            vtrJobItem.FillAndKeyType = reader.GetByte(2);
                            vtrJobItem.JobItemId = reader.GetInt32(3);
                            // Timecodes are stored as signed bigint and reinterpreted as unsigned
                            // before FromDB. In the default unchecked context, a stored -1 arrives
                            // as 18446744073709551615.
                            vtrJobItem.TcIn.FromDB((UInt64)reader.GetInt64(4));
                            vtrJobItem.TcOut.FromDB((UInt64)reader.GetInt64(5));
                            vtrJobItem.VideoFormat = reader.GetByte(6);
                            vtrJobItem.TapeID = reader.GetString(7);
                            vtrJobItem.UserID = reader.GetInt32(8);
                            vtrJobItem.Job = (CIPRemoteConstants.VtrJobType)reader.GetByte(11);
                            vtrJobItem.PrimaryTC = (CIPRemoteConstants.TC_PRIMARY)reader.GetByte(12);
                            // Only UmID and VarID are tested for NULL. A NULL in any other column
                            // makes its getter throw, which ends the read in the catch with
                            // NOT_OK.
                            if (!reader.IsDBNull(9))
                                vtrJobItem.UmID = reader.GetString(9);
                            if (!reader.IsDBNull(10))
                                vtrJobItem.VarID = reader.GetString(10);

                            TmpBatchList.Add(vtrJobItem);
                        }

                        returnCode.ReturnValue = TmpBatchList;
                    }
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                catch (System.Exception) { }

                try
                {
                    if (infraDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDB);
                        infraDB = null;
                    }
                }
                catch (System.Exception) { }
            }
            return returnCode;
        }

        //-----------------------------------------------------
        public ReturnCodeGeneric<IDAVtrJobItem> GetBatchItem(int _jobId, CIPRemoteConstants.VtrBatchStatus _whereNotVtrBatchStatus)
        {
            IInfraRemoteDb infraDB = null;
            SqlDataReader reader = null;
            // ReturnValue stays null unless a matching row is read.
            ReturnCodeGeneric<IDAVtrJobItem> returnCode = new ReturnCodeGeneric<IDAVtrJobItem>(ReturnCode.NOT_OK, null);
            try
            {
                infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToAsset", m_LogType);

                if (infraDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Uses the same columns and ordinals as GetBatchList. @1 is the item ID and @2
                    // the status to exclude, so passing COMPLETE finds the item only while it is
                    // not yet complete.
                    string request = "SELECT ClipName,Level,Type,ID,TcIn,TcOut,VideoFormat,TapeID,UserID,UmID,VarID,Job,PrimaryTC FROM VtrBatchItem WHERE ID=@1 AND Status!=@2";
                    returnCode.ReturnCode = infraDB.Select(ref reader, request, _jobId, _whereNotVtrBatchStatus);

                    if (returnCode == ReturnCode.OK && reader != null)
                    {
                        // Only the first row is read. If no row matches, the code stays OK with a
                        // null ReturnValue, so callers must test the value as well as the code.
                        if (reader.Read())
                        {
                            IDAVtrJobItem vtrJobItem = new VtrJobItem();
                            vtrJobItem.ClipName = reader.GetString(0);
                            vtrJobItem.InterestLevel = reader.GetByte(1);
                            vtrJobItem.FillAndKeyType = reader.GetByte(2);
                            vtrJobItem.JobItemId = reader.GetInt32(3);
                            vtrJobItem.TcIn.FromDB((UInt64)reader.GetInt64(4));
                            vtrJobItem.TcOut.FromDB((UInt64)reader.GetInt64(5));
                            vtrJobItem.VideoFormat = reader.GetByte(6);
                            vtrJobItem.TapeID = reader.GetString(7);
                            vtrJobItem.UserID = reader.GetInt32(8);
                            vtrJobItem.Job = (CIPRemoteConstants.VtrJobType)reader.GetByte(11);
                            vtrJobItem.PrimaryTC = (CIPRemoteConstants.TC_PRIMARY)reader.GetByte(12);
                            if (!reader.IsDBNull(9))
                                vtrJobItem.UmID = reader.GetString(9);
                            if (!reader.IsDBNull(10))
                                vtrJobItem.VarID = reader.GetString(10);

                            returnCode.ReturnValue = vtrJobItem;
                        }

                    }
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                catch (System.Exception) { }

                try
                {
                    if (infraDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDB);
                        infraDB = null;
                    }
                }
                catch (System.Exception) { }
            }
            return returnCode;
        }
    }
}
