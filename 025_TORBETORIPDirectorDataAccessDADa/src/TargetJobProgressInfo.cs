/*
 * Holds one target job's progress as a flat record. It can be turned into a byte buffer and read
 * back, or filled from a target history job plus two database lookups. ToByte writes the fields in
 * a fixed order and FromByte reads them back in that same order, so adding, removing or resizing a
 * field means changing both methods together. The binding and table-name properties read and write
 * static fields, so every instance shares them. FromTargetHistoryJob copies values across,
 * renumbers the history status into a backup status, and logs failures instead of throwing them.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("NO_TABLE")]
    [Serializable]
    internal class TargetJobProgressInfo : DataObjectBase<IDATargetJobProgressInfo, TargetJobProgressInfo>, IDATargetJobProgressInfo
    {
        /// <summary>
        /// Each instance returns and replaces the one static dictionary, so a set made through any
        /// instance changes the bindings seen by all of them.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return TargetJobProgressInfo.s_PropertiesBinding; }
            set { TargetJobProgressInfo.s_PropertiesBinding = value; }
        }

        static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

        /// <summary>
        /// Like PropertiesBinding, this is a static dictionary shared by every instance, so
        /// replacing it from one object replaces it for all.
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return TargetJobProgressInfo.s_DBPropertiesBinding; }
            set { TargetJobProgressInfo.s_DBPropertiesBinding = value; }
        }

        static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        /// <summary>
        /// The table name is a static string that starts empty and is shared by all instances;
        /// setting it on one object changes it everywhere.
        /// </summary>
        public override string TableName
        {
            get { return TargetJobProgressInfo.s_TableName; }
            set { TargetJobProgressInfo.s_TableName = value; }
        }

        static private string s_TableName = string.Empty;

        /// <summary>
        /// ID is backed by m_JobID and bound to the JobID field, and it is the only member here
        /// flagged as both primary key and filter parameter.
        /// </summary>
        [FieldDBName(WsdlIgnore= false,FieldName="JobID",IsPrimaryKey=true,IsNullable=false,IsFilterParameter=true, UsedForClone = true)]
        public DataPrimitif<int> ID
        {
            get { return m_JobID; }

        }
        protected DataPrimitif<int> m_JobID = new DataPrimitif<int>();

        [FieldDBName(WsdlIgnore = false, FieldName = "ElemID", IsPrimaryKey = false, IsNullable = false, IsFilterParameter = false, UsedForClone = true)]
        public DataPrimitif<int> ElemID
        {
            get { return m_ElemID; }

        }
        protected DataPrimitif<int> m_ElemID = new DataPrimitif<int>();

        [FieldDBName(WsdlIgnore = false, FieldName = "Status", IsPrimaryKey = false, IsNullable = false, IsFilterParameter = false, UsedForClone = true)]
        public DataEnum<CIPRemoteConstants.XFileBackupStatus,byte> Status
        {
            get { return m_Status; }

        }
        protected DataEnum<CIPRemoteConstants.XFileBackupStatus, byte> m_Status = new DataEnum<CIPRemoteConstants.XFileBackupStatus, byte>();

        [FieldDBName(WsdlIgnore = false, FieldName = "IsAClip", IsPrimaryKey = false, IsNullable = true, IsFilterParameter = false, UsedForClone = false)]
        public DataPrimitif<bool> IsAClip
        {
            get { return m_IsAClip; }

        }
        protected DataPrimitif<bool> m_IsAClip = new DataPrimitif<bool>();

        [FieldDBName(WsdlIgnore = false, FieldName = "ProgressPct", IsPrimaryKey = false, IsNullable = true, IsFilterParameter = false, UsedForClone = false)]
        public DataPrimitif<byte> ProgressPct
        {
            get { return m_ProgressPct; }

        }
        protected DataPrimitif<byte> m_ProgressPct = new DataPrimitif<byte>();

        [FieldDBName(WsdlIgnore = false, FieldName = "ProgressTC", IsPrimaryKey = false, IsNullable = true, IsFilterParameter = false, UsedForClone = false)]
        public DataPrimitif<uint> ProgressTC
        {
            get { return m_ProgressTC; }

        }
        protected DataPrimitif<uint> m_ProgressTC = new DataPrimitif<uint>();

        [FieldDBName(WsdlIgnore = false, FieldName = "ProgressDTC", IsPrimaryKey = false, IsNullable = true, IsFilterParameter = false, UsedForClone = false)]
        public DataObject <TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> ProgressDTC
        {
            get { return m_ProgressDTC; }

        }
        protected DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_ProgressDTC = new DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>();

        [FieldDBName(WsdlIgnore = false, FieldName = "ProgressTCFormat", IsPrimaryKey = false, IsNullable = true, IsFilterParameter = false, UsedForClone = false)]
        public DataEnum<CIPRemoteConstants.LSM_Video, byte> ProgressTCFormat
        {
            get { return m_ProgressTCFormat; }

        }
        protected DataEnum<CIPRemoteConstants.LSM_Video, byte> m_ProgressTCFormat = new DataEnum<CIPRemoteConstants.LSM_Video, byte>();

        /// <summary>
        /// RecorderSourceItemID and ErrorMsg carry an empty field name; RecorderSourceItemID gets a
        /// value only from the recorder lookup in FromTargetHistoryJob, and both are still part of
        /// the byte layout.
        /// </summary>
        [FieldDBName(WsdlIgnore = false, FieldName = "", IsPrimaryKey = false, IsNullable = true, IsFilterParameter = false, UsedForClone = false)]
        public DataPrimitif<long> RecorderSourceItemID
        {
            get { return m_RecorderSourceItemID; }

        }
        protected DataPrimitif<long> m_RecorderSourceItemID = new DataPrimitif<long>();

        [FieldDBName(WsdlIgnore = false, FieldName = "", IsPrimaryKey = false, IsNullable = true, IsFilterParameter = false, UsedForClone = false)]
        public DataPrimitif<string> ErrorMsg
        {
            get { return m_ErrorMsg; }

        }
        protected DataPrimitif<string> m_ErrorMsg = new DataPrimitif<string>();

        /// <summary>
        /// Type is flagged WsdlIgnore but ToByte still writes it, right after Status, and
        /// FromTargetHistoryJob fills it only for clips, from the AssetItem table.
        /// </summary>
        [FieldDBName(WsdlIgnore = true, FieldName = "Type", IsPrimaryKey = false, IsNullable = false, IsFilterParameter = false, UsedForClone = true)]
        public DataEnum<CIPRemoteConstants.AssetItemType, byte> Type
        {
            get { return m_Type; }

        }
        protected DataEnum<CIPRemoteConstants.AssetItemType, byte> m_Type = new DataEnum<CIPRemoteConstants.AssetItemType, byte>();

        [FieldDBName(WsdlIgnore = false, FieldName = "ElementType", IsPrimaryKey = false, IsNullable = true, IsFilterParameter = false, UsedForClone = true)]
        public DataEnum<CIPRemoteConstants.DragDropItemType, byte> ElementType
        {
            get { return m_ElementType; }

        }
        protected DataEnum<CIPRemoteConstants.DragDropItemType, byte> m_ElementType = new DataEnum<CIPRemoteConstants.DragDropItemType, byte>();

        /// <summary>
        /// NewElemID has no FieldDBName attribute, yet it is still written and read as four bytes
        /// just before the embedded history job.
        /// </summary>
        public DataPrimitif<int> NewElemID
        {
            get { return m_NewElemID; }

        }
        protected DataPrimitif<int> m_NewElemID = new DataPrimitif<int>();

        /// <summary>
        /// The embedded history job is serialized last through its own ToByte and FromByte, so its
        /// width is whatever that object writes.
        /// </summary>
        [FieldDBName(WsdlIgnore = false, FieldName = "TargetHistoryJob", IsPrimaryKey = false, IsNullable = true, IsFilterParameter = false, UsedForClone = true)]
        public DataObject<IDATargetHistoryJob> TargetHistoryJob
        {
            get { return m_TargetHistoryJob; }

        }
        protected DataObject<IDATargetHistoryJob> m_TargetHistoryJob = new DataObject<IDATargetHistoryJob>();

        public TargetJobProgressInfo()
            : base("TargetJobProgressInfo")
        {

        }

        /// <summary>
        /// Fields go out in the order FromByte reads them: JobID 4 bytes, ElemID 4, Status 1, Type
        /// 1, IsAClip 1, ProgressPct 1, ProgressTC 4, the time code's own bytes, ProgressTCFormat
        /// 1, RecorderSourceItemID 8, ElementType 1, the ErrorMsg block, NewElemID 4, then the
        /// history job.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> byteData = new List<byte>();

            // Any exception is logged and then thrown again, so a partial buffer is never
            // returned.
            try
            {
                //ID
                byteData.AddRange(((uint)m_JobID.Value).IPD_ToByteArray());

                //ElemID
                byteData.AddRange(m_ElemID.Value.IPD_ToByteArray());

                //Status
                byteData.Add((byte)m_Status.Value);

                //Type
                byteData.Add((byte)m_Type.Value);

                //IsAClip
                byteData.Add(Convert.ToByte(m_IsAClip.Value));

                //ProgressPct
                byteData.Add(m_ProgressPct.Value);

                //ProgressTC
                byteData.AddRange(m_ProgressTC.Value.IPD_ToByteArray());

                //ProgressDTC
                byteData.AddRange(m_ProgressDTC.Value.ToByte());

                //ProgressTCFormat
                byteData.Add((byte)m_ProgressTCFormat.Value);

                //RecorderSourceItemID
                byteData.AddRange(((ulong)m_RecorderSourceItemID.Value).IPD_ToByteArray());

                //ElementType
                byteData.Add((byte)m_ElementType.Value);

                //ErrorMsg
                if ((!m_ErrorMsg.IsNull) && (m_ErrorMsg.Value.Length > 0))
                {
                    bool bIsUnicode;
                    byte[] strConvert = m_ErrorMsg.Value.IPD_ToByteArray(m_ErrorMsg.Value.Length, out bIsUnicode);
                    // Unicode text takes two bytes a character, so it is converted again at twice
                    // the width to keep all of it.
                    if (bIsUnicode)
                        strConvert = m_ErrorMsg.Value.IPD_ToByteArray(m_ErrorMsg.Value.Length * 2, out bIsUnicode);
                    // The message block is a four-byte count of converted bytes, one flag byte
                    // that is 1 for Unicode, then the bytes; for example, a 3-byte conversion
                    // takes 4 + 1 + 3 = 8 bytes.
                    byteData.AddRange(strConvert.Length.IPD_ToByteArray());
                    byteData.Add((bIsUnicode) ? (byte)1 : (byte)0);
                    byteData.AddRange(strConvert);
                }
                else
                {
                    // An empty or null message writes only a zero length and no flag byte, and
                    // FromByte detects this case because the length is not above zero.
                    int i = 0;
                    byteData.AddRange(i.IPD_ToByteArray());
                }

                //NewElemID
                byteData.AddRange(m_NewElemID.Value.IPD_ToByteArray());

                // The history job is cast to its data-object interface so that its own ToByte
                // appends its bytes at the end.
                byteData.AddRange(((IDADataObjectBase<IDATargetHistoryJob>)m_TargetHistoryJob.Value).ToByte());
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                throw;
            }

            return byteData.ToArray();
        }

        /// <summary>
        /// Starts reading at the first byte of the buffer.
        /// </summary>
        public override Int32 FromByte(params byte[] _byteData)
        {
            return FromByte(0, _byteData);
        }

        /// <summary>
        /// Returns the offset just past the last byte consumed, so a caller holding several records
        /// can continue from there. On any failure it logs, keeps the fields already read, and
        /// returns the buffer length instead.
        /// </summary>
        public override Int32 FromByte(Int32 _startCounterSource, byte[] _byteData)
        {
            // Serves only as the receiver for the JobID conversion; the result lands in m_JobID.
            Int32 iUintCounter = 0;
            Int32 iStartCounter = _startCounterSource;

            try
            {
                //ID
                m_JobID.ForceValue = iUintCounter.IPD_FromByteArray(_byteData[iStartCounter++], _byteData[iStartCounter++], _byteData[iStartCounter++], _byteData[iStartCounter++]);

                //ElemID
                m_ElemID.ForceValue = m_ElemID.ForceValue.IPD_FromByteArray(_byteData[iStartCounter++], _byteData[iStartCounter++], _byteData[iStartCounter++], _byteData[iStartCounter++]);

                //Status
                m_Status.ForceValue = (CIPRemoteConstants.XFileBackupStatus)_byteData[iStartCounter++];

                //Type
                m_Type.ForceValue = (CIPRemoteConstants.AssetItemType)_byteData[iStartCounter++];

                //IsAClip
                m_IsAClip.ForceValue = Convert.ToBoolean(_byteData[iStartCounter++]);

                //ProgressPct
                m_ProgressPct.ForceValue = _byteData[iStartCounter++];

                //ProgressTC
                m_ProgressTC.ForceValue = m_ProgressTC.ForceValue.IPD_FromByteArray(_byteData[iStartCounter++], _byteData[iStartCounter++], _byteData[iStartCounter++], _byteData[iStartCounter++]);

                //ProgressDTC
                m_ProgressDTC.ForceValue = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                // The time code reads its own bytes and returns the next offset, so its width
                // comes from that type and not from this method.
                iStartCounter = m_ProgressDTC.Value.FromByte(iStartCounter, _byteData);

                //ProgressTCFormat
                m_ProgressTCFormat.ForceValue = (CIPRemoteConstants.LSM_Video)_byteData[iStartCounter++];

                //RecorderSourceItemID
                ulong ulLongCounter = 0;
                // Eight bytes are read into a ulong and then cast to long, the reverse of the
                // ulong cast in ToByte, so the bit pattern round-trips, negative values included.
                m_RecorderSourceItemID.ForceValue = (long)ulLongCounter.IPD_FromByteArray(_byteData[iStartCounter++], _byteData[iStartCounter++], _byteData[iStartCounter++], _byteData[iStartCounter++], _byteData[iStartCounter++], _byteData[iStartCounter++], _byteData[iStartCounter++], _byteData[iStartCounter++]);

                //ElementType
                m_ElementType.ForceValue = (CIPRemoteConstants.DragDropItemType)_byteData[iStartCounter++];

                //ErrorMsg
                int iLenghtByteArr = 0;
                // This length prefix decides the ErrorMsg case; zero or a negative value means
                // neither a flag byte nor any text follows.
                iLenghtByteArr = iLenghtByteArr.IPD_FromByteArray(_byteData[iStartCounter++], _byteData[iStartCounter++], _byteData[iStartCounter++], _byteData[iStartCounter++]);
                if (iLenghtByteArr > 0)
                {
                    // The flag byte is consumed before the bounds check, so the check compares the
                    // length with the bytes left after the flag.
                    byte iTypeString = _byteData[iStartCounter++];

                    // For example, a prefix of 50 with only 20 bytes left throws here, and the
                    // catch below turns that into a return of the buffer length.
                    if (iLenghtByteArr > _byteData.Length - iStartCounter)
                    {
                        throw new IndexOutOfRangeException("ErrorMsg length exceeds the available data");
                    }

                    byte[] NewNameBytes = new byte[iLenghtByteArr];

                    for (int j = 0; j < iLenghtByteArr; j++)
                    {
                        NewNameBytes[j] = _byteData[iStartCounter++];
                    }

                    // A flag value of 1 selects Unicode decoding; any other value selects the
                    // other decoding.
                    m_ErrorMsg.ForceValue = NewNameBytes.IPD_ToString(iTypeString == 1);
                }
                else
                {
                    // An absent message becomes string.Empty, not null, so a null ErrorMsg comes
                    // back empty after a round trip.
                    m_ErrorMsg.ForceValue = string.Empty;
                }

                //NewElemID
                m_NewElemID.ForceValue = m_NewElemID.ForceValue.IPD_FromByteArray(_byteData[iStartCounter++], _byteData[iStartCounter++], _byteData[iStartCounter++], _byteData[iStartCounter++]);

                // The remaining bytes are read into the object held in m_TargetHistoryJob, and its
                // returned offset becomes this method's result.
                iStartCounter = ((IDADataObjectBase<IDATargetHistoryJob>)m_TargetHistoryJob.Value).FromByte(iStartCounter, _byteData);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Returning the buffer length leaves nothing more to read; the list reader's
                // end-of-data check then throws instead of parsing further records.
                iStartCounter = _byteData.Length;
            }

            return iStartCounter;
        }

        /// <summary>
        /// Fills this object from a history job and two database queries. Exceptions are logged and
        /// swallowed, so the object can be left partly filled, and the database request is released
        /// in finally whenever it was created.
        /// </summary>
        public void FromTargetHistoryJob(IDATargetHistoryJob _targetJobHistory)
        {
            string strQuery = "";
            IInfraRemoteDb dataBaseRequest = null;
            object oDBGet = null;

            try
            {
                dataBaseRequest = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("FromTargetHistoryJob", m_LogType);

                ResetAllWasChanged();

                m_TargetHistoryJob.Value = _targetJobHistory;

                ID.Value = _targetJobHistory.ID.Value;

                ElemID.Value = _targetJobHistory.ElementID.Value;

                // IsAClip is true exactly when the history job's ElementType has the value 0;
                // ElementType itself is also copied below.
                IsAClip.Value = ( _targetJobHistory.ElementType.Value == (CIPRemoteConstants.DragDropItemType)0);

                // These narrowing casts match the widths ToByte writes: one byte for the
                // percentage and four for the time-code counter.
                ProgressPct.Value = (byte)_targetJobHistory.ProgressPCT.Value;

                ProgressTC.Value = (uint)_targetJobHistory.ProgressTC.Value;

                ProgressDTC.Value = _targetJobHistory.ProgressDTC.Value;

                ProgressTCFormat.Value = (CIPRemoteConstants.LSM_Video)_targetJobHistory.ProgressTCFormat.Value;

                ErrorMsg.Value = _targetJobHistory.ErrorMsg.Value;

                ElementType.Value = _targetJobHistory.ElementType.Value;

                NewElemID.Value = _targetJobHistory.NewElemID.Value;

                // The AssetItem lookup runs only for clips with a non-null element id; Type is set
                // only when the scalar comes back as a byte, and otherwise keeps its previous
                // value.
                strQuery = "SELECT TOP 1 Type FROM AssetItem WHERE ID  = @1";

                if ((!ElemID.IsNull)&&(IsAClip.Value))
                {
                    if (dataBaseRequest.Scalar(ref oDBGet, strQuery, ElemID.Value) == ReturnCode.OK)
                    {
                        if ((oDBGet != null) && (oDBGet != DBNull.Value) && (oDBGet is byte))
                        {
                            Type.Value = (CIPRemoteConstants.AssetItemType)oDBGet;
                        }
                    }
                }
                
                // Status codes are renumbered, not copied. For example, history 4 becomes 3, 1
                // becomes 4, 2 becomes 1 and 3 becomes 2; 0, 5 and 6 keep their numbers, and any
                // other value falls back to 0.
                switch (_targetJobHistory.Status.Value)
                {
                    case (CIPRemoteConstants.TargetJobHistoryStatus)6:
                        Status.Value = (CIPRemoteConstants.XFileBackupStatus)6;
                        break;
                    case (CIPRemoteConstants.TargetJobHistoryStatus)4:
                        Status.Value = (CIPRemoteConstants.XFileBackupStatus)3;
                        break;
                    case (CIPRemoteConstants.TargetJobHistoryStatus)3:
                        Status.Value = (CIPRemoteConstants.XFileBackupStatus)2;
                        break;
                    case (CIPRemoteConstants.TargetJobHistoryStatus)0:
                        Status.Value = (CIPRemoteConstants.XFileBackupStatus)0;
                        break;
                    case (CIPRemoteConstants.TargetJobHistoryStatus)1:
                        Status.Value = (CIPRemoteConstants.XFileBackupStatus)4;
                        break;
                    case (CIPRemoteConstants.TargetJobHistoryStatus)2:
                        Status.Value = (CIPRemoteConstants.XFileBackupStatus)1;
                        break;
                    case (CIPRemoteConstants.TargetJobHistoryStatus)5:
                        Status.Value = (CIPRemoteConstants.XFileBackupStatus)5;
                        break;
                    default:
                        Status.Value = (CIPRemoteConstants.XFileBackupStatus)0;
                        break;
                }


                SourceItem itemRecorder = new SourceItem();

                object oRes = null;
                // The query joins the history row to SourceItem on serial number and camera,
                // keeping rows whose Type is 2; the job ID and the byte 2 are passed below as @1
                // and @2.
                strQuery = @"SELECT SourceItem.ID FROM SourceItem,TargetHistoryJob WHERE SourceItem.LsmSerialNum = TargetHistoryJob.SourceSerialNum " +
                "AND SourceItem.PlayerLiveTrainCamera = TargetHistoryJob.SourceCamera AND SourceItem.Type=@2 AND TargetHistoryJob.ID=@1";

                if (dataBaseRequest.Scalar(ref oRes, strQuery, ID.Value, (byte)2)== ReturnCode.OK)
                {
                    // Only a positive int id is kept. A null, non-int or non-positive result logs
                    // an error and leaves RecorderSourceItemID as it was, while a Scalar call that
                    // is not OK logs nothing here.
                    if ((oRes != DBNull.Value) &&(oRes is int) && ((int)oRes > 0))
                    {
                        RecorderSourceItemID.Value = (int)oRes;
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Cannot found related recorder for JobID=" + ID.Value.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The inner try keeps an exception thrown by Destroy from escaping the method
                // after the main work has finished.
                try
                {
                    if (dataBaseRequest != null)
                    {
                        TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(dataBaseRequest);
                        dataBaseRequest = null;
                    }
                }
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }
        }

    }
}
