/*
 * Holds a player's time-of-day (TOD) and user (USR) timecodes together with a selector that says
 * which one is primary, and derives the primary timecode, display strings and a byte form from
 * that selector. Serialization writes TOD, then USR, then one selector byte, and FromByte reads
 * the same order back and returns the next offset. AddMilliSeconds turns a duration into fields of
 * the primary format and passes them to AddFields, which moves both timecodes and rescales the
 * count for a timecode kept in another video format. Most methods log exceptions and return a
 * partial or default result instead of throwing.
 */
using System;
using System.Collections.Generic;


using RenlaNix;
using CLog = global::Log.CLog;




namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Information globale sur le timecode du player
    /// source = GIF
    /// </summary>
    [Serializable]
    public class TimeCodeGlobalInfo : DataObjectBase, IComparable, IEquatable<TimeCodeGlobalInfo>, ICloneable
    {

        #region DataMemberContract

        /// <summary>
        /// Static, so every instance shares one binding table even though it is reached through an
        /// instance property.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            set { s_PropertiesBinding = value; }
            get { return s_PropertiesBinding; }
        }

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            set { s_DBPropertiesBinding = value; }
            get { return s_DBPropertiesBinding; }
        }


        /// <summary>
        /// Shared by all instances like the bindings above; it starts empty.
        /// </summary>
        private static string s_TableName = "";
        public override string TableName
        {
            set { s_TableName = value; }
            get { return s_TableName; }
        }

        #endregion

        protected DataObject<TimeCode> m_TOD = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_USR = new DataObject<TimeCode>();
        protected DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> m_PrimaryTcType = new DataEnum<CIPRemoteConstants.TC_PRIMARY, byte>();


        /// <summary>
        /// The wrappers are created at field initialization, so the constructor only assigns their
        /// values.
        /// </summary>
        public TimeCodeGlobalInfo(TimeCode _TOD, TimeCode _USR, CIPRemoteConstants.TC_PRIMARY _PrimaryTcType) :
            base("TimeCodeGlobalInfo", 0, 0)
        {
            m_TOD.Value = _TOD;
            m_USR.Value = _USR;

            m_PrimaryTcType.Value = _PrimaryTcType;
        }

        /// <summary>
        /// Retourne le TC Principal
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<TimeCode> PrimaryTc
        {
            // Builds a fresh wrapper on each call around the value of TOD or USR. Any selector
            // value other than TOD falls to USR.
            get
            {
                DataObject<TimeCode> dataObject = new DataObject<TimeCode>();

                if (PrimaryTcType.Value == CIPRemoteConstants.TC_PRIMARY.TOD)
                {
                    dataObject.Value = TOD.Value;
                }
                else
                {
                    dataObject.Value = USR.Value;
                }

                return dataObject;
            }
        }

        /// <summary>
        /// TC TOD Heure du Jour
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<TimeCode> TOD
        {
            get { return m_TOD; }
        }

        /// <summary>
        /// TC USR Heure Utilisateur
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<TimeCode> USR
        {
            get { return m_USR; }
        }

        /// <summary>
        /// Détermine si le TC Primaire est TOD ou USR
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryTcType
        {
            get { return m_PrimaryTcType; }
        }

        /// <summary>
        /// Méthode pour recuperer un TimeCodeGlobalInfo null
        /// </summary>
        public new static TimeCodeGlobalInfo Empty
        {
            // Returns a new instance on each call, so a caller that changes it does not affect
            // other callers.
            get
            {
                return new TimeCodeGlobalInfo();
            }
        }

        /// <summary>
        /// Both timecodes start as TimeCode.Empty and TOD is primary.
        /// </summary>
        public TimeCodeGlobalInfo()
            : this(TimeCode.Empty, TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.TOD)
        { }

        #region IComparable Membres

        /// <summary>
        /// Gives no ordering: the result is 0 only for an equal TimeCodeGlobalInfo and -1 for
        /// anything else, including null or another type.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is TimeCodeGlobalInfo && Equals((TimeCodeGlobalInfo)obj))
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        #endregion
      

        #region Opérateurs Equals
        /// <summary>
        /// Test Equals entre 2 objets TimeCodeGlobalInfo
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(TimeCodeGlobalInfo other)
        {
            // Compares the selector and both timecodes with the == operators of their wrapper
            // types.
            return m_PrimaryTcType == other.PrimaryTcType && m_TOD == other.TOD && m_USR == other.USR;
        }
        #endregion

        #region Méthodes Byte
        /// <summary>
        /// recupere la chaine sous la forme d'un tableau de byte ToByte
        /// </summary>
        /// <returns></returns>
        public override byte[] ToByte()
        {
            // The layout is the TOD bytes, then the USR bytes, then one byte for the primary
            // selector. If a step throws, the bytes gathered so far are returned.
            List<byte> byteList = new List<byte>();

            try
            {
                byteList.AddRange(m_TOD.Value.ToByte());
                byteList.AddRange(m_USR.Value.ToByte());
                byteList.Add((byte)m_PrimaryTcType.Value);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return byteList.ToArray();
        }
        /// <summary>
        /// Peuple l'objet à partir d'un tableau de byte FromByte
        /// </summary>
        /// <param name="_ByteData"></param>
        /// <returns></returns>
        public override int FromByte(params byte[] _ByteData)
        {
            // Reads from offset 0 of the buffer.
            return FromByte(0, _ByteData);
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int start = _StartCounterSource;
            try
            {
                // Clears the current state before the fields are overwritten from the buffer.
                Reset(false);

                // Each FromByte returns the offset just past what it consumed, so the reads chain
                // in the order ToByte wrote them.
                start = m_TOD.Value.FromByte(start, _ByteData);
                start = m_USR.Value.FromByte(start, _ByteData);
                m_PrimaryTcType.ValueByte = _ByteData[start];
                start++;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);

                // On failure the returned offset jumps to the buffer's end, so a caller looping on
                // the offset stops there.
                start = _ByteData.Length;
            }

            return start;
        }
        #endregion

        /// <summary>
        /// Ajoute les ms a la composition, ca peut reculer
        /// </summary>
        /// <param name="_ms"></param>
        public void AddMilliSeconds(int _ms)
        {
            try
            {
                // Uses 50 fields per second for PAL and 60 for every other format, then rounds
                // with Math.Round's default to-even rule. For example, 100 ms is 5 fields in PAL
                // and 6 otherwise; 30 ms in PAL gives 1.5 and rounds to 2, and 10 ms in PAL gives
                // 0.5 and rounds to 0. A negative duration gives negative fields.
                long fields = Convert.ToInt64(Math.Round(_ms * (PrimaryTc.Value.VideoFormat == CIPRemoteConstants.LSM_Video.PAL ? 50d : 60d) / 1000d));
             
                AddFields(fields);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Ajoute les field a la composition, ca peut reculer
        /// </summary>
        /// <param name="_fields"></param>
        public void AddFields(long _fields)
        {
            try
            {
                // The field count is given in the primary timecode's format. A timecode in another
                // format gets the count scaled by the fields-per-day ratio. The primary itself
                // always takes the count unchanged.
                if (PrimaryTc.Value.VideoFormat != USR.Value.VideoFormat)
                {
                    // If the target format has twice as many fields per day as the primary, 10
                    // fields become 20 before the addition.
                    USR.Value = this.USR.Value + Convert.ToInt64(Math.Round((_fields * getCoefficient(PrimaryTc.Value.VideoFormat, USR.Value.VideoFormat))));
                }
                else
                {
                    USR.Value = this.USR.Value + _fields;
                }

                // PrimaryTc is read again here, after USR has already been updated.
                if (PrimaryTc.Value.VideoFormat != TOD.Value.VideoFormat)
                {
                    TOD.Value = this.TOD.Value + Convert.ToInt64(Math.Round((_fields * getCoefficient(PrimaryTc.Value.VideoFormat, TOD.Value.VideoFormat))));
                }
                else
                {
                    TOD.Value = this.TOD.Value + _fields;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// recupere le coefficient alle change entre 2 formats video
        /// </summary>
        /// <param name="_from"></param>
        /// <param name="_to"></param>
        /// <returns></returns>
        private double getCoefficient(CIPRemoteConstants.LSM_Video _from, CIPRemoteConstants.LSM_Video _to)
        {
            // This default is always overwritten by the division below.
            double coef = 1.0;

            // A format not listed leaves the count at 1. If both formats are unknown, the ratio is
            // 1.
            long fbd = 1;
            switch (_from)
            {
                case CIPRemoteConstants.LSM_Video.NTSC:
                    fbd = TimeCode.FIELD_BY_DAY_NTSC; break;
                case CIPRemoteConstants.LSM_Video.NTSC_DROP:
                    fbd = TimeCode.FIELD_BY_DAY_NTSC_D; break;
                case CIPRemoteConstants.LSM_Video.PAL:
                    fbd = TimeCode.FIELD_BY_DAY_PAL; break;
            }

            long tofbd = 1;
            switch (_to)
            {
                case CIPRemoteConstants.LSM_Video.NTSC:
                    tofbd = TimeCode.FIELD_BY_DAY_NTSC; break;
                case CIPRemoteConstants.LSM_Video.NTSC_DROP:
                    tofbd = TimeCode.FIELD_BY_DAY_NTSC_D; break;
                case CIPRemoteConstants.LSM_Video.PAL:
                    tofbd = TimeCode.FIELD_BY_DAY_PAL; break;
            }

            // The ratio is fields per day of the target over fields per day of the source. The 1d
            // factor forces a floating-point division, since long division would truncate the
            // ratio to 0 or 1.
            coef = (1d * tofbd) / fbd;

            return coef;
        }

        /// <summary>
        /// On recupere soit le tc  tyme code pour affichage GUI et uniquement pour l'affichage GUI !!!
        /// </summary>
        public string ToGCString()
        {
            // Stays empty if an exception is raised before the string is built.
            string tc = "";
            TimeCode tmptc = null;

            try
            {
                // Chooses TOD or USR with the same rule as PrimaryTc, converting the wrapper to
                // its TimeCode.
                if (m_PrimaryTcType.Value == CIPRemoteConstants.TC_PRIMARY.TOD)
                {
                    tmptc = m_TOD;
                }
                else
                {
                    tmptc = m_USR;
                }

                if (tmptc.IsNull)
                {
                    // A null timecode shows dashes, with ';' before the frame part for drop-frame
                    // and ':' otherwise.
                    tc = "--:--:--" + (tmptc.IsDrop() ? ";" : ":") + "--";
                }
                else
                {
                    // Formats as HH:MM:SS:FF with two digits each, using ';' before the frames for
                    // drop-frame. It ends with '.' when Parity is set and a space otherwise, e.g.
                    // "10:05:30;12.".
                    tc = (tmptc.Hour).ToString("00")
                                + ":" + (tmptc.Minute).ToString("00")
                                + ":" + (tmptc.Second).ToString("00")
                                + (tmptc.IsDrop() ? ";" : ":") + (tmptc.Frame).ToString("00")
                                + (tmptc.Parity ? "." : " ");
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return tc;
        }

        #region méthodes Override
        /// <summary>
        /// On recupere soit le tc  tyme code
        /// </summary>
        public override string ToString()
        {
            // Built like ToGCString's result, with the name of the primary source added.
            string tc = "";
            TimeCode tmptc = null;

            try
            {
                if (m_PrimaryTcType.Value == CIPRemoteConstants.TC_PRIMARY.TOD)
                {
                    tmptc = m_TOD;
                }
                else
                {
                    tmptc = m_USR;
                }

                if (tmptc.IsNull)
                {
                    tc = "--:--:--" + (tmptc.IsDrop() ? ";" : ":") + "--";
                }
                else
                {
                    tc = (tmptc.Hour).ToString("00")
                                + ":" + (tmptc.Minute).ToString("00")
                                + ":" + (tmptc.Second).ToString("00")
                                + (tmptc.IsDrop() ? ";" : ":") + (tmptc.Frame).ToString("00")
                                + (tmptc.Parity ? "." : " ");
                }


                // Adds " TOD" or " USR" after the timecode text, e.g. "10:05:30:12  TOD" when
                // parity is off.
                tc += " " + (m_PrimaryTcType.Value == CIPRemoteConstants.TC_PRIMARY.TOD ? "TOD" : "USR");
            }
            catch (Exception e)
            {
                // On an exception, whatever text was built so far is returned.
                CLog.Log.AddException(m_LogType, e);
            }

            return tc;
        }

        public override object Clone()
        {
            object temp = null;
            try
            {
                // Creates new TimeCode objects with the copy constructor so the clone does not
                // hold this instance's TOD and USR values. If this fails, the method logs and
                // returns null.
                temp = new TimeCodeGlobalInfo(new TimeCode((TimeCode)m_TOD),
                                              new TimeCode((TimeCode)m_USR),
                                              (CIPRemoteConstants.TC_PRIMARY)m_PrimaryTcType);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return temp;
        }
        #endregion
    }

}
