/*
 * Holds the arguments of a timeline move: three four-byte positions and five single-byte settings.
 * It converts them to and from a flat byte buffer that follows the base argument's own bytes.
 * ToByte starts from base.ToByte() and appends the fields in a fixed order. FromByte lets the base
 * read its part first, then reads the same fields in the same order, so any change to one method
 * must be matched in the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Adds the move-specific fields on top of what TimelineArgBase carries; all eight properties
    /// share the same FieldDBName flags and differ only in the column name.
    /// </summary>
    [Serializable]
    internal class TimelineMoveArg : TimelineArgBase,IDATimelineMoveArg
    {
        /// <summary>
        /// Each wrapper is created once with the object and never replaced; the getter-only
        /// properties hand out the wrapper itself, so callers change values through it.
        /// </summary>
        protected DataPrimitif<uint> m_MoveInPointIrq = new DataPrimitif<uint>();
        [FieldDBName(false, "MoveInPointIrq", false, false, false, true, true)]
        public DataPrimitif<uint> MoveInPointIrq
        {
            get { return m_MoveInPointIrq; }
        }

        protected DataPrimitif<uint> m_MoveOutPointIrq = new DataPrimitif<uint>();
        [FieldDBName(false, "MoveOutPointIrq", false, false, false, true, true)]
        public DataPrimitif<uint> MoveOutPointIrq
        {
            get { return m_MoveOutPointIrq; }
        }

        protected DataPrimitif<uint> m_MoveTargetPointIrq = new DataPrimitif<uint>();
       [FieldDBName(false, "MoveTargetPointIrq", false, false, false, true, true)]
        public DataPrimitif<uint> MoveTargetPointIrq
        {
            get { return m_MoveTargetPointIrq; }
        }

        /// <summary>
        /// The five byte fields are written by ToByte whatever their change state, unlike the three
        /// uint positions above, which fall back to zero.
        /// </summary>
        protected DataPrimitif<byte> m_MoveSourceTrack = new DataPrimitif<byte>();
        [FieldDBName(false, "MoveSourceTrack", false, false, false, true, true)]
        public DataPrimitif<byte> MoveSourceTrack
        {
            get { return m_MoveSourceTrack; }
        }

        protected DataPrimitif<byte> m_MoveTargetTrack = new DataPrimitif<byte>();
        [FieldDBName(false, "MoveTargetTrack", false, false, false, true, true)]
        public DataPrimitif<byte> MoveTargetTrack
        {
            get { return m_MoveTargetTrack; }
        }

        protected DataPrimitif<byte> m_MoveMode = new DataPrimitif<byte>();
        [FieldDBName(false, "MoveMode", false, false, false, true, true)]
        public DataPrimitif<byte> MoveMode
        {
            get { return m_MoveMode; }
        }

        protected DataPrimitif<byte> m_OffsetTrack = new DataPrimitif<byte>();
        [FieldDBName(false, "OffsetTrack", false, false, false, true, true)]
        public DataPrimitif<byte> OffsetTrack
        {
            get { return m_OffsetTrack; }
        }

        protected DataPrimitif<byte> m_ChangeTags = new DataPrimitif<byte>();
        [FieldDBName(false, "ChangeTags", false, false, false, true, true)]
        public DataPrimitif<byte> ChangeTags
        {
            get { return m_ChangeTags; }
        }

        #region bytes methods
        /// <summary>
        /// Appends the three positions at four bytes each, then the five byte fields: 17 bytes
        /// after the base part. Any exception is logged and the whole list is cleared, base bytes
        /// included, so a failure yields an empty array rather than a partial one.
        /// </summary>
        public override byte[] ToByte()
        {
            UInt32 _fi=0;
            List<byte> refReturn = new List<byte>(base.ToByte());

            try
            {
                // A position not marked changed is written as 0, so a reader cannot tell an unset
                // value from a real zero.
                if (m_MoveInPointIrq.WasChanged) _fi = m_MoveInPointIrq.Value; else _fi = 0;
                refReturn.AddRange(_fi.IPD_ToByteArray());
                if (m_MoveOutPointIrq.WasChanged) _fi = m_MoveOutPointIrq.Value; else _fi = 0;
                refReturn.AddRange(_fi.IPD_ToByteArray());
                if (m_MoveTargetPointIrq.WasChanged) _fi = m_MoveTargetPointIrq.Value; else _fi = 0;
                refReturn.AddRange(_fi.IPD_ToByteArray());
              
                
                // These adds pass the wrapper directly, relying on its conversion to byte; only
                // OffsetTrack goes through Value explicitly.
                refReturn.Add(m_MoveSourceTrack);
                refReturn.Add(m_MoveTargetTrack);
                refReturn.Add(m_MoveMode);
                refReturn.Add(m_OffsetTrack.Value);
                refReturn.Add(m_ChangeTags);
               
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                refReturn.Clear();
            }
            return refReturn.ToArray();
        }

        /// <summary>
        /// Parses from index 0 and returns the index just past the last byte read.
        /// </summary>
        public override int FromByte(params byte[] _byteData)
        {
            return FromByte(0, _byteData);
        }

        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            // The base reads its fields first and returns where it stopped; the move fields start
            // there, in the order ToByte appends them.
            _startCounterSource = base.FromByte(_startCounterSource, _byteData);
            int startCounter = _startCounterSource;
            try
            {
                // Example: if the base stops at 8, the positions occupy 8–19 and the five bytes
                // 20–24, and 25 is returned.
                m_MoveInPointIrq.ForceValue = m_MoveInPointIrq.ForceValue.IPD_FromByteArray(_byteData[startCounter], _byteData[startCounter + 1], _byteData[startCounter + 2], _byteData[startCounter + 3]);
                startCounter += 4;
                m_MoveOutPointIrq.ForceValue = m_MoveOutPointIrq.ForceValue.IPD_FromByteArray(_byteData[startCounter], _byteData[startCounter + 1], _byteData[startCounter + 2], _byteData[startCounter + 3]);
                startCounter += 4;
                m_MoveTargetPointIrq.ForceValue = m_MoveTargetPointIrq.ForceValue.IPD_FromByteArray(_byteData[startCounter], _byteData[startCounter + 1], _byteData[startCounter + 2], _byteData[startCounter + 3]);
                startCounter += 4;
                m_MoveSourceTrack.ForceValue = _byteData[startCounter];
                ++startCounter;
                m_MoveTargetTrack.ForceValue = _byteData[startCounter];
                ++startCounter;
                m_MoveMode.ForceValue = _byteData[startCounter];
                ++startCounter;
                m_OffsetTrack.ForceValue = _byteData[startCounter];
                ++startCounter;
                m_ChangeTags.ForceValue = _byteData[startCounter];
                ++startCounter;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                // On a short or bad buffer the counter jumps to the array length, so a caller
                // advancing by the returned index stops; fields read before the failure keep their
                // new values.
                startCounter = _byteData.Length;
            }

            // Unlike TimelineMoveItem.FromByte, this returns an absolute index, not a count of
            // bytes consumed.
            return startCounter;
        }

        #endregion

        
        
    }
}
