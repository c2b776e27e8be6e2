using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Placeholder record for a clip or PLAY-TL transfer; it holds a type byte and the object, but
    /// it writes no frame and reads none.
    /// </summary>
    [Serializable]
    [TableDBName("NO_TABLE")]
    class TimelineElemTransfert : DataObjectBase<IDATimelineElemTransfert, TimelineElemTransfert>, IDATimelineElemTransfert
    {
        #region Properties
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// This Property gives the Dictionary that represents Binding between Properties and Database fields.
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// This Property gives the DataBase Table name Binding to the class.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        // Variables
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        /// <summary>
        /// The Table Name assiocated to the class.
        /// </summary>
        private static string s_TableName = string.Empty;
        #endregion

        #region DAFields
        /// <summary>
        /// Le transfert concerne un clip ou une PLAY-TL
        /// </summary>
        byte m_type;

        /// <summary>
        /// L'objet est soit un clip, soit une PLAY-TL
        /// </summary>
        object m_TLObject;

        #endregion

        public byte Type
        {
            get { return m_type; }
            set { m_type = value; }
        }
        public object TLObject
        {
            get { return m_TLObject; }
            set {m_TLObject = value; }
        }

        #region Constructors
        public TimelineElemTransfert() :
            base("TimelineElemTransfert", 0, 0)
        {
        }

        #endregion

        public override byte[] ToByte()
        {
            // No bytes are produced for this record, so callers get null rather than an empty
            // array.
            return null;
        }

        public override int FromByte(params byte[] _byteData)
        {
            return FromByte(0, _byteData);
        }
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            // Returns -1 instead of an index past the data, so a caller advancing by the return
            // value must not use it as a position.
            return -1;
        }
    }

    /// <summary>
    /// Extend request: the base arguments come first, then an 18-byte tail of 4 + 4 + 1 + 1 + 4 + 4
    /// bytes in the order written below.
    /// </summary>
    [Serializable]
    class TimelineExtendArg : TimelineArgBase, IDATimelineExtendArg
    {
        #region Properties
        protected DataPrimitif<uint> m_ExtendPointIRQ = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_SelectedEditPointIrq = new DataPrimitif<uint>();
        protected DataPrimitif<byte> m_ExtendMode = new DataPrimitif<byte>();
        protected DataPrimitif<bool> m_ClipCreation = new DataPrimitif<bool>();
        protected DataPrimitif<int> m_OffsetFld = new DataPrimitif<int>();
        protected DataPrimitif<int> m_OffsetIrq = new DataPrimitif<int>();

        public DataPrimitif<uint> ExtendPointIRQ { get { return this.m_ExtendPointIRQ; } }
        public DataPrimitif<uint> SelectedEditPointIrq { get { return this.m_SelectedEditPointIrq; } }
        public DataPrimitif<byte> ExtendMode { get { return this.m_ExtendMode; } }
        public DataPrimitif<bool> ClipCreation { get { return this.m_ClipCreation; } }
        public DataPrimitif<int> OffsetFld { get { return this.m_OffsetFld; } }
        public DataPrimitif<int> OffsetIrq { get { return this.m_OffsetIrq; } }
        #endregion

        public TimelineExtendArg()
            : base()
        {
        }

        /// <summary>
        /// This method converts object to byte array
        /// </summary>
        /// <returns>Return new instance of byte array which represents the object</returns>
        public override byte[] ToByte()
        {
            // Variables
            List<byte> _in = new List<byte>(base.ToByte());
            // One signed and one unsigned scratch value are reused across fields; the two offsets
            // are signed, the two points unsigned.
            int _PointIrq = 0;
            uint _Point = 0;
            byte _UInt8Value;

            try
            {
                // Force UnicodeFlag
                this.m_UnicodeFlag = new byte[1];

                #region Forming data
                // Add the ExtendPointIRQ
                if (m_ExtendPointIRQ.WasChanged)
                    _Point = m_ExtendPointIRQ.Value;
                else
                    _Point = 0;
                // A field that was never set is written as zero, so the tail always stays 18 bytes
                // and the reader's offsets keep lining up.
                _in.AddRange(_Point.IPD_ToByteArray());

                // Add the SelectedEditPointIrq
                if (m_SelectedEditPointIrq.WasChanged)
                    _Point = m_SelectedEditPointIrq.Value;
                else
                    _Point = 0;
                _in.AddRange(_Point.IPD_ToByteArray());

                // Add the ExtendMode
                if (m_ExtendMode.WasChanged)
                    _UInt8Value = m_ExtendMode.Value;
                else
                    _UInt8Value = 0;
                _in.Add(_UInt8Value);

                // Add the ClipCreation
                if (m_ClipCreation.WasChanged)
                    _UInt8Value = Convert.ToByte(m_ClipCreation.Value);
                else
                    _UInt8Value = 0;
                // The boolean travels as one byte, 0 or 1, and is read back with
                // Convert.ToBoolean, so any non-zero byte reads as true.
                _in.Add(_UInt8Value);

                // Add the OffsetFld
                if (m_OffsetFld.WasChanged)
                    _PointIrq = m_OffsetFld.Value;
                else
                    _PointIrq = 0;
                // The offsets are signed ints, so negative values keep their sign through the
                // round trip.
                _in.AddRange(_PointIrq.IPD_ToByteArray());

                // Add the OffsetIrq
                if (m_OffsetIrq.WasChanged)
                    _PointIrq = m_OffsetIrq.Value;
                else
                    _PointIrq = 0;
                _in.AddRange(_PointIrq.IPD_ToByteArray());
                #endregion
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                // On any failure the whole frame, including the base part, is dropped and an empty
                // array is returned, never a partial frame.
                _in.Clear();
            }
            return _in.ToArray();
        }

        /// <summary>
        /// This method parse default byte array to fill the values of 
        /// object properties. First octet of _in byte array is consider as 
        /// the beginning of the object
        /// </summary>
        /// <param name="_byteData">Byte array</param>
        /// <returns>The first octet after object end</returns>
        public override int FromByte(params byte[] _byteData)
        {
            // Parsing from the start of the array; the return value is the first index after this
            // record.
            return FromByte(0, _byteData);
        }

        /// <summary>
        /// This method parse default byte array to fill the values of 
        /// object properties. 
        /// </summary>
        /// <param name="_startCounterSource">Defines the index of the first octet 
        /// to look for build the object</param>
        /// <param name="_byteData">Byte array</param>
        /// <returns>The first octet after object end</returns>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            // The base fields are read first and the returned index is where the 18-byte tail
            // begins; this order must match ToByte.
            _startCounterSource = base.FromByte(_startCounterSource, _byteData);
            int _index = _startCounterSource;

            try
            {
                #region Test Variables
                // ForceValue is used so the field takes the received value; each 4-byte group is
                // rebuilt in the byte order of IPD_ToByteArray.
                m_ExtendPointIRQ.ForceValue = m_ExtendPointIRQ.ForceValue.IPD_FromByteArray(new byte[] {
                                                                        _byteData[_index],
                                                                        _byteData[_index + 1],
                                                                        _byteData[_index + 2],
                                                                        _byteData[_index + 3] });
                _index += 4;
                m_SelectedEditPointIrq.ForceValue = m_SelectedEditPointIrq.ForceValue.IPD_FromByteArray(new byte[] {
                                                                        _byteData[_index],
                                                                        _byteData[_index + 1],
                                                                        _byteData[_index + 2],
                                                                        _byteData[_index + 3] });
                _index += 4;

                m_ExtendMode.ForceValue = _byteData[_index];
                _index++;

                m_ClipCreation.ForceValue = Convert.ToBoolean(_byteData[_index]);
                _index++;

                m_OffsetFld.ForceValue = m_OffsetFld.ForceValue.IPD_FromByteArray(new byte[] {
                                                                        _byteData[_index],
                                                                        _byteData[_index + 1],
                                                                        _byteData[_index + 2],
                                                                        _byteData[_index + 3] });
                _index += 4;
                m_OffsetIrq.ForceValue = m_OffsetIrq.ForceValue.IPD_FromByteArray(new byte[] {
                                                                        _byteData[_index],
                                                                        _byteData[_index + 1],
                                                                        _byteData[_index + 2],
                                                                        _byteData[_index + 3] });
                _index += 4;
                #endregion
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                // On a short or bad buffer the index jumps to the end of the data, so a caller
                // looping on the return value stops instead of rereading.
                _index = _byteData.Length;
            }
            return _index;
        }
    }

    /// <summary>
    /// Progress of one growing clip: a fixed-width Louth ID, a percent byte, a timecode-type byte
    /// and an 8-byte TCOut timecode.
    /// </summary>
    [Serializable]
    [TableDBName("NO_TABLE")]
    class TimelineGCInfo : DataObjectBase<IDATimelineGCInfo, TimelineGCInfo>, IDATimelineGCInfo
    {
        #region Properties
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// This Property gives the Dictionary that represents Binding between Properties and Database fields.
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// This Property gives the DataBase Table name Binding to the class.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        // Variables
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        /// <summary>
        /// The Table Name assiocated to the class.
        /// </summary>
        private static string s_TableName = string.Empty;
        #endregion

        #region DAFields
        protected DataPrimitif<string> m_LouthID = new DataPrimitif<string>();
        /// <summary>
        /// Louth ID du GC en cours d'enregistrement
        /// </summary>
        [FieldDBName(false, "LouthID")]
        public DataPrimitif<string> LouthID { get { return this.m_LouthID;} }

        protected DataPrimitif<byte> m_Percent = new DataPrimitif<byte>();
        /// <summary>
        /// Le pourcentage d'avancement de l'enregistrement
        /// </summary>
        [FieldDBName(false, "Percent")]
        public DataPrimitif<byte> Percent { get { return this.m_Percent; } }

        protected DataPrimitif<byte> m_TCTypeTransmitted = new DataPrimitif<byte>();
        /// <summary>
        ///  Retourne le type des TC transmis dans TCIn et TCOut
        /// </summary>
        [FieldDBName(false, "TCTypeTransmitted")]
        public DataPrimitif<byte> TCTypeTransmitted { get { return this.m_TCTypeTransmitted; } }

        protected DataObject<TimeCode> m_TCOut = new DataObject<TimeCode>();
        /// <summary>
        /// Le TC de fin d'enregistrement
        /// </summary>
        [FieldDBName(false, "TCOut", false, false, false, false, true)]
        public DataObject<TimeCode> TCOut { get { return this.m_TCOut; } }
        #endregion


        #region Constructors

        public TimelineGCInfo() :
            base("TimelineGCNotify", 0, 0)
        {
        }
        #endregion

        /// <summary>
        /// This method converts object to byte array
        /// </summary>
        /// <returns>Return new instance of byte array which represents the object</returns>
        public override byte[] ToByte()
        {
            List<byte> _in = new List<byte>();
            try
            {
                bool _blnTruncated = false;
            
                //Marked this object as unicode format
                this.m_UnicodeFlag = new byte[1];

                string _louthID;
                if (this.m_LouthID.WasChanged)
                    _louthID = this.m_LouthID.Value;
                else
                    _louthID = string.Empty;
                // The ID is fitted to ClipLouthIdSize bytes so every record has the same width;
                // the truncation flag is not acted on.
                _in.AddRange(_louthID.IPD_ToByteArray(CIPRemoteConstants.ClipLouthIdSize, out _blnTruncated));
                // Percent and TC type are written from Value whether or not they were set, unlike
                // the unsigned fields in the other records.
                _in.Add(m_Percent.Value);
                _in.Add(m_TCTypeTransmitted.Value);
                // With no TCOut object an empty timecode is written, so the record keeps its full
                // length.
                if (m_TCOut != null)
                    _in.AddRange(((DataPrimitif<TimeCode>)this.m_TCOut).Value.ToByte());
                else
                    _in.AddRange(TimeCode.Empty.ToByte());
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                _in.Clear();
            }
            return _in.ToArray();
        }

        /// <summary>
        /// This method parse default byte array to fill the values of 
        /// object properties. First octet of _in byte array is consider as 
        /// the beginning of the object
        /// </summary>
        /// <param name="_byteData">Byte array</param>
        /// <returns>The first octet after object end</returns>
        public override int FromByte(params byte[] _byteData)
        {
            return FromByte(0, _byteData);
        }

        /// <summary>
        /// This method parse default byte array to fill the values of 
        /// object properties. 
        /// </summary>
        /// <param name="_startCounterSource">Defines the index of the first octet 
        /// to look for build the object</param>
        /// <param name="_byteData">Byte array</param>
        /// <returns>The first octet after object end</returns>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            int _index = _startCounterSource;

            try
            {
                m_UnicodeFlag = new byte[1];

                // The ID is read as eight raw bytes and turned back into a string.
                this.m_LouthID.ForceValue = new byte[] {
                                            _byteData[_index],
                                            _byteData[_index + 1],
                                            _byteData[_index + 2],
                                            _byteData[_index + 3],
                                            _byteData[_index + 4],
                                            _byteData[_index + 5],
                                            _byteData[_index + 6],
                                            _byteData[_index + 7] }.IPD_ToString(false);
                // The index advances by ClipLouthIdSize, the same width ToByte pads the ID to.
                _index += CIPRemoteConstants.ClipLouthIdSize;
                this.m_Percent.ForceValue = _byteData[_index];
                _index++;
                this.m_TCTypeTransmitted.ForceValue = _byteData[_index];
                _index++;

                ((DataPrimitif<TimeCode>)this.m_TCOut).ForceValue = new TimeCode();
                ((DataPrimitif<TimeCode>)m_TCOut).Value.FromByte(
                                            _byteData[_index],
                                            _byteData[_index + 1],
                                            _byteData[_index + 2],
                                            _byteData[_index + 3],
                                            _byteData[_index + 4],
                                            _byteData[_index + 5],
                                            _byteData[_index + 6],
                                            _byteData[_index + 7]
                                        );
                // The timecode always takes 8 bytes of the frame.
                _index += 8;
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                // On failure the index goes to the end of the data; a TimelineGCNotify reading
                // several records in a row then stops at this one.
                _index = _byteData.Length;
            }
            return _index;
        }
    }

    /// <summary>
    /// Growing-clip progress notice: a 7-byte header (instance, user, 4-byte ticket, count)
    /// followed by NbGC TimelineGCInfo records back to back.
    /// </summary>
    [Serializable]
    [TableDBName("NO_TABLE")]
    class TimelineGCNotify : DataObjectBase<IDATimelineGCNotify, TimelineGCNotify>, IDATimelineGCNotify
    {
        #region Properties
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// This Property gives the Dictionary that represents Binding between Properties and Database fields.
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// This Property gives the DataBase Table name Binding to the class.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        // Variables
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        /// <summary>
        /// The Table Name assiocated to the class.
        /// </summary>
        private static string s_TableName = string.Empty;
        #endregion

        #region DAFields
        protected DataPrimitif<byte> m_Instance = new DataPrimitif<byte>();
        /// <summary>
        /// Numéro de  l'instance qui a envoyé le message
        /// </summary>
        [FieldDBName(false, "Instance")]
        public DataPrimitif<byte> Instance { get { return this.m_Instance; } }

        protected DataPrimitif<byte> m_NumUser = new DataPrimitif<byte>();
        /// <summary>
        /// Numéro de l'utilisateur qui a envoyé le message
        /// </summary>
        [FieldDBName(false, "NumUser")]
        public DataPrimitif<byte> NumUser { get { return this.m_NumUser; } }

        protected DataPrimitif<uint> m_TicketUser = new DataPrimitif<uint>();
        /// <summary>
        /// Le ticket de l'utilisateur qui a envoyé le message
        /// </summary>
        [FieldDBName(false, "TicketUser")]
        public DataPrimitif<uint> TicketUser { get { return this.m_TicketUser; } }

        protected DataPrimitif<byte> m_NbGC = new DataPrimitif<byte>();
        /// <summary>
        /// Le nombre de GC dont il faut notifier en cours d'enregistrement
        /// </summary>
        [FieldDBName(true, "NbGC", false, false, false, true, true)]
        public DataPrimitif<byte> NbGC { get { return this.m_NbGC; } }

        /// <summary>
        /// Room for at most 10 records; a count above 10 makes the loops below index past the
        /// array, which the catch blocks turn into an empty frame or an index at the end of the
        /// data.
        /// </summary>
        private IDATimelineGCInfo[] m_GCInfo = new IDATimelineGCInfo[10];
        /// <summary>
        /// Les informations sur les GC
        /// Le nombre de GC max est de 10
        /// </summary>
        public IDATimelineGCInfo[] GCInfo
        {
            get { return this.m_GCInfo; }
            set { this.m_GCInfo = value; }
        }

        #endregion


        #region Constructors

        public TimelineGCNotify() :
            base("TimelineGCNotify", 0, 0)
        {
        }
        #endregion

        /// <summary>
        /// This method converts object to byte array
        /// </summary>
        /// <returns>Return new instance of byte array which represents the object</returns>
        public override byte[] ToByte()
        {
            uint _UInt32Value = 0u;
            List<byte> _in = new List<byte>();
            try
            {
                //Marked this object as unicode format
                m_UnicodeFlag = new byte[1];

                _in.Add(m_Instance.Value);
                _in.Add(m_NumUser.Value);

                // An unset ticket is sent as zero so the header keeps its 7-byte size.
                if (m_TicketUser.WasChanged == false)
                    _UInt32Value = 0u;
                else
                    _UInt32Value = this.m_TicketUser.Value;
                _in.AddRange(_UInt32Value.IPD_ToByteArray());

                _in.Add(m_NbGC.Value);

                if (m_GCInfo.Length > 0)
                {
                    // The record count comes from NbGC, not from the array length, so the first
                    // NbGC entries must all be filled; a null entry throws and the frame is
                    // cleared.
                    for (int _i = 0; _i < (byte)this.m_NbGC; _i++)
                        _in.AddRange(this.m_GCInfo[_i].ToByte());
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                // Any failure in a record drops the whole notice, header included.
                _in.Clear();
            }
            return _in.ToArray();
        }

        /// <summary>
        /// This method parse default byte array to fill the values of 
        /// object properties. First octet of _in byte array is consider as 
        /// the beginning of the object
        /// </summary>
        /// <param name="_byteData">Byte array</param>
        /// <returns>The first octet after object end</returns>
        public override int FromByte(params byte[] _byteData)
        {
            return FromByte(0, _byteData);
        }

        /// <summary>
        /// This method parse default byte array to fill the values of 
        /// object properties. 
        /// </summary>
        /// <param name="_startCounterSource">Defines the index of the first octet 
        /// to look for build the object</param>
        /// <param name="_byteData">Byte array</param>
        /// <returns>The first octet after object end</returns>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            int _index = _startCounterSource;

            try
            {
                m_UnicodeFlag = new byte[1];

                this.m_Instance.ForceValue = _byteData[_index];
                _index++;
                this.m_NumUser.ForceValue = _byteData[_index];
                _index++;
                this.m_TicketUser.ForceValue = this.m_TicketUser.ForceValue.IPD_FromByteArray(new byte[] {
                                                                                _byteData[_index],
                                                                                _byteData[_index + 1],
                                                                                _byteData[_index + 2],
                                                                                _byteData[_index + 3] });
                _index += 4;

                this.m_NbGC.ForceValue = _byteData[_index];
                _index++;

                // With a count of zero no records are read and the index stays just after the
                // 7-byte header.
                if ((byte)this.m_NbGC > 0)
                {
                    for (int _i = 0; _i < (byte)this.m_NbGC; _i++)
                    {
                        // A new record is built for each slot, so entries past the received count
                        // keep whatever they held before.
                        TimelineGCInfo _obj = new TimelineGCInfo();

                        // Each record starts where the previous one ended; the returned index
                        // chains them.
                        _index = _obj.FromByte(_index, _byteData);

                        this.m_GCInfo[_i] = _obj;
                    }
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                _index = _byteData.Length;
            }
            return _index;
        }
    }

    /// <summary>
    /// Start notice for growing clips: a count byte followed by fixed-width Louth IDs of
    /// ClipLouthIdSize bytes each.
    /// </summary>
    [Serializable]
    [TableDBName("NO_TABLE")]
    class TimelineGrowingClipArg : DataObjectBase<IDATimelineGrowingClipArg, TimelineGrowingClipArg>, IDATimelineGrowingClipArg
    {
        #region Properties
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// This Property gives the Dictionary that represents Binding between Properties and Database fields.
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// This Property gives the DataBase Table name Binding to the class.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        // Variables
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        /// <summary>
        /// The Table Name assiocated to the class.
        /// </summary>
        private static string s_TableName = string.Empty;
        #endregion

        #region DAFields
        protected DataPrimitif<byte> m_NbIdLouth = new DataPrimitif<byte>();
        /// <summary>
        /// Le nombre de GC dont il faut notifier le début d'enregistrement
        /// </summary>
        [FieldDBName(false, "NbIdLouth", false, false, false, false, true)]
        public DataPrimitif<byte> NbIdLouth { get { return this.m_NbIdLouth; } }

        /// <summary>
        /// Fixed room for 10 IDs; the reader fills slots 0 to NbIdLouth - 1 and throws above 10,
        /// which is logged.
        /// </summary>
        private string[] m_LouthIDs = new string[10];
        /// <summary>
        /// Les IDLouth des GC démarrés
        /// Le nombre de GC max est de 10
        /// </summary>
        public string[] LouthIDs
        {
            get { return this.m_LouthIDs; }
            set { this.m_LouthIDs = value; }
        }
        #endregion

        #region Constructors
        public TimelineGrowingClipArg() :
            base()
        {
        }
        #endregion

        /// <summary>
        /// This method converts object to byte array
        /// </summary>
        /// <returns>Return new instance of byte array which represents the object</returns>
        public override byte[] ToByte()
        {
            List<byte> _in = new List<byte>();
            try
            {
                bool _blnTruncated = false;

                // The count byte is written as set and is not checked against the number of IDs
                // that follow.
                _in.Add((byte)m_NbIdLouth);

                if ((this.m_LouthIDs != null) && (this.m_LouthIDs.Length > 0))
                {
                    // Only the first NbIdLouth slots are written, so the frame length follows
                    // NbIdLouth rather than LouthIDs.Length (10 by default).
                    foreach (string _louthID in this.m_LouthIDs.Take((byte)m_NbIdLouth))
                    {
                        _in.AddRange(_louthID.IPD_ToByteArray(CIPRemoteConstants.ClipLouthIdSize, out _blnTruncated));
                    }
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                // On failure the partial frame, including the count byte, is discarded.
                _in.Clear();
            }
            return _in.ToArray();
        }

        /// <summary>
        /// This method parse default byte array to fill the values of 
        /// object properties. First octet of _in byte array is consider as 
        /// the beginning of the object
        /// </summary>
        /// <param name="_byteData">Byte array</param>
        /// <returns>The first octet after object end</returns>
        public override int FromByte(params byte[] _byteData)
        {
            return FromByte(0, _byteData);
        }

        /// <summary>
        /// This method parse default byte array to fill the values of 
        /// object properties. 
        /// </summary>
        /// <param name="_startCounterSource">Defines the index of the first octet 
        /// to look for build the object</param>
        /// <param name="_byteData">Byte array</param>
        /// <returns>The first octet after object end</returns>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            int _index = _startCounterSource;

            try
            {
                // The count comes first and decides how many fixed-width IDs are read after it.
                this.m_NbIdLouth.ForceValue = _byteData[_index];
                _index++;

                if ((byte)this.m_NbIdLouth > 0)
                {
                    for (int _i = 0; _i < (byte)this.m_NbIdLouth; _i++)
                    {
                        // Each ID is read as eight raw bytes, then the index moves by
                        // ClipLouthIdSize to the next slot.
                        this.m_LouthIDs[_i] = new byte[] {
                                                    _byteData[_index],
                                                    _byteData[_index + 1],
                                                    _byteData[_index + 2],
                                                    _byteData[_index + 3],
                                                    _byteData[_index + 4],
                                                    _byteData[_index + 5],
                                                    _byteData[_index + 6],
                                                    _byteData[_index + 7] }.IPD_ToString(false);
                        _index += CIPRemoteConstants.ClipLouthIdSize;
                    }
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                // On failure the index jumps to the end of the data, so the caller treats the
                // buffer as used up.
                _index = _byteData.Length;
            }
            return _index;
        }
    }
}
