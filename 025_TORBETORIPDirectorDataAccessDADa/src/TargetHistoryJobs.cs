/*
 * Holds a list of TargetHistoryJob entries and converts it to and from a flat byte array. The
 * layout is a job count, which FromByte reads back as four bytes, followed by each job's own
 * encoding in list order. FromByte walks the buffer by letting each job parse from the current
 * offset and return the offset after it.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable()]
    [TableDBName("TargetHistoryJobs")]
    class TargetHistoryJobs :
        IDATargetHistoryJobs
    {
        #region Attributes
        /// <summary>
        /// Starts empty; FromByte appends to it without clearing, so decoding into a used instance
        /// adds to the jobs already there.
        /// </summary>
        private ClonableList<IDATargetHistoryJob> m_TargetHistoryJobList = new ClonableList<IDATargetHistoryJob>();
        #endregion
        #region Properties
        public ClonableList<IDATargetHistoryJob> TargetHistoryJobList
        {
            get
            {
                return m_TargetHistoryJobList;
            }
        }
        #endregion Properties
        #region Constructors
        public TargetHistoryJobs()
        {
            
        }
        
        #endregion Constructors
        #region Methods
        /// <summary>
        /// If an exception occurs, it is logged and the bytes gathered so far are still returned.
        /// </summary>
        public byte[] ToByte()
        {
            List<byte> arBuff = new List<byte>();
            try
            {
                arBuff.AddRange(m_TargetHistoryJobList.Count.IPD_ToByteArray());
                for (int i = 0; i < m_TargetHistoryJobList.Count; i++)
                {
                    arBuff.AddRange(m_TargetHistoryJobList[i].ToByte());
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return arBuff.ToArray();
        }
        public int FromByte(byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Returns the offset just past the decoded data. For example, starting at offset 10 with a
        /// count of 2, bytes 10 to 13 hold the count, the first job parses from 14, and the second
        /// parses from wherever the first stopped.
        /// </summary>
        public int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int iStartCounter = _StartCounterSource;
            int jobCount = 0;
            try
            {
                jobCount = (new byte[] { _ByteData[iStartCounter++], _ByteData[iStartCounter++], _ByteData[iStartCounter++], _ByteData[iStartCounter++] }).IPD_ToInt32();

                for (int i = 0; i < jobCount; i++)
                {
                    TargetHistoryJob job = new TargetHistoryJob();
                    iStartCounter = job.FromByte(iStartCounter, _ByteData);
                    m_TargetHistoryJobList.Add(job);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // After a failure the offset is moved to the end of the buffer, so a caller that
                // continues from the returned value finds nothing left to read.
                iStartCounter = _ByteData.Length;
            }
            return iStartCounter;
        }
        #endregion Methods
        #region Members
        protected String m_LogType = "DADataObject";
        #endregion
    }
}
