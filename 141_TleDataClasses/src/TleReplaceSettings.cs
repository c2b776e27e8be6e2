using System;

using IpdDataObject;
using RenlaNix;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TleDataClasses
{
    /// <summary>
    /// Settings for a replace operation: in and out GPIs, offsets, rolls, delays, audio routing
    /// matrices and mute groups.
    /// </summary>
    public class TleReplaceSettings
    {
        #region Member variables
        private TleReplaceGPI   m_GpiIn;
        private TleReplaceGPI   m_GpiOut;
        private int             m_OffsetIn;
        private int             m_OffsetOut;
        private TimeCode        m_Preroll;
        private TimeCode        m_PostRoll;
        private TimeCode        m_Guardband;
        private int             m_VideoDelay;
        private int             m_AudioDelay;
        private Byte[][]        m_Matrices;
        private Boolean         m_IsMuteFollowTrackSelection;
        private Boolean[]       m_MuteGroups;
        #endregion

        #region Public Properties

        public TleReplaceGPI GpiIn
        {
            get { return this.m_GpiIn; }
            set { this.m_GpiIn = value; }
        }

        public TleReplaceGPI GpiOut
        {
            get { return this.m_GpiOut; }
            set { this.m_GpiOut = value; }
        }
		
        public int OffsetIn
        {
            get { return this.m_OffsetIn; }
            set { this.m_OffsetIn = value; }
        }
		
        public int OffsetOut
        {
            get { return this.m_OffsetOut; }
            set { this.m_OffsetOut = value; }
        }
		
        public TimeCode Preroll
        {
            get { return this.m_Preroll; }
            set { this.m_Preroll = value; }
        }
		
        public TimeCode PostRoll
        {
            get { return this.m_PostRoll; }
            set { this.m_PostRoll = value; }
        }
		
        public TimeCode Guardband
        {
            get { return this.m_Guardband; }
            set { this.m_Guardband = value; }
        }
		
        public int VideoDelay
        {
            get { return this.m_VideoDelay; }
            set { this.m_VideoDelay = value; }
        }
		
        public int AudioDelay
        {
            get { return this.m_AudioDelay; }
            set { this.m_AudioDelay = value; }
        }
		
        public byte[][] Matrices
        {
            get { return this.m_Matrices; }
            set { this.m_Matrices = value; }
        }
		
        public bool IsMuteFollowTrackSelection
        {
            get { return this.m_IsMuteFollowTrackSelection; }
            set { this.m_IsMuteFollowTrackSelection = value; }
        }
		
        public bool[] MuteGroups
        {
            get { return this.m_MuteGroups; }
            set { this.m_MuteGroups = value; }
        }
        #endregion

        #region Constructors

        public TleReplaceSettings()
        {
            // create room for storing the 16 mono track matrix
            this.m_Matrices = new Byte[16][];
        }

        #endregion

        #region Utility functions

        // Returns the matrix that will be built for the whole timeline MAT_TRACK_MATRIX
        // Note : 16 operations are big maximum for this function
        public Byte[] BuildResultMatrix(int _monos,int _offset)
        {
            try
            {
                int         i;
                int         j;
                Byte[]      resultMat;
                resultMat = new Byte[(int)TimelineTag.TAG_MAX_PARAM_SIZE];

                // j : which matrix
                // i : which element in matrix
                j = 0;
                i = 0;
                // Walks the matrices end to end as one flat list. For example, with an offset of 2
                // and 3 monos, entries 0 to 4 are visited, and entries 0 and 1 are zeroed.
                for (Int32 cpt = 0; cpt < _offset+_monos; cpt++)
                {
                    // last element reached : go to next matrix
                    if ((j < this.m_Matrices.Length) && (this.m_Matrices[j] != null) && (i==this.m_Matrices[j].Length))
                    {
                        i = 0;
                        j++;
                    }

                    // Security check
                    if ((j < this.m_Matrices.Length) && (this.m_Matrices[j]!=null))
                    {
                        // the second part of because when copying matrix for source with offset of x, we need
                        // to fill the first x values of destination with 0 because the copied tag will cotain 
                        // info that will not be applicable according to the mono offset of the block

                        if (cpt >= _offset)
                        {
                            resultMat[cpt] = this.m_Matrices[j][i];
                        }
                        else
                        {
                            resultMat[cpt] = 0x00;
                        }

                        i++;
                    }
                    else
                    {
                        resultMat[cpt] = (Byte)0x00;
                    }
                }

                Byte[] array;

                 //set last rows to 0
                array = CConvert.Converter.UInt16ToByteArray((ushort)0x0000);
                 resultMat[(int)TimelineTag.TAG_MAX_PARAM_SIZE - 3] = array[0];//0x00 ignore the 16th mono track for now
                 resultMat[(int)TimelineTag.TAG_MAX_PARAM_SIZE - 2] = array[1];//0x00
                 resultMat[(int)TimelineTag.TAG_MAX_PARAM_SIZE - 1] = (Byte)0x00;//field of 2 (SM2+) mono track 16, ignore for now

                return resultMat;
            }
            catch (Exception ) { }

            return null;
        }
        #endregion
    }
}
