/*
 * Runs three timeline and player queries. Each method gets a remote database connection from
 * InfraFactoryDataAccess, runs one SQL statement, and destroys the connection in its finally
 * block. CanBeSendToArchive checks that the given timeline IDs are all assigned to a serial
 * number. CheckChannelsOnline reads the Online flag of a player channel pair. GetTimeLinesNum
 * lists the preload timeline numbers of one serial number. Exceptions are logged under m_LogType
 * rather than thrown, so callers must read the ReturnCode and value of the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    partial class TimelineStatic : IDATimelineStatic
    {
        #region Variables
        /// <summary>
        /// Log category (Debug/Info/Error... view the MSDN for more information)
        /// </summary>
        protected string m_LogType = "DADataObject";
        #endregion Variables

        #region Methods

        /// <summary>
        /// Returns true when the number of distinct listed timelines with LsmSerialNum above 0
        /// equals IPD_CountDistinct of _Ids. For example, with IDs {4, 4, 7}, the query counts the
        /// matching distinct IDs among 4 and 7, and the method returns true only if both have a
        /// serial number.
        /// </summary>
        public ReturnCodeGeneric<bool> CanBeSendToArchive(List<int> _Ids)
        {
            ReturnCodeGeneric<bool> retCode = new ReturnCodeGeneric<bool>(false);
            StringBuilder strBuild = null;
            object res = null;
            IInfraRemoteDb remSql = null;
            SqlDataReader readAssetsSlaveItems = null;
            try
            {
                if (_Ids != null && _Ids.Count > 0)
                {
                    strBuild = new StringBuilder();
                    // The IDs are ints, so they are written straight into the IN list as text.
                    strBuild.Append("Select count(distinct(" + IDATimelineDal.TABLE_NAME + "." + IDATimelineDal.ATTRIBUTE_TimelineID + ")) FROM " + IDATimelineDal.TABLE_NAME + " where " + IDATimelineDal.ATTRIBUTE_LsmSerialNum
                        + " > 0 and " + IDATimelineDal.ATTRIBUTE_TimelineID + " IN(");
                    foreach (int iId in _Ids)
                    {
                        strBuild.Append(iId.ToString() + ",");
                    }
                    // The last character is the trailing comma after the final ID; it becomes the
                    // closing parenthesis. This is valid only because the guard above ensures
                    // there is at least one ID.
                    strBuild[strBuild.Length - 1] = ')';
                    remSql = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CanBeSendToArchive", m_LogType);
                    if (remSql.Status == InfraEnumStatus.CONNECTED)
                    {
                        ReturnCode retScalar = remSql.ExecScalar(ref res, strBuild.ToString(), true);
                        // Duplicate IDs are collapsed on both sides of the comparison, so
                        // repeating an ID does not make the counts differ.
                        if (retScalar == ReturnCode.OK && _Ids.IPD_CountDistinct<int>() == Convert.ToInt32(res.ToString()))
                        {
                            retCode.ReturnValue = true;                            
                        }
                        if (readAssetsSlaveItems != null)
                        {
                            readAssetsSlaveItems.Close();
                            readAssetsSlaveItems = null;
                        }
                    }
                }
                else
                {
                    // A null or empty list gives false, but the ReturnCode is still OK.
                    retCode.ReturnValue = false;
                }
                // This is also reached when the connection is not CONNECTED, so a missing database
                // yields OK with false rather than an error code.
                retCode.ReturnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The cleanup has its own try so that a failure while releasing is logged instead
                // of replacing the result.
                try
                {
                    if (readAssetsSlaveItems != null)
                    {
                        readAssetsSlaveItems.Close();
                        readAssetsSlaveItems = null;
                    }
                    if (remSql != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remSql);
                        remSql = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return retCode;
        }
        /// <summary>
        /// Check if the channel is online for the playback
        /// </summary>
        /// <param name="_serialNumber">Serial number</param>
        /// <param name="_channelStartIndex">Channel start index</param>
        /// <returns></returns>
        public ReturnCodeGeneric<bool?> CheckChannelsOnline(uint _serialNumber, int _channelStartIndex)
        {
            IInfraRemoteDb remSql = null;
            ReturnCodeGeneric<bool?> toReturn = new ReturnCodeGeneric<bool?>(ReturnCode.NOT_OK, true);
            try
            {
                remSql = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckIfEmplacementFree", m_LogType);
                if (remSql.Status == InfraEnumStatus.CONNECTED)
                {
                    object value = null;
                    string strSql = " SELECT " + IDAPlayerItemDal.ATTRIBUTE_Online
                                  + " FROM " + IDAPlayerItemDal.TABLE_NAME
                                  + " WHERE " + IDAPlayerItemDal.ATTRIBUTE_LsmSerialNum + "= @1"
                                  + " and (" + IDAPlayerItemDal.ATTRIBUTE_Num + "= @2"
                                  + " OR " + IDAPlayerItemDal.ATTRIBUTE_Num + "= @3)";
                    // Channels are numbered from 1 above the start index: _channelStartIndex 0
                    // checks Num 1 or Num 2. The query can match two rows, but only one scalar
                    // value is examined.
                    if (remSql.Scalar(ref value, strSql, _serialNumber, _channelStartIndex + 1, _channelStartIndex + 2) == ReturnCode.OK)
                    {
                        toReturn.ReturnCode = ReturnCode.OK;
                        // Only a byte value is interpreted. A null, DBNull or other type leaves
                        // ReturnCode OK with the value set in the constructor.
                        if (value != null && value != DBNull.Value && value is byte)
                        {
                            CIPRemoteConstants.OnlineStatus onOff = (CIPRemoteConstants.OnlineStatus)(byte)value;
                            // Any status other than ONLINE counts as offline.
                            if (onOff != CIPRemoteConstants.OnlineStatus.ONLINE)
                            {
                                toReturn.ReturnValue = false;
                                return toReturn;
                            }
                            toReturn.ReturnValue = true;
                            return toReturn;
                        }
                    }
                }
                else
                {
                    // Without a connection the method reports NONE_DATABASE_CONNECTED and does not
                    // query.
                    toReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // On an exception the code is reset to NOT_OK, whatever the query had already set.
                toReturn.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (remSql != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remSql);
                        remSql = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Get the list of timeline in cue for a specific exit
        /// </summary>
        /// <param name="_serialNumber">Serial number of the exit</param>
        /// <returns>Return a list of timelinenumber, return a null if problem</returns>
        public ReturnCodeGeneric<List<ushort>> GetTimeLinesNum(uint _serialNumber)
        {
            SqlDataReader dr = null;
            // The list starts empty, so a failed connection or query returns an empty list rather
            // than null.
            ReturnCodeGeneric<List<ushort>> toReturn = new ReturnCodeGeneric<List<ushort>>(new List<ushort>());
            IInfraRemoteDb remSql = null;
            try
            {
                // Only timelines whose SQLStatus is PRELOAD are listed, in ascending
                // LsmTimeLineNum order.
                string sqlStrSelect = " Select LsmTimeLineNum "
                                    + " from  " + IDATimelineDal.TABLE_NAME
                                    + " where  LsmSerialNum = @1 and SQLStatus = @2"
                                    + " order by LsmTimeLineNum";

                remSql = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTimeLinesNum", m_LogType);
                if (remSql.Status == InfraEnumStatus.CONNECTED)
                {
                    // The status is passed as a byte.
                    if (remSql.Select(ref dr, sqlStrSelect, _serialNumber, (byte)CIPRemoteConstants.SqlStatus.PRELOAD) == ReturnCode.OK)
                    {
                        while (dr.Read())
                        {
                            if (!dr.IsDBNull(0))
                            {
                                // The column is read as a signed 16-bit value and cast to ushort,
                                // so -1 would become 65535. NULL numbers are skipped.
                                toReturn.ReturnValue.Add((ushort)dr.GetInt16(0));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception the method still returns whatever numbers were read before
                // the failure.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // The reader is closed before the connection is destroyed.
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (remSql != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remSql);
                        remSql = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return toReturn;
        }

        #endregion Methods
    }
}
