/*
 * Carries one clip move or copy: a clip name, a source and a target location each paired with a
 * byte number, a progress value, and the operation kind stored as an int. The constructor fills
 * both locations with objects from DAFactory. The Get methods cast those objects to IDAIDLSM to
 * build display text: a location string for each side and a localized label for the operation.
 * Failures in the Get methods are logged and yield an empty string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBName("NO_TABLE")]
    internal class MoveCopyClipData : DataObjectBase<IDAMoveCopyClipData, MoveCopyClipData>, IDAMoveCopyClipData
    {
        #region Members

        /// <summary>
        /// Static, so one dictionary serves every MoveCopyClipData; the same holds for the two
        /// members that follow.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        private new static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        private static string s_TableName = string.Empty;
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        protected DataPrimitif<string> m_ClipName = new DataPrimitif<string>();
        [FieldDBName(false,"")]
        public DataPrimitif<string> ClipName
        {
            get { return m_ClipName; }
        }

        /// <summary>
        /// Typed as IDAIDLSMEx, but GetSourceClip reads it through an IDAIDLSM cast. An object
        /// stored here that does not implement IDAIDLSM makes that method log an
        /// InvalidCastException and return an empty string; ClipTarget is read the same way by
        /// GetTargetClip.
        /// </summary>
        protected DataObject<IDAIDLSMEx> m_ClipSource = new DataObject<IDAIDLSMEx>();
        [FieldDBName(false,"")]
        public DataObject<IDAIDLSMEx> ClipSource
        {
            get { return m_ClipSource; }
        }

        protected DataPrimitif<byte> m_NumUserSourceClip = new DataPrimitif<byte>();
        [FieldDBName(false,"")]
        public DataPrimitif<byte> NumUserSourceClip
        {
            get { return m_NumUserSourceClip; }
        }

        protected DataObject<IDAIDLSMEx> m_ClipTarget = new DataObject<IDAIDLSMEx>();
        [FieldDBName(false,"")]
        public DataObject<IDAIDLSMEx> ClipTarget
        {
            get { return m_ClipTarget; }
        }

        protected DataPrimitif<byte> m_NumUserTargetClip = new DataPrimitif<byte>();
        [FieldDBName(false,"")]
        public DataPrimitif<byte> NumUserTargetClip
        {
            get { return m_NumUserTargetClip; }
        }

        protected DataPrimitif<int> m_ProgressValue = new DataPrimitif<int>();
        [FieldDBName(false,"")]
        public DataPrimitif<int> ProgressValue
        {
            get { return m_ProgressValue; }
        }

        /// <summary>
        /// Kept as an int; OperationTypeValue and GetOperation interpret it against
        /// CopyMoveClipType.
        /// </summary>
        protected DataPrimitif<int> m_OperationType = new DataPrimitif<int>();
        [FieldDBName(false,"")]
        public DataPrimitif<int> OperationType
        {
            get { return m_OperationType; }
        }
      
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.CopyMoveClipType OperationTypeValue
        {
            // A plain cast, so an int that matches no CopyMoveClipType member comes back as an
            // unnamed enum value instead of failing.
            get { return (TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.CopyMoveClipType)m_OperationType.Value; } 
        }
       
        #endregion

        #region Constructor
        public MoveCopyClipData()
            : base("MoveCopyClipData")
        {
            // Each side gets its own object, both created with the same argument. Assigning
            // ClipSource.Value or ClipTarget.Value later replaces these defaults.
            m_ClipSource.Value = DAFactory.Instance.CreateIDAIDLSMEx("MoveCopyClipData");
            m_ClipTarget.Value = DAFactory.Instance.CreateIDAIDLSMEx("MoveCopyClipData");
        }
        #endregion

        #region Method
        public string GetSourceClip()
        {
            string strameo = string.Empty;
            try
            {
                // Pads the LSM id to three digits, appends the camera, a slash and the user number
                // padded to two digits: id 7 and number 3 give "007", the camera, then "/03".
                strameo = ((IDAIDLSM)this.m_ClipSource.Value).LsmID.Value.ToString("000") + ((IDAIDLSM)this.m_ClipSource.Value).Camera +
                    "/" + this.m_NumUserSourceClip.Value.ToString("00");
            }
            catch (Exception _Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
            }
            return strameo;
        }

        public string GetTargetClip()
        {
            string strameo = string.Empty;
            try
            {
                strameo = ((IDAIDLSM)this.m_ClipTarget.Value).LsmID.Value.ToString("000") + ((IDAIDLSM)this.m_ClipTarget.Value).Camera +
                    "/" + this.m_NumUserTargetClip.Value.ToString("00");
            }
            catch (Exception _Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
            }
            return strameo;
        }

        public string GetOperation()
        {
            string strameo = string.Empty;
            try
            {
                // Only MoveClip and CopyClip have labels; any other stored value returns an empty
                // string.
                if (this.OperationType.Value == (int)TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.CopyMoveClipType.MoveClip)
                {
                    strameo = InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPCLIPMANAGER_OPERATION_MOVE_TO");
                }
                else if (this.OperationType.Value == (int)TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.CopyMoveClipType.CopyClip)
                {
                    strameo = InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPCLIPMANAGER_OPERATION_COPY_TO");
                }
            }
            catch (Exception _Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
            }
            return strameo;
        }
        #endregion
    }
}
