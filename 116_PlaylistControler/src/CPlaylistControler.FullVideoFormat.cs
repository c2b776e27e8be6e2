using System;
using CLog = Log.CLog;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;

namespace PlaylistControler
{
    public partial class CPlaylistControler
    {
        /// <summary>
        /// The whole stored video format byte of the server _LsmSerialNum (its first asset item,
        /// LsmID 0), or of an online train when the serial number is not positive; the simple
        /// format is its low three bits. 0 and LSM_VIDEO_NULL when none is found.
        /// </summary>
        public static byte GetFullVideoFormat(int _LsmSerialNum, out CIPRemoteConstants.LSM_Video _SimpleVideoFormat)
        {
            _SimpleVideoFormat = CIPRemoteConstants.LSM_Video.LSM_VIDEO_NULL;
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetFullVideoFormat", m_LogType);
                object videoFormat = null;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = _LsmSerialNum > 0
                    ? db.Scalar(ref videoFormat, "Select VideoFormat from AssetItem where LsmSerialNum = @1 and LsmID = 0", _LsmSerialNum)
                    : db.Scalar(ref videoFormat, "Select VideoFormat from AssetItem where (IsTrain = 1) AND Online = @1", (byte)CIPRemoteConstants.OnlineStatus.IS_ONLINE);
                if (code == TorvoLinReturnCode.General.Default.OK && videoFormat is byte)
                {
                    _SimpleVideoFormat = (CIPRemoteConstants.LSM_Video)((byte)videoFormat & 7);
                    return (byte)videoFormat;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (db != null)
                    db.Destroy();
            }
            return 0;
        }
    }
}
