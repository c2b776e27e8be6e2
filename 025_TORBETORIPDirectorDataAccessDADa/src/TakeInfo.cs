/*
 * Serializes one take-information record to and from a byte buffer using a fixed layout with no
 * field selection. The layout is four single bytes (Cnl, CnlCheck, EffectTypeVideo,
 * EffectTypeAudio) followed by the video and then audio effect durations, each converted by
 * Int16Extend. FromByte reads exactly two bytes per duration, so a record takes eight bytes in the
 * buffer. TakeInfos holds six of these records and calls FromByte with a running offset, which is
 * why FromByte returns the position after its last byte.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("NO_TABLE")]
    class TakeInfo : DataObjectBase<IDATakeInfo, TakeInfo>, IDATakeInfo
    {
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> Cnl
        {
            get { return this.m_Cnl; }
        }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> CnlCheck
        {
            get { return this.m_CnlCheck; }
        }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> EffectTypeVideo
        {
            get { return this.m_EffectTypeVideo; }
        }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> EffectTypeAudio
        {
            get { return this.m_EffectTypeAudio; }
        }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<short> EffectDurVideo
        {
            get { return this.m_EffectDurVideo; }
        }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<short> EffectDurAudio
        {
            get { return this.m_EffectDurAudio; }
        }

        protected DataPrimitif<byte> m_Cnl = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_CnlCheck = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_EffectTypeVideo = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_EffectTypeAudio = new DataPrimitif<byte>();
        protected DataPrimitif<short> m_EffectDurVideo = new DataPrimitif<short>();
        protected DataPrimitif<short> m_EffectDurAudio = new DataPrimitif<short>();

        public TakeInfo()
            : base("TakeInfo", 0, 0)
        {
        }
        /// <summary>
        /// Every field is written on every call, unlike PlayModule, because this record has no
        /// field-selector bits. The duration bytes come from Int16Extend and must match the
        /// two-byte reads in FromByte for a round trip to work.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> byteSource = new List<byte>();
            try
            {
                byteSource.Add(this.Cnl.Value);
                byteSource.Add(this.CnlCheck.Value);
                byteSource.Add(this.EffectTypeVideo.Value);
                byteSource.Add(this.EffectTypeAudio.Value);
                foreach (byte by in Int16Extend.IPD_ToByteArray(this.EffectDurVideo.Value)) byteSource.Add(by);
                foreach (byte by in Int16Extend.IPD_ToByteArray(this.EffectDurAudio.Value)) byteSource.Add(by);
            }
            catch (Exception ex)
            {
                // The list is not cleared here, so after a failure the caller receives whatever
                // bytes were added before the exception.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return byteSource.ToArray();
        }
        public override int FromByte(params byte[] _byteData)
        {
            return this.FromByte(0, _byteData);
        }
        /// <summary>
        /// Consumes bytes in the same order ToByte writes them and returns the offset just past
        /// them. For example, a start of 10 reads the single-byte fields from indexes 10 to 13, the
        /// video duration from 14 and 15, the audio duration from 16 and 17, and returns 18.
        /// </summary>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            int startCounter = _startCounterSource;
            try
            {
                this.Cnl.ForceValue = _byteData[startCounter]; startCounter++;
                this.CnlCheck.ForceValue = _byteData[startCounter]; startCounter++;
                this.EffectTypeVideo.ForceValue = _byteData[startCounter]; startCounter++;
                this.EffectTypeAudio.ForceValue = _byteData[startCounter]; startCounter++;
                // The current duration value is passed in together with the two bytes at
                // startCounter and startCounter + 1, and the result is stored back. The counter
                // then moves by two.
                this.EffectDurVideo.ForceValue = Int16Extend.IPD_FromByteArray(this.EffectDurVideo.ForceValue, new byte[] { _byteData[startCounter], _byteData[startCounter + 1] }); startCounter += 2;
                this.EffectDurAudio.ForceValue = Int16Extend.IPD_FromByteArray(this.EffectDurAudio.ForceValue, new byte[] { _byteData[startCounter], _byteData[startCounter + 1] }); startCounter += 2;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // An index past the end of the buffer throws, and the result is set to the buffer
                // length so a chained reader stops. Fields already assigned keep their new values.
                startCounter = _byteData.Length;
            }
            return startCounter;
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;
    }
}
