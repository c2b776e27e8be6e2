/*
 * Holds one video and one audio effect code as bytes, both set by the constructor from their enum
 * types' default, which is the zero value.
 */
using System;

using CLog = Log.CLog;

using RenlaNix;

namespace Settings
{
	/// <summary>
	/// Summary description for DefaultEffect.
	/// </summary>
    public class Effects
    {
        public Byte m_VideoFX;

        public Byte m_AudioFx;

        public static int m_LogType = 32;

        public Effects()
        {
            try
            {
                this.m_AudioFx = Convert.ToByte(default(CIPRemoteConstants.AudioFX));
                this.m_VideoFX = Convert.ToByte(default(CIPRemoteConstants.VideoFX));
            }
            catch (Exception ex)
            {
                // A failed conversion is only logged, and the fields stay at zero.
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
