/*
 * Holds one playlist element as a set of change-tracked fields and turns it to and from a compact
 * binary frame. ToByte writes only the fields whose WasChanged is set, in a fixed order. The
 * payload goes behind a 4-byte field selector, whose bits say which fields are present, and an
 * optional 1-byte Unicode flag block. FromByte walks the same order, reads a field only when its
 * selector bit is raised, and advances an offset by that field's width. Both methods share the
 * instance buffers m_FieldSelector and m_UnicodeFlag, so a change to one field's order or width
 * must be made in both. Clone, CompareforXTPlayListStateMachine and
 * SetDataforXTPlayListStateMachine copy, compare and merge elements field by field, and the
 * bindings and table name live in static fields shared by all instances.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// Takes its change-tracking buffers, logging type and binding plumbing from DataObjectBase,
  /// which is parameterised with this class's own interface and type.
  /// </summary>
  [System.Serializable] //From MS doc : An exception to this rule is that serializable types do not have to be marked with the SerializableAttribute attribute if they implement the ISerializable interface.
  [TableDBName("NO_TABLE")]
  internal class XTBasedPlaylistElem : DataObjectBase<IDAXTBasedPlaylistElem, XTBasedPlaylistElem>, IDAPrivateXTBasedPlaylistElem, IDAXTBasedPlaylistElem
  {
    /// <summary>
    /// Bit positions in the 4-byte field selector, one per optional field. ToByte raises a field's
    /// bit when it writes that field, and FromByte reads the field only when the bit is set.
    /// Positions 6 to 31 are used, so all of them fit in the selector's 32 bits. A bit number fixes
    /// which field that bit means on the wire, so renumbering one breaks decoding of frames built
    /// with the old value.
    /// </summary>
    [System.Serializable]
    internal class FIELD_SELECTOR_POS_V1 //From MS doc : An exception to this rule is that serializable types do not have to be marked with the SerializableAttribute attribute if they implement the ISerializable interface.
    {
      /// <summary>
      /// Despite its name, this position flags the one-byte FreezeMode field, which is the last
      /// field written by ToByte and the last read by FromByte.
      /// </summary>
      public const int FIELD_SELECTOR_POS_CELEMPLEX_FREEZEON_SHORT_IN = 31; //Available
      /// <summary>
      /// NbRunLoop is the first field written after the header and the first one read, as two
      /// bytes.
      /// </summary>
      public const int NbRunLoop                                      = 30; //Available
      public const int IDLoop                                         = 29; //Available
      public const int TrainDelayDuration                             = 28; //Available
      public const int TrainDelay                                     = 27; //Available
      public const int StartModeGPI                                   = 26; //Available
      public const int StartModeTime                                  = 25; //Available
      public const int StartMode                                      = 24; //Available
      /// <summary>
      /// Not a data field: this bit says a Unicode flag byte sits between the selector and the
      /// payload, and ToByte raises it only when some flag bit is set.
      /// </summary>
      public const int unicodeFlag                                    = 23; //The first byte after the last 8bits block is considered as the strings Unicode flag buffer.
      public const int numElemPlsLsm                                  = 22; //Available
      /// <summary>
      /// Position travels as two bytes; see the short casts in ToByte and FromByte.
      /// </summary>
      public const int position                                       = 21;	//Available
      public const int elemPlsId                                      = 20; //Available
      public const int typeBorneIn                                    = 19; //Available
      public const int borneVideoIn                                   = 18; //Available
      public const int borneAudioIn                                   = 17; //Available
      public const int typeBorneOut                                   = 16; //Available
      public const int borneVideoOut                                  = 15; //Available
      public const int borneAudioOut                                  = 14; //Available
      public const int speedN                                         = 13; //Available
      public const int speedD                                         = 12; //Available
      public const int videoEffectType                                = 11; //Available
      public const int videoEffectDur                                 = 10; //Available
      public const int audioEffectType                                = 9;  //Available
      public const int audioEffectDur                                 = 8;  //Available
      public const int StillMode                                      = 7;	//Available
      public const int TransitionTimer                                = 6;//Available
    }
    /// <summary>
    /// Bit positions inside the Unicode flag byte. Bit elemPlsId is raised when the ClipLouthID
    /// string encoder reports bIsByteShort, and FromByte hands that bit back to the string decoder.
    /// </summary>
    [System.Serializable]
    internal class UNICODE_FLAGS_POS_V1 //From MS doc : An exception to this rule is that serializable types do not have to be marked with the SerializableAttribute attribute if they implement the ISerializable interface.
    {
      public const int elemPlsId   = 0;
      public const int VirtualName = 1;
      public const int varID = 2;
    }

    /// <summary>
    /// Static, so every XTBasedPlaylistElem shares one binding table; the overridden properties
    /// below read and write these fields, and a set made through any instance changes it for all of
    /// them.
    /// </summary>
    private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
    private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
    /// <summary>
    /// Shared table name; it stays empty until something sets TableName on any instance.
    /// </summary>
    private static string s_TableName = string.Empty;

    /// <summary>
    /// Read only by AddLog; nothing in this class assigns it, so it stays false for each instance.
    /// </summary>
    private bool LOGINFOS = false;


    //List of field managed in this class
    protected DataPrimitif<int>                   m_PlaylistElemNum          = new DataPrimitif<int>();
    protected DataPrimitif<string>                m_ClipLouthID              = new DataPrimitif<string>();
    /// <summary>
    /// Each enum field travels as one byte. ToByte casts the enum to byte, and FromByte casts the
    /// byte back without checking it, so an unknown byte becomes an enum value that has no named
    /// member.
    /// </summary>
    protected DataEnum<CIPRemoteConstants.ElemPlsTypeBorneIn, byte>    m_TypeBorneIn              = new DataEnum<CIPRemoteConstants.ElemPlsTypeBorneIn, byte>();
    protected DataPrimitif<uint>                  m_VideoBorneIn             = new DataPrimitif<uint>();
    protected DataPrimitif<uint>                  m_AudioBorneIn             = new DataPrimitif<uint>();
    protected DataEnum<CIPRemoteConstants.ElemPlsTypeBorneOut, byte>   m_TypeBorneOut             = new DataEnum<CIPRemoteConstants.ElemPlsTypeBorneOut, byte>();
    protected DataPrimitif<uint>                  m_VideoBorneOut            = new DataPrimitif<uint>();
    protected DataPrimitif<uint>                  m_AudioBorneOut            = new DataPrimitif<uint>();
    protected DataPrimitif<short>                 m_SpeedN                   = new DataPrimitif<short>();
    protected DataPrimitif<short>                 m_SpeedD                   = new DataPrimitif<short>();
    protected DataPrimitif<byte>                  m_VideoEffectType          = new DataPrimitif<byte>();
    protected DataPrimitif<short>                 m_VideoEffectDuration      = new DataPrimitif<short>();
    protected DataPrimitif<byte>                  m_AudioEffectType          = new DataPrimitif<byte>();
    protected DataPrimitif<short>                 m_AudioEffectDuration      = new DataPrimitif<short>();
    protected DataEnum<CIPRemoteConstants.ElemPlsStillMode, byte>      m_StillMode                = new DataEnum<CIPRemoteConstants.ElemPlsStillMode, byte>();
    protected DataPrimitif<short>                 m_TransitionTimer          = new DataPrimitif<short>();
    protected DataPrimitif<uint>                  m_TrainDelayDuration       = new DataPrimitif<uint>();
    protected DataPrimitif<uint>                  m_TrainDelay               = new DataPrimitif<uint>();
    protected DataPrimitif<byte>                  m_StartModeGPI             = new DataPrimitif<byte>();
    protected DataObject<TimeCode>                m_StartModeTime            = new DataObject<TimeCode>();                    // time start mode
    protected DataEnum<CIPRemoteConstants.ElemPlsStartMode, byte>      m_StartMode                = new DataEnum<CIPRemoteConstants.ElemPlsStartMode, byte>();               // start mode
    protected DataObject<TimeCode>                m_TrainVideoTCIN             = new DataObject<TimeCode>();            // time code of train end in video for sb plex C10Tc video
    protected DataObject<TimeCode>                m_TrainAudioTCIN             = new DataObject<TimeCode>();            // time code of train end in audio for sb plex
    protected DataObject<TimeCode>                m_TrainVideoTCOUT            = new DataObject<TimeCode>();            // time code of train end in video for sb plex
    protected DataObject<TimeCode>                m_TrainAudioTCOUT            = new DataObject<TimeCode>();            // time code of train end in audio for sb plex

    protected DataPrimitif<uint>                  m_IDLoop                   = new DataPrimitif<uint>();              //id of loop link this Playlist elem belongs to
    protected DataPrimitif<ushort>                m_NbRunLoop                = new DataPrimitif<ushort>();            // number loop to do
    protected DataEnum<CIPRemoteConstants.ElemFreezeMode, byte>        m_FreezeMode               = new DataEnum<CIPRemoteConstants.ElemFreezeMode, byte>();
    
    /// <summary>
    /// PlaylistElemNum is the value sent under the numElemPlsLsm selector bit, as four bytes.
    /// </summary>
    [FieldDBName(false, "PlaylistElemNum", false, false, false, true, true)]
    public DataPrimitif<int> PlaylistElemNum    =>  m_PlaylistElemNum;
    /// <summary>
    /// ClipLouthID is sent under the elemPlsId selector bit at the fixed width
    /// CIPRemoteConstants.ClipLouthIdSize.
    /// </summary>
    [FieldDBName(false, "ClipLouthID", false, true, false, false, true)]
    public DataPrimitif<string> ClipLouthID    =>  m_ClipLouthID;
    [FieldDBName(false, "TypeBorneIn", false, false, false, false, false)]
    public DataEnum<CIPRemoteConstants.ElemPlsTypeBorneIn, byte> TypeBorneIn    =>  m_TypeBorneIn;
    [FieldDBName(false, "VideoBorneIn", false, false, false, false, false)]
    public DataPrimitif<uint> VideoBorneIn    =>  m_VideoBorneIn;
    [FieldDBName(false, "AudioBorneIn", false, false, false, false, false)]
    public DataPrimitif<uint> AudioBorneIn    =>  m_AudioBorneIn;
    [FieldDBName(false, "TypeBorneOut", false, false, false, false, false)]
    public DataEnum<CIPRemoteConstants.ElemPlsTypeBorneOut, byte> TypeBorneOut    =>  m_TypeBorneOut;
    [FieldDBName(false, "VideoBorneOut", false, false, false, false, false)]
    public DataPrimitif<uint> VideoBorneOut    =>  m_VideoBorneOut;
    [FieldDBName(false, "AudioBorneOut", false, false, false, false, false)]
    public DataPrimitif<uint> AudioBorneOut    =>  m_AudioBorneOut;
    [FieldDBName(false, "SpeedN", false, false, false, false, false)]
    public DataPrimitif<short> SpeedN    =>  m_SpeedN;
    [FieldDBName(false, "SpeedD", false, false, false, false, false)]
    public DataPrimitif<short> SpeedD    =>  m_SpeedD;
    [FieldDBName(false, "VideoEffectType", false, false, false, false, false)]
    public DataPrimitif<byte> VideoEffectType    =>  m_VideoEffectType;
    [FieldDBName(false, "VideoEffectDuration", false, false, false, false, false)]
    public DataPrimitif<short> VideoEffectDuration    =>  m_VideoEffectDuration;
    [FieldDBName(false, "AudioEffectType", false, false, false, false, false)]
    public DataPrimitif<byte> AudioEffectType    =>  m_AudioEffectType;
    [FieldDBName(false, "AudioEffectDuration", false, false, false, false, false)]
    public DataPrimitif<short> AudioEffectDuration    =>  m_AudioEffectDuration;
    [FieldDBName(false, "StillMode", false, true, false, false, false)]
    public DataEnum<CIPRemoteConstants.ElemPlsStillMode, byte> StillMode    =>  m_StillMode;
    [FieldDBName(false, "TransitionTimer", false, true, false, false, false)]
    public DataPrimitif<short> TransitionTimer    =>  m_TransitionTimer;
    [FieldDBName(false, "TrainDelayDuration", false, true, false, false, false)]
    public DataPrimitif<uint> TrainDelayDuration    =>  m_TrainDelayDuration;
    [FieldDBName(false, "TrainDelay", false, true, false, false, false)]
    public DataPrimitif<uint> TrainDelay    =>  m_TrainDelay;
    [FieldDBName(false, "TrainVideoTCIN", false, true, false, false, false)]
    public DataObject<TimeCode> TrainVideoTCIN    =>  m_TrainVideoTCIN;
    [FieldDBName(false, "TrainAudioTCIN", false, true, false, false, false)]
    public DataObject<TimeCode> TrainAudioTCIN    =>  m_TrainAudioTCIN;
    [FieldDBName(false, "TrainVideoTCOUT", false, true, false, false, false)]
    public DataObject<TimeCode> TrainVideoTCOUT    =>  m_TrainVideoTCOUT;
    [FieldDBName(false, "TrainAudioTCOUT", false, true, false, false, false)]
    public DataObject<TimeCode> TrainAudioTCOUT    =>  m_TrainAudioTCOUT;
    [FieldDBName(false, "StartModeGPI", false, true, false, false, false)]
    public DataPrimitif<byte> StartModeGPI    =>  m_StartModeGPI;
    [FieldDBName(false, "StartModeTime", false, true, false, false, false)]
    public DataObject<TimeCode> StartModeTime    =>  m_StartModeTime;
    [FieldDBName(false, "StartMode", false, true, false, false, false)]
    public DataEnum<CIPRemoteConstants.ElemPlsStartMode, byte> StartMode    =>  m_StartMode;
    [FieldDBName(false, "IDLoop", false, true, false, false, false, false)]
    public DataPrimitif<uint> IDLoop    =>  m_IDLoop;
    [FieldDBName(false, "NbRunLoop", false, true, false, false, false, false)]
    public DataPrimitif<ushort> NbRunLoop    =>  m_NbRunLoop;
    [FieldDBName(false, "FreezeMode", false, true, false, false, false)]
    public DataEnum<CIPRemoteConstants.ElemFreezeMode, byte>  FreezeMode   =>  m_FreezeMode;

    /// <summary>
    /// These overrides route the base class to the static fields, so bindings are held once per
    /// type rather than once per object.
    /// </summary>
    internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
    {
      get => s_PropertiesBinding;
      set => s_PropertiesBinding = value;
    }

    public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
    {
      get => s_DBPropertiesBinding;
      set => s_DBPropertiesBinding = value;
    }

    public override string TableName
    {
      get => s_TableName;
      set => s_TableName = value;
    }

    /// <summary>
    /// Passes 4 and 1 as the selector and flag lengths, matching the 4-byte selector and 1-byte
    /// flag that ToByte allocates and FromByte copies.
    /// </summary>
    public XTBasedPlaylistElem(): this("XTBasedPlaylistElem",4,1)
    {
    }

    /// <summary>
    /// Lets a derived class pass its own name and lengths; ToByte and FromByte in this class still
    /// work with fixed lengths of 4 and 1, whatever is passed here.
    /// </summary>
    protected XTBasedPlaylistElem(string _ClassName, int _FieldSelectorLenght, int _UnicodeFlagLength): base(_ClassName, _FieldSelectorLenght, _UnicodeFlagLength)
    {
    }

    
    private DataPrimitif<bool>                    m_IsMoved                  = new DataPrimitif<bool>();              // to not save this field in DB, only for keepup communication between Dalist and DAList
    private DataPrimitif<bool>                    m_IsDeleted                = new DataPrimitif<bool>();              // to not save this field in DB, only for keepup communication between Dalist and DAList
    private DataPrimitif<System.Guid>             m_Guid                     = new DataPrimitif<System.Guid>();          // GUID on Frame, is not an column in the table, it is a cache value only

    /// <summary>
    /// Not part of the wire frame and not compared by CompareforXTPlayListStateMachine; Clone
    /// copies it.
    /// </summary>
    public    DataPrimitif<System.Guid>           Guid                       => m_Guid;

    public    DataPrimitif<bool>                  IsDeleted                  => m_IsDeleted;                             // Si current playlist elem is deleted

    public    DataPrimitif<bool>                  IsMoved                    => m_IsMoved;                               // Si current playlist elem is moved

    /// <summary>
    /// Returns the live list rather than a copy, so callers add and remove tags on this element
    /// directly; Clone fills the new element's list through this getter.
    /// </summary>
    public List<IDAXTBasedPlaylistTag> XTBasedPlaylistTags
    {
      get => m_XTBasedPlaylistTags;
    }

    /// <summary>
    /// Carried on the wire under the position bit but, unlike the other wire fields, has no public
    /// property in this class.
    /// </summary>
    protected DataPrimitif<int>                   m_Position                 = new DataPrimitif<int>();
    private    List<IDAXTBasedPlaylistTag> m_XTBasedPlaylistTags = new List<IDAXTBasedPlaylistTag>();     //TAG fo Keypoints

    //Additional field for IPDirector GUI application purpose
    
    public DataPrimitif<int> Channel    => m_Channel;

    /// <summary>
    /// Neither written by ToByte nor read by FromByte; only Clone copies it.
    /// </summary>
    private DataPrimitif<int> m_Channel                  = new DataPrimitif<int>();

    /// <summary>
    /// Builds the frame as a payload of the changed fields in fixed order, then puts the optional
    /// Unicode flag byte in front, then the 4-byte selector. Example: if only SpeedN (2 bytes) and
    /// StillMode (1 byte) changed, the payload is 3 bytes, no flag byte is added, and the result is
    /// 4 + 3 = 7 bytes. With no changed field the result is an empty array with no selector, and
    /// after any exception it is empty too.
    /// </summary>
    public override byte[] ToByte()
    {
      System.Collections.Generic.List<byte> newData = new System.Collections.Generic.List<byte>();

      try
      {
        // bIsByteShort is filled by the ClipLouthID encoder, and i is reused by both header insert
        // loops at the end.
        bool bIsByteShort = false;
        int i             = 0;
        //Initialise the field selector byte array
        m_FieldSelector = new byte[4];
        // Fresh buffers on each call, so bits raised by an earlier ToByte or copied in by an
        // earlier FromByte never leak into this frame; FromByte later copies into these same
        // arrays.
        m_UnicodeFlag   = new byte[1];

        // The log text for each step is built by the caller before AddLog runs, whether or not it
        // gets used.
        AddLog("Start ToByte PlaylistElem");

                //Encode NbRunLoop field
                if (m_NbRunLoop.WasChanged == true)
        {
          AddLog(string.Format("Encode:NbRunLoop pos{0}", newData.Count));
          // Each block appends the field bytes and raises that field's selector bit together.
          // FromByte must meet the fields in this same order, with NbRunLoop at 2 bytes first and
          // IDLoop at 4 bytes next, or every later field is read from the wrong offset.
          newData.AddRange(m_NbRunLoop.Value.IPD_ToByteArray());
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.NbRunLoop);
        }

        //Encode IDLoop field
        if (m_IDLoop.WasChanged == true)
        {
          AddLog(string.Format("Encode:IDLoop pos{0}", newData.Count));
          newData.AddRange(m_IDLoop.Value.IPD_ToByteArray());
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.IDLoop);
        }

        //Encode numElemPlsLsm field
        if (m_PlaylistElemNum.WasChanged == true)
        {
          AddLog(string.Format("Encode:numElemPlsLsm pos{0}", newData.Count));
          newData.AddRange(m_PlaylistElemNum.Value.IPD_ToByteArray());
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.numElemPlsLsm);
        }

        //Encode position field
        if (m_Position.WasChanged == true)
        {
          AddLog(string.Format("Encode:position pos{0}", newData.Count));
          // Position is an int, but only two bytes are sent: the unchecked cast to short keeps the
          // low 16 bits, and FromByte widens them back to int.
          newData.AddRange(((short)m_Position.Value).IPD_ToByteArray());
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.position);
        }

        //Encode elemPlsId field
        if (m_ClipLouthID.WasChanged == true)
        {
          AddLog(string.Format("Encode:elemPlsId pos{0}", newData.Count));
          // The string is written at the fixed width CIPRemoteConstants.ClipLouthIdSize. The
          // encoder reports through bIsByteShort, and only when that is true is bit elemPlsId
          // raised in the Unicode flag byte.
          newData.AddRange(m_ClipLouthID.Value.IPD_ToByteArray(CIPRemoteConstants.ClipLouthIdSize, out bIsByteShort));
          if (bIsByteShort == true)
          {
            m_UnicodeFlag.IPD_RiseBit(UNICODE_FLAGS_POS_V1.elemPlsId);
          }
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.elemPlsId);
        }

        //Encode typeBorneIn field
        if (m_TypeBorneIn.WasChanged == true)
        {
          AddLog(string.Format("Encode:typeBorneIn pos{0}", newData.Count));
          // Enum fields go out as a single byte through a cast; FromByte reads them back the same
          // way.
          newData.Add((byte)m_TypeBorneIn.Value);
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.typeBorneIn);
        }

        //Encode borneVideoIn field
        if (m_VideoBorneIn.WasChanged == true)
        {
          AddLog(string.Format("Encode:borneVideoIn pos{0}", newData.Count));
          newData.AddRange(m_VideoBorneIn.Value.IPD_ToByteArray());
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.borneVideoIn);
        }

        //Encode borneAudioIn field
        if (m_AudioBorneIn.WasChanged == true)
        {
          AddLog(string.Format("Encode:borneAudioIn pos{0}", newData.Count));
          newData.AddRange(m_AudioBorneIn.Value.IPD_ToByteArray());
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.borneAudioIn);
        }

        //Encode typeBorneOut field
        if (m_TypeBorneOut.WasChanged == true)
        {
          AddLog(string.Format("Encode:typeBorneOut pos{0}", newData.Count));
          newData.Add((byte)m_TypeBorneOut.Value);
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.typeBorneOut);
        }

        //Encode borneVideoOut field
        if (m_VideoBorneOut.WasChanged == true)
        {
          AddLog(string.Format("Encode:borneVideoOut pos{0}", newData.Count));
          newData.AddRange(m_VideoBorneOut.Value.IPD_ToByteArray());
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.borneVideoOut);
        }

        //Encode borneAudioOut field
        if (m_AudioBorneOut.WasChanged == true)
        {
          AddLog(string.Format("Encode:borneAudioOut pos{0}", newData.Count));
          newData.AddRange(m_AudioBorneOut.Value.IPD_ToByteArray());
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.borneAudioOut);
        }

        //Encode speedN field
        if (m_SpeedN.WasChanged == true)
        {
          AddLog(string.Format("Encode:speedN pos{0}", newData.Count));
          newData.AddRange(m_SpeedN.Value.IPD_ToByteArray());
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.speedN);
        }

        //Encode speedD field
        if (m_SpeedD.WasChanged == true)
        {
          AddLog(string.Format("Encode:speedD pos{0}", newData.Count));
          newData.AddRange(m_SpeedD.Value.IPD_ToByteArray());
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.speedD);
        }

        //Encode videoEffectType field
        if (m_VideoEffectType.WasChanged == true)
        {
          AddLog(string.Format("Encode:videoEffectType pos{0}", newData.Count));
          // Plain byte fields are appended as they are, with no conversion.
          newData.Add(m_VideoEffectType.Value);
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.videoEffectType);
        }

        //Encode videoEffectDur field
        if (m_VideoEffectDuration.WasChanged == true)
        {
          AddLog(string.Format("Encode:videoEffectDur pos{0}", newData.Count));
          newData.AddRange(m_VideoEffectDuration.Value.IPD_ToByteArray());
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.videoEffectDur);
        }

        //Encode audioEffectType field
        if (m_AudioEffectType.WasChanged == true)
        {
          AddLog(string.Format("Encode:audioEffectType pos{0}", newData.Count));
          newData.Add(m_AudioEffectType.Value);
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.audioEffectType);
        }

        //Encode audioEffectDur field
        if (m_AudioEffectDuration.WasChanged == true)
        {
          AddLog(string.Format("Encode:audioEffectDur pos{0}", newData.Count));
          newData.AddRange(m_AudioEffectDuration.Value.IPD_ToByteArray());
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.audioEffectDur);
        }

        //Encode StillMode field
        if (m_StillMode.WasChanged == true)
        {
          AddLog(string.Format("Encode:StillMode pos{0}", newData.Count));
          newData.Add((byte)m_StillMode.Value);
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.StillMode);
        }

        //Encode TransitionTimer field
        if (m_TransitionTimer.WasChanged == true)
        {
          AddLog(string.Format("Encode:TransitionTimer pos{0}", newData.Count));
          newData.AddRange(m_TransitionTimer.Value.IPD_ToByteArray());
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.TransitionTimer);
        }

        //Encode StartMode field
        if (m_StartMode.WasChanged == true)
        {
          AddLog(string.Format("Encode:StartMode pos{0}", newData.Count));
          newData.Add((byte)m_StartMode.Value);
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.StartMode);
        }

        //Encode StartModeTime field
        if (m_StartModeTime.WasChanged == true)
        {
          AddLog(string.Format("Encode:StartModeTime pos{0}", newData.Count));
          // StartModeTime is written by the TimeCode's own ToByte, so its width is whatever that
          // method produces; FromByte lets TimeCode.FromByte return the next offset to match.
          newData.AddRange(m_StartModeTime.Value.ToByte());
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.StartModeTime);
        }

        //Encode StartModeGPI field
        if (m_StartModeGPI.WasChanged == true)
        {
          AddLog(string.Format("Encode:StartModeGPI pos{0}", newData.Count));
          newData.Add(m_StartModeGPI.Value);
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.StartModeGPI);
        }

        //Encode TrainDelay field
        if (m_TrainDelay.WasChanged == true)
        {
          AddLog(string.Format("Encode:TrainDelay pos{0}", newData.Count));
          newData.AddRange(m_TrainDelay.Value.IPD_ToByteArray());
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.TrainDelay);
        }

        //Encode TrainDelayDuration field
        if (m_TrainDelayDuration.WasChanged == true)
        {
          AddLog(string.Format("Encode:TrainDelayDuration pos{0}", newData.Count));
          newData.AddRange(m_TrainDelayDuration.Value.IPD_ToByteArray());
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.TrainDelayDuration);
        }

        //Encode FreezeMode field
        if (m_FreezeMode.WasChanged == true)
        {
          // A one-byte field under bit 31. Like every block, its place in this sequence must match
          // its place in FromByte.
          newData.Add((byte)m_FreezeMode.Value);
          m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.FIELD_SELECTOR_POS_CELEMPLEX_FREEZEON_SHORT_IN);
        }

                // The header is added only when at least one field was written, so an element with
                // no changes yields an empty array rather than a bare 4-byte selector.
                if (newData.Count > 0)
        {

          // Scans the flag bytes, and a single non-zero byte is enough to need the block.
          bool bAddUnicodeFlagBlock = false;

          foreach (byte flag in m_UnicodeFlag)
          {
            if (flag != 0)
            {
              bAddUnicodeFlagBlock = true;
              break;
            }
          }

          //Add the unicode flags field if at least one bit is risen
          if (bAddUnicodeFlagBlock == true)
          {
            // Inserting at index i puts the flag bytes, in their own order, at the very front of
            // the payload.
            for (i = 0; i < m_UnicodeFlag.Length; i++)
            {
              newData.Insert(i, m_UnicodeFlag[i]);
            }
            // The unicodeFlag bit is raised before the selector is copied in below. Raising it
            // after the copy would leave the bit out of the frame, and FromByte would then read
            // the flag byte as field data.
            m_FieldSelector.IPD_RiseBit(FIELD_SELECTOR_POS_V1.unicodeFlag);
          }

          // Inserting the selector at indices 0 to 3 puts it ahead of the flag byte. Example:
          // selector a,b,c,d, flag f and payload P become a,b,c,d,f,P.
          for (i = 0; i < m_FieldSelector.Length; i++)
          {
            newData.Insert(i, m_FieldSelector[i]);
          }
        }

      }
      catch (System.Exception exp)
      {
        InfraStaticPublic.Instance.Log.AddException(DataObjectBase<IDAXTBasedPlaylistElem, XTBasedPlaylistElem>.m_LogType, exp);
        // A half-built frame is thrown away, so callers get either a whole frame or an empty
        // array.
        newData.Clear();
      }
      return newData.ToArray();
    }
    

    /// <summary>
    /// Decodes from the start of the buffer and returns the offset just past this element's frame.
    /// </summary>
    public override int FromByte(params byte[] _ByteData)
    {
      return this.FromByte(0, _ByteData);
    }

    /// <summary>
    /// Reads the 4-byte selector at _StartCounterSource, then the flag byte if bit unicodeFlag is
    /// set, then each field whose bit is raised, in the order ToByte wrote them. It returns the
    /// offset just past the last byte read, so a caller can decode the next object from there.
    /// Fields whose bit is clear keep their current values. Example: a 7-byte frame holding SpeedN
    /// and StillMode, read from offset 10, ends at 10 + 4 + 2 + 1 = 17.
    /// </summary>
    public override int FromByte(int _StartCounterSource, byte[] _ByteData)
    {
      int startCounter = _StartCounterSource;
      uint TmpDelay = 0;

      try
      {
        //Decode field selector
        System.Array.Copy(_ByteData, startCounter, m_FieldSelector, 0, 4);
        // Copies into the existing m_FieldSelector, which must already hold at least 4 bytes.
        startCounter += 4;

        //Read the unicode flags field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.unicodeFlag))
        {
          // When the bit is clear no flag byte is read, and m_UnicodeFlag keeps its earlier
          // contents; this is why the ClipLouthID decode below checks the selector bit as well as
          // the flag bit.
          System.Array.Copy(_ByteData, startCounter, m_UnicodeFlag, 0, 1);
          startCounter += 1;
        }

        //Decode nbRunLoop field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.NbRunLoop))
        {
          // Each numeric field is rebuilt from exactly its wire width, 2 bytes for ushort and
          // short and 4 for uint and int, and the offset then moves on by that width.
          m_NbRunLoop.ForceValue = m_NbRunLoop.ForceValue.IPD_FromByteArray(new byte[] { _ByteData[startCounter], _ByteData[startCounter + 1] });
          startCounter += 2;
        }

        //Decode idLoop field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.IDLoop))
        {
          m_IDLoop.ForceValue = m_IDLoop.ForceValue.IPD_FromByteArray(new byte[] { _ByteData[startCounter], _ByteData[startCounter + 1], _ByteData[startCounter + 2], _ByteData[startCounter + 3] });
          startCounter += 4;
        }

        //Decode numElemPlsLsm field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.numElemPlsLsm))
        {
          m_PlaylistElemNum.ForceValue = m_PlaylistElemNum.ForceValue.IPD_FromByteArray(new byte[] { _ByteData[startCounter], _ByteData[startCounter + 1], _ByteData[startCounter + 2], _ByteData[startCounter + 3] });
          startCounter += 4;
        }

        //Decode position field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.position))
        {
          // Read as a short and widened to int, matching the two bytes ToByte sends for Position.
          m_Position.ForceValue = ((short)0).IPD_FromByteArray(_ByteData[startCounter], _ByteData[startCounter + 1]);
          startCounter += 2;
        }

        //Decode elemPlsId field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.elemPlsId))
        {
          // Reset to empty first; that empty string is the value IPD_FromByteArray is then called
          // on.
          m_ClipLouthID.ForceValue = string.Empty;
          // The first argument is true only when this frame carried a flag byte and that byte's
          // elemPlsId bit is set, so a stale flag left by an earlier call cannot choose the
          // decoding.
          m_ClipLouthID.ForceValue = m_ClipLouthID.ForceValue.IPD_FromByteArray(m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.unicodeFlag) && m_UnicodeFlag.IPD_IsBitRised(UNICODE_FLAGS_POS_V1.elemPlsId), new byte[] { _ByteData[startCounter], _ByteData[startCounter + 1], _ByteData[startCounter + 2], _ByteData[startCounter + 3], _ByteData[startCounter + 4], _ByteData[startCounter + 5], _ByteData[startCounter + 6], _ByteData[startCounter + 7] });
          // The offset moves on by ClipLouthIdSize, the width ToByte passes to the string encoder.
          startCounter += CIPRemoteConstants.ClipLouthIdSize;
        }

        //Decode typeBorneIn field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.typeBorneIn))
        {
          // The byte is cast straight to the enum, with no check that it names a member.
          m_TypeBorneIn.ForceValue = (CIPRemoteConstants.ElemPlsTypeBorneIn)_ByteData[startCounter];
          startCounter += 1;
        }

        //Decode borneVideoIn field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.borneVideoIn))
        {
          m_VideoBorneIn.ForceValue = m_VideoBorneIn.ForceValue.IPD_FromByteArray(new byte[] { _ByteData[startCounter], _ByteData[startCounter + 1], _ByteData[startCounter + 2], _ByteData[startCounter + 3] });
          startCounter += 4;
        }

        //Decode borneAudioIn field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.borneAudioIn))
        {
          m_AudioBorneIn.ForceValue = m_AudioBorneIn.ForceValue.IPD_FromByteArray(new byte[] { _ByteData[startCounter], _ByteData[startCounter + 1], _ByteData[startCounter + 2], _ByteData[startCounter + 3] });
          startCounter += 4;
        }

        //Decode typeBorneOut field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.typeBorneOut))
        {
          m_TypeBorneOut.ForceValue = (CIPRemoteConstants.ElemPlsTypeBorneOut)_ByteData[startCounter];
          startCounter += 1;
        }

        //Decode borneVideoOut field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.borneVideoOut))
        {
          m_VideoBorneOut.ForceValue = m_VideoBorneOut.ForceValue.IPD_FromByteArray(new byte[] { _ByteData[startCounter], _ByteData[startCounter + 1], _ByteData[startCounter + 2], _ByteData[startCounter + 3] });
          startCounter += 4;
        }

        //Decode borneAudioOut field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.borneAudioOut))
        {
          m_AudioBorneOut.ForceValue = m_AudioBorneOut.ForceValue.IPD_FromByteArray(new byte[] { _ByteData[startCounter], _ByteData[startCounter + 1], _ByteData[startCounter + 2], _ByteData[startCounter + 3] });
          startCounter += 4;
        }

        //Decode speedN field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.speedN))
        {
          m_SpeedN.ForceValue = m_SpeedN.ForceValue.IPD_FromByteArray(new byte[] { _ByteData[startCounter], _ByteData[startCounter + 1] });
          startCounter += 2;
        }

        //Decode speedD field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.speedD))
        {
          m_SpeedD.ForceValue = m_SpeedD.ForceValue.IPD_FromByteArray(new byte[] { _ByteData[startCounter], _ByteData[startCounter + 1] });
          startCounter += 2;
        }

        //Decode videoEffectType field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.videoEffectType))
        {
          m_VideoEffectType.ForceValue = _ByteData[startCounter];
          startCounter += 1;
        }

        //Decode videoEffectDur field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.videoEffectDur))
        {
          m_VideoEffectDuration.ForceValue = m_VideoEffectDuration.ForceValue.IPD_FromByteArray(new byte[] { _ByteData[startCounter], _ByteData[startCounter + 1] });
          startCounter += 2;
        }

        //Decode audioEffectType field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.audioEffectType))
        {
          m_AudioEffectType.ForceValue = _ByteData[startCounter];
          startCounter += 1;
        }

        //Decode audioEffectDur field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.audioEffectDur))
        {
          m_AudioEffectDuration.ForceValue = m_AudioEffectDuration.ForceValue.IPD_FromByteArray(new byte[] { _ByteData[startCounter], _ByteData[startCounter + 1] });
          startCounter += 2;
        }

        //Decode StillMode field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.StillMode))
        {
          m_StillMode.ForceValue = (CIPRemoteConstants.ElemPlsStillMode)_ByteData[startCounter];
          startCounter += 1;
        }

        //Decode TransitionTimer field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.TransitionTimer))
        {
          m_TransitionTimer.ForceValue = m_TransitionTimer.ForceValue.IPD_FromByteArray(new byte[] { _ByteData[startCounter], _ByteData[startCounter + 1] });
          startCounter += 2;
        }

        //Decode StartMode field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.StartMode))
        {
          m_StartMode.ForceValue = (CIPRemoteConstants.ElemPlsStartMode)_ByteData[startCounter];
          startCounter += 1;
        }

        //Decode StartModeTime field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.StartModeTime))
        {
          // The TimeCode decoder fills m_StartModeTime.Value in place and returns the new offset
          // itself, so no fixed width is added here.
          startCounter = m_StartModeTime.Value.FromByte(startCounter, _ByteData);
        }

        //Decode StartModeGPI field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.StartModeGPI))
        {
          m_StartModeGPI.ForceValue = _ByteData[startCounter];
          startCounter += 1;
        }

        //Decode TrainDelay field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.TrainDelay))
        {
          // TmpDelay is shared by both delay fields, and each read overwrites it before it is
          // used.
          TmpDelay = TmpDelay.IPD_FromByteArray(new byte[] {_ByteData[startCounter], _ByteData[startCounter + 1], _ByteData[startCounter + 2], _ByteData[startCounter + 3] });
          //Just copy to not overwrite the field with 0
          if (TmpDelay != 0)
          {
            // A zero on the wire leaves m_TrainDelay as it was. Example: the field holds 500 and
            // the frame sends 0, so it stays 500; if the frame sends 40, it becomes 40. Either way
            // the 4 bytes are skipped.
            m_TrainDelay.ForceValue = TmpDelay;
          }
          startCounter += 4;
        }

        //Decode TrainDelayDuration field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.TrainDelayDuration))
        {
          TmpDelay = TmpDelay.IPD_FromByteArray(new byte[] { _ByteData[startCounter], _ByteData[startCounter + 1], _ByteData[startCounter + 2], _ByteData[startCounter + 3] });
          //Just copy to not overwrite the field with 0
          if (TmpDelay != 0)
          {
            // Same zero rule as TrainDelay: a zero read leaves the current TrainDelayDuration in
            // place, and the offset still moves on by 4.
            m_TrainDelayDuration.ForceValue = TmpDelay;
          }
          startCounter += 4;
        }

        //Decode FreezeMode field
        if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.FIELD_SELECTOR_POS_CELEMPLEX_FREEZEON_SHORT_IN))
        {
          m_FreezeMode.ForceValue = (CIPRemoteConstants.ElemFreezeMode)_ByteData[startCounter];
          startCounter += 1;
        }
      }
      catch (System.Exception exp)
      {
        InfraStaticPublic.Instance.Log.AddException(DataObjectBase<IDAXTBasedPlaylistElem, XTBasedPlaylistElem>.m_LogType, exp);
        // A short or bad buffer makes an index throw. The offset then jumps to the end of the
        // buffer so a chained caller stops, while fields decoded before the error keep their new
        // values.
        startCounter = _ByteData.Length;
      }
      return startCounter;
    }

    /// <summary>
    /// Builds a new element and copies fields one by one with CopyFrom, then clones each tag into
    /// the new list. If a step throws, the error is logged and the partly filled element is
    /// returned, or null if the constructor itself threw.
    /// </summary>
    public override object Clone()
    {
      XTBasedPlaylistElem newItem = null;
      try
      {
        newItem = new XTBasedPlaylistElem();

        newItem.PlaylistElemNum.CopyFrom(this.PlaylistElemNum);
        newItem.Guid.CopyFrom(this.Guid);
        newItem.ClipLouthID.CopyFrom(this.ClipLouthID);
        newItem.TypeBorneIn.CopyFrom(this.TypeBorneIn);
        newItem.VideoBorneIn.CopyFrom(this.VideoBorneIn);
        newItem.AudioBorneIn.CopyFrom(this.AudioBorneIn);
        newItem.TypeBorneOut.CopyFrom(this.TypeBorneOut);
        newItem.VideoBorneOut.CopyFrom(this.VideoBorneOut);
        newItem.AudioBorneOut.CopyFrom(this.AudioBorneOut);
        newItem.FreezeMode.CopyFrom(this.FreezeMode);
        newItem.SpeedN.CopyFrom(this.SpeedN);
        newItem.SpeedD.CopyFrom(this.SpeedD);
        newItem.VideoEffectType.CopyFrom(this.VideoEffectType);
        newItem.VideoEffectDuration.CopyFrom(this.VideoEffectDuration);
        newItem.AudioEffectType.CopyFrom(this.AudioEffectType);
        newItem.AudioEffectDuration.CopyFrom(this.AudioEffectDuration);
        newItem.StillMode.CopyFrom(this.StillMode);
        newItem.TransitionTimer.CopyFrom(this.TransitionTimer);
        newItem.TrainDelayDuration.CopyFrom(this.TrainDelayDuration);
        newItem.TrainDelay.CopyFrom(this.TrainDelay);
        newItem.StartModeGPI.CopyFrom(this.StartModeGPI);
        newItem.StartModeTime.CopyFrom((DataObject<TimeCode>)this.StartModeTime.Clone());
        newItem.StartMode.CopyFrom(this.StartMode);
        newItem.TrainVideoTCIN.CopyFrom(this.TrainVideoTCIN);
        newItem.TrainAudioTCIN.CopyFrom(this.TrainAudioTCIN);
        newItem.TrainVideoTCOUT.CopyFrom(this.TrainVideoTCOUT);
        newItem.TrainAudioTCOUT.CopyFrom(this.TrainAudioTCOUT);
        newItem.IDLoop.CopyFrom(this.IDLoop);
        newItem.IsDeleted.CopyFrom(this.IsDeleted);
        newItem.NbRunLoop.CopyFrom(this.NbRunLoop);
        newItem.Channel.CopyFrom(this.Channel);

        for (int i = 0; i < this.XTBasedPlaylistTags.Count; i++)
        {
          // Each tag must implement ICloneable, or the cast throws; the catch then logs it, and
          // the clone keeps only the tags added so far.
          newItem.XTBasedPlaylistTags.Add((IDAXTBasedPlaylistTag)((System.ICloneable)this.XTBasedPlaylistTags[i]).Clone());
        }

      }
      catch (System.Exception exp)
      {
        InfraStaticPublic.Instance.Log.AddException(DataObjectBase<IDAXTBasedPlaylistElem, XTBasedPlaylistElem>.m_LogType, exp);
      }

      return newItem;
    }

    #region AddLog
    private void AddLog(string _Log)
    {
      try
      {
        if (true == LOGINFOS)
        {

        }
      }
      catch (System.Exception exp)
      {
        InfraStaticPublic.Instance.Log.AddException(DataObjectBase<IDAXTBasedPlaylistElem, XTBasedPlaylistElem>.m_LogType, exp);
      }
    }
    #endregion  //AddLog

    /// <summary>
    /// Returns true only when all 21 listed fields match. ClipLouthID goes through
    /// CompareStringWithTrim, and the rest compare .Value with ==. IDLoop, NbRunLoop,
    /// PlaylistElemNum, Position, the four Train timecodes, Guid, Channel and the tags are not
    /// compared, so two elements that differ only in those count as equal here.
    /// </summary>
    public bool CompareforXTPlayListStateMachine(IDAXTBasedPlaylistElem _Obj)
    {
      if (this.AudioBorneIn.Value             == _Obj.AudioBorneIn.Value &&
        this.AudioBorneOut.Value            == _Obj.AudioBorneOut.Value &&
        this.AudioEffectDuration.Value      == _Obj.AudioEffectDuration.Value &&
        this.AudioEffectType.Value          == _Obj.AudioEffectType.Value &&
        DataPrimitif<string>.CompareStringWithTrim(this.ClipLouthID, _Obj.ClipLouthID) == true &&
        this.FreezeMode.Value               == _Obj.FreezeMode.Value &&
        this.SpeedD.Value                   == _Obj.SpeedD.Value &&
        this.SpeedN.Value                   == _Obj.SpeedN.Value &&
        this.StartMode.Value                == _Obj.StartMode.Value &&
        this.StartModeGPI.Value             == _Obj.StartModeGPI.Value &&
        this.StartModeTime.Value            == _Obj.StartModeTime.Value &&
        this.StillMode.Value                == _Obj.StillMode.Value &&
        this.TrainDelay.Value               == _Obj.TrainDelay.Value &&
        this.TrainDelayDuration.Value       == _Obj.TrainDelayDuration.Value &&
        this.TransitionTimer.Value          == _Obj.TransitionTimer.Value &&
        this.TypeBorneIn.Value              == _Obj.TypeBorneIn.Value &&
        this.TypeBorneOut.Value             == _Obj.TypeBorneOut.Value &&
        this.VideoBorneIn.Value             == _Obj.VideoBorneIn.Value &&
        this.VideoBorneOut.Value            == _Obj.VideoBorneOut.Value &&
        this.VideoEffectDuration.Value      == _Obj.VideoEffectDuration.Value &&
        this.VideoEffectType.Value          == _Obj.VideoEffectType.Value)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Merges _Obj into this element. A field is copied only when the source marks it WasChanged,
    /// so source fields left untouched do not overwrite this element's values. Writes go through
    /// Value, whereas FromByte sets fields through ForceValue.
    /// </summary>
    public void SetDataforXTPlayListStateMachine(IDAXTBasedPlaylistElem _Obj)
    {

      if (_Obj.AudioBorneIn.WasChanged == true)
      {
        this.AudioBorneIn.Value = _Obj.AudioBorneIn.Value;
      }

      if (_Obj.AudioBorneOut.WasChanged == true)
      {
        this.AudioBorneOut.Value = _Obj.AudioBorneOut.Value;
      }

      if (_Obj.AudioEffectDuration.WasChanged == true)
      {
        this.AudioEffectDuration.Value = _Obj.AudioEffectDuration.Value;
      }

      if (_Obj.AudioEffectType.WasChanged == true)
      {
        this.AudioEffectType.Value = _Obj.AudioEffectType.Value;
      }

      if (_Obj.ClipLouthID.WasChanged == true)
      {
        this.ClipLouthID.Value = _Obj.ClipLouthID.Value;
      }

      if (_Obj.FreezeMode.WasChanged == true)
      {
        this.FreezeMode.Value = _Obj.FreezeMode.Value;
      }

      if (_Obj.IDLoop.WasChanged == true)
      {
        this.IDLoop.Value = _Obj.IDLoop.Value;
      }

      if (_Obj.NbRunLoop.WasChanged == true)
      {
        this.NbRunLoop.Value = _Obj.NbRunLoop.Value;
      }

      if (_Obj.SpeedD.WasChanged == true)
      {
        this.SpeedD.Value = _Obj.SpeedD.Value;
      }

      if (_Obj.SpeedN.WasChanged == true)
      {
        this.SpeedN.Value = _Obj.SpeedN.Value;
      }

      if (_Obj.StartMode.WasChanged == true)
      {
        this.StartMode.Value = _Obj.StartMode.Value;
      }

      if (_Obj.StartModeGPI.WasChanged == true)
      {
        this.StartModeGPI.Value = _Obj.StartModeGPI.Value;
      }

      if (_Obj.StartModeTime.WasChanged == true)
      {
        this.StartModeTime.Value = _Obj.StartModeTime.Value;
      }

      if (_Obj.StillMode.WasChanged == true)
      {
        this.StillMode.Value = _Obj.StillMode.Value;
      }


      if (_Obj.TrainAudioTCIN.WasChanged == true)
      {
        this.TrainAudioTCIN.Value = _Obj.TrainAudioTCIN.Value;
      }

      if (_Obj.TrainAudioTCOUT.WasChanged == true)
      {
        this.TrainAudioTCOUT.Value = _Obj.TrainAudioTCOUT.Value;
      }

      if (_Obj.TrainDelay.WasChanged == true)
      {
        this.TrainDelay.Value = _Obj.TrainDelay.Value;
      }

      if (_Obj.TrainDelayDuration.WasChanged == true)
      {
        this.TrainDelayDuration.Value = _Obj.TrainDelayDuration.Value;
      }

      if (_Obj.TrainVideoTCIN.WasChanged == true)
      {
        this.TrainVideoTCIN.Value = _Obj.TrainVideoTCIN.Value;
      }

      if (_Obj.TrainVideoTCOUT.WasChanged == true)
      {
        this.TrainVideoTCOUT.Value = _Obj.TrainVideoTCOUT.Value;
      }

      if (_Obj.TransitionTimer.WasChanged == true)
      {
        this.TransitionTimer.Value = _Obj.TransitionTimer.Value;
      }

      // 0 is not a valid value for TypeBorneIn, so if the DataEnum is NULL, we just need to set the value if its not NULL, instead we always set it
      if (_Obj.TypeBorneIn.WasChanged == true || (!_Obj.TypeBorneIn.IsNull && this.TypeBorneIn.Value != _Obj.TypeBorneIn.Value))
      {
        // TypeBorneIn is also copied when the source is not null and holds a different value, even
        // if its WasChanged is false. Example: this element holds one value, and _Obj holds
        // another but was never marked changed; the second test is true, so the value is copied. A
        // null source with WasChanged false copies nothing.
        this.TypeBorneIn.Value = _Obj.TypeBorneIn.Value;
      }

      if (_Obj.TypeBorneOut.WasChanged == true)
      {
        this.TypeBorneOut.Value = _Obj.TypeBorneOut.Value;
      }

      if (_Obj.VideoBorneIn.WasChanged == true)
      {
        this.VideoBorneIn.Value = _Obj.VideoBorneIn.Value;
      }

      if (_Obj.VideoBorneOut.WasChanged == true)
      {
        this.VideoBorneOut.Value = _Obj.VideoBorneOut.Value;
      }

      if (_Obj.VideoEffectDuration.WasChanged == true)
      {
        this.VideoEffectDuration.Value = _Obj.VideoEffectDuration.Value;
      }


      if (_Obj.VideoEffectType.WasChanged == true)
      {
        this.VideoEffectType.Value = _Obj.VideoEffectType.Value;
      }

    }

    public ReturnCode LoadFromDBEx()
    {
      throw new System.NotImplementedException("PlayList datamodel is changed");
    }

  }
}
