/*
 * Holds one block of setup values as DataPrimitif wrappers and converts them to and from a compact
 * byte stream whose content is chosen by a 64-bit field selector. ToByte walks the selector bits
 * from position 63 down to 2 in a fixed order. For each raised bit it appends the field as one
 * byte (bool and byte fields) or as the output of the Int16 converter. FromByte reads eight
 * selector bytes, consumes the payload in that same order and returns the position just past it.
 * The stream carries no tags or lengths, so both methods and the FIELD_SELECTOR_POS_V1 constants
 * must stay in step; the binding tables and table name are static and shared by every instance.
 */
using System;
using System.Collections.Generic;
using static RenlaNix.CManageBitmap;
using static RenlaNix.CConvert;

namespace IpdDataObject {
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	
	/// <summary>
	/// Serializable setup record built on DataObjectBase. All wire layout lives in ToByte, FromByte
	/// and the nested selector positions, and the typed Equals is handed to the object overload.
	/// </summary>
	[Serializable]
	public class SetupLSMBasics : DataObjectBase, IEquatable<SetupLSMBasics> {
		
		#region ATTRIBUTS
		
		/// <summary>
		/// Size of the Cam array. ToByte and FromByte index Cam[0] to Cam[5] directly against
		/// cam1..cam6, so changing this count also needs new selector positions and new branches in
		/// both methods.
		/// </summary>
		public const int NB_CAM = 6 ;
		/// <summary>
		/// Size of the Color array, tied one to one to the color1..color3 selector positions used
		/// by index 0..2 in both serialization methods.
		/// </summary>
		public const int NB_COLOR = 3 ;
		/// <summary>
		/// Size of the Custom array, tied to custom1..custom3 in the same way as the colours.
		/// </summary>
		public const int NB_CUSTOM = 3 ;
		
		/// <summary>
		/// Static storage behind the PropertiesBinding override: one dictionary for every instance,
		/// null until some code assigns it. A set through any instance replaces it for all of them.
		/// </summary>
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null ;
		/// <summary>
		/// The override is an instance member but reads and writes the static field, so instances
		/// cannot hold different bindings.
		/// </summary>
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding {
			get {
				return s_PropertiesBinding ;
			}
			set {
				s_PropertiesBinding = value ;
			}
		}
		/// <summary>
		/// Same sharing rule as s_PropertiesBinding: one static table for all instances, null until
		/// assigned.
		/// </summary>
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null ;
		internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding {
			get {
				return s_DBPropertiesBinding ;
			}
			set {
				s_DBPropertiesBinding = value ;
			}
		}
		
		/// <summary>
		/// Shared table name. It starts as an empty string, and a set on one instance is seen by
		/// all, as with the bindings.
		/// </summary>
		private static string s_TableName = "" ;
		public override string TableName {
			get {
				return s_TableName ;
			}
			set {
				s_TableName = value ;
			}
		}
		
		#region VBLES
		
		/// <summary>
		/// Each field below pairs a read-only property with a protected backing wrapper created
		/// inline, so a new object never exposes a null scalar wrapper. The property hands back the
		/// wrapper itself, so callers change the value in place rather than swapping the wrapper.
		/// The trailing comments keep the names each field was mapped from. StandardVideo goes on
		/// the wire as one raw byte.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<byte>		StandardVideo		{ get { return m_StandardVideo ; } }			protected DataPrimitif<byte> m_StandardVideo = new DataPrimitif<byte>() ;// std_vid
		/// <summary>
		/// Six camera flags, one wrapper per slot. The array is created here holding nulls and
		/// filled by the constructor. Each slot has its own selector bit: cam1 for index 0 through
		/// cam6 for index 5.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<bool>[]		Cam					{ get { return m_Cam ; } }					protected DataPrimitif<bool>[] m_Cam = new DataPrimitif<bool>[NB_CAM] ;// cam[dev_dat.max_cam]
		/// <summary>
		/// One-byte flag on the wire, sent right after the six camera slots.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<bool>		RemoteCam			{ get { return m_RemoteCam ; } }			protected DataPrimitif<bool> m_RemoteCam = new DataPrimitif<bool>() ;// remoteCam
		/// <summary>
		/// Int16 settings such as this one are read back by FromByte from exactly two bytes.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<short>		Maj_Clip			{ get { return m_Maj_Clip ; } }				protected DataPrimitif<short> m_Maj_Clip = new DataPrimitif<short>() ;// maj_Clip
		[FieldDBName]
		public DataPrimitif<short>		Clip_MakeOnRemTrains{ get { return m_Clip_MakeOnRemTrains ; } }	protected DataPrimitif<short> m_Clip_MakeOnRemTrains = new DataPrimitif<short>() ;// jpg_Source ClipMakeOnRemTrains
		/// <summary>
		/// Int16 value at selector position 54, written after Maj_Clip and before PgmSpd.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<short>		Preroll				{ get { return m_Preroll ; } }				protected DataPrimitif<short> m_Preroll = new DataPrimitif<short>() ;// preroll
		[FieldDBName]
		public DataPrimitif<short>		PgmSpd				{ get { return m_PgmSpd ; } }				protected DataPrimitif<short> m_PgmSpd = new DataPrimitif<short>() ;// pgmSpd
		[FieldDBName]
		public DataPrimitif<short>		FastJog				{ get { return m_FastJog ; } }				protected DataPrimitif<short> m_FastJog = new DataPrimitif<short>() ;// jogspeed
		/// <summary>
		/// Boolean settings travel as one byte. Convert.ToByte gives 1 or 0 on write, and
		/// Convert.ToBoolean treats any non-zero byte as true on read. A stored 2 therefore comes
		/// back as true and is written out again as 1.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<bool>		CopyClip			{ get { return m_CopyClip ; } }				protected DataPrimitif<bool> m_CopyClip = new DataPrimitif<bool>() ;// copyClip
		[FieldDBName]
		public DataPrimitif<short>		PostRoll			{ get { return m_PostRoll ; } }				protected DataPrimitif<short> m_PostRoll = new DataPrimitif<short>() ;// postroll
		[FieldDBName]
		public DataPrimitif<bool>		ClipAutoSearch		{ get { return m_ClipAutoSearch ; } }		protected DataPrimitif<bool> m_ClipAutoSearch = new DataPrimitif<bool>() ;// jpg_AutoSearchMounter AutoSearch Clip
		[FieldDBName]
		public DataPrimitif<bool>		ClipEditByNetwork	{ get { return m_ClipEditByNetwork ; } }	protected DataPrimitif<bool> m_ClipEditByNetwork = new DataPrimitif<bool>() ;// jpg_ClipEditByNetwork remoteSearch Clip
		[FieldDBName]
		public DataPrimitif<bool>		Loop				{ get { return m_Loop ; } }					protected DataPrimitif<bool> m_Loop = new DataPrimitif<bool>() ;// MR_CP
		[FieldDBName]
		public DataPrimitif<bool>		PLst				{ get { return m_PLst ; } }					protected DataPrimitif<bool> m_PLst = new DataPrimitif<bool>() ;// PLst
		/// <summary>
		/// Byte field sent raw, so every value from 0 to 255 survives a round trip unchanged,
		/// unlike the bool fields.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<byte>		PlstAutoFill		{ get { return m_PlstAutoFill ; } }			protected DataPrimitif<byte> m_PlstAutoFill = new DataPrimitif<byte>() ;// jpg_PlstAutoFill PlstAutoFill
		/// <summary>
		/// Int16 value at position 44, separate from Preroll at position 54; the two are encoded
		/// independently.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<short>		Preroal				{ get { return m_Preroal ; } }				protected DataPrimitif<short> m_Preroal = new DataPrimitif<short>() ;// preroal
		[FieldDBName]
		public DataPrimitif<short>		Fx					{ get { return m_Fx ; } }					protected DataPrimitif<short> m_Fx = new DataPrimitif<short>() ;// fx
		[FieldDBName]
		public DataPrimitif<short>		FxAudio				{ get { return m_FxAudio ; } }				protected DataPrimitif<short> m_FxAudio = new DataPrimitif<short>() ;// fxAudio
		[FieldDBName]
		public DataPrimitif<bool>		AudioOsd			{ get { return m_AudioOsd ; } }				protected DataPrimitif<bool> m_AudioOsd = new DataPrimitif<bool>() ;// audioOsd
		[FieldDBName]
		public DataPrimitif<short>		AudioMeters			{ get { return m_AudioMeters ; } }			protected DataPrimitif<short> m_AudioMeters = new DataPrimitif<short>() ;// audioMeters
		[FieldDBName]
		public DataPrimitif<bool>		CuePointOSD			{ get { return m_CuePointOSD ; } }			protected DataPrimitif<bool> m_CuePointOSD = new DataPrimitif<bool>() ;// cuePointOSD
		/// <summary>
		/// Raw byte on the wire, position 38.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<byte>		Wipe				{ get { return m_Wipe ; } }					protected DataPrimitif<byte> m_Wipe = new DataPrimitif<byte>() ;// wipe
		[FieldDBName]
		public DataPrimitif<bool>		AudioSlowMotion		{ get { return m_AudioSlowMotion ; } }		protected DataPrimitif<bool> m_AudioSlowMotion = new DataPrimitif<bool>() ;// audioSlowMotion
		[FieldDBName]
		public DataPrimitif<bool>		LoadPlst			{ get { return m_LoadPlst ; } }				protected DataPrimitif<bool> m_LoadPlst = new DataPrimitif<bool>() ;// loadPlst
		[FieldDBName]
		public DataPrimitif<short>		PLstSpd				{ get { return m_PLstSpd ; } }				protected DataPrimitif<short> m_PLstSpd = new DataPrimitif<short>() ;// pLstSpd
		/// <summary>
		/// Int16 value at position 34, written between PLstSpd and Gnlk.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<short>		DurClip				{ get { return m_DurClip ; } }				protected DataPrimitif<short> m_DurClip = new DataPrimitif<short>() ;// jpg_DurClip DurClip
		[FieldDBName]
		public DataPrimitif<bool>		Gnlk				{ get { return m_Gnlk ; } }					protected DataPrimitif<bool> m_Gnlk = new DataPrimitif<bool>() ;// jpg_ChildLock Child Lock
		[FieldDBName]
		public DataPrimitif<bool>		NetCopyStatus		{ get { return m_NetCopyStatus ; } }		protected DataPrimitif<bool> m_NetCopyStatus = new DataPrimitif<bool>() ;// jpg_NetCopyStatus
		[FieldDBName]
		public DataPrimitif<short>		KeySpeed			{ get { return m_KeySpeed ; } }				protected DataPrimitif<short> m_KeySpeed = new DataPrimitif<short>() ;// keySpeed
		[FieldDBName]
		public DataPrimitif<bool>		AutoDrive			{ get { return m_AutoDrive ; } }			protected DataPrimitif<bool> m_AutoDrive = new DataPrimitif<bool>() ;// autoDrive
		[FieldDBName]
		public DataPrimitif<short>		Cursor				{ get { return m_Cursor ; } }				protected DataPrimitif<short> m_Cursor = new DataPrimitif<short>() ;// cursor
		/// <summary>
		/// Three colour entries, filled by the constructor. color1..color3 select indexes 0..2, and
		/// each entry is an Int16 on the wire.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<short>[]	Color				{ get { return m_Color ; } }				protected DataPrimitif<short>[] m_Color = new DataPrimitif<short>[NB_COLOR] ;// color[MENU_DATA_MAX_RECORD_PAGE]
		/// <summary>
		/// Three custom entries, filled by the constructor and selected by custom1..custom3. They
		/// are sent right after the colours, each as an Int16.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<short>[]	Custom				{ get { return m_Custom ; } }				protected DataPrimitif<short>[] m_Custom = new DataPrimitif<short>[NB_CUSTOM] ;// custom[MENU_DATA_MAX_RECORD_PAGE]
		/// <summary>
		/// Int16 value at position 23; it follows the three custom entries in the stream.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<short>		Cue					{ get { return m_Cue ; } }					protected DataPrimitif<short> m_Cue = new DataPrimitif<short>() ;// cue
		[FieldDBName]
		public DataPrimitif<short>		Range				{ get { return m_Range ; } }				protected DataPrimitif<short> m_Range = new DataPrimitif<short>() ;// range
		[FieldDBName]
		public DataPrimitif<bool>		Engage				{ get { return m_Engage ; } }				protected DataPrimitif<bool> m_Engage = new DataPrimitif<bool>() ;// engage
		[FieldDBName]
		public DataPrimitif<bool>		CamToggle			{ get { return m_CamToggle ; } }			protected DataPrimitif<bool> m_CamToggle = new DataPrimitif<bool>() ;// camToggle
		/// <summary>
		/// User1 to User3 are raw bytes at positions 19, 18 and 17, written one after another when
		/// their bits are raised.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<byte>		User1				{ get { return m_User1 ; } }				protected DataPrimitif<byte> m_User1 = new DataPrimitif<byte>() ;// user1
		[FieldDBName]
		public DataPrimitif<byte>		User2				{ get { return m_User2 ; } }				protected DataPrimitif<byte> m_User2 = new DataPrimitif<byte>() ;// user2
		[FieldDBName]
		public DataPrimitif<byte>		User3				{ get { return m_User3 ; } }				protected DataPrimitif<byte> m_User3 = new DataPrimitif<byte>() ;// user3
		[FieldDBName]
		public DataPrimitif<bool>		PtDev_Tablet		{ get { return m_PtDev_Tablet ; } }			protected DataPrimitif<bool> m_PtDev_Tablet = new DataPrimitif<bool>() ;// ptDev_Tablet
		[FieldDBName]
		public DataPrimitif<short>		FxTransition		{ get { return m_FxTransition ; } }			protected DataPrimitif<short> m_FxTransition = new DataPrimitif<short>() ;// fxTransition
		[FieldDBName]
		public DataPrimitif<short>		EffectDurForTake	{ get { return m_EffectDurForTake ; } }		protected DataPrimitif<short> m_EffectDurForTake = new DataPrimitif<short>() ;// effectDurForTake
		/// <summary>
		/// One-byte flag at position 13.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<bool>		Disk				{ get { return m_Disk ; } }					protected DataPrimitif<bool> m_Disk = new DataPrimitif<bool>() ;// disk
		[FieldDBName]
		public DataPrimitif<short>		OutPoint			{ get { return m_OutPoint ; } }				protected DataPrimitif<short> m_OutPoint = new DataPrimitif<short>() ;// outPoint
		[FieldDBName]
		public DataPrimitif<short>		LipSync				{ get { return m_LipSync ; } }				protected DataPrimitif<short> m_LipSync = new DataPrimitif<short>() ;// lipSync
		[FieldDBName]
		public DataPrimitif<bool>		Network				{ get { return m_Network ; } }				protected DataPrimitif<bool> m_Network = new DataPrimitif<bool>() ;// network
		/// <summary>
		/// Int16 value at position 9.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<short>		LockPage			{ get { return m_LockPage ; } }				protected DataPrimitif<short> m_LockPage = new DataPrimitif<short>() ;// unlockCountDown lockPage
		/// <summary>
		/// ConfirmDelete is a byte rather than a flag, so it is written raw and any value 0 to 255
		/// survives. ConfirmDelete_Plst beside it is a bool and collapses to 0 or 1.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<byte>		ConfirmDelete		{ get { return m_ConfirmDelete ; } }		protected DataPrimitif<byte> m_ConfirmDelete = new DataPrimitif<byte>() ;// confirmDelete_Clip
		[FieldDBName]
		public DataPrimitif<bool>		ConfirmDelete_Plst	{ get { return m_ConfirmDelete_Plst ; } }	protected DataPrimitif<bool> m_ConfirmDelete_Plst = new DataPrimitif<bool>() ;// confirmDelete_Plst
		/// <summary>
		/// Int16 value at position 6.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<short>		AutoRecOnLive		{ get { return m_AutoRecOnLive ; } }		protected DataPrimitif<short> m_AutoRecOnLive = new DataPrimitif<short>() ;// AutoRecOnLiveValue
		/// <summary>
		/// Int16 value at position 5, separate from the Loop flag at position 47.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<short>		LoopMode			{ get { return m_LoopMode ; } }				protected DataPrimitif<short> m_LoopMode = new DataPrimitif<short>() ;// MR_CP_Value
		[FieldDBName]
		public DataPrimitif<bool>		SwapPointManual		{ get { return m_SwapPointManual ; } }		protected DataPrimitif<bool> m_SwapPointManual = new DataPrimitif<bool>() ;// swapPoints_activated
		/// <summary>
		/// Raw byte at position 3.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<byte>		AuxClipOutput		{ get { return m_AuxClipOutput ; } }		protected DataPrimitif<byte> m_AuxClipOutput = new DataPrimitif<byte>() ;// jpg_AuxClipOutput_Value
		/// <summary>
		/// Last field in the stream, at position 2, sent as a one-byte flag.
		/// </summary>
		[FieldDBName]
		public DataPrimitif<bool>		SplitAudioValid		{ get { return m_SplitAudioValid ; } }		protected DataPrimitif<bool> m_SplitAudioValid = new DataPrimitif<bool>() ;// jpg_SplitAudioValid_Value
		
		#endregion
		
		#endregion ATTRIBUTS
		
		#region CONSTRUCTEURS
		
		/// <summary>
		/// Passes a name and two numbers to DataObjectBase, then gives each array slot its own
		/// wrapper. Without these loops the slots stay null, and the first Cam, Color or Custom
		/// access in ToByte or FromByte would throw. Both methods catch that exception, log it and
		/// lose the rest of the data.
		/// </summary>
		public SetupLSMBasics() : base ("SetupLSMBasics", 8, 0) {
			for (int i=0 ; i<m_Cam.Length ; i++) {
				m_Cam[i] = new DataPrimitif<bool>() ;
			}
			// Each colour slot gets a distinct wrapper; sharing one instance would make all three
			// entries change together.
			for (int i=0 ; i<m_Color.Length ; i++) {
				m_Color[i] = new DataPrimitif<short>() ;
			}
			// The same filling for the three custom slots, sized from NB_CUSTOM through the array
			// length.
			for (int i=0 ; i<m_Custom.Length ; i++) {
				m_Custom[i] = new DataPrimitif<short>() ;
			}
		}
		#endregion
		
		#region SERIALISATION
		/// <summary>
		/// Builds the payload for the fields whose selector bit is raised, in descending bit order
		/// from 63 to 2. Only field bytes are appended here; the eight selector bytes that FromByte
		/// reads first are not added by this method. Example: if only standardVideo (63) and
		/// maj_Clip (55) are raised, the result is the StandardVideo byte followed by the
		/// converter's bytes for Maj_Clip, with nothing marking where one ends.
		/// </summary>
		public override byte[] ToByte() {
			List<byte> bytes = new List<byte>();
			try {
				// Copy of the selector with the byte order reversed: FieldSelector[7] becomes
				// element 0 and FieldSelector[0] becomes element 7. The bit tests below are made
				// on this copy, and FieldSelector itself is only read.
				Byte[] bitMapCompare = new Byte[8];
				bitMapCompare[0] = FieldSelector[7];
				bitMapCompare[1] = FieldSelector[6];
				bitMapCompare[2] = FieldSelector[5];
				bitMapCompare[3] = FieldSelector[4];
				bitMapCompare[4] = FieldSelector[3];
				bitMapCompare[5] = FieldSelector[2];
				bitMapCompare[6] = FieldSelector[1];
				bitMapCompare[7] = FieldSelector[0];
				
				// The order of these tests is the wire order. FromByte reads in the same sequence
				// with no markers, so moving, inserting or removing a branch here without the
				// matching change there shifts every later field. A cleared bit adds nothing, so a
				// selector with no bits raised yields an empty array.
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.standardVideo, bitMapCompare))		// std_vid
					bytes.Add((byte)StandardVideo);
				// Each camera slot has its own bit, so any subset of the six can be sent. A slot
				// whose bit is down takes no space, and every later field moves up by one byte.
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.cam1, bitMapCompare))					// cam[dev_dat.max_cam]
					bytes.Add(Convert.ToByte((bool)Cam[0]));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.cam2, bitMapCompare))
					bytes.Add(Convert.ToByte((bool)Cam[1]));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.cam3, bitMapCompare))
					bytes.Add(Convert.ToByte((bool)Cam[2]));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.cam4, bitMapCompare))
					bytes.Add(Convert.ToByte((bool)Cam[3]));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.cam5, bitMapCompare))
					bytes.Add(Convert.ToByte((bool)Cam[4]));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.cam6, bitMapCompare))
					bytes.Add(Convert.ToByte((bool)Cam[5]));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.remoteCam, bitMapCompare))			// remoteCam
					bytes.Add(Convert.ToByte((bool)RemoteCam));
				// Int16 fields are expanded by Converter.Int16ToByteArray, and every byte it
				// returns is appended. FromByte takes exactly two bytes per such field, so the
				// converter's output must stay two bytes long for the stream to remain aligned.
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.maj_Clip, bitMapCompare)) {			// maj_Clip
					foreach ( byte b in Converter.Int16ToByteArray((Int16)Maj_Clip) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.preroll, bitMapCompare)) {			// preroll
					foreach ( byte b in Converter.Int16ToByteArray((Int16)Preroll) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmSpd, bitMapCompare)) {				// pgmSpd
					foreach ( byte b in Converter.Int16ToByteArray((Int16)PgmSpd) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.fastJog, bitMapCompare)) {			// jogspeed
					foreach ( byte b in Converter.Int16ToByteArray((Int16)FastJog) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.copyClip, bitMapCompare))				// copyClip
					bytes.Add(Convert.ToByte((bool)CopyClip));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.postRoll, bitMapCompare)) {			// postroll
					foreach ( byte b in Converter.Int16ToByteArray((Int16)PostRoll) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.clipAutoSearch, bitMapCompare))		// jpg_AutoSearchMounter AutoSearch Clip
					bytes.Add(Convert.ToByte((bool)ClipAutoSearch));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.clipEditByNetwork, bitMapCompare))	// jpg_ClipEditByNetwork remoteSearch Clip
					bytes.Add(Convert.ToByte((bool)ClipEditByNetwork));
				// The Loop flag is sent here at position 47, far ahead of its LoopMode value at
				// position 5.
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.loop, bitMapCompare))					// MR_CP
					bytes.Add(Convert.ToByte((bool)Loop));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pLst, bitMapCompare))					// PLst
					bytes.Add(Convert.ToByte((bool)PLst));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.plstAutoFill, bitMapCompare))			// jpg_PlstAutoFill PlstAutoFill
					bytes.Add((byte)PlstAutoFill);
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.preroal, bitMapCompare)) {			// preroal
					foreach ( byte b in Converter.Int16ToByteArray((Int16)Preroal) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.fx, bitMapCompare)) {					// fx
					foreach ( byte b in Converter.Int16ToByteArray((Int16)Fx) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.fxAudio, bitMapCompare)) {			// fxAudio
					foreach ( byte b in Converter.Int16ToByteArray((Int16)FxAudio) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.audioOsd, bitMapCompare))				// audioOsd
					bytes.Add(Convert.ToByte((bool)AudioOsd));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.audioMeters, bitMapCompare)) {		// audioMeters
					foreach ( byte b in Converter.Int16ToByteArray((Int16)AudioMeters) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.cuePointOSD, bitMapCompare))			// cuePointOSD
					bytes.Add(Convert.ToByte((bool)CuePointOSD));
				// Byte fields are cast straight to one byte through the wrapper's conversion and
				// appended unchanged.
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.wipe, bitMapCompare))					// wipe
					bytes.Add((byte)Wipe);
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.audioSlowMotion, bitMapCompare))		// audioSlowMotion
					bytes.Add(Convert.ToByte((bool)AudioSlowMotion));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.loadPlst, bitMapCompare))				// loadPlst
					bytes.Add(Convert.ToByte((bool)LoadPlst));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pLstSpd, bitMapCompare)) {			// pLstSpd
					foreach ( byte b in Converter.Int16ToByteArray((Int16)PLstSpd) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.durClip, bitMapCompare)) {			// jpg_DurClip DurClip
					foreach ( byte b in Converter.Int16ToByteArray((Int16)DurClip) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gnlk, bitMapCompare))					// jpg_ChildLock Child Lock
					bytes.Add(Convert.ToByte((bool)Gnlk));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.keySpeed, bitMapCompare)) {			// keySpeed
					foreach ( byte b in Converter.Int16ToByteArray((Int16)KeySpeed) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.autoDrive, bitMapCompare))			// autoDrive
					bytes.Add(Convert.ToByte((bool)AutoDrive));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.cursor, bitMapCompare)) {				// cursor
					foreach ( byte b in Converter.Int16ToByteArray((Int16)Cursor) )
						bytes.Add(b) ;
				}
				// The three colour entries and then the three custom entries are sent index by
				// index, each gated by its own bit. This lets any subset go out, in ascending
				// index order.
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.color1, bitMapCompare)) {				// color[MENU_DATA_MAX_RECORD_PAGE]
					foreach ( byte b in Converter.Int16ToByteArray((Int16)Color[0]) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.color2, bitMapCompare)) {
					foreach ( byte b in Converter.Int16ToByteArray((Int16)Color[1]) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.color3, bitMapCompare)) {
					foreach ( byte b in Converter.Int16ToByteArray((Int16)Color[2]) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.custom1, bitMapCompare)) {			// custom[MENU_DATA_MAX_RECORD_PAGE]
					foreach ( byte b in Converter.Int16ToByteArray((Int16)Custom[0]) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.custom2, bitMapCompare)) {
					foreach ( byte b in Converter.Int16ToByteArray((Int16)Custom[1]) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.custom3, bitMapCompare)) {
					foreach ( byte b in Converter.Int16ToByteArray((Int16)Custom[2]) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.cue, bitMapCompare)) {				// cue
					foreach ( byte b in Converter.Int16ToByteArray((Int16)Cue) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.range, bitMapCompare)) {				// range
					foreach ( byte b in Converter.Int16ToByteArray((Int16)Range) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.engage, bitMapCompare))				// engage
					bytes.Add(Convert.ToByte((bool)Engage));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.camToggle, bitMapCompare))			// camToggle
					bytes.Add(Convert.ToByte((bool)CamToggle));
				// The three user bytes follow engage and camToggle, one byte each.
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.user1, bitMapCompare))				// user1
					bytes.Add((byte)User1);
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.user2, bitMapCompare))				// user2
					bytes.Add((byte)User2);
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.user3, bitMapCompare))				// user3
					bytes.Add((byte)User3);
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.ptDev_Tablet, bitMapCompare))			// ptDev_Tablet
					bytes.Add(Convert.ToByte((bool)PtDev_Tablet));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.fxTransition, bitMapCompare)) {		// fxTransition
					foreach ( byte b in Converter.Int16ToByteArray((Int16)FxTransition) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.effectDurForTake, bitMapCompare)) {	// effectDurForTake
					foreach ( byte b in Converter.Int16ToByteArray((Int16)EffectDurForTake) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.disk, bitMapCompare))					// disk
					bytes.Add(Convert.ToByte((bool)Disk));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.outPoint, bitMapCompare)) {			// outPoint
					foreach ( byte b in Converter.Int16ToByteArray((Int16)OutPoint) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.lipSync, bitMapCompare)) {			// lipSync
					foreach ( byte b in Converter.Int16ToByteArray((Int16)LipSync) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.network, bitMapCompare))				// network
					bytes.Add(Convert.ToByte((bool)Network));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.lockPage, bitMapCompare)) {			// unlockCountDown lockPage
					foreach ( byte b in Converter.Int16ToByteArray((Int16)LockPage) )
						bytes.Add(b) ;
				}
				// Sent raw, unlike the bool right after it, so FromByte must read it back as a
				// plain byte.
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.confirmDelete, bitMapCompare))		// confirmDelete_Clip
					bytes.Add((byte)ConfirmDelete);
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.confirmDelete_Plst, bitMapCompare))	// confirmDelete_Plst
					bytes.Add(Convert.ToByte((bool)ConfirmDelete_Plst));
				// Int16 value. It and LoopMode are the last two-byte fields in the stream.
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.autoRecOnLive, bitMapCompare)) {		// AutoRecOnLiveValue
					foreach ( byte b in Converter.Int16ToByteArray((Int16)AutoRecOnLive) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.loopMode, bitMapCompare)) {			// MR_CP_Value
					foreach ( byte b in Converter.Int16ToByteArray((Int16)LoopMode) )
						bytes.Add(b) ;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.swapPointManual, bitMapCompare))		// swapPoints_activated
					bytes.Add(Convert.ToByte((bool)SwapPointManual));
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.auxClipOutput, bitMapCompare))		// jpg_AuxClipOutput_Value
					bytes.Add((byte)AuxClipOutput);
				// Last branch; nothing is written for positions 1 and 0.
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.splitAudioValid, bitMapCompare))		// jpg_SplitAudioValid_Value
					bytes.Add(Convert.ToByte((bool)SplitAudioValid));
			}
			catch (Exception e) {
				// Any exception is logged, and the bytes gathered up to that point are still
				// returned. A failure midway therefore gives a shorter array rather than an
				// exception to the caller.
				global::Log.CLog.Log.AddException( m_LogType, e ) ;
			}
			return bytes.ToArray() ;
		}
		
		/// <summary>
		/// Convenience overload that decodes from index 0. For a buffer holding one record, the
		/// returned index equals the number of bytes used.
		/// </summary>
		public override int FromByte( params byte[] _ByteData) {
			return FromByte( 0 , _ByteData) ;
		}
		
		/// <summary>
		/// Reads eight selector bytes at _StartCounterSource, then each selected field in the order
		/// ToByte writes them. It returns the index just past the last byte read, so a caller can
		/// go on with the next object in the same buffer. Example with start 10 and all 62 bits
		/// raised: 8 selector bytes, 26 flag bytes, 8 raw bytes and 28 Int16 values of two bytes
		/// each make 98, so it returns 108.
		/// </summary>
		public override int FromByte( int _StartCounterSource , byte[] _ByteData) {
			int nextposition = _StartCounterSource ;
			try {
				// The selector is stored reversed: the first wire byte goes to FieldSelector[7]
				// and the eighth to FieldSelector[0]. This overwrites the object's selector before
				// any field is read, and the tests below check FieldSelector directly, not a
				// reversed copy.
				FieldSelector[0] = _ByteData[nextposition + 7];
				FieldSelector[1] = _ByteData[nextposition + 6];
				FieldSelector[2] = _ByteData[nextposition + 5];
				FieldSelector[3] = _ByteData[nextposition + 4];
				FieldSelector[4] = _ByteData[nextposition + 3];
				FieldSelector[5] = _ByteData[nextposition + 2];
				FieldSelector[6] = _ByteData[nextposition + 1];
				FieldSelector[7] = _ByteData[nextposition];
				
				// The payload starts eight bytes after the start index, just past the selector.
				nextposition+=8 ;
				
				// Each raised bit consumes exactly one byte for bool and byte fields, or two for
				// Int16 fields, and advances nextposition by that amount. A cleared bit consumes
				// nothing and leaves the field as it was, so fields absent from the stream keep
				// whatever the object already held.
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.standardVideo, FieldSelector)) {
					// ForceValue receives the raw byte with no range check, so 0 to 255 all load.
					StandardVideo.ForceValue = _ByteData[nextposition];
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.cam1, FieldSelector)) {
					// Any non-zero byte reads as true; only 0 gives false.
					Cam[0].ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.cam2, FieldSelector)) {
					Cam[1].ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.cam3, FieldSelector)) {
					Cam[2].ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.cam4, FieldSelector)) {
					Cam[3].ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.cam5, FieldSelector)) {
					Cam[4].ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.cam6, FieldSelector)) {
					Cam[5].ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.remoteCam, FieldSelector)) {
					// Single flag byte following the six camera slots; the position moves by one.
					RemoteCam.ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.maj_Clip, FieldSelector)) {
					// Two consecutive bytes are handed to Converter.ByteArrayToInt16, with the
					// earlier stream byte as element 0. How they combine into the value is up to
					// that converter, and ToByte relies on the matching Int16ToByteArray.
					Maj_Clip.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.preroll, FieldSelector)) {
					Preroll.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmSpd, FieldSelector)) {
					PgmSpd.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.fastJog, FieldSelector)) {
					FastJog.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.copyClip, FieldSelector)) {
					CopyClip.ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.postRoll, FieldSelector)) {
					PostRoll.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.clipAutoSearch, FieldSelector)) {
					ClipAutoSearch.ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.clipEditByNetwork, FieldSelector)) {
					ClipEditByNetwork.ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.loop, FieldSelector)) {
					Loop.ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pLst, FieldSelector)) {
					PLst.ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.plstAutoFill, FieldSelector)) {
					// Raw byte read for the byte-typed PlstAutoFill; no boolean conversion here.
					PlstAutoFill.ForceValue = _ByteData[nextposition];
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.preroal, FieldSelector)) {
					Preroal.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.fx, FieldSelector)) {
					Fx.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.fxAudio, FieldSelector)) {
					FxAudio.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.audioOsd, FieldSelector)) {
					AudioOsd.ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.audioMeters, FieldSelector)) {
					AudioMeters.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.cuePointOSD, FieldSelector)) {
					CuePointOSD.ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.wipe, FieldSelector)) {
					// Wipe is a byte field, so its value is taken as is.
					Wipe.ForceValue = _ByteData[nextposition];
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.audioSlowMotion, FieldSelector)) {
					AudioSlowMotion.ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.loadPlst, FieldSelector)) {
					LoadPlst.ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pLstSpd, FieldSelector)) {
					PLstSpd.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.durClip, FieldSelector)) {
					DurClip.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gnlk, FieldSelector)) {
					Gnlk.ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.keySpeed, FieldSelector)) {
					KeySpeed.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.autoDrive, FieldSelector)) {
					AutoDrive.ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.cursor, FieldSelector)) {
					Cursor.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.color1, FieldSelector)) {
					// Colour and custom entries are read index by index, two bytes each, in the
					// order ToByte writes them.
					Color[0].ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.color2, FieldSelector)) {
					Color[1].ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.color3, FieldSelector)) {
					Color[2].ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.custom1, FieldSelector)) {
					Custom[0].ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.custom2, FieldSelector)) {
					Custom[1].Value = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.custom3, FieldSelector)) {
					Custom[2].ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.cue, FieldSelector)) {
					Cue.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.range, FieldSelector)) {
					Range.Value = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.engage, FieldSelector)) {
					Engage.ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.camToggle, FieldSelector)) {
					CamToggle.ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.user1, FieldSelector)) {
					// User1 to User3 are taken as raw bytes, one position each.
					User1.ForceValue = _ByteData[nextposition];
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.user2, FieldSelector)) {
					User2.ForceValue = _ByteData[nextposition];
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.user3, FieldSelector)) {
					User3.ForceValue = _ByteData[nextposition];
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.ptDev_Tablet, FieldSelector)) {
					PtDev_Tablet.ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.fxTransition, FieldSelector)) {
					FxTransition.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.effectDurForTake, FieldSelector)) {
					EffectDurForTake.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.disk, FieldSelector)) {
					Disk.Value = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.outPoint, FieldSelector)) {
					OutPoint.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.lipSync, FieldSelector)) {
					LipSync.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.network, FieldSelector)) {
					Network.ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.lockPage, FieldSelector)) {
					LockPage.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.confirmDelete, FieldSelector)) {
					// Read as a raw byte to match ToByte, which writes ConfirmDelete without
					// boolean conversion.
					ConfirmDelete.ForceValue = _ByteData[nextposition];
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.confirmDelete_Plst, FieldSelector)) {
					ConfirmDelete_Plst.ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.autoRecOnLive, FieldSelector)) {
					AutoRecOnLive.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.loopMode, FieldSelector)) {
					LoopMode.ForceValue = Converter.ByteArrayToInt16(new byte[2]{_ByteData[nextposition], _ByteData[nextposition+1]});
					nextposition+=2;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.swapPointManual, FieldSelector)) {
					SwapPointManual.ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.auxClipOutput, FieldSelector)) {
					// Raw byte for AuxClipOutput, the last byte-typed field.
					AuxClipOutput.ForceValue = _ByteData[nextposition];
					nextposition++;
				}
				if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.splitAudioValid, FieldSelector)) {
					// Final field. After it, nextposition points at the first byte beyond this
					// record.
					SplitAudioValid.ForceValue = Convert.ToBoolean(_ByteData[nextposition]);
					nextposition++;
				}
			}
			catch (Exception e) {
				// A buffer that ends too early shows up as an exception on the first read past the
				// end. It is logged, and the position jumps to the array length, so a caller
				// looping over the buffer stops instead of reading the tail again. Fields decoded
				// before the failure keep their new values. Example: with a 5-byte array and start
				// 0, the first read (index 7) throws at once, nothing is changed and 5 is
				// returned.
				global::Log.CLog.Log.AddException( m_LogType, e ) ;
				nextposition = _ByteData.Length ;
			}
			// Either the index after the last consumed byte or, after a failure, the array length.
			return nextposition ;
		}
		#endregion
		
		/// <summary>
		/// The cast to object sends the call to the Equals(object) overload instead of back into
		/// this method, which would recurse without end. What counts as equal is whatever that
		/// overload compares.
		/// </summary>
		public bool Equals(SetupLSMBasics other) {
			return Equals((object)other) ;
		}
		
		/// <summary>
		/// Bit positions in the 64-bit selector, one per serialized field, from 63 for
		/// standardVideo down to 2 for splitAudioValid, 62 in all. This descending order is also
		/// the order in which ToByte and FromByte visit the fields. Positions 1 and 0 are not
		/// assigned to any field here.
		/// </summary>
		[Serializable]
		public class FIELD_SELECTOR_POS_V1 {
			/// <summary>
			/// Highest position and the first field on the wire. A new field needs an unused
			/// position and matching branches inserted at the same point in both ToByte and
			/// FromByte.
			/// </summary>
			public const int standardVideo		= 63;
			/// <summary>
			/// cam1 to cam6 occupy 62 down to 57 and map to Cam[0] through Cam[5].
			/// </summary>
			public const int cam1				= 62;
			public const int cam2				= 61;
			public const int cam3				= 60;
			public const int cam4				= 59;
			public const int cam5				= 58;
			public const int cam6				= 57;
			public const int remoteCam			= 56;
			public const int maj_Clip			= 55;
			public const int preroll			= 54;
			public const int pgmSpd				= 53;
			public const int fastJog			= 52;
			public const int copyClip			= 51;
			public const int postRoll			= 50;
			public const int clipAutoSearch		= 49;
			public const int clipEditByNetwork	= 48;
			public const int loop				= 47;
			public const int pLst				= 46;
			public const int plstAutoFill		= 45;
			public const int preroal			= 44;
			public const int fx					= 43;
			public const int fxAudio			= 42;
			public const int audioOsd			= 41;
			public const int audioMeters		= 40;
			public const int cuePointOSD		= 39;
			public const int wipe				= 38;
			public const int audioSlowMotion	= 37;
			public const int loadPlst			= 36;
			public const int pLstSpd			= 35;
			public const int durClip			= 34;
			public const int gnlk				= 33;
			public const int keySpeed			= 32;
			public const int autoDrive			= 31;
			public const int cursor				= 30;
			/// <summary>
			/// color1 to color3 map to Color[0] to Color[2], and custom1 to custom3 below them map
			/// to Custom[0] to Custom[2].
			/// </summary>
			public const int color1				= 29;
			public const int color2				= 28;
			public const int color3				= 27;
			public const int custom1			= 26;
			public const int custom2			= 25;
			public const int custom3			= 24;
			public const int cue				= 23;
			public const int range				= 22;
			public const int engage				= 21;
			public const int camToggle			= 20;
			public const int user1				= 19;
			public const int user2				= 18;
			public const int user3				= 17;
			public const int ptDev_Tablet		= 16;
			public const int fxTransition		= 15;
			public const int effectDurForTake	= 14;
			public const int disk				= 13;
			public const int outPoint			= 12;
			public const int lipSync			= 11;
			public const int network			= 10;
			public const int lockPage			= 9;
			public const int confirmDelete		= 8;
			public const int confirmDelete_Plst	= 7;
			public const int autoRecOnLive		= 6;
			public const int loopMode			= 5;
			public const int swapPointManual	= 4;
			public const int auxClipOutput		= 3;
			/// <summary>
			/// Lowest assigned position and the last field both methods handle.
			/// </summary>
			public const int splitAudioValid	= 2;
		}
	}
}
