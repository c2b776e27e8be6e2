/*
 * Holds the description of one clip move or copy, with a source and a target each given as an
 * IDLSMEx plus a user clip number, and also the progress value and the operation type. The
 * constructor calls Reset, which sets the clip name, both ends, both numbers, the operation type
 * and the progress to empty or zero defaults. GetSourceClip and GetTargetClip build display
 * strings from those fields, and GetOperation returns a localized label for the operation type.
 * Each method logs any exception under log type 18 and returns its default instead of throwing.
 */
using System;
using System.Text;
using RenlaNix;

namespace IPClipManager
{
    public class MoveCopyClipData
    {
        #region Member

        // Information
        private String m_ClipName;
        /// <summary>
        /// Reset replaces this with a new object, and GetSourceClip reads its LsmID and Camera
        /// values.
        /// </summary>
        private IpdDataObject.IDLSMEx m_ClipSource;
        /// <summary>
        /// Being a Byte, the clip number ranges from 0 to 255, so a value above 99 prints with
        /// three digits despite the "00" format.
        /// </summary>
        private Byte m_NumUserSourceClip;
        private IpdDataObject.IDLSMEx m_ClipTarget;
        private Byte m_NumUserTargetClip;

        // Operation
        private int m_ProgressValue;
        /// <summary>
        /// Only Move and Copy give GetOperation a label; UNKNOWN, which Reset sets, gives an empty
        /// string.
        /// </summary>
        private CIPRemoteConstants.CopyMoveClipType m_OperationType;

        #endregion

        #region Properties

        /// <summary>
        /// Name of the Clip
        /// </summary>
        public String ClipName
        {
            get { return m_ClipName; }
            set { m_ClipName = value; }
        }

        /// <summary>
        /// Source LSM Info
        /// </summary>
        public IpdDataObject.IDLSMEx ClipSource
        {
            get { return m_ClipSource; }
            set { m_ClipSource = value; }
        }

        /// <summary>
        /// Source User Identifier
        /// </summary>
        public Byte NumUserSourceClip
        {
            get { return m_NumUserSourceClip; }
            set { m_NumUserSourceClip = value; }
        }

        /// <summary>
        /// Target LSM Info
        /// </summary>
        public IpdDataObject.IDLSMEx ClipTarget
        {
            get { return m_ClipTarget; }
            set { m_ClipTarget = value; }
        }

        /// <summary>
        /// Target User Identifier
        /// </summary>
        public Byte NumUserTargetClip
        {
            get { return m_NumUserTargetClip; }
            set { m_NumUserTargetClip = value; }
        }

        /// <summary>
        /// ProgressValue
        /// </summary>
        public int ProgressValue
        {
            get { return m_ProgressValue; }
            set { m_ProgressValue = value; }
        }

        /// <summary>
        /// OperationType : Move, Copy
        /// </summary>
        public CIPRemoteConstants.CopyMoveClipType OperationType
        {
            get { return m_OperationType; }
            set { m_OperationType = value; }
        }

        #endregion

        // Global
        private int m_LogType = 18;

        /// <summary>
        /// Constructor
        /// </summary>
        public MoveCopyClipData()
        {
            try
            {
                // Reset Data
                Reset();
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Reset Data
        /// </summary>
        public void Reset()
        {
            try
            {
                m_ClipName = "";
                // Source and target each get their own new instance, so after a reset they never
                // share one object and neither is null when the Get methods read them.
                m_ClipSource = new IpdDataObject.IDLSMEx();
                m_NumUserSourceClip = 0;

                m_ClipTarget = new IpdDataObject.IDLSMEx();
                m_NumUserTargetClip = 0;

                // With UNKNOWN and progress 0, the object describes no operation until a caller
                // sets these again.
                m_OperationType = CIPRemoteConstants.CopyMoveClipType.UNKNOWN;
                m_ProgressValue = 0;
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Extract Source Clip Info
        /// </summary>
        /// <returns>"LSMxxxCAM/CLIPxx"</returns>
        public String GetSourceClip()
        {
            String _SourceClip = "";

            try
            {
                // The format is the LSM id padded to at least three digits, then the camera value,
                // a slash and the clip number padded to two digits: LsmID 5, Camera "A" and clip 3
                // give "005A/03". If reading these values throws, the exception is logged and the
                // empty string is returned.
                _SourceClip = (m_ClipSource).LsmID.Value.ToString("000") + 
                              (m_ClipSource).Camera.Value + "/" + 
                              m_NumUserSourceClip.ToString("00");
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }

            return _SourceClip;
        }

        /// <summary>
        /// Extract Target Clip Info
        /// </summary>
        /// <returns>"LSMxxxCAM/CLIPxx"</returns>
        public String GetTargetClip()
        {
            String _TargetClip = "";

            try
            {
                // Built exactly like the source string, so source and target strings compare and
                // display alike.
                _TargetClip = (m_ClipTarget).LsmID.Value.ToString("000") + 
                              (m_ClipTarget).Camera.Value + "/" + 
                              m_NumUserTargetClip.ToString("00");
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }

            return _TargetClip;
        }

        /// <summary>
        /// Extract operation
        /// </summary>
        /// <returns>operation</returns>
        public String GetOperation()
        {
            String _Operation = "";

            try
            {
                // The label comes from the resource manager by key; any type other than Move or
                // Copy leaves the result empty.
                if (this.OperationType == CIPRemoteConstants.CopyMoveClipType.Move)
                {
                    _Operation = JallaDex.JallaDex.RsxMgr.GetString("IPCLIPMANAGER_OPERATION_MOVE_TO");
                }
                else if (this.OperationType == CIPRemoteConstants.CopyMoveClipType.Copy)
                {
                    _Operation = JallaDex.JallaDex.RsxMgr.GetString("IPCLIPMANAGER_OPERATION_COPY_TO");
                }
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }

            return _Operation;
        }
    }
}
