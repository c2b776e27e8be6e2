/*
 * Carries a clip move or copy operation: source and target clip references with their user clip
 * numbers, a clip name, a progress value and the operation type as a raw int. The Get methods turn
 * these fields into display text: a clip label for each side and a localized verb for the
 * operation. Only a parameterless constructor exists, so values are set through the DataPrimitif
 * and DataObject wrappers that the properties return. Each Get method logs its exceptions and
 * returns an empty string instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using static RenlaNix.CConvert;
using static RenlaNix.CIPRemoteConstants;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class MoveCopyClipData : DataObjectBase
    {
        #region Attributs

        /// <summary>
        /// Static backing fields mean every MoveCopyClipData instance shares these binding tables,
        /// and also the TableName value below.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return MoveCopyClipData.s_PropertiesBinding;
            }
            set
            {
                MoveCopyClipData.s_PropertiesBinding = value;
            }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return MoveCopyClipData.s_DBPropertiesBinding;
            }
            set
            {
                MoveCopyClipData.s_DBPropertiesBinding = value;
            }
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";

        [FieldDBName(false)]
        public DataPrimitif<string> ClipName
        {
            get { return m_ClipName; }
        }

        [FieldDBName(false)]
        public DataObject<IDLSMEx> ClipSource
        {
            get { return m_ClipSource; }
        }

        [FieldDBName(false)]
        public DataPrimitif<byte> NumUserSourceClip
        {
            get { return m_NumUserSourceClip; }
        }

        [FieldDBName(false)]
        public DataObject<IDLSMEx> ClipTarget
        {
            get { return m_ClipTarget; }
        }

        [FieldDBName(false)]
        public DataPrimitif<byte> NumUserTargetClip
        {
            get { return m_NumUserTargetClip; }
        }

        [FieldDBName(false)]
        public DataPrimitif<int> ProgressValue
        {
            get { return m_ProgressValue; }
        }


        [FieldDBName(false)]
        public DataPrimitif<int> OperationType
        {
            get { return m_OperationType; }
        }

        /// <summary>
        /// Casts the raw int without a range check, so a stored number that matches no
        /// CopyMoveClipType member passes through as that bare number.
        /// </summary>
        [FieldDBName(false)]
        public RenlaNix.CIPRemoteConstants.CopyMoveClipType OperationTypeValue
        {
            get { return (RenlaNix.CIPRemoteConstants.CopyMoveClipType)this.m_OperationType.Value; }
        }

        protected DataPrimitif<string> m_ClipName = new DataPrimitif<string>();
        protected DataObject<IDLSMEx> m_ClipSource = new DataObject<IDLSMEx>();
        protected DataPrimitif<byte> m_NumUserSourceClip = new DataPrimitif<byte>();
        protected DataObject<IDLSMEx> m_ClipTarget = new DataObject<IDLSMEx>();
        protected DataPrimitif<byte> m_NumUserTargetClip = new DataPrimitif<byte>();
        protected DataPrimitif<int> m_ProgressValue = new DataPrimitif<int>();
        protected DataPrimitif<int> m_OperationType = new DataPrimitif<int>();

        #endregion

        #region Accesseurs

        public override string TableName
        {
            get
            {
                return MoveCopyClipData.s_TableName;
            }
            set
            {
                MoveCopyClipData.s_TableName = value;
            }
        }

        #endregion

        #region

        public MoveCopyClipData()
            : base("MoveCopyClipData", 0, 0)
        {

        }

        /// <summary>
        /// Builds a label such as "007B/03" from LsmID 7 padded to three digits, the Camera value
        /// as text ("B" here), a slash, and user clip number 3 padded to two digits. If any part
        /// throws, for example when ClipSource's Value is null, the exception is logged and an
        /// empty string is returned.
        /// </summary>
        public string GetSourceClip()
        {
            string sourceClip = "";

            try
            {
                sourceClip = m_ClipSource.Value.LsmID.Value.ToString("000") + m_ClipSource.Value.Camera + "/" + m_NumUserSourceClip.Value.ToString("00");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return sourceClip;
        }

        /// <summary>
        /// Same format as GetSourceClip, built from ClipTarget and NumUserTargetClip.
        /// </summary>
        public string GetTargetClip()
        {
            string sourceClip = "";

            try
            {
                sourceClip = m_ClipTarget.Value.LsmID.Value.ToString("000") + m_ClipTarget.Value.Camera + "/" + m_NumUserTargetClip.Value.ToString("00");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return sourceClip;
        }

        /// <summary>
        /// Returns the localized text for Move or Copy from the JallaDex resource manager. Any
        /// other OperationType value gives an empty string, and so does a lookup that throws.
        /// </summary>
        public string GetOperation()
        {
            string ope = "";

            try
            {
                if (this.OperationType.Value == (int)CopyMoveClipType.Move)
                {
                    ope = JallaDex.JallaDex.RsxMgr.GetString("IPCLIPMANAGER_OPERATION_MOVE_TO");
                }
                else if (this.OperationType.Value == (int)CopyMoveClipType.Copy)
                {
                    ope = JallaDex.JallaDex.RsxMgr.GetString("IPCLIPMANAGER_OPERATION_COPY_TO");
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return ope;
        }

        #endregion

        #region Fonctions

        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
