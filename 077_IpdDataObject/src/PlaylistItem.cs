/*
 * Maps one playlist row of the PlaylistItem table onto DataPrimitif and DataEnum wrappers. The
 * FieldDBName attributes drive the column mapping, and static binding dictionaries shared by every
 * instance back the base-class overrides. ToByte and FromByte exchange a subset of fields as a
 * byte layout that starts with a unicode-flag byte; its middle and tail depend on CodageStyle, so
 * both sides must use the same style. LoadFromDBEx loads the row, reads its elements through a SQL
 * function and derives loop and group markers, timecodes, statuses and the on-air duration. It
 * then attaches tags, identifiers and asset-item counts, and writes a table of the result to a
 * dedicated log. Static helpers resolve IDs, Guids and VarIDs, and each opens and destroys its own
 * CIpRemoteDb.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;

using CLog = global::Log.CLog;
using CIpRemoteDb;
using RenlaNix;
using static RenlaNix.CConvert;
using static RenlaNix.CManageBitmap;
using static RenlaNix.CUtilities;
using System.Data.SqlClient;

using ErrorManager;



namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	/// <summary>
	/// Classe representant une Playlist
	/// </summary>
	[Serializable, TableDBName("PlaylistItem")]
    public class PlaylistItem : DataObjectBase
    {
        #region Private Attribute

        /// <summary>
        /// Static, so one binding map serves every PlaylistItem instance. It starts null and is
        /// only read and written through the PropertiesBinding override below.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		/// <summary>
		/// Dictionnaire de la liste de proprietes modifiables
		/// </summary>
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

		/// <summary>
		/// Static and shared by all instances, like s_PropertiesBinding. It holds the subset of
		/// bindings exposed through the DBPropertiesBinding override and starts null until that
		/// setter is called.
		/// </summary>
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		/// <summary>
		/// Dictionnaire de la liste de propriete representee en base de donnees
		/// </summary>
		internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }


		/// <summary>
		/// The table name is held statically and exposed through the TableName override.
		/// LoadFromGuid builds its query from the inherited m_TableName, not from this field.
		/// </summary>
		private static string s_TableName = "";
		/// <summary>
		/// Nom de la table dans la base SQL
		/// </summary>
		public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

		/// <summary>
		/// Identifiant du log du contenu des playlists
		/// </summary>
		private static int s_PlaylistContentLog = -1;


		/// <summary>
		/// Cache used by the Playlist getter. It starts as a fresh Playlist rather than null, so
		/// the getter can write PlaylistID into its ID before calling LoadFromDB on it.
		/// </summary>
		private Playlist m_Playlist = new Playlist();

		/// <summary>
        /// Identifiant de la playlist
        /// </summary>
        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();

		/// <summary>
        /// Guid de la playlist
        /// </summary>
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        
		/// <summary>
        /// Attribut stockant le nom de la playlist
        /// </summary>
        protected DataPrimitif<String> m_Name = new DataPrimitif<String>();
        
		/// <summary>
        /// Attribut stockant la description de la playlist
        /// </summary>
        protected DataPrimitif<String> m_Description = new DataPrimitif<String>();

		/// <summary>
        /// Numero de serie du LSM
        /// </summary>
        protected DataPrimitif<Int32> m_LsmSerialNum = new DataPrimitif<Int32>();

		/// <summary>
        /// Numero de playlist position dans le LSM
        /// </summary>
        protected DataPrimitif<Int16> m_LsmPlaylistNum = new DataPrimitif<Int16>();

		/// <summary>
        /// Numero a afficher dans la playlist
        /// </summary>
        protected DataPrimitif<String> m_DisplayLsmPlaylistNum = new DataPrimitif<String>();

		/// <summary>
        /// Numero a sorter dans la playlist (le SUFFIXE au lieu de l'ID )
        /// </summary>
        protected DataPrimitif<String> m_SortLsmPlaylistNum = new DataPrimitif<String>();

		/// <summary>
        /// Attribut numerique sur le nombre de clips contenu dans la playlist
        /// </summary>
        protected DataPrimitif<Int16> m_ClipCount = new DataPrimitif<Int16>();

		/// <summary>
        /// Type des elements de la playlist (ft/ft2/st/st2)
        /// </summary>
        protected DataPrimitif<Byte> m_ElemPlsIDType = new DataPrimitif<Byte>();
        
		/// <summary>
        /// Attribut stockant l'ID de sous titre
        /// </summary>
        protected DataPrimitif<String> m_AuxTrackID = new DataPrimitif<String>();

		/// <summary>
        /// Etat SQL de la playlist
        /// </summary>
		protected DataEnum<CIPRemoteConstants.SQLStatus, Byte> m_SQLStatus = new DataEnum<CIPRemoteConstants.SQLStatus, Byte>();

		/// <summary>
        /// Indique si c'est une playlist en temps reel
        /// </summary>
        protected DataPrimitif<Boolean> m_IsTimeLine = new DataPrimitif<Boolean>();
        
		/// <summary>
        /// mode de la playlist (source/destination)
        /// </summary>
        protected DataEnum<CIPRemoteConstants.Mode, Byte> m_Mode = new DataEnum<CIPRemoteConstants.Mode, Byte>();

		/// <summary>
        /// Role de la playlist (Main / bacup)
        /// </summary>
        protected DataEnum<CIPRemoteConstants.Role, Byte> m_Role = new DataEnum<CIPRemoteConstants.Role, Byte>();

		/// <summary>
        /// ID de playlist underlying (playlist source de PlaylistCtrlFolder)
        /// </summary>
		protected DataPrimitif<Int32> m_PlaylistID = new DataPrimitif<Int32>();

		/// <summary>
        /// Duree de la playlist
        /// </summary>
		protected DataPrimitif<Int32> m_Duration = new DataPrimitif<Int32>();

		/// <summary>
        /// Attribut de la date de creation de la playlist
        /// </summary>
        protected DataPrimitif<DateTime> m_creationDate = new DataPrimitif<DateTime>();

		/// <summary>
        /// Attribut de l'utilisateur ayant cree la playlist
        /// </summary>
        protected DataPrimitif<String> m_Owner = new DataPrimitif<String>();

		/// <summary>
        /// Liste des elements de la playlist
        /// </summary>
        private ClonableList<DataObject<PlaylistCtrlPlaylistElem>> m_PlaylistElems = new ClonableList<DataObject<PlaylistCtrlPlaylistElem>>();
        
		/// <summary>
        /// strUID
        /// </summary>
        protected DataPrimitif<String> m_UmID = new DataPrimitif<string>();

		/// <summary>
        /// strVarID
        /// </summary>
        protected DataPrimitif<String> m_VarID = new DataPrimitif<string>();

		/// <summary>
        /// Mode d'enregistrement du clip (Manuel, Appuis declaratif, Forcee declaratif, Forcee deja precalcule)
        /// </summary>
        protected DataPrimitif<Byte> m_RegenMode = new DataPrimitif<Byte>();

		/// <summary>
        /// TimeCode de la regeneration (en cas de pre calcul)
        /// </summary>
        protected DataPrimitif<UInt32> m_RegenTC = new DataPrimitif<UInt32>();

        /// <summary>
        ///  attribut sur la presence d'un split audio
        /// </summary>
        protected DataPrimitif<Boolean> m_HasSplitAudio = new DataPrimitif<bool>();

        /// <summary>
        ///  attribut sur le nombre de fichiers audio (nombre de voix) 
        /// </summary>
        protected DataPrimitif<Int16> m_NbOutputAudio = new DataPrimitif<Int16>();

        /// <summary>
        /// Duree a l'antenne de la playlist (-1 si inconnue)
        /// </summary>
        protected int m_OnAirDuration = -1;

		/// <summary>
		/// Bit positions inside the single m_UnicodeFlag byte. ToByte raises a bit when the
		/// matching string was encoded as unicode, and FromByte reads the same bit to decode that
		/// string. No constant uses bit 2.
		/// </summary>
		public class UNICODE_FLAGS_POS_V1
        {
            public const int name = 0;
            public const int auxTrackId = 1;
            public const int varID = 3;
            public const int umID = 4;
        }

        #endregion

        #region Public Properties
		[FieldDBName(true, "ID", true, false, true, false, true)]
		public DataPrimitif<Int32> ID
		{
			// The column properties hand out the wrapper object itself, not its value. Callers
			// write through Value or ForceValue on it, and ToByte checks each wrapper's WasChanged
			// before serializing it.
			get { return m_ID; }
		}

		[FieldDBName(true, "Guid", false, true, false, false, false)]
		public DataPrimitif<Guid> Guid
		{
			get { return m_Guid; }
		}

		[FieldDBName(true, "Name", false, false, false, false, true)]
		public DataPrimitif<String> Name
		{
			get { return m_Name; }
		}

		[FieldDBName(true, "Description", false, true, false, false, false)]
		public DataPrimitif<String> Description
		{
			get { return m_Description; }
		}
        
		[FieldDBName(true, "LsmSerialNum", false, true, false, true, true)]
		public DataPrimitif<Int32> LsmSerialNum
		{
			get { return m_LsmSerialNum; }
		}

		[FieldDBName(true, "LsmPlaylistNum", false, true, false, true, true)]
		public DataPrimitif<Int16> LsmPlaylistNum
		{
			get { return m_LsmPlaylistNum; }
		}
        
		[FieldDBName(true, "DisplayLsmPlaylistNum", false, true, false, false, false)]
        public DataPrimitif<String> DisplayLsmPlaylistNum
		{
			get { return m_DisplayLsmPlaylistNum; }
		}

		[FieldDBName(true, "SortLsmPlaylistNum", false, true, false, false, false)]
		public DataPrimitif<String> SortLsmPlaylistNum
		{
			get { return m_SortLsmPlaylistNum; }
		}
        
		[FieldDBName(true, "ClipCount", false, false, false, false, false)]
		public DataPrimitif<Int16> ClipCount
		{
			get { return m_ClipCount; }
		}

		[FieldDBName(true, "ElemPlsIDType", false, true, false, false, false)]
        public DataPrimitif<Byte> ElemPlsIDType
		{
			get { return m_ElemPlsIDType; }
		}

		[FieldDBName(true, "AuxTrackID", false, true, false, false, false)]
        public DataPrimitif<String> AuxTrackID
		{
			get { return m_AuxTrackID; }
		}
        
		[FieldDBName(true, "SQLStatus", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.SQLStatus, Byte> SQLStatus
		{
			get { return m_SQLStatus; }
		}

		[FieldDBName(true, "IsTimeLine", false, true, false, false, false)]
        public DataPrimitif<Boolean> IsTimeLine
		{
			get { return m_IsTimeLine; }
		}

		[FieldDBName(true, "Mode", false, true, false, false, false)]
		public DataEnum<CIPRemoteConstants.Mode, Byte> Mode
		{
			get { return m_Mode; }
		}

		[FieldDBName(true, "Role", false, true, false, false, false)]
		public DataEnum<CIPRemoteConstants.Role, Byte> Role
		{
			get { return m_Role; }
		}

		[FieldDBName(true, "PlaylistID", false, true, false, false, false)]
		public DataPrimitif<Int32> PlaylistID
		{
			get { return m_PlaylistID; }
		}

		[FieldDBName(true, "Duration", false, false, true, false, true)]
		public DataPrimitif<Int32> Duration
		{
			get { return m_Duration; }
		}

		/// <summary>
		/// The property name starts in lower case but maps to the CreationDate column.
		/// </summary>
		[FieldDBName(true, "CreationDate", false, false, true, false, true)]
		public DataPrimitif<DateTime> creationDate
		{
			get { return m_creationDate; }
		}

		[FieldDBName(true, "Owner", false, false, true, false, true)]
		public DataPrimitif<String> Owner
		{
			get { return m_Owner; }
		}

		/// <summary>
        /// Contenu de la playlist
        /// </summary>
		[FieldDBName(false, "", false, false, true, false, true)]
        public ClonableList<DataObject<PlaylistCtrlPlaylistElem>> PlaylistElems
        {
            // LoadFromDBEx clears and refills this list, and LoadFromDBExLight appends to it.
            // Clone assigns a cloned list to the copy's backing field.
            get { return m_PlaylistElems; }
        }

		[FieldDBName(true, "UmID", false, true, false, false, true)]
		public DataPrimitif<String> UmID
		{
			get { return m_UmID; }
		}

		[FieldDBName(true, "VarID", false, true, false, false, true)]
        public DataPrimitif<String> VarID
		{
			get { return m_VarID; }
		}

		[FieldDBName(true, "RegenMode", false, true, false, false, true)]
		public DataPrimitif<Byte> RegenMode
		{
			get { return m_RegenMode; }
		}

		[FieldDBName(true, "RegenTC", false, true, false, false, true)]
		public DataPrimitif<UInt32> RegenTC
		{
			get { return m_RegenTC; }
		}

		[FieldDBName(true, "HasSplitAudio", false, true, false, false, false)]
		public DataPrimitif<Boolean> HasSplitAudio
        {
            get { return m_HasSplitAudio; }
        }

		[FieldDBName(true, "NbOutputAudio", false, true, false, false, false)]
		public DataPrimitif<Int16> NbOutputAudio
        {
            get { return m_NbOutputAudio; }
        }

        

		/// <summary>
        /// Playlist du player
        /// </summary>
        public Playlist Playlist
		{
			get 
			{ 
				try
				{
					// Without an underlying playlist ID there is nothing to load, so null is
					// returned and the cache is left as it is.
					if (PlaylistID.IsNull)
						return null;

					// A reload happens only when the cached object's ID differs from PlaylistID.
					// For example, PlaylistID 42 with a cache ID of 0 reloads once; later calls
					// with PlaylistID still 42 return the cache without touching the database.
					if (m_Playlist == null || m_Playlist.ID.Value != PlaylistID.Value)
					{
						// The ID is written into the cached object before loading. A failed load
						// replaces that object, so the next call loads again.
						m_Playlist.ID.Value = PlaylistID.Value;

						if (!m_Playlist.LoadFromDB(false))
						{
							m_Playlist = new Playlist();
							return null;
						}

						// A successful load keeps the object as the cache, so the next call with
						// the same PlaylistID returns it directly.
						return m_Playlist;
					}
					else
					{
						return m_Playlist;
					}
				}
				catch (Exception ex)
				{
					// Any exception while reading IDs or loading is logged, and the getter returns
					// null instead of throwing.
					CLog.Log.AddException(m_LogType, ex);
					return null;
				}
			}
			// Replacing the cache directly skips loading. The next get still compares the new
			// object's ID with PlaylistID and reloads if they differ.
			set { m_Playlist = value; }
		}

        /// <summary>
        /// Holds -1 until LoadFromDBEx runs. That method resets it to 0 and then either adds clip
        /// durations or sets it back to -1 when a duration cannot be computed.
        /// </summary>
        public int OnAirDuration
        {
            get { return m_OnAirDuration; }
            set { m_OnAirDuration = value; }
        }
        /// <summary>
        /// Runs once per type, before first use. It registers the PlaylistContent log that
        /// LoadFromDBEx writes its element table to, and caps that log's file size.
        /// </summary>
        static PlaylistItem()
        {
            s_PlaylistContentLog = CLog.Log.AddCodeDefinedApplication("PlaylistContent");
            CLog.Log.setMaxFileSize(s_PlaylistContentLog,30000000);
        }

		#endregion
	        

        #region Public Constructor

        /// <summary>
        /// Constructeur
        /// </summary>
        public PlaylistItem()
			: base("PlaylistItem", 0, 1)
		{

		}

        #endregion

        #region Public Method

        /// <summary>
        /// Serialisation de l'objet dans un tableau de byte
        /// </summary>
        /// <returns></returns>
        override public byte[] ToByte()
        {
            // Bytes are collected in a list because the flag byte is only known after every string
            // has been encoded. It is inserted at the front at the end. Fields whose WasChanged is
            // false are written as defaults: 0 for numbers, an empty string for text, 1 for
            // ElemPlsIDType.
            List<byte> toRet = new List<byte>();

            try
            {
                bool StringIsUnicode = false;
                Int32 int32;
                UInt32 uint32;
                Int16 int16;
                String str;
                Byte[] UnicodeStrByte;
                Byte Byte;
                int i = 0;

				// A new zeroed flag byte on every call keeps bits raised by an earlier
				// serialization from carrying over.
				m_UnicodeFlag = new Byte[1];

                //int16 LsmPlaylistNum;
                if (m_LsmPlaylistNum.WasChanged == true)
                    int16 = m_LsmPlaylistNum.Value;
                else
                    int16 = 0;

                // LsmPlaylistNum goes first as two bytes. IPCLIENT encoding writes it a second
                // time as four bytes near the end, and FromByte lets that later copy win.
                toRet.AddRange(CConvert.Converter.Int16ToByteArray(int16));

                //string name
                if (m_Name.WasChanged == true)
                    str = m_Name.Value;
                else
                    str = "";

                // Non-IPCLIENT output gives the name a fixed PlaylistNameSize slot. IPCLIENT uses
                // PlaylistLongNameSize, doubled when the name holds a unicode character. FromByte
                // picks the same doubled size from bit 0 of the flag byte, so the two checks must
                // agree.
                int size = CIPRemoteConstants.PlaylistNameSize;

                if (m_CodageStyle == CodageStyle.IPCLIENT)
                {
                    if (CUtil.StringContainsUnicodeChar(str))
                    {
                        size = CIPRemoteConstants.PlaylistLongNameSize * 2;
                    }
                    else
                    {
                        size = CIPRemoteConstants.PlaylistLongNameSize;
                    }

                }

                // The out flag from the converter decides bit 0. A name that fits in plain
                // characters leaves the bit clear, and FromByte then decodes it the same way.
                toRet.AddRange(CConvert.Converter.StringToByteArray(str, size, out StringIsUnicode));
                if (StringIsUnicode == true)
					ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.name, m_UnicodeFlag);
                
                
                // UmID is only written for IPCLIENT, in a ClipLouthIdSize slot. Its unicode state
                // goes to bit 4.
                if (m_CodageStyle == CodageStyle.IPCLIENT)
                {
                    
					//	string UID; only included in IPcLIENT
					toRet.AddRange(CConvert.Converter.StringToByteArray(m_UmID.Value, CIPRemoteConstants.ClipLouthIdSize, out StringIsUnicode));
					if (StringIsUnicode == true)
						ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.umID, m_UnicodeFlag);
                }

                //string VarID
				if (!m_VarID.IsNull && m_VarID.Value != null && m_VarID.WasChanged == true)
					str = m_VarID.Value.Trim();
                else
                    str = "";

				// VarID is trimmed and written with a one-byte character-count prefix. For
				// example, " AB12 " becomes prefix 4 followed by "AB12". Convert.ToByte throws for
				// more than 255 characters, and the catch then returns an empty array.
				toRet.Add(Convert.ToByte(str.Length));
				toRet.AddRange(CConvert.Converter.StringToByteArray(str, str.Length, out StringIsUnicode));
				if (StringIsUnicode == true)
					ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.varID, m_UnicodeFlag);                

                //Byte RegenMode;
                toRet.Add(m_RegenMode.Value);
				
                //uint RegenTC;
                if (m_RegenTC.WasChanged == true)
					uint32 = m_RegenTC.Value;
                else
					uint32 = 0;

                // RegenMode (the byte added just above) is written whatever its WasChanged state.
                // RegenTC follows as four bytes, or zero when unchanged.
                toRet.AddRange(CConvert.Converter.UInt32ToByteArray(uint32));
                
                //Int16 ClipCount;
                if (m_ClipCount.WasChanged == true)
                    int16 = m_ClipCount.Value;
                else
                    int16 = 0;

                // ClipCount takes two bytes. FromByte reads it back with ByteArrayToInt16 at the
                // same offset.
                toRet.AddRange(CConvert.Converter.Int16ToByteArray(int16));
                
                //string AuxTrackID
				if (m_AuxTrackID.WasChanged == true && m_AuxTrackID.Value.Trim() != "")
					str = m_AuxTrackID.Value;
                else
                    str = "";
				
                // An AuxTrackID that is only whitespace is sent as empty. It always takes a
                // ClipLouthIdSize slot, and its unicode state goes to bit 1.
                toRet.AddRange(CConvert.Converter.StringToByteArray(str, CIPRemoteConstants.ClipLouthIdSize, out StringIsUnicode));
				if (StringIsUnicode == true)
					ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.auxTrackId, m_UnicodeFlag);
                



                //Byte ElemPlsIDType
                if (m_ElemPlsIDType.WasChanged == true)
                    Byte = m_ElemPlsIDType.Value;
                else
                    Byte = 1; //on definie le type ft par defaut toute puce confondue 

                // The type byte is written as-is, and FromByte stores it back without checking it.
                toRet.Add(Byte);
                
                //bool le booleen classique comme derriere mais on va le stocker sur 1 byte pour eviter de tout casser
                if (m_IsTimeLine.WasChanged == true)
                {
                    // Booleans take one byte each, 1 or 0. FromByte treats only the value 1 as
                    // true.
                    if (m_IsTimeLine.Value == true)
                        Byte = 1;
                    else
                        Byte = 0;
                }
                else
                    Byte = 0;

                toRet.Add(Byte);

                //bool
                if (m_HasSplitAudio.WasChanged == true)
                {
                    if (m_HasSplitAudio.Value == true)
                        Byte = 1;
                    else
                        Byte = 0;
                }
                else
                    Byte = 0;

                toRet.Add(Byte);


                // The IPCLIENT tail appends the Int32 ID, a length-prefixed UTF-16 description,
                // LsmPlaylistNum again as Int32 and the 16-byte Guid. FromByte reads these in the
                // same order only for IPCLIENT.
                if (m_CodageStyle == CodageStyle.IPCLIENT)
                {
                    //int32 ID;
                    if (m_ID.WasChanged == true)
                        int32 = m_ID.Value;
                    else
                        int32 = 0;

                    toRet.AddRange(CConvert.Converter.Int32ToByteArray(int32));

                    //description
                    if (m_Description.WasChanged == true)
                        str = m_Description.Value;
                    else
                        str = "";
                    
					// The prefix counts bytes, not characters. For example, "Abc" gives 6 and is
					// followed by 6 UTF-16 bytes. Convert.ToInt16 throws above 32767 bytes, which
					// empties the result through the catch.
					int16 = Convert.ToInt16(str.Length * 2);
                    toRet.AddRange(CConvert.Converter.Int16ToByteArray(int16));
                    // An empty description writes only the zero prefix. FromByte then sets
                    // Description to "" without advancing its counter.
                    if (int16 > 0)
                    {
                        UnicodeStrByte = new byte[int16];
                        Encoding.Unicode.GetBytes(str, 0, str.Length, UnicodeStrByte, 0);
                        toRet.AddRange(UnicodeStrByte);
                    }

                    //Int32 LsmPlaylistNum;
                    if (m_LsmPlaylistNum.WasChanged == true)
                        int32 = m_LsmPlaylistNum.Value;
                    else
                        int32 = 0;

                    // This second LsmPlaylistNum copy is four bytes wide. FromByte casts it back
                    // to Int16 and overwrites the two-byte value it read first.
                    toRet.AddRange(CConvert.Converter.Int32ToByteArray(int32));

                    // Guid PlaylistGuid;
                    toRet.AddRange(m_Guid.Value.ToByteArray());
                   
                }

                //ajout du champs binaire en premier
                if (toRet.Count > 0)
                {
                    // Each flag byte is inserted at its own index, so the flag bytes keep their
                    // order ahead of the payload. With the current single flag byte, it becomes
                    // byte 0.
                    for (i = 0; i < m_UnicodeFlag.Length; i++)
						toRet.Insert(i, m_UnicodeFlag[i]);
                }


            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // Any encoding failure yields an empty array rather than a partial buffer, so
                // callers can test the length.
                toRet.Clear();
            }
    
            return toRet.ToArray();
        }

        /// <summary>
        /// Unserialisation de l'objet a partir d'un tableau de byte
        /// </summary>
        /// <param name="_ByteData"></param>
        public override int FromByte(params byte[] _ByteData)
        {
			// Decodes from the start of the buffer. The returned offset equals the number of bytes
			// consumed.
			return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Unserialisation de l'objet a partir d'un tableau de byte
        /// </summary>
        /// <param name="_StartCounterSource"></param>
        /// <param name="_ByteData"></param>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Returns the offset just past this object so several objects can be decoded one after
            // another. The buffer must have been produced with the same CodageStyle, or every
            // later offset shifts.
            int counter = _StartCounterSource;

            try
            {
                //on recupere les flags unicode
				m_UnicodeFlag = new Byte[1];
				// The flag byte comes first because every string decoded below takes its unicode
				// bit from it.
				Array.Copy(_ByteData, counter, m_UnicodeFlag, 0, 1);
				counter++;

                
                

                //int16 LsmPlaylistNum;
                m_LsmPlaylistNum.ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[counter], _ByteData[counter+1]);
				counter=counter+2;


                //string Name;
                Int16 strLength;
                // For IPCLIENT the name slot is PlaylistLongNameSize, doubled when bit 0 is
                // raised, mirroring ToByte. For example, a unicode name consumes twice the long
                // size.
                if (this.CodageStyle == CodageStyle.IPCLIENT)
                {
                    strLength = CIPRemoteConstants.PlaylistLongNameSize;
					if (ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.name, m_UnicodeFlag))
                        strLength = (Int16)(strLength * 2);

					m_Name.ForceValue = CConvert.Converter.ByteArrayToString(_ByteData, counter, strLength, ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.name, m_UnicodeFlag));
					counter = counter + strLength;
                }
                else
				{
					// Non-IPCLIENT decoding passes 24 consecutive bytes, then advances by
					// PlaylistNameSize. Both numbers must change together if the name slot
					// changes.
					m_Name.ForceValue = CConvert.Converter.ByteArrayToString(ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.name, m_UnicodeFlag), _ByteData[counter], _ByteData[counter + 1], 
						_ByteData[counter + 2], _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5], _ByteData[counter + 6], _ByteData[counter + 7], _ByteData[counter + 8]
						, _ByteData[counter + 9], _ByteData[counter + 10], _ByteData[counter + 11], _ByteData[counter + 12], _ByteData[counter + 13], _ByteData[counter + 14], _ByteData[counter + 15]
						, _ByteData[counter + 16], _ByteData[counter + 17], _ByteData[counter + 18], _ByteData[counter + 19], _ByteData[counter + 20], _ByteData[counter + 21], _ByteData[counter + 22], _ByteData[counter + 23]);
                    counter = counter + CIPRemoteConstants.PlaylistNameSize;
                }

				// string UmID;
				m_UmID.ForceValue = CConvert.Converter.ByteArrayToString(ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.umID, m_UnicodeFlag), _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], 
					_ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5], _ByteData[counter + 6], _ByteData[counter + 7]);
				// UmID is decoded from 8 bytes passed one by one, and the counter moves by
				// ClipLouthIdSize. The AuxTrackID read below uses the same pairing.
				counter = counter + CIPRemoteConstants.ClipLouthIdSize;


				//UINT strVarID length;
                //string strVarID;
				int varIdLength = Convert.ToInt32(_ByteData[counter]);
				counter++;
                Byte[] helpArray = new Byte[varIdLength];
                Array.Copy(_ByteData, counter, helpArray, 0, varIdLength);
				m_VarID.ForceValue = CConvert.Converter.ByteArrayToString(ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.varID, m_UnicodeFlag), helpArray);
				counter = counter + varIdLength;

 

                //Byte RegenMode;
				m_RegenMode.ForceValue = _ByteData[counter];
				// RegenMode is one raw byte and RegenTC the next four, matching the order ToByte
				// writes them.
				counter = counter + 1;

                //uint RegenTC;
				m_RegenTC.ForceValue = CConvert.Converter.ByteArrayToUInt32(_ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3]);
				counter = counter + 4;

                //UInt16 NbOfItem;
				m_ClipCount.ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[counter], _ByteData[counter + 1]);
				// ClipCount is two bytes, then AuxTrackID starts.
				counter=counter+2;
                      
                //string auxTrackID;
				m_AuxTrackID.ForceValue = CConvert.Converter.ByteArrayToString(ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.auxTrackId, m_UnicodeFlag), _ByteData[counter], _ByteData[counter + 1],
					_ByteData[counter + 2], _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5], _ByteData[counter + 6], _ByteData[counter + 7]);
                counter = counter + CIPRemoteConstants.ClipLouthIdSize; //(on verifie que la taille reste a 8)
           
            

                
                //Byte ElemPlsIDType;
				m_ElemPlsIDType.ForceValue = _ByteData[counter];
				counter = counter + 1;

                //bool IsTimeLine;
				m_IsTimeLine.ForceValue = (_ByteData[counter] == 1);
				// Only the byte value 1 means true, so any other non-zero byte decodes as false.
				counter = counter + 1;


                //bool
				m_HasSplitAudio.ForceValue = (_ByteData[counter] == 1);
				counter=counter+1;
                
                
                // The IPCLIENT tail is read in ToByte's order: ID, the description byte length and
                // bytes, the Int32 LsmPlaylistNum, then the Guid.
                if (this.CodageStyle == CodageStyle.IPCLIENT)
                {
                    //Int32 ID;
					m_ID.ForceValue = CConvert.Converter.ByteArrayToInt32(_ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3]);
					counter = counter + 4;

                    //Int16 strLength;
					strLength = CConvert.Converter.ByteArrayToInt16(_ByteData[counter], _ByteData[counter + 1]);
					// strLength is a byte count from ToByte. For example, 6 decodes three UTF-16
					// characters.
					counter = counter + 2;

                    //string Description;
                    if (strLength > 0)
                    {
						m_Description.ForceValue = Encoding.Unicode.GetString(_ByteData, counter, strLength);
						counter = counter + strLength;
                    }
                    else
                    {
						m_Description.ForceValue = "";
                    }
                    

                    //Int32 LsmPlaylistNum;
					m_LsmPlaylistNum.ForceValue = (Int16)CConvert.Converter.ByteArrayToInt32(_ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3]);
					// The four-byte value is cast to Int16 and replaces the two-byte
					// LsmPlaylistNum read at the start.
					counter = counter + 4;

                    //Guid PlaylistGuid;
                    helpArray = new byte[16];
					Array.Copy(_ByteData, counter, helpArray, 0, 16);
					counter = counter + 16;
					// The 16 copied bytes form the Guid in Guid.ToByteArray order, matching how
					// ToByte wrote it.
					m_Guid.Value = new Guid(helpArray);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // On any failure the counter jumps to the buffer end, so a caller decoding a
                // sequence stops instead of reading from a broken offset.
                counter = _ByteData.Length;
            }

			return counter;
        }

        /// <summary>
        /// Clone la playlist
        /// </summary>
        /// <returns></returns>
        override public object Clone()
		{
			// Values are copied field by field through ForceValue. The element list is duplicated
			// with ClonableList.Clone, and the m_Playlist cache is not copied, so the clone loads
			// its own playlist on first access. An exception is logged and whatever was copied so
			// far is returned.
			PlaylistItem clone = null;

			try
			{
				clone = new PlaylistItem();

				clone.ID.ForceValue = this.ID.Value;
                clone.Name.ForceValue = this.Name.Value;
                clone.Description.ForceValue = this.Description.Value;
				clone.LsmSerialNum.ForceValue = this.LsmSerialNum.Value;
				clone.LsmPlaylistNum.ForceValue = this.LsmPlaylistNum.Value;
                clone.DisplayLsmPlaylistNum.ForceValue = this.DisplayLsmPlaylistNum.Value;
                clone.SortLsmPlaylistNum.ForceValue = this.SortLsmPlaylistNum.Value;
                clone.ClipCount.ForceValue = this.ClipCount.Value;
                clone.ElemPlsIDType.ForceValue = this.ElemPlsIDType.Value;
                clone.AuxTrackID.ForceValue = this.AuxTrackID.Value;
				clone.SQLStatus.ForceValue = this.SQLStatus.Value;
                clone.IsTimeLine.ForceValue = this.IsTimeLine.Value;
                clone.Mode.ForceValue = this.Mode.Value;
                clone.Role.ForceValue = this.Role.Value;
                clone.PlaylistID.ForceValue = this.PlaylistID.Value;
				clone.Duration.ForceValue = this.Duration.Value;
                clone.creationDate.ForceValue = this.creationDate.Value;
                clone.Owner.ForceValue = this.Owner.Value;
				clone.m_PlaylistElems = (ClonableList<DataObject<PlaylistCtrlPlaylistElem>>)this.PlaylistElems.Clone();
                clone.UmID.ForceValue = this.UmID.Value;
                clone.VarID.ForceValue = this.VarID.Value;
                clone.RegenMode.ForceValue = this.RegenMode.Value;
                clone.RegenTC.ForceValue = this.RegenTC.Value;
                clone.HasSplitAudio.ForceValue = this.HasSplitAudio.Value;
                // OnAirDuration is copied straight into the clone's field, so a value of -1 stays
                // -1.
                clone.NbOutputAudio.ForceValue = this.NbOutputAudio;
                clone.OnAirDuration = this.m_OnAirDuration;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

			return clone;
		}

		public bool LoadFromGuid(Guid _Guid)
		{
			// Fills this instance from the first row whose Guid matches and returns true only when
			// such a row was read. The reader and the connection are released in finally on every
			// path.
			bool toRet = false;
			string Query = string.Empty;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader reader = null;

			try
			{
				// The Guid is bound as parameter @1, and the table name comes from the inherited
				// m_TableName.
				Query = "SELECT * FROM " + m_TableName + " WHERE Guid = @1;";
				
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("LoadFromGuid", m_LogType);
				if (ipRemoteDb.Select(ref reader, Query, _Guid) == TorvoLinReturnCode.General.Default.OK)
				{
					if (reader.Read())
					{
						this.SetFieldValue(reader, false);
						toRet = true;
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (reader != null)
                    {
						reader.Close();
                        reader = null;
                    }

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
			}

			return toRet;
		}

        /// <summary>
        /// Methode qui permet de charger le contenu de la playlist et des elements de la playlist dans un seul et meme objet (sauve + rapide pour le controller)
        /// </summary>
        public bool LoadFromDBEx()
        {
            // Opens a private connection, delegates with _CheckRestore false, and destroys the
            // connection whether or not loading succeeded.
            bool toRet = false;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("LoadFromDBEx", m_LogType);
                toRet = LoadFromDBEx(ipRemoteDb, false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return toRet;
        }

        /// <summary>
        /// Methode qui permet de charger le contenu de la playlist et des elements de la playlist dans un seul et meme objet (sauve + rapide pour le controller)
        /// </summary>
        public bool LoadFromDBEx(bool _CheckRestore)
        {
            // Same as the parameterless overload but forwards _CheckRestore, which controls
            // whether restore progress is looked up for each element.
            bool toRet = false;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("LoadFromDBEx", m_LogType);
                toRet = LoadFromDBEx(ipRemoteDb,_CheckRestore);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return toRet;
        }

        /// <summary>
        /// Methode qui permet de charger le contenu de la playlist et des elements de la playlist dans un seul et meme objet (sauve + rapide pour le controller)
        /// </summary>
        public bool LoadFromDBEx(CIpRemoteDb.CIpRemoteDb ipRemoteDb)
        {
            // Uses the caller's connection and leaves it open. The caller keeps ownership and must
            // destroy it.
            return LoadFromDBEx(ipRemoteDb, false);
        }

        /// <summary>
        /// Methode qui permet de charger le contenu de la playlist et des elements de la playlist dans un seul et meme objet (sauve + rapide pour le controller)
        /// </summary>
        public bool LoadFromDBEx(CIpRemoteDb.CIpRemoteDb ipRemoteDb,bool _CheckRestore)
        {
            // Loads the row, then its elements in IpdPosition order, and enriches each element
            // while reading. Returns true only when the tag query succeeds, so a playlist whose
            // elements loaded can still report false.
            bool toRet = false;
            SqlDataReader reader = null;
            string Query = "";
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CEcRet;
            DataObject<PlaylistCtrlPlaylistElem> currPlaylistDTO;
            // idLoop holds the loop ID of the last loop element seen. A change in that ID marks
            // the start of a new loop.
            uint idLoop = 0;
            
            // Despite its name, this holds the most recent element that was in a loop. When the
            // next element starts another loop or is outside any loop, the held element is marked
            // as that loop's last.
            PlaylistCtrlPlaylistElem firstElemOfLoop = new PlaylistCtrlPlaylistElem();
			// Like firstElemOfLoop, this holds the most recent element in a group and is marked
			// last when the group changes or ends.
			PlaylistCtrlPlaylistElem firstElemOfGroup = new PlaylistCtrlPlaylistElem();

            // The order check can request a fresh read. badReadCpt limits the number of rereads.
            Boolean HasToReReadPlaylist = false;
            int badReadCpt = 0;
			int idGroup = 0;
			// Set once a group has received its first clip element marked
			// IsFirstNormalElemOfGroup, so later clips of the same group are not marked.
			bool foundASpeedNormalBeforeGroup = false;

            int durationElem = 0;
            // The starting speeds 1 and 0 are never substituted by GetDuration, because it only
            // substitutes when both previous speeds are above zero.
            short currentSpeedN=1;
            short currentSpeedD = 0;
            bool initPlaylistDuration=true;
            bool elemUnknownDuration = false;
            byte videoFormatRef = 0;
            // Maps a group ID to how many elements carry it. After reading, each grouped element
            // gets its group's count as NbElemInGroup.
            Dictionary<int, int> elemsInGroups = new Dictionary<int, int>();
            String sTagQuery;

            try
            {
                videoFormatRef = 0;
                // The on-air total restarts from 0 so repeated loads do not add onto an earlier
                // result.
                m_OnAirDuration = 0; ;
                initPlaylistDuration = true;
                // The element query needs this.ID, so the row itself must load first. If it fails,
                // nothing else runs and false is returned.
                if (this.LoadFromDB(true))
                {
                    // The ID is concatenated into the call, and rows come back ordered by
                    // IpdPosition. The order check below relies on that ordering.
                    Query = "SELECT * FROM TorbetorFct_GetElemPlsExtendInfos2(" + this.ID.Value.ToString() + ",1,1) order by IpdPosition";

                    // Elements are read only when the connection reports Available status.
                    // Otherwise the list is left as it is and false is returned.
                    if (ipRemoteDb.Status == (Byte)CIPRemoteConstants.SQLStatus.Available)
                    {
                        CEcRet = ipRemoteDb.Select(ref reader, Query);

                        // Collects element Guids so a repeated Guid can be reported. The duplicate
                        // element is still added.
                        List<Guid> elemGuids = new List<Guid>();

                        if (CEcRet == TorvoLinReturnCode.General.Default.OK)
                        {
                            do //il est possible que l'on ait besoin de relire la playlist si jamais il y a eu une erreur de relecture
                            {
                                // A reread starts from an empty list and Guid set so elements from
                                // the previous pass are not kept twice.
                                if (HasToReReadPlaylist)
                                {
                                    this.m_PlaylistElems.Clear();
                                    elemGuids.Clear();
                                    badReadCpt++;
                                    CEcRet = ipRemoteDb.Select(ref reader, Query);
                                }
                                HasToReReadPlaylist = false;

                                while (reader.Read())
                                {
                                    currPlaylistDTO = new DataObject<PlaylistCtrlPlaylistElem>();
                                    currPlaylistDTO.Value = new PlaylistCtrlPlaylistElem();
                                    currPlaylistDTO.Value.SetFieldValue(reader, true);
                                    // Elements loaded here use the clip's LouthID as their UmID.
                                    currPlaylistDTO.Value.UmID.Value = currPlaylistDTO.Value.ClipLouthID.Value;

                                    //gestion duree (uniquement pour les elems non trains)
                                    try
                                    {
                                        // Durations are computed only for clip elements and only
                                        // until the first unknown one. Once elemUnknownDuration is
                                        // true, GetDuration is not called again and the total
                                        // stays -1.
                                        if (!elemUnknownDuration && currPlaylistDTO.Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ElemType_Clip)
                                        {
                                            GetDuration(currPlaylistDTO, ref durationElem, ref elemUnknownDuration, currentSpeedN, currentSpeedD);
                                            // A clip with SpeedD above zero becomes the speed
                                            // reference that GetDuration may apply to the
                                            // following clips.
                                            if (currPlaylistDTO.Value.SpeedD.Value > 0)
                                            {
                                                currentSpeedN = currPlaylistDTO.Value.SpeedN.Value;
                                                currentSpeedD = currPlaylistDTO.Value.SpeedD.Value;
                                            }

                                            if (elemUnknownDuration)
                                            {
                                                m_OnAirDuration = -1;
                                            }
                                            else
                                            {
                                                m_OnAirDuration += durationElem;
                                                // The first clip adds its full length. Each later
                                                // clip subtracts its effect length, since the
                                                // overlap is not played twice. For example, clips of
                                                // 100 and 200 where the second has a 10-frame fade
                                                // give 100 + 200 − 10 = 290.
                                                if (!initPlaylistDuration)
                                                {
                                                    m_OnAirDuration -= GetEffectDuration(currPlaylistDTO);
                                                }
                                            }
                                            initPlaylistDuration = false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        CLog.Log.AddException(m_LogType, ex);
                                    }

                                    // verif guids
                                    try
                                    {
                                        // A Guid seen twice is logged as critical with the
                                        // playlist ID, and reading goes on.
                                        if (elemGuids.Contains(currPlaylistDTO.Value.ElemGuid.Value))
                                        {
                                            CLog.Log.AddCritical(m_LogType, "Same guid has been found more than 1 time in the playlist : " + this.m_ID.Value);
                                        }
                                        else
                                        {
                                            elemGuids.Add(currPlaylistDTO.Value.ElemGuid.Value);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        CLog.Log.AddException(m_LogType, ex);
                                    }

                                    // Example with loop IDs 0, 3, 3, 5, 0. The second element
                                    // opens loop 3. The third is a plain member. The fourth opens
                                    // loop 5 and marks the third as the last of loop 3. The fifth,
                                    // outside any loop, marks the fourth as the last of loop 5.
                                    if (!currPlaylistDTO.Value.IDLoop.IsNull
                                        && currPlaylistDTO.Value.IDLoop.Value > 0)
                                    {
                                        if (currPlaylistDTO.Value.IDLoop.Value != idLoop)
                                        {
                                            currPlaylistDTO.Value.IsFirstElemOfLoop.Value = true;
                                            idLoop = currPlaylistDTO.Value.IDLoop.Value;
                                            if (firstElemOfLoop.IDLoop.Value > 0)
                                                firstElemOfLoop.IsLastElemOfLoop.Value = true;
                                        }
                                        else
                                        {
                                            currPlaylistDTO.Value.IsFirstElemOfLoop.Value = false;
                                            currPlaylistDTO.Value.IsLastElemOfLoop.Value = false;
                                        }

                                        firstElemOfLoop = currPlaylistDTO;

                                    }
                                    else if (firstElemOfLoop.IDLoop.Value > 0) //dans tous les autres cas il se peut que l'element precedent soit le dernier element de boucle
                                    {
                                        firstElemOfLoop.IsLastElemOfLoop.Value = true;
                                    }

                                    //check if it is an element in a group
                                    if (!currPlaylistDTO.Value.IsInGroupID.IsNull
                                        && currPlaylistDTO.Value.IsInGroupID.Value > 0)
                                    {
                                        //gestion du nb d'elem par group
                                        try
                                        {
                                            // Counts the elements of each group as rows arrive.
                                            // The totals are copied onto the elements after
                                            // reading finishes.
                                            if (!elemsInGroups.ContainsKey(currPlaylistDTO.Value.IsInGroupID.Value))
                                            {
                                                elemsInGroups.Add(currPlaylistDTO.Value.IsInGroupID.Value, 1);
                                            }
                                            else
                                            {
                                                elemsInGroups[currPlaylistDTO.Value.IsInGroupID.Value] = elemsInGroups[currPlaylistDTO.Value.IsInGroupID.Value] + 1;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            CLog.Log.AddException(m_LogType, ex);
                                        }

                                        // A changed group ID opens a new group. Its first element
                                        // is marked first of group, and also first normal element
                                        // when it is a clip. The held element from the previous
                                        // group is marked last.
                                        if (currPlaylistDTO.Value.IsInGroupID.Value != idGroup)
                                        {
                                            currPlaylistDTO.Value.IsFirstElemOfGroup.Value = true;
											foundASpeedNormalBeforeGroup = false;
											if (currPlaylistDTO.Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ElemType_Clip)
											{
												currPlaylistDTO.Value.IsFirstNormalElemOfGroup.Value = true;
												foundASpeedNormalBeforeGroup = true;
											}
											
                                            idGroup = currPlaylistDTO.Value.IsInGroupID.Value;
                                            if (firstElemOfGroup.IsInGroupID.Value > 0)
                                                firstElemOfGroup.IsLastElemOfGroup.Value = true;
                                        }
                                        else
                                        {
                                            // Inside a group, a clip that directly follows a
                                            // ControlLink becomes the first normal element if none
                                            // was marked yet. For example, ControlLink, Clip, Clip
                                            // marks only the middle clip.
                                            if (firstElemOfGroup.ElemType.Value == CIPRemoteConstants.ElemPlsType.ElemType_ControlLink && currPlaylistDTO.Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ElemType_Clip && !foundASpeedNormalBeforeGroup)
											{
												foundASpeedNormalBeforeGroup = true;
												currPlaylistDTO.Value.IsFirstNormalElemOfGroup.Value = true;
											}
											currPlaylistDTO.Value.IsFirstElemOfGroup.Value = false;
                                            currPlaylistDTO.Value.IsLastElemOfGroup.Value = false;
                                        }

                                        firstElemOfGroup = currPlaylistDTO;

                                    }
                                    else if (firstElemOfGroup.IsInGroupID.Value > 0) //dans tous les autres cas il se peut que l'element precedent soit le dernier element du groupe
                                    {
                                        firstElemOfGroup.IsLastElemOfGroup.Value = true;
                                    }

                                    string value="";

                                    //blackclip Name and louthId
                                    if (!currPlaylistDTO.Value.ClipLouthID.IsNull && CUtil.s_BlackClipNameDico.TryGetValue(currPlaylistDTO.Value.ClipLouthID.Value, out value))
                                    {
                                        // A black clip is recognized by its LouthID in
                                        // CUtil.s_BlackClipNameDico. It takes the dictionary's
                                        // name and fixed display values and counts as neither a
                                        // train nor a virtual clip.
                                        currPlaylistDTO.Value.ClipName.Value = value;
                                        currPlaylistDTO.Value.LsmSerialNum.Value = 0;
								        currPlaylistDTO.Value.AssetItemDisplayLsmKey.Value = "000/Z";
                                        currPlaylistDTO.Value.AssetItemCameraName.Value = "Z";
                                        currPlaylistDTO.Value.AssetItemIsTrain.Value = false;
                                        currPlaylistDTO.Value.isTrain.Value = false;
                                        currPlaylistDTO.Value.IsBlackClip.Value = true;
                                        // The format is taken from the playlist's own LSM when it
                                        // has one, else from the last non-zero format seen in this
                                        // playlist, else from an online train asset. Each
                                        // GetVideoFormat call opens its own connection.
                                        if (this.LsmSerialNum.Value > 0)
                                        {
                                            currPlaylistDTO.Value.VideoFormat.Value=GetVideoFormat(this.LsmSerialNum.Value);
                                        }
                                        else if(videoFormatRef != 0)
                                        {
                                            currPlaylistDTO.Value.VideoFormat.Value = videoFormatRef;
                                        }
                                        else
                                        {
                                            currPlaylistDTO.Value.VideoFormat.Value = GetVideoFormat(-1);
                                        }
                                    }

                                    //cas virtual clip
                                    if (!currPlaylistDTO.Value.ClipLouthID.IsNull && CUtil.s_VirtualClipLouthID == currPlaylistDTO.Value.ClipLouthID.Value)
                                    {
                                        // Only a virtual clip without an asset item (AssetItemID
                                        // zero or less) gets its virtual name, an empty LSM key
                                        // and a resolved video format.
                                        if (currPlaylistDTO.Value.AssetItemID.Value <= 0)
                                        {
                                            if (!currPlaylistDTO.Value.NameVirtual.IsNull)
                                            {
                                                currPlaylistDTO.Value.ClipName.Value = currPlaylistDTO.Value.NameVirtual.Value;
                                            }
                                            currPlaylistDTO.Value.AssetItemDisplayLsmKey.Value = "";
                                            currPlaylistDTO.Value.IsVirtualClip.Value = true;
                                            if (this.LsmSerialNum.Value > 0)
                                            {
                                                currPlaylistDTO.Value.VideoFormat.Value = GetVideoFormat(this.LsmSerialNum.Value);
                                            }
                                            else if (videoFormatRef != 0)
                                            {
                                                currPlaylistDTO.Value.VideoFormat.Value = videoFormatRef;
                                            }
                                            else
                                            {
                                                currPlaylistDTO.Value.VideoFormat.Value = GetVideoFormat(-1);
                                            }
                                        }
                                    }

                                    //gestion train
                                    if (currPlaylistDTO.Value.TrainDelay.Value == 0 && !currPlaylistDTO.Value.TrainDelay.IsNull)
                                    {
                                        //si le train elem a un delay = 0 on l'ignore
                                        currPlaylistDTO.Value.TrainDelay.SetToNull();
                                        // A train delay of exactly 0 is dropped, the in bound
                                        // becomes Base, and the out bound also becomes Base when a
                                        // video out is set and no delay duration is given.
                                        currPlaylistDTO.Value.TypeBorneIn.Value = CIPRemoteConstants.ElemPlsTypeBorneIn.ElemTypeBIN_Base;
                                        if (currPlaylistDTO.Value.VideoBorneOut.Value > 0)
                                        {
                                            if(currPlaylistDTO.Value.TrainDelayDuration.IsNull || currPlaylistDTO.Value.TrainDelayDuration.Value==0)
                                            {
                                                currPlaylistDTO.Value.TypeBorneOut.Value = CIPRemoteConstants.ElemPlsTypeBorneOut.ElemTypeBOUT_Base;
                                            }
                                        }
                                    }

                                    //gestion duration alternative
                                    if (currPlaylistDTO.Value.TrainDelayDuration.Value == 0)
                                    {
                                        // A delay duration of 0 is stored as null.
                                        currPlaylistDTO.Value.TrainDelayDuration.SetToNull();
                                    }

                                    if (currPlaylistDTO.Value.VideoFormat.Value != 0)
                                    {
                                        // Only the low three bits of the format are kept. The
                                        // result becomes the reference for later black or virtual
                                        // clips and for elements left at format 0.
                                        currPlaylistDTO.Value.VideoFormat.Value = (byte)(currPlaylistDTO.Value.VideoFormat.Value & 0x7);
                                        videoFormatRef = currPlaylistDTO.Value.VideoFormat.Value;
                                    }

                                    // Each In timecode is LimitIn plus the In offset. Each Out
                                    // timecode is Empty when VideoBorneOut is 0xFFFFFFFF with no
                                    // Out offset, else LimitIn plus (out bound − ProtectIn) when
                                    // the Out offset is 0, else LimitIn plus the Out offset. For
                                    // example, LimitInLTC 1000, ProtectIn 50 and VideoBorneOut 300
                                    // give an Out of 1250.
                                    currPlaylistDTO.Value.VideoTCInLTC.Value = currPlaylistDTO.Value.LimitInLTC.Value + currPlaylistDTO.Value.VideoOffsetTCIn.Value;
                                    // Only this LTC branch also resets TypeBorneOut to Base when
                                    // the out bound is undefined.
                                    if (currPlaylistDTO.Value.VideoBorneOut.Value == 0xFFFFFFFF && currPlaylistDTO.Value.VideoOffsetTCOut.Value == 0)
                                    {
                                        currPlaylistDTO.Value.TypeBorneOut.Value = CIPRemoteConstants.ElemPlsTypeBorneOut.ElemTypeBOUT_Base;
                                        currPlaylistDTO.Value.VideoTCOutLTC.Value = TimeCode.Empty;
                                    }
                                    else if (currPlaylistDTO.Value.VideoOffsetTCOut.Value == 0)
                                    {
                                        currPlaylistDTO.Value.VideoTCOutLTC.Value = currPlaylistDTO.Value.LimitInLTC.Value + (Int64)(currPlaylistDTO.Value.VideoBorneOut.Value - currPlaylistDTO.Value.ProtectIn.Value);
                                    }
                                    else
                                    {
                                        currPlaylistDTO.Value.VideoTCOutLTC.Value = currPlaylistDTO.Value.LimitInLTC.Value + currPlaylistDTO.Value.VideoOffsetTCOut.Value;
                                    }

                                    // The user-bit timecodes follow the same three-way rule from
                                    // LimitInUSER.
                                    currPlaylistDTO.Value.VideoTCInUSR.Value = currPlaylistDTO.Value.LimitInUSER.Value + currPlaylistDTO.Value.VideoOffsetTCIn.Value;
                                    if (currPlaylistDTO.Value.VideoBorneOut.Value == 0xFFFFFFFF && currPlaylistDTO.Value.VideoOffsetTCOut.Value == 0)
                                    {
                                        currPlaylistDTO.Value.VideoTCOutUSR.Value = TimeCode.Empty;
                                    }
                                    else if (currPlaylistDTO.Value.VideoOffsetTCOut.Value == 0)
                                    {
                                        currPlaylistDTO.Value.VideoTCOutUSR.Value = currPlaylistDTO.Value.LimitInUSER.Value + (Int64)(currPlaylistDTO.Value.VideoBorneOut.Value - currPlaylistDTO.Value.ProtectIn.Value);
                                    }
                                    else
                                    {
                                        currPlaylistDTO.Value.VideoTCOutUSR.Value = currPlaylistDTO.Value.LimitInUSER.Value + currPlaylistDTO.Value.VideoOffsetTCOut.Value;
                                    }

                                    // The primary timecodes follow the same rule from
                                    // LimitInPrimary.
                                    currPlaylistDTO.Value.VideoTCInPrimary.Value = currPlaylistDTO.Value.LimitInPrimary.Value + currPlaylistDTO.Value.VideoOffsetTCIn.Value;
                                    if (currPlaylistDTO.Value.VideoBorneOut.Value == 0xFFFFFFFF && currPlaylistDTO.Value.VideoOffsetTCOut.Value == 0)
                                    {
                                        currPlaylistDTO.Value.VideoTCOutPrimary.Value = TimeCode.Empty;
                                    }
                                    else if (currPlaylistDTO.Value.VideoOffsetTCOut.Value == 0)
                                    {
                                        currPlaylistDTO.Value.VideoTCOutPrimary.Value = currPlaylistDTO.Value.LimitInPrimary.Value + (Int64)(currPlaylistDTO.Value.VideoBorneOut.Value - currPlaylistDTO.Value.ProtectIn.Value);
                                    }
                                    else
                                    {
                                        currPlaylistDTO.Value.VideoTCOutPrimary.Value = currPlaylistDTO.Value.LimitInPrimary.Value + currPlaylistDTO.Value.VideoOffsetTCOut.Value;
                                    }

                                    // The audio timecodes use the audio offsets and AudioBorneOut
                                    // in their values, but the branch is chosen from VideoBorneOut
                                    // and VideoOffsetTCOut, exactly as for video.
                                    currPlaylistDTO.Value.AudioTCInLTC.Value = currPlaylistDTO.Value.LimitInLTC.Value + currPlaylistDTO.Value.AudioOffsetTCIn.Value;
                                    if (currPlaylistDTO.Value.VideoBorneOut.Value == 0xFFFFFFFF && currPlaylistDTO.Value.VideoOffsetTCOut.Value == 0)
                                    {
                                        currPlaylistDTO.Value.AudioTCOutLTC.Value = TimeCode.Empty;
                                    }
                                    else if (currPlaylistDTO.Value.VideoOffsetTCOut.Value == 0)
                                    {
                                        currPlaylistDTO.Value.AudioTCOutLTC.Value = currPlaylistDTO.Value.LimitInLTC.Value + (Int64)(currPlaylistDTO.Value.AudioBorneOut.Value - currPlaylistDTO.Value.ProtectIn.Value);
                                    }
                                    else
                                    {
                                        currPlaylistDTO.Value.AudioTCOutLTC.Value = currPlaylistDTO.Value.LimitInLTC.Value + currPlaylistDTO.Value.AudioOffsetTCOut.Value;
                                    }

                                    currPlaylistDTO.Value.AudioTCInUSR.Value = currPlaylistDTO.Value.LimitInUSER.Value + currPlaylistDTO.Value.AudioOffsetTCIn.Value;
                                    if (currPlaylistDTO.Value.VideoBorneOut.Value == 0xFFFFFFFF && currPlaylistDTO.Value.VideoOffsetTCOut.Value == 0)
                                    {
                                        currPlaylistDTO.Value.AudioTCOutUSR.Value = TimeCode.Empty;
                                    }
                                    else if (currPlaylistDTO.Value.VideoOffsetTCOut.Value == 0)
                                    {
                                        currPlaylistDTO.Value.AudioTCOutUSR.Value = currPlaylistDTO.Value.LimitInUSER.Value + (Int64)(currPlaylistDTO.Value.AudioBorneOut.Value - currPlaylistDTO.Value.ProtectIn.Value);
                                    }
                                    else
                                    {
                                        currPlaylistDTO.Value.AudioTCOutUSR.Value = currPlaylistDTO.Value.LimitInUSER.Value + currPlaylistDTO.Value.AudioOffsetTCOut.Value;
                                    }

                                    currPlaylistDTO.Value.AudioTCInPrimary.Value = currPlaylistDTO.Value.LimitInPrimary.Value + currPlaylistDTO.Value.AudioOffsetTCIn.Value;
                                    if (currPlaylistDTO.Value.VideoBorneOut.Value == 0xFFFFFFFF && currPlaylistDTO.Value.VideoOffsetTCOut.Value == 0)
                                    {
                                        currPlaylistDTO.Value.AudioTCOutPrimary.Value = TimeCode.Empty;
                                    }
                                    else if (currPlaylistDTO.Value.VideoOffsetTCOut.Value == 0)
                                    {
                                        currPlaylistDTO.Value.AudioTCOutPrimary.Value = currPlaylistDTO.Value.LimitInPrimary.Value + (Int64)(currPlaylistDTO.Value.AudioBorneOut.Value - currPlaylistDTO.Value.ProtectIn.Value);
                                    }
                                    else
                                    {
                                        currPlaylistDTO.Value.AudioTCOutPrimary.Value = currPlaylistDTO.Value.LimitInPrimary.Value + currPlaylistDTO.Value.AudioOffsetTCOut.Value;
                                    }

                                    //on trouve le ssid si c'est un train
                                    if (currPlaylistDTO.Value.AssetItemIsTrain.Value == true)
                                    {
                                        // For a train, the status comes from the Storage state of
                                        // the element's LSM. If that scalar query fails or returns
                                        // anything but a byte, Status is left unchanged.
                                        currPlaylistDTO.Value.isTrain.Value = true;
                                        Query = "Select State from Storage where SerialNumber =@1";
                                        Object scalarResult = null;
										if((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)ipRemoteDb.Scalar(ref scalarResult, Query, currPlaylistDTO.Value.LsmSerialNum.Value)== (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && scalarResult != System.DBNull.Value && scalarResult is Byte)
										{
                                            // A state other than 2 marks the element Erroneous. An
                                            // element on a different LSM than the playlist, or in
                                            // a playlist without an LSM, is ExternalOnAir, and the
                                            // rest are OK.
                                            if ((Byte)scalarResult != 2)
                                            {
                                                currPlaylistDTO.Value.Status.Value = CIPRemoteConstants.ElemPlsStatus.Erroneous;
                                            }
                                            else if (this.LsmSerialNum.IsNull ||  this.LsmSerialNum.Value != currPlaylistDTO.Value.LsmSerialNum.Value)
                                            {
                                                currPlaylistDTO.Value.Status.Value = CIPRemoteConstants.ElemPlsStatus.ExternalOnAir;
                                            }
                                            else
                                            {
                                                currPlaylistDTO.Value.Status.Value = CIPRemoteConstants.ElemPlsStatus.OK;
                                            }
                                        }
                                    }
                                    else if (currPlaylistDTO.Value.IsBlackClip.Value == true)
                                    {
                                        // Black clips are always OK, and virtual clips get Virtual
                                        // status, before any asset status is checked.
                                        currPlaylistDTO.Value.Status.Value = CIPRemoteConstants.ElemPlsStatus.OK;
                                    }
                                    else if (currPlaylistDTO.Value.ClipLouthID.Value == CUtil.s_VirtualClipLouthID)
                                    {
                                        currPlaylistDTO.Value.Status.Value = CIPRemoteConstants.ElemPlsStatus.Virtual;
                                    }
                                    else
                                    {
                                        currPlaylistDTO.Value.isTrain.Value = false;
                                        // Non-train elements depend on their asset item. An active
                                        // Destination item is Virtual, another LSM gives
                                        // ExternalOnAir, the same LSM gives OK, and an inactive
                                        // item gives Erroneous.
                                        if (currPlaylistDTO.Value.AssetItemOnlineStatus.Value == CIPRemoteConstants.OnlineStatus.OnlineStatus_Active)
                                        {
                                            if (currPlaylistDTO.Value.AssetItemMode.Value == CIPRemoteConstants.Mode.Destination)
                                            {
                                                currPlaylistDTO.Value.Status.Value = CIPRemoteConstants.ElemPlsStatus.Virtual;
                                            }
                                            else if (this.LsmSerialNum.IsNull ||  this.LsmSerialNum.Value != currPlaylistDTO.Value.LsmSerialNum.Value)
                                            {
                                                currPlaylistDTO.Value.Status.Value = CIPRemoteConstants.ElemPlsStatus.ExternalOnAir;
                                            }
                                            else
                                            {
                                                currPlaylistDTO.Value.Status.Value = CIPRemoteConstants.ElemPlsStatus.OK;
                                            }

                                        }
                                        else
                                        {
                                            currPlaylistDTO.Value.Status.Value = CIPRemoteConstants.ElemPlsStatus.Erroneous;
                                        }

                                    }

                                    if (currPlaylistDTO.Value.isTrain.Value == true)
                                    {
                                        // For trains, the primary timecodes copy the user-bit set
                                        // when the asset item's primary type is USR, and the
                                        // default set otherwise.
                                        if (currPlaylistDTO.Value.AssetItemPrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.USR)
                                        {
                                            currPlaylistDTO.Value.TrainVideoTCINPrimary.Value = currPlaylistDTO.Value.TrainVideoTCINUSR.Value;
                                            currPlaylistDTO.Value.TrainVideoTCOUTPrimary.Value = currPlaylistDTO.Value.TrainVideoTCOUTUSR.Value;
                                            currPlaylistDTO.Value.TrainAudioTCINPrimary.Value = currPlaylistDTO.Value.TrainAudioTCINUSR.Value;
                                            currPlaylistDTO.Value.TrainAudioTCOUTPrimary.Value = currPlaylistDTO.Value.TrainAudioTCOUTUSR.Value;
                                        }
                                        else
                                        {
                                            currPlaylistDTO.Value.TrainVideoTCINPrimary.Value = currPlaylistDTO.Value.TrainVideoTCIN.Value;
                                            currPlaylistDTO.Value.TrainVideoTCOUTPrimary.Value = currPlaylistDTO.Value.TrainVideoTCOUT.Value;
                                            currPlaylistDTO.Value.TrainAudioTCINPrimary.Value = currPlaylistDTO.Value.TrainAudioTCIN.Value;
                                            currPlaylistDTO.Value.TrainAudioTCOUTPrimary.Value = currPlaylistDTO.Value.TrainAudioTCOUT.Value;
                                        }
                                    }

                                    // gestion du restore progress
                                    int restoreProgress = -1;
                                    // -1 means no restore progress known. The XFileManager lookup
                                    // runs only when _CheckRestore is set and overwrites it only
                                    // when the lookup returns true.
                                    currPlaylistDTO.Value.RestoreProgressStatus.Value = -1;
                                    if (_CheckRestore && XFileManager.CXFileManager.XFileManager.GetProgressForPlaylistElem((Int32)currPlaylistDTO.Value.ID.Value, (Int32)currPlaylistDTO.Value.AssetItemID.Value, (Int32)currPlaylistDTO.Value.AssetID.Value, out restoreProgress))
                                    {
                                        currPlaylistDTO.Value.RestoreProgressStatus.Value = restoreProgress;
                                    }

                                    //ajout de l'element trouvé dans la liste
                                    this.m_PlaylistElems.Add(currPlaylistDTO);

                                    //to detect bad order
                                    for (int i = 0; i < this.m_PlaylistElems.Count; i++)
                                    {
                                        // After each add, every index is compared with its
                                        // IpdPosition. For example, positions 0, 1, 3 fail at
                                        // index 2 and request a reread. Reading still continues
                                        // through the remaining rows of this pass.
                                        if (m_PlaylistElems[i].Value.IpdPosition.Value != i)
                                        {
                                            HasToReReadPlaylist = true;
                                            break;
                                        }
                                    }
                                }


                                // The reader is closed at the end of each pass so a reread can
                                // reuse the same variable.
                                if (reader != null)
                                {
                                    reader.Close();
                                    reader = null;
                                }



                            } while (HasToReReadPlaylist == true && badReadCpt < 5);

                            // The loop allows at most five rereads, so six passes in total. If
                            // order is still wrong after that, the last list read is kept and a
                            // critical message is logged.
                            if (HasToReReadPlaylist == true)
                            {
                                CLog.Log.AddCritical(m_LogType, " 5 Bad Reads !!!");
                            }

                            //tags
                            PlaylistTag plsTag = new PlaylistTag();
                            // Tags are fetched for every available element of this playlist in a
                            // single query and attached by element ID. Tags whose element is not
                            // in the list are skipped.
                            sTagQuery = "SELECT * FROM PlaylistTag WHERE (PlaylistElemID IN (SELECT ID FROM PlaylistElem WHERE PlaylistItemID = @1 AND SQLStatus = @2)) ORDER BY ID";
                            List<PlaylistTag> currTags;
                            if (plsTag.SelectFromDB<PlaylistTag>(ipRemoteDb, sTagQuery, new object[] { this.ID.Value, (Byte)CIPRemoteConstants.SQLStatus.Available }, true, out currTags) == TorvoLinReturnCode.General.Default.OK)
                            {
                                foreach (PlaylistTag currTag in currTags)
                                {
                                    // Spaces in each tag parameter are turned into NUL characters
                                    // before the tag is attached.
                                    currTag.Param.Value = currTag.Param.Value.Replace(' ', '\0');

                                    for (int i = 0; i < this.m_PlaylistElems.Count; i++)
                                    {
                                        if (m_PlaylistElems[i].Value.ID.Value == currTag.PlaylistElemID.Value)
                                        {
                                            DataObject<PlaylistTag> dataObjCurrTag = new DataObject<PlaylistTag>();
                                            dataObjCurrTag.Value = currTag;
                                            m_PlaylistElems[i].Value.tags.Add(dataObjCurrTag);
                                            break;
                                        }
                                    }
                                }
                                // This is the only place that sets the return value, so a failed
                                // tag query makes the whole load report false.
                                toRet = true;
                            }

                            //identifiant
                            List<IdentifiantPlaylistElem> currIdList = null;
                            // Identifier rows are attached by element ID in the same way as tags.
                            // Each element's list is created only when its first identifier
                            // arrives.
                            IdentifiantPlaylistElem currId = new IdentifiantPlaylistElem();
                            sTagQuery = "SELECT * FROM IdentifiantPlaylistElem WHERE (PlaylistElemID IN (SELECT ID FROM PlaylistElem WHERE PlaylistItemID = @1 AND SQLStatus = @2))";
                            if (currId.SelectFromDB<IdentifiantPlaylistElem>(ipRemoteDb, sTagQuery, new object[] { this.ID.Value, (Byte)CIPRemoteConstants.SQLStatus.Available }, true, out currIdList) == TorvoLinReturnCode.General.Default.OK)
                            {
                                for (int i = 0; i < currIdList.Count; i++)
                                {
                                    for (int j = 0; j < this.m_PlaylistElems.Count; j++)
                                    {
                                        if (m_PlaylistElems[j].Value.ID.Value == currIdList[i].PlaylistElemID.Value)
                                        {
                                            if (m_PlaylistElems[j].Value.IdentifiantPlaylistElems == null)
                                                m_PlaylistElems[j].Value.IdentifiantPlaylistElems = new List<IdentifiantPlaylistElem>();

                                            m_PlaylistElems[j].Value.IdentifiantPlaylistElems.Add(currIdList[i]);
                                            break;
                                        }
                                    }

                                }

                            }


                            // Get Nb Asset Item
                            SetNbAssetItemInAsset(ipRemoteDb, m_PlaylistElems);

                            // Asset-item counts have just been filled by SetNbAssetItemInAsset.
                            // The log text starts with a playlist header and a padded column
                            // heading, one row per element.
                            string logContent = "";
                            try
                            {
                                logContent = "Playlist ID:" + this.m_ID.Value + " --- LsmSerialNum:" + this.m_LsmSerialNum.Value + " --- LsmPlaylistNum:" + this.m_LsmPlaylistNum.Value + " --- Name:" + this.m_Name.Value + " --- Elem Count:" + this.m_PlaylistElems.Count + "\r\n";
                                logContent += "index".PadRight(5) + "|" + "ID".PadRight(12) + "|" + "ElemType".PadRight(12) + "|" + "ElNum".PadRight(12) + "|" + "ElemGuid".PadRight(36) + "|" + "Pos".PadRight(12) + "|" + "IpdPos".PadRight(12) + "|" + "IsVir".PadRight(12) + "|" + "VarID".PadRight(32) + "|" + "IsInGroupGuid".PadRight(36) + "|" + "IDLoop".PadRight(12) + "|" + "AI_ID".PadRight(12) + "|" + "Umid".PadRight(12) + "|" + "TagCount".PadRight(12) + "|" + "elemName" + "\r\n";
                            }
                            catch (Exception ex)
                            {
                                CLog.Log.AddException(m_LogType, ex);
                            }

                            for (int i = 0; i < this.m_PlaylistElems.Count; i++)
                            {
                                // Elements with an asset take their virtual VarID from the
                                // database. If it is empty and the element is not the virtual
                                // clip, their own VarID is used. Elements without an asset always
                                // use their own VarID.
                                if (m_PlaylistElems[i].Value.AssetID.Value > 0)
                                {
                                    m_PlaylistElems[i].Value.VirtualVarID.Value = m_PlaylistElems[i].Value.GetVirtualVarID(ipRemoteDb, m_PlaylistElems[i].Value.AssetID.Value);
                                    if (m_PlaylistElems[i].Value.VirtualVarID.Value == "" && m_PlaylistElems[i].Value.UmID.Value != CUtil.s_VirtualClipLouthID)
                                        m_PlaylistElems[i].Value.VirtualVarID.Value = m_PlaylistElems[i].Value.VarID.Value;

                                }
                                else
                                {
                                    m_PlaylistElems[i].Value.VirtualVarID.Value = m_PlaylistElems[i].Value.VarID.Value;
                                }


                                //gestion du nombre d'elements par groupe
                                try
                                {
                                    // Each grouped element receives the count of elements sharing
                                    // its group ID, gathered while reading.
                                    if (m_PlaylistElems[i].Value.IsInGroupID.Value > 0 && elemsInGroups.ContainsKey(m_PlaylistElems[i].Value.IsInGroupID.Value))
                                    {
                                        m_PlaylistElems[i].Value.NbElemInGroup.Value = elemsInGroups[m_PlaylistElems[i].Value.IsInGroupID.Value];
                                    }
                                }
                                catch (Exception ex)
                                {
                                    CLog.Log.AddException(m_LogType, ex);
                                }

                                // The last log column shows the virtual name for virtual clips,
                                // the clip name for other clips, and the comment for subtitles and
                                // control links.
                                String strInComment = "";

                                if (m_PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ElemType_Clip)
                                {
                                    if (m_PlaylistElems[i].Value.IsVirtualClip.Value)
                                    {
                                        if (!m_PlaylistElems[i].Value.NameVirtual.IsNull)
                                        {
                                            strInComment = m_PlaylistElems[i].Value.NameVirtual.Value.Trim();
                                        }
                                    }
                                    else
                                    {
                                        strInComment = m_PlaylistElems[i].Value.ClipName.Value.Trim();
                                    }
                                }
                                else if (m_PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ElemType_Subtitle ||
                                    m_PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ElemType_ControlLink)
                                {
                                    strInComment = m_PlaylistElems[i].Value.Comment.Value;
                                }

                                try
                                {
                                    logContent += i.ToString().PadRight(5) + "|" +
                                        m_PlaylistElems[i].Value.ID.ToString().PadRight(12) + "|" +
                                        m_PlaylistElems[i].Value.ElemType.ToString().PadRight(12) + "|" +
                                        m_PlaylistElems[i].Value.PlaylistElemNum.ToString().PadRight(12) + "|" +
                                        m_PlaylistElems[i].Value.ElemGuid.ToString().PadRight(36) + "|" +
                                        m_PlaylistElems[i].Value.Position.ToString().PadRight(12) + "|" +
                                        m_PlaylistElems[i].Value.IpdPosition.ToString().PadRight(12) + "|" +
                                        m_PlaylistElems[i].Value.IsVirtualClip.ToString().PadRight(12) + "|" +
                                        m_PlaylistElems[i].Value.VarID.ToString().PadRight(32) + "|" +
                                        m_PlaylistElems[i].Value.IsInGroupGuid.ToString().PadRight(36) + "|" +
                                        m_PlaylistElems[i].Value.IDLoop.ToString().PadRight(12) + "|" +
                                        m_PlaylistElems[i].Value.AssetItemID.ToString().PadRight(12) + "|" +
                                        m_PlaylistElems[i].Value.ClipLouthID.ToString().PadRight(12) + "|" +
                                        m_PlaylistElems[i].Value.tags.Count.ToString().PadRight(12) + "|" +
                                        strInComment + "\r\n";
                                }
                                catch (Exception ex)
                                {
                                    CLog.Log.AddException(m_LogType, ex);
                                }
                                
                            }
                            // The whole table goes to the PlaylistContent log registered in the
                            // static constructor, as one entry.
                            CLog.Log.AddLog(s_PlaylistContentLog, logContent);
                        }
                    }

                    //on ferme les boucles et les groupes ouverts
                    if (firstElemOfLoop != null && firstElemOfLoop.IDLoop.Value > 0)
                    {
                        // The last element of the final loop or group has no successor to close
                        // it, so it is marked here.
                        firstElemOfLoop.IsLastElemOfLoop.Value = true;
                    }
                    if (firstElemOfGroup != null && firstElemOfGroup.IsInGroupID.Value > 0)
                    {
                        firstElemOfGroup.IsLastElemOfGroup.Value = true;
                    }
                    
                    // gestion des forces a 0
                    for (int i = 0; i < m_PlaylistElems.Count; i++)
                    {
                        // Elements still at format 0 take the last non-zero format seen. For
                        // example, formats 0, 3, 0 end up as 3, 3, 3.
                        if (m_PlaylistElems[i].Value.VideoFormat.Value == 0)
                            m_PlaylistElems[i].Value.VideoFormat.Value = videoFormatRef;
                    }

                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // Only the reader is released here. The connection belongs to the caller, or
                    // to the wrapping overload, and is not destroyed.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return toRet;
        }

        /// <summary>
        /// Methode qui permet le chargement juste avec le PlaylistItem et les PlaylistElem
        /// ATTENTION L'ID DOIT DEJA ETRE RENSEIGNE
        /// </summary>
        public bool LoadFromDBExLight(bool _loadLoopInfo)
        {
            // Requires m_ID to be set beforehand. It reads raw PlaylistElem rows without the
            // enrichment done by LoadFromDBEx, and appends them to PlaylistElems without clearing
            // the list first.
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            UInt32 idLoop = 0;
            bool toRet = false;
            SqlDataReader reader = null;

            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("LoadFromDBExLight", m_LogType);
                DataObject<PlaylistCtrlPlaylistElem> currentPlaylistDTO = new DataObject<PlaylistCtrlPlaylistElem>();
                DataObject<PlaylistCtrlPlaylistElem> firstElemOfLoop = new DataObject<PlaylistCtrlPlaylistElem>();

                // Only rows with Available status are read, ordered by IpdPosition, so the loop
                // pass below sees them in playlist order.
                string Query = "Select * from PlaylistElem where PlaylistItemID = @1 and SQLStatus = @2 order by IpdPosition";
                if (ipRemoteDb.Select(ref reader, Query, m_ID.Value, (Byte)CIPRemoteConstants.SQLStatus.Available) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (reader.Read())
                    {
                        currentPlaylistDTO = new DataObject<PlaylistCtrlPlaylistElem>();
                        currentPlaylistDTO.Value.SetFieldValue(reader, true);
                        PlaylistElems.Add(currentPlaylistDTO);
                    }

                    if (_loadLoopInfo == true)
                    {
                        // Loop start and end markers use the same held-element algorithm as
                        // LoadFromDBEx, applied after all rows are read.
                        for (int i = 0; i < PlaylistElems.Count; i++)
                        {
                            if (!PlaylistElems[i].Value.IDLoop.IsNull
                                && PlaylistElems[i].Value.IDLoop.Value > 0)
                            {
                                if (PlaylistElems[i].Value.IDLoop.Value != idLoop)
                                {
                                    PlaylistElems[i].Value.IsFirstElemOfLoop.Value = true;
                                    idLoop = PlaylistElems[i].Value.IDLoop.Value;
                                    if (firstElemOfLoop.Value.IDLoop.Value > 0)
                                        firstElemOfLoop.Value.IsLastElemOfLoop.Value = true;
                                }
                                else
                                {
                                    PlaylistElems[i].Value.IsFirstElemOfLoop.Value = false;
                                    PlaylistElems[i].Value.IsLastElemOfLoop.Value = false;
                                }

                                firstElemOfLoop = PlaylistElems[i];

                            }
                            else if (firstElemOfLoop.Value.IDLoop.Value > 0) //dans tous les autres cas il se peut que l'element precedent soit le dernier element de boucle
                            {
                                firstElemOfLoop.Value.IsLastElemOfLoop.Value = true;
                            }
                        }

                        //on ferme la derniere boucle
                        if (firstElemOfLoop != null && firstElemOfLoop.Value.IDLoop.Value > 0)
                        {
                            firstElemOfLoop.Value.IsLastElemOfLoop.Value = true;
                        }
                    }

                    // True as soon as the query succeeds, even when no element rows come back.
                    toRet = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return toRet;
        }

        #endregion

        #region Private Method
        /// <summary>
        /// The parameter shadows the field of the same name. It collects the distinct AssetIDs of
        /// real clips (not virtual, not black, with an asset item), counts their asset items by
        /// type, mode and online state in one query, and copies those counts onto every element
        /// with a matching AssetID.
        /// </summary>
        private void SetNbAssetItemInAsset(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, ClonableList<DataObject<PlaylistCtrlPlaylistElem>> m_PlaylistElems)
        {
            SqlDataReader reader = null;
    		string assetIdConcat = "";
            Dictionary<int, AssetItemstatus> assetItemStatusDico = new Dictionary<int, AssetItemstatus>();
            List<int> IdAssetItemCount = new List<int>();

            try
            {
                // Nothing is queried unless the connection status is 1 and there is at least one
                // element.
                if (_ipRemoteDb.Status == 1 && m_PlaylistElems.Count > 0)
                {
                    for (int i = 0; i < m_PlaylistElems.Count; i++)
                    {
                        if (m_PlaylistElems[i].Value.AssetItemID.Value > 0)
                        {
                            if (m_PlaylistElems[i].Value.IsVirtualClip.Value == false 
                                && m_PlaylistElems[i].Value.IsBlackClip.Value == false
                                && !IdAssetItemCount.Contains(m_PlaylistElems[i].Value.AssetID.Value))
                            {
                                // Each AssetID is added once. For example, elements with AssetIDs
                                // 12, 12 and 40 give "12,40,", and the trailing comma is removed
                                // below.
                                assetIdConcat += m_PlaylistElems[i].Value.AssetID.Value.ToString() + ",";
                                IdAssetItemCount.Add(m_PlaylistElems[i].Value.AssetID.Value);
                            }
                        }
                    }

                    if (!String.IsNullOrEmpty(assetIdConcat))
                    {
                        assetIdConcat = assetIdConcat.Substring(0, assetIdConcat.Length - 1);
                        string query = "Select Type, Mode, AssetID,Online from AssetItem where AssetID in (" + assetIdConcat + ") and (Status = @1" +
                        " or Status = @2" +
                        " or (AssetItem.Online = @3 and Type = @4 and Status != @5))";
						if((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)_ipRemoteDb.Select(ref reader, query, (Byte)CIPRemoteConstants.SQLStatus.Available, (Byte)CIPRemoteConstants.SQLStatus.Creating
							, (Byte)CIPRemoteConstants.OnlineStatus.OnlineStatus_Off, (Byte)CIPRemoteConstants.AssetType.GlobalAsset, (Byte)CIPRemoteConstants.SQLStatus.JustCreated) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
						{
                            while (reader.Read())
                            {
                                // An entry is created the first time an AssetID appears in the
                                // result, so assets without matching rows get no entry and their
                                // elements keep their previous counts.
                                if (!reader.IsDBNull(2) && assetItemStatusDico.ContainsKey(reader.GetInt32(2)) == false)
                                {
                                    assetItemStatusDico.Add(reader.GetInt32(2), new AssetItemstatus());
                                }

                                if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
                                {
                                    // File items are split into HI (Source mode) and LO (other
                                    // modes), each with an offline variant. Items of the other
                                    // counted type are split by mode only.
                                    if (reader.GetByte(0) == (byte)CIPRemoteConstants.GlobalAssetType.AssetType_File)
                                    {
                                        if (reader.GetByte(1) == (Byte)CIPRemoteConstants.Mode.Source)
                                        {
                                            if (reader.GetByte(3) == (byte)CIPRemoteConstants.OnlineStatus.OnlineStatus_Off)
                                            {
                                                assetItemStatusDico[reader.GetInt32(2)].NbFileHIOffline++;
                                            }
                                            else
                                            {
                                                assetItemStatusDico[reader.GetInt32(2)].NbFileHI++;
                                            }
                                              
                                        }
                                          
                                        else
                                        {
                                            if (reader.GetByte(3) == (byte)CIPRemoteConstants.OnlineStatus.OnlineStatus_Off)
                                            {
                                                assetItemStatusDico[reader.GetInt32(2)].NbFileLOOffline++;
                                            }
                                            else
                                            {
                                                assetItemStatusDico[reader.GetInt32(2)].NbFileLO++;
                                            }
                                        }
                                    }
                                    else if (reader.GetByte(0) == (Byte)CIPRemoteConstants.GlobalAssetType.AssetType_XavierApp)
                                    {
                                        if (reader.GetByte(1) == (Byte)CIPRemoteConstants.Mode.Source)
                                            assetItemStatusDico[reader.GetInt32(2)].NbXTHI ++;
                                        else
                                        {
                                            assetItemStatusDico[reader.GetInt32(2)].NbXTLO ++;
                                        }
                                    }
                                }

                            
                            }
							reader.Close();
							reader = null;
						}

                        // The counts are copied onto every element whose AssetID has an entry,
                        // including elements that were skipped when building the ID list.
                        for (int i = 0; i < m_PlaylistElems.Count; i++)
                        {
                            if (assetItemStatusDico.ContainsKey(m_PlaylistElems[i].Value.AssetID.Value))
                            {
                                m_PlaylistElems[i].Value.NbFileHI.Value = assetItemStatusDico[m_PlaylistElems[i].Value.AssetID.Value].NbFileHI;
                                m_PlaylistElems[i].Value.NbFileLO.Value = assetItemStatusDico[m_PlaylistElems[i].Value.AssetID.Value].NbFileLO;
                                m_PlaylistElems[i].Value.NbXTHI.Value = assetItemStatusDico[m_PlaylistElems[i].Value.AssetID.Value].NbXTHI;
                                m_PlaylistElems[i].Value.NbXTLO.Value = assetItemStatusDico[m_PlaylistElems[i].Value.AssetID.Value].NbXTLO;
                                m_PlaylistElems[i].Value.NbFileHIOffline.Value = assetItemStatusDico[m_PlaylistElems[i].Value.AssetID.Value].NbFileHIOffline;
                                m_PlaylistElems[i].Value.NbFileLOOffline.Value = assetItemStatusDico[m_PlaylistElems[i].Value.AssetID.Value].NbFileLOOffline;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Per-asset counters, each starting at 0, filled by SetNbAssetItemInAsset and copied onto
        /// the elements.
        /// </summary>
        internal class AssetItemstatus
        {
            public int NbFileHI;
            public int NbFileLO;
            public int NbXTHI;
            public int NbXTLO;
            public int NbFileHIOffline;
            public int NbFileLOOffline;

            public AssetItemstatus()
            {
                
            }
        }

        static public byte GetVideoFormat(int lsmSerialNum)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            // SDi is returned when no query applies or no byte result comes back.
            byte videoFormat = (Byte)CIPRemoteConstants.VideoFormat.VideoFormat_SDi;
            Object scalarResult = null;

            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetVideoFormat", m_LogType);
                string query;

                // A positive serial number reads the format of that LSM's asset item with LsmID 0.
                // Any other value reads the format of an online train asset item.
                if (lsmSerialNum > 0)
                {
                    query = "Select VideoFormat from AssetItem where LsmSerialNum = @1 and LsmID = 0";
                    // Only a non-null byte result replaces the default. Other column types are
                    // ignored.
                    if (ipRemoteDb.Scalar(ref scalarResult, query, lsmSerialNum) == TorvoLinReturnCode.General.Default.OK && scalarResult != null && scalarResult != System.DBNull.Value && scalarResult is Byte)
                    {
                        videoFormat = (Byte)scalarResult;
                    }
                }
                else
                {
                    query = "Select VideoFormat from AssetItem where (IsTrain = 1) AND Online =@1";
                    if (ipRemoteDb.Scalar(ref scalarResult, query, (Byte)1) == TorvoLinReturnCode.General.Default.OK && scalarResult != null && scalarResult != System.DBNull.Value && scalarResult is Byte)
                    {
                        videoFormat = (Byte)scalarResult;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return videoFormat;
        }

        private int GetEffectDuration(PlaylistCtrlPlaylistElem _CurrentElem)
        {
            // Returns the effect length only for the listed fade and cross effect types and only
            // when it is positive. Otherwise 0, so the element adds its full length to the
            // playlist total.
            int toRet = 0;
            try
            {
                if (_CurrentElem.VideoEffectType.Value == 2 || // fade in
                    _CurrentElem.VideoEffectType.Value == 6 || // fade out
                    _CurrentElem.VideoEffectType.Value == 3 || // cross int
                    _CurrentElem.VideoEffectType.Value == 4 || // cross out
                    _CurrentElem.VideoEffectType.Value == 5 // cross both
                    )
                {
                    if (_CurrentElem.VideoEffectDuration.Value > 0)
                    {
                        toRet = _CurrentElem.VideoEffectDuration.Value;
                    }
                }
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return toRet;
        }

        private void GetDuration(PlaylistCtrlPlaylistElem _CurrentElem, ref int _DurationElement, ref Boolean _UnknownDurationFound, short lastSpeedN, short lastSpeedD)
        {
            // Writes the element's length, scaled by speed, into _DurationElement, or sets
            // _UnknownDurationFound. When the duration is unknown, _DurationElement keeps its
            // previous value.
            try
            {
                short speedD = _CurrentElem.SpeedD.Value;
                short speedN = _CurrentElem.SpeedN.Value;
                
                // An element with SpeedD 0 and SpeedN 255 inherits the previous clip's speed, but
                // only when both previous speeds are above zero.
                if (lastSpeedD > 0 && lastSpeedN > 0 && _CurrentElem.SpeedD.Value == 0 && _CurrentElem.SpeedN.Value == 255 )
                {
                    speedD = lastSpeedD;
                    speedN = lastSpeedN;
                }
                if (speedN <= 0) //bug static file chronometre infini // neg value : frame fixe
                {
                    speedN = 1;
                }

                // The flag is reset on every call, so only the current element decides whether the
                // duration is unknown.
                _UnknownDurationFound = false;
                if (_CurrentElem.isTrain.Value == false)
                {
                    // For a non-train element, an out bound of 0 or UInt32.MaxValue has no usable
                    // end, so its duration is unknown.
                    if ((_CurrentElem.VideoBorneOut.Value <= 0) //Borne Out non defini
                        || (_CurrentElem.VideoBorneOut.Value == UInt32.MaxValue))
                    {
                        _UnknownDurationFound = true;
                    }
                    else
                    {
                        // The frame span is scaled by speedD/speedN in integer arithmetic. For
                        // example, in 100, out 400, speedD 1 and speedN 2 give 300·1/2 = 150. A
                        // speedD of 0 gives 0.
                        _DurationElement = (int)(_CurrentElem.VideoBorneOut.Value - _CurrentElem.VideoBorneIn.Value) * speedD / speedN;
                    }
                
                }
                else if (_CurrentElem.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.ElemTypeBIN_Base)
                {
                    // For a train with a Base in bound, a Base out bound uses the difference of
                    // the bounds, and a Delay out bound uses VideoBorneOut itself as the length.
                    if (_CurrentElem.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.ElemTypeBOUT_Base)
                    {
                        _DurationElement = (int)(_CurrentElem.VideoBorneOut.Value - _CurrentElem.VideoBorneIn.Value) * speedD / speedN;
                    }
                    else if (_CurrentElem.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.ElemTypeBOUT_Delay)
                    {
                        _DurationElement = (int)_CurrentElem.VideoBorneOut.Value * speedD / speedN;
                    }
                    else
                    {
                        _UnknownDurationFound = true;
                    }
                }
                else if (_CurrentElem.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.ElemTypeBOUT_Delay)
                {
                    // A train whose in bound is not Base has a known duration only with a Delay
                    // out bound.
                    _DurationElement = (int)_CurrentElem.VideoBorneOut.Value * speedD / speedN;
                }
                else
                {
                    _UnknownDurationFound = true;
                }


            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion


        #region PlaylistItem_static


		/// <summary>
		/// Methode qui permet de recuperer l'ID du PlaylistItem qui correspond au critere de recherche (GUID)
		/// </summary>
		/// <param name="_Guid"></param>
		/// <returns></returns>
		static public int GetIDByGuid(Guid _Guid)
		{
			Object helpObject = null;
			// Int32.MinValue is returned when the Guid is Empty, no available row matches, or the
			// query fails.
			int toRet = Int32.MinValue;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

			try
			{
				if (_Guid != System.Guid.Empty)
				{
					ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetIDByGuid", m_LogType);
					if (ipRemoteDb.Scalar(ref helpObject, "SELECT ID FROM PlaylistItem WHERE Guid = @1 AND SQLStatus = @2", _Guid, (Byte)CIPRemoteConstants.SQLStatus.Available) == TorvoLinReturnCode.General.Default.OK && helpObject != System.DBNull.Value)
					{
						toRet = Convert.ToInt32(helpObject.ToString());
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
			}

			return toRet;
		}

		/// <summary>
		/// Methode qui permet de recuperer les ID des PlaylistItem qui correspondent au critere de recherche (GUID)
		/// </summary>
		/// <param name="_Guid"></param>
		/// <returns></returns>
		static public List<Int32> GetIDsByGuids(List<Guid> _Guid)
		{
			// Returns null for a null or empty input list or a failed query, and an empty list
			// when nothing matches. Only available rows are returned.
			List<Int32> toRet = null;
			string Query = string.Empty;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader reader = null;

			try
			{
				if (_Guid != null && _Guid.Count > 0)
				{
					Query = "SELECT ID FROM PlaylistItem WHERE SQLStatus = @1 AND Guid IN (";
					
					// Each Guid is written into the IN list as a quoted string. The trailing comma
					// is trimmed before the list is closed.
					for (int i = 0; i < _Guid.Count; i++)
						Query += "'" + _Guid[i].ToString() + "',";

					Query = Query.TrimEnd(new char[] { ',' }) + ");";
					ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetIDsByGuids", m_LogType);
					if (ipRemoteDb.Select(ref reader, Query, (Byte)CIPRemoteConstants.SQLStatus.Available) == TorvoLinReturnCode.General.Default.OK)
					{
						toRet = new List<int>();
						while (reader.Read())
						{
							toRet.Add(reader.GetInt32(0));
						}

					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (reader != null)
                    {
						reader.Close();
                        reader = null;
                    }

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
			}

			return toRet;
		}

		/// <summary>
		/// Methode qui permet de recuperer le Guid d'un PlaylistItem en fonction de son ID
		/// </summary>
		/// <param name="_ID"></param>
		/// <returns></returns>
		static public System.Guid GetGuidByID(int _ID)
		{
			Object helpObj = null;
			// Guid.Empty is returned for an ID of zero or less, when no available row matches, or
			// when the query fails.
			System.Guid toRet = System.Guid.Empty;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

			try
			{
				if (_ID > 0)
				{
					ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetGuidByID", m_LogType);
					if (ipRemoteDb.Scalar(ref helpObj, "SELECT Guid FROM PlaylistItem WHERE ID = @1 AND SQLStatus = @2", _ID, (Byte)CIPRemoteConstants.SQLStatus.Available) == TorvoLinReturnCode.General.Default.OK && helpObj != null && helpObj != System.DBNull.Value)
					{
						toRet = new System.Guid(helpObj.ToString());
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
			}

			return toRet;
		}

		/// <summary>
		/// Methode qui permet de recuperer le Guid d'un PlaylistItem en fonction de son numero de playlist et du numero de serie du LSM
		/// </summary>
		/// <param name="_PlaylistNum"></param>
		/// <param name="_SerialNum"></param>
		/// <returns></returns>
		static public System.Guid GetGuidByID(int _PlaylistNum, int _SerialNum)
		{
			Object helpObj = null;
			// An overload keyed on the LSM pair: playlist number 0 is accepted, but the serial
			// number must be positive. The first available match's Guid is returned, or
			// Guid.Empty.
			System.Guid toRet = System.Guid.Empty;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

			try
			{
				if (_PlaylistNum >= 0 && _SerialNum > 0)
				{
					ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetGuidByID", m_LogType);
					if (ipRemoteDb.Scalar(ref helpObj, "SELECT Guid FROM PlaylistItem WHERE LsmSerialNum = @1 AND LsmPLaylistNum = @2 AND SQLStatus = @3", _SerialNum, _PlaylistNum, (Byte)CIPRemoteConstants.SQLStatus.Available) == TorvoLinReturnCode.General.Default.OK && helpObj != null && helpObj != System.DBNull.Value)
					{
						toRet = new System.Guid(helpObj.ToString());
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
			}

			return toRet;
		}

		/// <summary>
		/// Methode qui permet de recuperer les PlaylistItem qui correspondent au critere de recherche (VarID)
		/// </summary>
		/// <param name="_VarID"></param>
		/// <returns></returns>
		static public List<Int32> GetIDByVarID(String _VarID)
		{
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			SqlDataReader reader = null;
			// Returns an empty list when nothing matches. It stays null only if opening the
			// connection throws, since the list is created after that.
			List<Int32> toRet = null;
			string Query = string.Empty;

			try
			{
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetIDByVarID", m_LogType);
				toRet = new List<int>();
				Query = "SELECT ID FROM PlaylistItem WHERE VarID = @1 AND SQLStatus = @2";
				if (ipRemoteDb.Select(ref reader, Query, _VarID, (Byte)CIPRemoteConstants.SQLStatus.Available) == TorvoLinReturnCode.General.Default.OK)
				{
					while (reader.Read())
					{
						if (!reader.IsDBNull(0))
						{
							toRet.Add((Int32)reader[0]);
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (reader != null)
					{
						reader.Close();
						reader = null;
					}

					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
			}

			return toRet;
		}

		/// <summary>
		/// Methode qui permet de connaitre le VarID d'une Playlist en fonction de son ID
		/// </summary>
		/// <param name="_ID"></param>
		/// <returns></returns>
		static public String GetVarIDByID(int _ID)
		{
			Object helpObject = null;
			// An empty string is returned for a non-positive ID or when no available row matches.
			String toRet = string.Empty;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

			try
			{
				if (_ID > 0)
				{
					ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetVarIDByID", m_LogType);
					if (ipRemoteDb.Scalar(ref helpObject, "SELECT VarID FROM PlaylistItem WHERE ID = @1 AND SQLStatus = @2", _ID, (Byte)CIPRemoteConstants.SQLStatus.Available) == TorvoLinReturnCode.General.Default.OK && helpObject != System.DBNull.Value)
					{
						toRet = helpObject.ToString();
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
			}

			return toRet;
		}

		/// <summary>
		/// Methode qui permet de recuperer le PlaylistItem qui correspond au numero de serie du LSM et au numero de playlist
		/// </summary>
		/// <param name="LsmSerialNum"></param>
		/// <param name="PlaylistLsmNum"></param>
		/// <param name="_SetWasChanged"></param>
		/// <returns></returns>
		static public PlaylistItem GetPlaylistFromLsmAndNum(Int32 LsmSerialNum, Int32 PlaylistLsmNum, bool _SetWasChanged)
		{
			// Returns a new empty PlaylistItem, not null, when nothing matches. The query has no
			// SQLStatus filter, so a row in any state can be returned, and only the first row is
			// used.
			PlaylistItem toRet = null;
			List<PlaylistItem> helpList = null;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			string Query = string.Empty;

			// There is no catch block, so database exceptions reach the caller after finally has
			// destroyed the connection.
			try
			{
				helpList = new List<PlaylistItem>();
				toRet = new PlaylistItem();
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetPlaylistFromLsmAndNum", m_LogType);
				Query = "SELECT * FROM PlaylistItem WHERE LsmSerialNum = @1 AND LsmPlaylistNum = @2";
				if (toRet.SelectFromDB<PlaylistItem>(ipRemoteDb, Query, new Object[]{LsmSerialNum, PlaylistLsmNum}, _SetWasChanged, out helpList) == TorvoLinReturnCode.General.Default.OK && helpList != null && helpList.Count > 0)
				{
					toRet = helpList[0];
				}
			}
			finally
			{
				try
				{
					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
			}

			return toRet;
		}


		/// <summary>
		/// Methode qui permet de recuperer le PlaylistItem en cours de deplacement vers la corbeille qui correspond au numero de serie du LSM et au numero de playlist
		/// </summary>
		/// <param name="LsmSerialNum"></param>
		/// <param name="PlaylistLsmNum"></param>
		/// <param name="_SetWasChanged"></param>
		/// <returns></returns>
		static public PlaylistItem GetPlaylistFromLsmAndNumAndMovingSqlStatus(Int32 LsmSerialNum, Int32 PlaylistLsmNum, bool _SetWasChanged)
		{
			// Like GetPlaylistFromLsmAndNum, but limited to rows in MovingToTrash status. It
			// returns a new empty PlaylistItem when none match, and exceptions reach the caller.
			PlaylistItem toRet = null;
			List<PlaylistItem> helpList = null;
			CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
			string Query = string.Empty;

			try
			{
				helpList = new List<PlaylistItem>();
				toRet = new PlaylistItem();
				ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetPlaylistFromLsmAndNum", m_LogType);
				Query = "SELECT * FROM PlaylistItem WHERE LsmSerialNum = @1 AND LsmPlaylistNum = @2 AND SQLStatus = @3";
				// The playlist number is passed as a Byte and the status as the enum value itself.
				if (toRet.SelectFromDB<PlaylistItem>(ipRemoteDb, Query, new Object[] { LsmSerialNum, (Byte)PlaylistLsmNum, CIPRemoteConstants.SQLStatus.MovingToTrash }, _SetWasChanged, out helpList) == TorvoLinReturnCode.General.Default.OK && helpList != null && helpList.Count > 0)
				{
					toRet = helpList[0];
				}
			}
			finally
			{
				try
				{
					if (ipRemoteDb != null)
					{
						ipRemoteDb.Destroy();
						ipRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
			}

			return toRet;
		}
        #endregion

    }
}
