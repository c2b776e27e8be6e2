/*
 * Provides one shared object, built by the static constructor, for driving an XT player
 * controller: cueing a timeline and starting or pausing playback. Because the constructor is
 * private, the object in XTTimeLineMgr is the one callers use. Each call logs exceptions instead
 * of throwing them.
 */
using System;
using PlayerControler;
using CLog = Log.CLog;
using SourceControler;

namespace TimeLine
{
    internal class XTTimeLineManager
    {
        public static XTTimeLineManager XTTimeLineMgr;

        static XTTimeLineManager()
        {
            XTTimeLineMgr = new XTTimeLineManager();
        }

        private int m_LogType = 89;

        private XTTimeLineManager()
        {
        }

        /// <summary>
        /// Preloads timeline _timeLineNum with fixed arguments. The number is cast to byte, so in
        /// the default unchecked context 256 becomes 0.
        /// </summary>
        public void Cue(CPlayerControler _PlayerControler, int _timeLineNum)
        {
            try
            {
                _PlayerControler.PreloadTimeLine((byte)_timeLineNum,
                    (ushort)0, 0,
                    (byte)0, 
                    (byte)0, 
                    (byte)0, 
                    (byte)0, 
                    (short)600, (ushort)600, 0, true);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void Play(CPlayerControler _PlayerControler)
        {
            try
            {
                _PlayerControler.Play(100);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void Pause(CPlayerControler _PlayerControler)
        {
            try
            {
                _PlayerControler.Pause();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
    }
}
