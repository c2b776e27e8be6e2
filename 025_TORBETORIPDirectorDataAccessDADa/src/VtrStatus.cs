#region USING

using System;
using System.Collections.Generic;
using System.Linq;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Five raw status bytes for a recorder, exposed as bit flags and stored only as bytes. Byte 3
    /// is carried through but no flag reads it.
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("NO_TABLE")] // No in DataBase
    internal class VtrStatus : DataObjectBase<IDAVtrStatus, VtrStatus>, IDAVtrStatus
    {
        /// <summary>
        /// The fixed length of 5 sets the byte size for ToByte, FromByte and SetStatus alike.
        /// </summary>
        protected DataPrimitif<byte>[] m_Status = new DataPrimitif<byte>[5];

        //static variables
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        static string s_TableName = string.Empty;

        #region Properties
        /// <summary>
        /// Corresponds to the field Properties Binding
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Corresponds to the field Properties Binding
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Corresponds to the field Table Name
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        [FieldDBNameAttribute(false)]
        public DataPrimitif<byte>[] Status
        {
            get { return m_Status; }
        }

        //Local = 0x01,				// Local Vs Remote
        public bool IsLocal { get { return (m_Status[0].Value & 0x01) == 0x01; } }
        //HardError = 0x04,			// Mechanical problem
        public bool IsHardError { get { return (m_Status[0].Value & 0x04) == 0x04; } }
        //RefVideoMissing = 0x10,		// Video ref signal is absent
        public bool IsReferenceVideoMissing { get { return (m_Status[0].Value & 0x10) == 0x10; } }
        //CassetteOut = 0x20,			// No cassette
        public bool IsCassetteOut { get { return (m_Status[0].Value & 0x20) == 0x20; } }
        //NoCtrl = 0x2D,	// special Combined state: cannot control
        public bool IsNoCtrl { get { return (m_Status[0].Value & 0x2D) == 0x2D; } }

        //Play = 0x01,
        public bool IsPlay { get { return (m_Status[1].Value & 0x01) == 0x01; } }
        //Record = 0x02,
        public bool IsRecord { get { return (m_Status[1].Value & 0x02) == 0x02; } }
        //FastForward = 0x04,
        public bool IsFastForward { get { return (m_Status[1].Value & 0x04) == 0x04; } }
        //Rewind = 0x08,
        public bool IsRewind { get { return (m_Status[1].Value & 0x08) == 0x08; } }
        //Stop = 0x20,
        public bool IsStop { get { return (m_Status[1].Value & 0x20) == 0x20; } }
        //StandbyOn = 0x80, // StandBy
        public bool IsStandByOn { get { return (m_Status[1].Value & 0x80) == 0x80; } }

        //CueUpComplete = 0x01,
        public bool IsCueUpComplete { get { return (m_Status[2].Value & 0x01) == 0x01; } }
        //Still = 0x02,
        public bool IsStill { get { return (m_Status[2].Value & 0x02) == 0x02; } }
        //TapeForward = 0x04, // Tape Direction
        public CIPRemoteConstants.VtrTapeDirection TapeDirection
        {
            get
            {
                if ((m_Status[2].Value & 0x04) == 0x04)
                    return CIPRemoteConstants.VtrTapeDirection.Forward;
                return CIPRemoteConstants.VtrTapeDirection.Reverse;


            }
        }

        //IsVar = 0x08, // IsVar
        public bool IsVar { get { return (m_Status[2].Value & 0x08) == 0x08; } }
        //IsJog = 0x10,
        public bool IsJog
        { get { return (m_Status[2].Value & 0x10) == 0x10; }
        }
        //IsShuttle = 0x20, // Shuttle
        public bool IsShuttle { get { return (m_Status[2].Value & 0x20) == 0x20; } }

        /// <summary>
        /// True when any of bits 0x08, 0x10 or 0x20 is set, which means IsVar, IsJog or
        /// IsShuttle.
        /// </summary>
        public bool IsSearch { get { return (m_Status[2].Value & 0x38) != 0; } }
        //IsLocked = 0x80, // Cassette is locked, i.e. cannot rec
        public bool IsLocked { get { return (m_Status[2].Value & 0x80) == 0x80; } }

        //IsPrerollOrCueUp = 0x01, // IS Preroll or CueUp
        public bool IsPrerollOrCueUp { get { return (m_Status[4].Value & 0x01) == 0x01; } }
        //IsEditMode = 0x10 // Is EditMode
        public bool IsEditMode { get { return (m_Status[4].Value & 0x10) == 0x10; } }
        #endregion

        #region Constructors
        public VtrStatus():base("VtrStatus")
        {
            for (int i = 0; i < m_Status.Length; i++)
                m_Status[i] = new DataPrimitif<byte>();
        }
        #endregion

        /// <summary>
        /// Always 5 bytes in index order. An exception clears the output to an empty array rather
        /// than returning a partial one.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> _retour = new List<byte>();

            try
            {
                foreach (DataPrimitif<byte> _datap in m_Status)
                {
                    _retour.Add(_datap.Value);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                _retour.Clear();
            }
            return _retour.ToArray();
        }

        public override int FromByte(params Byte[] _byteData)
        {
            return FromByte(0, _byteData);
        }

        /// <summary>
        /// Consumes exactly 5 bytes and returns the offset after them, for example 3 becomes 8. A
        /// short buffer moves the offset to the buffer's end.
        /// </summary>
        public override int FromByte(int _startCounterSource, Byte[] _byteData)
        {
            int _offset = _startCounterSource;
            try
            {
                Reset(false);
                for (int c = 0; c < m_Status.Length; c++)
                {
                    m_Status[c].ForceValue = _byteData[_offset]; _offset++;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                _offset = _byteData.Length;
            }

            return _offset;
        }

        /// <summary>
        /// Unlike FromByte, this assigns through Value rather than ForceValue and does not reset
        /// first. A short buffer leaves earlier bytes already set and only logs the error.
        /// </summary>
        public void SetStatus(byte[] _data, int _offset)
        {
            try
            {
                for (int i = 0; i < m_Status.Length; i++)
                    m_Status[i].Value = _data[_offset + i];
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
    }
}
