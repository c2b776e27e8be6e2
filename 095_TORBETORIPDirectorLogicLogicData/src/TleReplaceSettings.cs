using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Settings for replacing a live segment: GPIs, offsets, rolls, delays, audio matrices and mute
    /// groups.
    /// </summary>
    internal class TleReplaceSettings : ILogicTleReplaceSettings, ICloneable
    {
        private string m_LogType = "LogicData";

        private ILogicTleReplaceGPI m_GpiIn = null;
        private ILogicTleReplaceGPI m_GpiOut = null;
        private int m_OffsetIn = 0;
        private int m_OffsetOut = 0;
        private TimeCode m_Preroll = null;
        private TimeCode m_PostRoll = null;
        private TimeCode m_Guardband = null;
        private int m_VideoDelay = 0;
        private int m_AudioDelay = 0;
        private byte[][] m_Matrices = null;
        private bool m_IsMuteFollowTrackSelection;
        private bool[] m_MuteGroups = null;
        private uint m_MarkInAudio = 0;

        /// <summary>
        /// Returns or sets the IN GPI
        /// </summary>
        public ILogicTleReplaceGPI GpiIn
        {
            get { return m_GpiIn; }
            set { m_GpiIn = value; }
        }

        /// <summary>
        /// Returns or sets the OUT GPI
        /// </summary>
        public ILogicTleReplaceGPI GpiOut
        {
            get { return m_GpiOut; }
            set { m_GpiOut = value; }
        }
        
        /// <summary>
        /// Returns or sets the offset between the In GPI and the mark IN of the replay
        /// </summary>
        public int OffsetIn
        {
            get { return m_OffsetIn; }
            set { m_OffsetIn = value; }
        }

        /// <summary>
        /// Returns or sets the offset between the OUT GPI and the mark OUT of the replay
        /// </summary>
        public int OffsetOut
        {
            get { return m_OffsetOut; }
            set { m_OffsetOut = value; }
        }

        /// <summary>
        /// Returns or sets the preroll
        /// </summary>
        public TimeCode Preroll
        {
            get { return m_Preroll; }
            set { m_Preroll = value; }
        }

        /// <summary>
        /// Returns or sets the postroll
        /// </summary>
        public TimeCode PostRoll
        {
            get { return m_PostRoll; }
            set { m_PostRoll = value; }
        }

        /// <summary>
        /// Returns or sets the guardband
        /// </summary>
        public TimeCode Guardband
        {
            get { return m_Guardband; }
            set { m_Guardband = value; }
        }

        /// <summary>
        /// Returns or sets video delay
        /// </summary>
        public int VideoDelay
        {
            get { return m_VideoDelay; }
            set { m_VideoDelay = value; }
        }

        /// <summary>
        /// Returns or sets the audio delay
        /// </summary>
        public int AudioDelay
        {
            get { return m_AudioDelay; }
            set { m_AudioDelay = value; }
        }

        /// <summary>
        /// Returns or sets the collection of matrices. Each array contains byte values of channel selection (video), MonoIn (audio), Mono out (audio), OnOff
        /// </summary>
        public byte[][] Matrices
        {
            get { return m_Matrices; }
            set { m_Matrices = value; }
        }

        /// <summary>
        /// Returns or sets whether mute should follow track selection
        /// </summary>
        public bool IsMuteFollowTrackSelection
        {
            get { return m_IsMuteFollowTrackSelection; }
            set { m_IsMuteFollowTrackSelection = value; }
        }
        
        /// <summary>
        /// Returns or sets the boolean value of the mute groups
        /// </summary>
        public bool[] MuteGroups
        {
            get { return m_MuteGroups; }
            set { m_MuteGroups = value; }
        }

        /// <summary>
        /// Returns or sets the offset between the IN GPO and the beginning of the audio after resync
        /// </summary>
        public uint MarkInAudio 
        {
            get { return m_MarkInAudio; }
            set { m_MarkInAudio = value; }
        }


        public TleReplaceSettings()
        {
            // Sixteen matrix slots are created, all null until assigned.
            m_Matrices = new byte[16][];
        }

        #region ICloneable Members

        public object Clone()
        {
            try
            {
                // A shallow copy: the GPIs, time codes and arrays are the same objects as in this
                // instance, so editing them through the clone changes these settings too.
                ILogicTleReplaceSettings r = LogicFactory.Instance.CreateITleReplaceSettings("TleReplaceSettings.Clone");
                r.AudioDelay = this.AudioDelay;
                r.GpiIn = this.GpiIn;
                r.GpiOut = this.GpiOut;
                r.Guardband = this.Guardband;
                r.IsMuteFollowTrackSelection = this.IsMuteFollowTrackSelection;
                r.Matrices = this.Matrices;
                r.MuteGroups = this.MuteGroups;
                r.OffsetIn = this.OffsetIn;
                r.OffsetOut = this.OffsetOut;
                r.PostRoll = this.PostRoll;
                r.Preroll = this.Preroll;
                r.VideoDelay = this.VideoDelay;
                r.MarkInAudio = this.MarkInAudio;
                return r;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Builds a parameter array with monos
        /// </summary>
        /// <param name="_monos">Number of monos</param>
        /// <param name="_offset">Offset from the matrix</param>
        /// <returns>byte array</returns>
        public byte[] BuildResultMatrix(int _monos, int _offset)
        {
            try
            {
                // The matrices are read as one continuous byte sequence. The first _offset
                // positions are zero, but they still use up matrix bytes. For example, with
                // matrices {1,2,3} and {4,5}, offset 1 and monos 3, the result starts 0,2,3,4.
                byte[] _result = new byte[(int)LogicTimelineConstants.TAG_MAX_PARAM_SIZE];
                int i, z;
                z = 0;
                i = 0;
                for (int a = 0; a < _offset + _monos; a++)
                {
                    // Moves to the next matrix once the current one is used up. A null slot stops
                    // the walk, and every remaining position is zero.
                    if (z < m_Matrices.Length && m_Matrices[z] != null && i == m_Matrices[z].Length)
                    {
                        i = 0;
                        z++;
                    }
                    if (z < m_Matrices.Length && m_Matrices[z] != null)
                    {
                        if (a >= _offset)
                            _result[a] = m_Matrices[z][i];
                        else
                            _result[a] = 0;
                        i++;
                    }
                    else
                        _result[a] = 0;
                }
                //copy ushort 
                byte[] zeroBytes = ((ushort)0).IPD_ToByteArray();
                _result[(int)LogicTimelineConstants.TAG_MAX_PARAM_SIZE - 3] = zeroBytes[0];
                _result[(int)LogicTimelineConstants.TAG_MAX_PARAM_SIZE - 2] = zeroBytes[1];
                _result[(int)LogicTimelineConstants.TAG_MAX_PARAM_SIZE - 1] = 0;
                return _result;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return null;
        }
    }
}
