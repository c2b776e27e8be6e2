using System;
using System.Collections.Generic;

using static RenlaNix.CIPRemoteConstants;
using static RenlaNix.CConvert;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Définit une classe capable d'échanger les informations relatives aux progressions d'exécution des 
    /// jobs en rapport avec l'historique des jobs. En théorie les jobs en cours pour les quels une notion
    /// de pourcentage est défini. Il s'agit des : import, transfert, backup, restore
    /// </summary>
    [Serializable]
    [TableDBName("")]
    public class TargetJobProgressInfo : DataObjectBase, IEquatable<TargetJobProgressInfo>
    {

        /// <summary>
        /// IpdDataObject can give a Static PropertiesBinding ref. It 's not threadsafe because it is static
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            // The binding map is static, so every TargetJobProgressInfo instance reads and
            // replaces the same dictionary.
            get { return TargetJobProgressInfo.s_PropertiesBinding; }
            set { TargetJobProgressInfo.s_PropertiesBinding = value; }
        }

        /// <summary>
        /// IpdDataObject can give a Static DBPropertiesBinding ref. It 's not threadsafe because it is static
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return TargetJobProgressInfo.s_DBPropertiesBinding; }
            set { TargetJobProgressInfo.s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Get or set TableName (no DB matching for this object)
        /// </summary>
        public override string TableName
        {
            get { return TargetJobProgressInfo.s_TableName; }
            set { TargetJobProgressInfo.s_TableName = value; }
        }

        /// <summary>
        /// Identifie l'id du job concerné.
        /// </summary>
        [FieldDBName(false, "JobID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_JobID; }
        }

        /// <summary>
        /// identifie l'id de l'element impacté par le job, il s'agit de l'id dans la table
        /// Asset Item. Cette element peut être un clip ou un conteneur. Si l'élément impacté 
        /// correspond à un conteneur (xml unit) cela veut dire que le job doit traiter la séquence
        /// des clips dont le conteneur est la racine.
        /// </summary>
        [FieldDBName(false, "ElemID", false, false, false, false, true)]
        public DataPrimitif<Int32> ElemID
        {
            get { return m_ElemID; }
        }

        /// <summary>
        /// Indique l'état du job. Les états pris en compte pour le moment sont : 
        /// Queued, Processing (donc en cours), Standby (le job n'a pas commencé), Cancelling, Error
        /// </summary>
        [FieldDBName(false, "Status", false, false, false, false, true)]
        public DataEnum<XFileBackupStatus, Byte> Status
        {
            get { return m_Status; }
        }

        /// <summary>
        /// indique si l'élément concerné est un clip ou un container
        /// </summary>
        [FieldDBName(false, "IsAClip", false, true, false, false, false)]
        public DataPrimitif<bool> IsAClip
        {
            get { return m_IsAClip; }
        }

        /// <summary>
        /// indique le pourcentage de progression total du job
        /// </summary>
        [FieldDBName(false, "ProgressPct", false, true, false, false, false)]
        public DataPrimitif<Byte> ProgressPct
        {
            get { return m_ProgressPct; }
        }

        /// <summary>
        /// indique l'approximation en tc du point cournat du job. Le Timing de la progression
        /// du job dépend de l'état accompli
        /// </summary>
        [FieldDBName(false, "ProgressTC", false, true, false, false, false)]
        public DataPrimitif<UInt32> ProgressTC
        {
            get { return m_ProgressTC; }
        }

        /// <summary>
        /// indique l'approximation en date du point cournat du job. Le Timing de la progression
        /// du job dépend de l'état accompli
        /// </summary>
        [FieldDBName(false, "ProgressDTC", false, true, false, false, false)]
        public DataObject<TimeCode> ProgressDTC
        {
            get { return m_ProgressDTC; }
        }

        /// <summary>
        /// indique l'approximation en de l'avancement du job par rapport au temps matériel.
        /// Le Timing de la progression du job dépend de l'état accompli
        /// </summary>
        [FieldDBName(false, "ProgressTCFormat", false, true, false, false, false)]
        public DataEnum<LSM_Video, Byte> ProgressTCFormat
        {
            get { return m_ProgressTCFormat; }
        }

        /// <summary>
        /// indique l'id du SourceItem correspondant au recorder lié au job
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<Int64> RecorderSourceItemID
        {
            get { return m_RecorderSourceItemID; }
        }

        /// <summary>
        /// indique potentiellement le message d'erreur lié au job
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<string> ErrorMsg
        {
            get { return m_ErrorMsg; }
        }

        /// <summary>
        /// Indique le type de l'élément impacté par le job soit un clip simple (assetItem.AssetItemType.Clip)
        /// sois un Xmlunit contenant une séquence de sous clip (assetItem.AssetItemType.Clips)
        /// </summary>
        [FieldDBName(true, "Type", false, false, false, false, true)]
        public DataEnum<AssetItemType, Byte> Type
        {
            get { return m_Type; }
        }

        /// <summary>
        /// indique le type de l'élement impacté par le job, il peut s'agir (pour l'instant) soit d'une
        /// séquence (ou un xmlUnit particulier) soit d'un clip seul.
        /// </summary>
        [FieldDBName(false, "ElementType", false, true, false, false, true)]
        public DataEnum<DragDropItemType, Byte> ElementType
        {
            get { return m_ElementType; }
        }

        /// <summary>
        /// Copied from the history job in FromTargetHistoryJob and written after the error message
        /// in the byte layout.
        /// </summary>
        public DataPrimitif<Int32> NewElemID
        {
            get { return m_NewElemID; }
        }

        /// <summary>
        /// Job d'historique dont proviennent les informations de progression.
        /// </summary>
        [FieldDBName(false, "TargetHistoryJob", false, true, false, false, true)]
        public DataObject<TargetHistoryJob> TargetHistoryJob
        {
            get {
                return m_TargetHistoryJob;
            }
        }

        /// <summary>
        /// Déclaration des variables contenues dans la classe
        /// </summary>
        protected DataPrimitif<Int32> m_JobID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_ElemID = new DataPrimitif<Int32>();
        protected DataEnum<XFileBackupStatus, Byte> m_Status = new DataEnum<XFileBackupStatus, Byte>();
        protected DataPrimitif<bool> m_IsAClip = new DataPrimitif<bool>();
        protected DataPrimitif<Byte> m_ProgressPct = new DataPrimitif<Byte>();
        protected DataPrimitif<UInt32> m_ProgressTC = new DataPrimitif<UInt32>();
        protected DataObject<TimeCode> m_ProgressDTC = new DataObject<TimeCode>();
        protected DataEnum<LSM_Video, Byte> m_ProgressTCFormat = new DataEnum<LSM_Video, Byte>();
        protected DataPrimitif<Int64> m_RecorderSourceItemID = new DataPrimitif<Int64>();
        protected DataPrimitif<string> m_ErrorMsg = new DataPrimitif<string>();
        protected DataEnum<AssetItemType, Byte> m_Type = new DataEnum<AssetItemType, Byte>();
        protected DataEnum<DragDropItemType, Byte> m_ElementType = new DataEnum<DragDropItemType, Byte>();
        protected DataPrimitif<Int32> m_NewElemID = new DataPrimitif<Int32>();
        protected DataObject<TargetHistoryJob> m_TargetHistoryJob = new DataObject<TargetHistoryJob>();

        /// <summary>
        /// Create an instance of TargetJobProgressInfo with no parameter (TCP).
        /// </summary>
        /// <returns>the TargetJobProgressInfo instance</returns>
        public TargetJobProgressInfo()
            : base("TargetJobProgressInfo", 0, 0)
        {

        }

        /// <summary>
        /// Conversion to byte. Foreach inherited class overides if need
        /// </summary>
        /// <returns>The converted object to byte[]</returns>
        public override byte[] ToByte()
        {
            // Wire layout in order: JobID (4), ElemID (4), Status (1), Type (1), IsAClip (1),
            // ProgressPct (1), ProgressTC (4), ProgressDTC (TimeCode bytes), ProgressTCFormat (1),
            // RecorderSourceItemID (8), ElementType (1), error length (4) with flag and text,
            // NewElemID (4), then the history job bytes. FromByte reads exactly this order, so
            // both sides must change together.
            List<Byte> data = new List<Byte>();

            // Any exception is only logged, so the caller can get a truncated array that FromByte
            // will then misparse.
            try
            {
                // JobID travels as an unsigned 32-bit value; a negative ID keeps its bit pattern
                // and comes back the same after the cast back to int.
                data.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray((UInt32)m_JobID.Value));
                data.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(m_ElemID.Value));
                data.Add((Byte)m_Status.Value);
                data.Add((Byte)m_Type.Value);
                data.Add(Convert.ToByte(m_IsAClip.Value));
                data.Add(m_ProgressPct.Value);
                data.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(m_ProgressTC.Value));
                data.AddRange(m_ProgressDTC.Value.ToByte());
                data.Add((Byte)m_ProgressTCFormat.Value);
                data.AddRange(RenlaNix.CConvert.Converter.UInt64ToByteArray((UInt64)m_RecorderSourceItemID.Value));
                data.Add((Byte)m_ElementType.Value);
                // An empty or null message is sent as a length of 0 with no encoding flag byte, so
                // the reader must check the length before reading the flag.
                if (!m_ErrorMsg.IsNull && m_ErrorMsg.Value.Length > 0)
                {
                    bool isUni;
                    byte[] errorMsg = RenlaNix.CConvert.Converter.StringToByteArray(m_ErrorMsg, m_ErrorMsg.Value.Length, out isUni);
                    // The length is the encoded byte count, not the character count, because a
                    // Unicode encoding can take two bytes per character.
                    data.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(errorMsg.Length));
                    data.Add(isUni ? (byte)1 : (byte)0);
                    data.AddRange(errorMsg);
                }
                else
                {
                    data.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(0));
                }
                data.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(m_NewElemID.Value));
                // The history job bytes go last so that readers which stop after NewElemID still
                // parse the fields before them.
                data.AddRange(m_TargetHistoryJob.Value.ToByte()); // TargetHistoryJob ToByte Function Here so It's Compatible With Old Server and Client version
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return data.ToArray();
        }

        /// <summary>
        /// Fill fields by converting array of byte to the object. Foreach inherited class overides if need
        /// </summary>
        /// <param name="_ByteData">Array of byte to parse</param>
        /// <returns>The offset for next call</returns>
        public override Int32 FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }

        /// <summary>
        /// Fill fields by converting array of byte to the object. Foreach inherited class overides if need
        /// </summary>
        /// <param name="_StartCounterSource">Array of byte start index</param>
        /// <param name="_ByteData">Array of byte to parse</param>
        /// <returns>The offset for next call</returns>
        public override Int32 FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // The index advances one byte per read, so each group of four reads consumes one
            // 32-bit field in the order ToByte wrote them.
            int index = _StartCounterSource;
            try
            {
                m_JobID.ForceValue = (int)RenlaNix.CConvert.Converter.ByteArrayToUInt32(_ByteData[index++], _ByteData[index++], _ByteData[index++], _ByteData[index++]);
                m_ElemID.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(_ByteData[index++], _ByteData[index++], _ByteData[index++], _ByteData[index++]);
                m_Status.ForceValue = (XFileBackupStatus)_ByteData[index++];
                m_Type.ForceValue = (AssetItemType)_ByteData[index++];
                m_IsAClip.ForceValue = Convert.ToBoolean(_ByteData[index++]);
                m_ProgressPct.ForceValue = _ByteData[index++];
                m_ProgressTC.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(_ByteData[index++], _ByteData[index++], _ByteData[index++], _ByteData[index++]);
                // A fresh TimeCode is created first because its own FromByte fills it in place and
                // returns the next offset.
                m_ProgressDTC.ForceValue = new TimeCode();
                index = m_ProgressDTC.Value.FromByte(index, _ByteData);
                m_ProgressTCFormat.ForceValue = (LSM_Video)_ByteData[index++];
                m_RecorderSourceItemID.ForceValue = (Int64)RenlaNix.CConvert.Converter.ByteArrayToUInt64(_ByteData[index++], _ByteData[index++], _ByteData[index++], _ByteData[index++], _ByteData[index++], _ByteData[index++], _ByteData[index++], _ByteData[index++]);
                m_ElementType.ForceValue = (DragDropItemType)_ByteData[index++];
                Int32 tmpCnt = RenlaNix.CConvert.Converter.ByteArrayToInt32(_ByteData[index++], _ByteData[index++], _ByteData[index++], _ByteData[index++]);
                // Zero or a negative length means no flag byte follows, matching the empty-message
                // branch of ToByte.
                if (tmpCnt > 0)
                {
                    byte isUni = _ByteData[index++];
                    // Checked after reading the flag, so the remaining length is measured from the
                    // first text byte; a corrupt length fails here instead of allocating a huge
                    // array.
                    if (tmpCnt > _ByteData.Length - index)
                    {
                        throw new ArgumentOutOfRangeException("_ByteData", "Error message length exceeds available data.");
                    }
                    byte[] errorMsg = new byte[tmpCnt];
                    for (int i = 0; i < tmpCnt; i++)
                    {
                        errorMsg[i] = _ByteData[index++];
                    }
                    m_ErrorMsg.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToString(isUni == 1, errorMsg);
                }
                else
                {
                    // An empty message is stored as an empty string, not null, so a round trip of
                    // a null message does not give back null.
                    m_ErrorMsg.ForceValue = string.Empty;
                }
                m_NewElemID.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(_ByteData[index++], _ByteData[index++], _ByteData[index++], _ByteData[index++]);
                index = m_TargetHistoryJob.Value.FromByte(index, _ByteData);  // TargetHistoryJob FromByte Function Here so It's Compatible With Old Server and Client version
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                // On any parse failure the offset jumps to the end of the buffer, so a caller
                // reading a list stops instead of reading from a misaligned position.
                index = _ByteData.Length;
            }
            return index;
        }
        /// <summary>
        /// Fait la copie des informations existantes provenant de la base de donée "TargetHistoryJob"
        /// dans l'objet courant.
        /// </summary>
        /// <param name="_TargetJobHistory">les informations extaitent sous forme de data row</param>
        public void FromTargetHistoryJob(TargetHistoryJob _TargetJobHistory)
        {
            System.Data.SqlClient.SqlDataReader dr = null;

            CIpRemoteDb.CIpRemoteDb myDB = null;
            string request;
            object res = null;

            try
            {
                //Initialisation d'une connexion locale
                myDB = new CIpRemoteDb.CIpRemoteDb("FromTargetHistoryJob", m_LogType);

                //Remise à zero des variables hasBeenChanged sauvegardé car on récupère les informations depuis la base
                this.ResetAllWasChanged();

                // The history job is kept whole so ToByte can append its bytes after the flat
                // fields.
                m_TargetHistoryJob.Value = _TargetJobHistory;

                this.ID.Value = _TargetJobHistory.ID.Value;
                this.ElemID.Value = _TargetJobHistory.ElementID.Value;
                // IsAClip is set before the AssetItem lookup below, which only runs for clips.
                this.IsAClip.Value = _TargetJobHistory.ElementType.Value == DragDropItemType.Clip;
                this.ProgressPct.Value = (Byte)_TargetJobHistory.ProgressPCT.Value;
                this.ProgressTC.Value = (UInt32)_TargetJobHistory.ProgressTC.Value;
                this.ProgressDTC.Value = _TargetJobHistory.ProgressDTC.Value;
                this.ProgressTCFormat.Value = (LSM_Video)_TargetJobHistory.ProgressTCFormat.Value;
                this.ErrorMsg.Value = _TargetJobHistory.ErrorMsg.Value;
                this.ElementType.Value = _TargetJobHistory.ElementType.Value;
                this.NewElemID.Value = _TargetJobHistory.NewElemID.Value;

                //Obtention du type d'element à analyser
                request = "SELECT TOP 1 Type FROM AssetItem WHERE ID  = @1";
                // Only clips get their Type from AssetItem; for containers Type keeps its previous
                // value.
                if ((!this.ElemID.IsNull) && (this.IsAClip.Value))
                {
                    if ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)myDB.Scalar(ref res, request, ElemID.Value) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // The value is used only when the column comes back as a single byte,
                        // matching the Byte-backed enum.
                        if (res != null && res != DBNull.Value && res is Byte)
                        {
                            this.Type.Value = (AssetItemType)res;
                        }
                    }
                }

                //Conversion du status TargetJobHistoryStatus en XFileBackupStatus
                switch (_TargetJobHistory.Status.Value)
                {
                    case TargetJobHistoryStatus.BackupOnPlayer:
                        this.Status.Value = XFileBackupStatus.BackupOnPlayer;
                        break;
                    case TargetJobHistoryStatus.ExportToPlayer:
                        this.Status.Value = XFileBackupStatus.transferToPlayer;
                        break;
                    case TargetJobHistoryStatus.transfer:
                        this.Status.Value = XFileBackupStatus.transfer;
                        break;
                    case TargetJobHistoryStatus.Queued:
                        this.Status.Value = XFileBackupStatus.Queued;
                        break;
                    case TargetJobHistoryStatus.Processing:
                        this.Status.Value = XFileBackupStatus.Processing;
                        break;
                    case TargetJobHistoryStatus.Cancelling:
                        this.Status.Value = XFileBackupStatus.Cancelling;
                        break;
                    case TargetJobHistoryStatus.Error:
                        this.Status.Value = XFileBackupStatus.Error;
                        break;
                    default:
                        this.Status.Value = XFileBackupStatus.Queued;
                        break;
                }
                //Récupération de l id du recorder
                SourceItem sourceI = new SourceItem();
                res = null;
                // The recorder is matched on the serial number and camera stored in the history
                // row, limited to recorder-type source items.
                request = "SELECT SourceItem.ID FROM SourceItem,TargetHistoryJob WHERE SourceItem.LsmSerialNum = TargetHistoryJob.SourceSerialNum AND SourceItem.PlayerLiveTrainCamera = TargetHistoryJob.SourceCamera AND SourceItem.Type=@2 AND TargetHistoryJob.ID=@1";
                if ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)myDB.Scalar(ref res, request, this.ID.Value, (Byte)SourceItemType.Recorder) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Only a positive ID counts as found; when not found RecorderSourceItemID
                    // keeps its previous value and only an error is logged.
                    if (res != DBNull.Value && res is Int32 && (Int32)res > 0)
                    {
                        this.RecorderSourceItemID.Value = (Int32)res;
                    }
                    else
                    {
                        global::Log.CLog.Log.AddError(m_LogType, "Cannot found related recorder for JobID=" + this.ID.Value);
                    }
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    // The connection is released in the finally block so it is freed even when a
                    // query throws.
                    if (myDB != null)
                    {
                        myDB.Destroy();
                        myDB = null;
                    }
                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }


        public bool Equals(TargetJobProgressInfo other)
        {
            return ((object)other) != null && ((object)other).Equals(this);
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// An empty table name marks this object as having no table of its own.
        /// </summary>
        private static string s_TableName = "";
    }
}
