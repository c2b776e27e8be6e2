using System;

using System.Runtime.InteropServices;

using System.ComponentModel;
using System.Collections.Generic;


using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// InfoPlayer
	/// </summary>
	[Serializable]
	[TableDBName("NO_TABLE")]
	internal class InfoPlayer : DataObjectBase<IDAInfoPlayer, InfoPlayer>, IDAInfoPlayer
	{
		#region -- fields ----------------------------------------
		/// <summary>
		/// These are static, so every InfoPlayer instance shares one binding table and one table
		/// name. Setting them through any instance affects all instances.
		/// </summary>
		private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
		private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		private static String s_TableName = String.Empty;

		// Non stock en base
		// Info généreral
		protected DataPrimitif<byte> m_Status = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_IsTimeLine = new DataPrimitif<byte>();
		// Temps des IN et OUT
		protected DataObject<TimeCodeGlobalInfo> m_TcInOnAir = new DataObject<TimeCodeGlobalInfo>();
		protected DataObject<TimeCodeGlobalInfo> m_TcOutOnAir = new DataObject<TimeCodeGlobalInfo>();
		protected DataObject<TimeCodeGlobalInfo> m_ShortInOnAir = new DataObject<TimeCodeGlobalInfo>();
		protected DataObject<TimeCodeGlobalInfo> m_ShortOutOnAir = new DataObject<TimeCodeGlobalInfo>();
		protected DataPrimitif<UInt32> m_LimitInOnAir = new DataPrimitif<UInt32>();
		protected DataPrimitif<UInt32> m_LimitOutOnAir = new DataPrimitif<UInt32>();
		// temps de référence (en STL) pour le direct
		protected DataPrimitif<UInt32> m_OnAirTimeRef = new DataPrimitif<UInt32>();
		// dernière commande reçu en playlist (pour le player en mode liste)
		protected DataPrimitif<byte> m_LastPlayListCommandType = new DataPrimitif<byte>();
		protected DataObject<TimeCode> m_LastPlayListCommandOnAirTime = new DataObject<TimeCode>();
		protected DataPrimitif<UInt32> m_LastPlayListCommandIdElem = new DataPrimitif<UInt32>();
		protected DataPrimitif<UInt32> m_LastPlayListCommandOnAirField = new DataPrimitif<UInt32>();
		// multiplicateur de vitesse dans la sequence
		protected DataPrimitif<Int16> m_SpeedD = new DataPrimitif<Int16>();
		protected DataPrimitif<Int16> m_SpeedN = new DataPrimitif<Int16>();
		// identification d'écran
		protected DataPrimitif<UInt32> m_Field = new DataPrimitif<UInt32>();
		protected DataPrimitif<UInt32> m_FieldPrv = new DataPrimitif<UInt32>();
		protected DataPrimitif<UInt32> m_LimitIn = new DataPrimitif<UInt32>();
		protected DataPrimitif<UInt32> m_LimitOut = new DataPrimitif<UInt32>();
		protected DataObject<TimeCodeGlobalInfo> m_Tc = new DataObject<TimeCodeGlobalInfo>();
		protected DataObject<TimeCodeGlobalInfo> m_TcPrv = new DataObject<TimeCodeGlobalInfo>();
		protected DataObject<IDAIDLSMEx> m_IdClip = new DataObject<IDAIDLSMEx>();
		// référence de la sequence en cours
		protected DataPrimitif<byte> m_NumPLst = new DataPrimitif<byte>();
		// index de l'élément en cours
		protected DataPrimitif<Int16> m_PosElem = new DataPrimitif<Int16>();
		protected DataPrimitif<Int16> m_PosElemPrv = new DataPrimitif<Int16>();
		// status du prochain element
		protected DataPrimitif<byte> m_NextElemStatus = new DataPrimitif<byte>();
		// value of transition timer
		protected DataPrimitif<Int32> m_TransitionTimerValue = new DataPrimitif<Int32>();
		// remaining duration of off video fx
		protected DataPrimitif<Int16> m_RemainVideoFxDuration = new DataPrimitif<Int16>();
		// remaining duration of audio fx
		protected DataPrimitif<Int16> m_RemainAudioFxDuration = new DataPrimitif<Int16>();
		// info sur audio
		protected DataPrimitif<byte> m_Mute = new DataPrimitif<byte>();
		// looping flag on player
		protected DataPrimitif<bool> m_LoopPlaylist = new DataPrimitif<bool>();
		// looping flag on player
		protected DataPrimitif<bool> m_LoopHardware = new DataPrimitif<bool>();
		// flag for sync 3D audio
		protected DataPrimitif<bool> m_AuxTrackSyncro = new DataPrimitif<bool>();
		protected DataPrimitif<bool> m_ValidAutoSearch = new DataPrimitif<bool>();
		// screen is black
		protected DataPrimitif<bool> m_BlackScreen = new DataPrimitif<bool>();
		protected DataPrimitif<bool> m_BlackScreenPrv = new DataPrimitif<bool>();
		// still stillgrap mode
		protected DataPrimitif<bool> m_Slsm = new DataPrimitif<bool>();
		protected DataPrimitif<bool> m_SlsmPrv = new DataPrimitif<bool>();
		// Force start mode
		protected DataPrimitif<bool> m_ForceStartMode = new DataPrimitif<bool>();
		// Starting in waiting mode
		protected DataPrimitif<bool> m_WaitingOnStartMode = new DataPrimitif<bool>();
		// player is in A-handler save fx mode
		protected DataPrimitif<bool> m_WithinVideoFx = new DataPrimitif<bool>();
		// player is in A-handler AUDIO save fx mode
		protected DataPrimitif<bool> m_WithinAudioFx = new DataPrimitif<bool>();
		// Contain type of clip loop on player
		protected DataPrimitif<byte> m_ClipLoopType = new DataPrimitif<byte>();
		//NumberOfLoop is not used
		// remaining duration
		protected DataObject<TimeCode> m_RemainingTime = new DataObject<TimeCode>();
		protected DataPrimitif<byte> m_RemainingTimeType = new DataPrimitif<byte>();
		protected DataPrimitif<UInt32> m_idElem = new DataPrimitif<UInt32>();
		protected DataPrimitif<UInt32> m_idElemPrv = new DataPrimitif<UInt32>();
		// In and out defined by user incue
		protected DataObject<TimeCode> m_InSetByUserTOD = new DataObject<TimeCode>();
		protected DataObject<TimeCode> m_OutSetByUserTOD = new DataObject<TimeCode>();
		protected DataObject<TimeCode> m_InSetByUserUSR = new DataObject<TimeCode>();
		protected DataObject<TimeCode> m_OutSetByUserUSR = new DataObject<TimeCode>();

		protected DataPrimitif<UInt32> m_idElemAudio = new DataPrimitif<UInt32>();
		protected DataPrimitif<UInt32> m_FieldAudio = new DataPrimitif<UInt32>();
		protected DataPrimitif<UInt32> m_InSetByUserField = new DataPrimitif<UInt32>();
		protected DataPrimitif<UInt32> m_OutSetByUserField = new DataPrimitif<UInt32>();
		// Time of next Break
		protected DataPrimitif<UInt32> m_TimeNextBreak = new DataPrimitif<UInt32>();
		// Time of next transition (used for preroll)
		protected DataPrimitif<UInt32> m_TimeNextTransition = new DataPrimitif<UInt32>();
		protected DataPrimitif<byte> m_LsmChannelMode = new DataPrimitif<byte>();

		/// <summary>
		/// ForceMode is written between IdNextClip and LsmChannelMode in the byte layout.
		/// </summary>
		protected DataPrimitif<byte>	m_ForceMode				= new DataPrimitif<byte>();						// ForceMode

		protected DataObject<IDAIDLSMEx> m_IdNextClip = new DataObject<IDAIDLSMEx>();
		//ACT
		protected DataPrimitif<byte> m_ImgMode = new DataPrimitif<byte>();
		protected DataPrimitif<UInt32> m_RegenTC = new DataPrimitif<UInt32>();
		protected DataPrimitif<byte> m_PostRollPls = new DataPrimitif<byte>();
		protected DataPrimitif<UInt16> m_PostRollPlsDuration = new DataPrimitif<UInt16>();
		protected DataPrimitif<byte> m_isPostRollPlsEnableOnlyForNextBreak = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_EndCuePls = new DataPrimitif<byte>();
		protected DataPrimitif<UInt16> m_EndCueDuration = new DataPrimitif<UInt16>();
		protected DataPrimitif<byte> m_EndCueType = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_EndCueNum = new DataPrimitif<byte>();
		protected DataPrimitif<Int16> m_EndCuePlsPreRoll = new DataPrimitif<Int16>();
		protected DataPrimitif<UInt16> m_LastPlayListcurSpeedD = new DataPrimitif<UInt16>();
		protected DataPrimitif<Int16> m_LastPlayListcurSpeedN = new DataPrimitif<Int16>();
		protected DataPrimitif<UInt32> m_InternalLoopidOnAir = new DataPrimitif<UInt32>();
		protected DataPrimitif<UInt16> m_InternalLoopNbRunOnAir = new DataPrimitif<UInt16>();
		protected DataPrimitif<byte> m_StatusRec = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_IsAsRunLogOn = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_IsPostRoll = new DataPrimitif<byte>();
		protected DataPrimitif<UInt32> m_Irq = new DataPrimitif<UInt32>();
		protected DataPrimitif<UInt32> m_CurFieldInProtectOnAir = new DataPrimitif<UInt32>();
		protected DataPrimitif<UInt32> m_CurFieldOutProtectOnAir = new DataPrimitif<UInt32>();
		protected DataPrimitif<UInt32> m_PLstRemainingIrqUntilNextUnavailableFxOnAir = new DataPrimitif<UInt32>();
		protected DataPrimitif<UInt32> m_PLstRemainingIrqUntilNextUnavailableOnAir = new DataPrimitif<UInt32>();
		// Rolling
		protected DataPrimitif<byte>	m_RollGroup				= new DataPrimitif<byte>();						// Roll Group
		protected DataPrimitif<byte>	m_RollPlayerNum			= new DataPrimitif<byte>();						// Num of the Player used
		protected DataPrimitif<Int32>	m_RollPaylistNum		= new DataPrimitif<Int32>();					// Current PL
		protected DataPrimitif<Int32>	m_RollElemPlNum			= new DataPrimitif<Int32>();					// Current Element in playlist
		protected DataPrimitif<Int32>	m_RollNextElemPlNum		= new DataPrimitif<Int32>();					// Next Element in playlist
		protected DataPrimitif<Int32>	m_RollIrqDelay			= new DataPrimitif<Int32>();
		protected DataPrimitif<byte>	m_RollModeIsPlaying		= new DataPrimitif<byte>();

		#endregion -- fields

		#region -- properties ------------------------------
		/// <summary>
		/// The getter and setter act on the shared static dictionary, not on per-instance state.
		/// </summary>
		internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
		{
			get
			{
				return (s_PropertiesBinding);
			}
			set
			{
				s_PropertiesBinding = value;
			}
		}
		public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
		{
			get
			{
				return (s_DBPropertiesBinding);
			}
			set
			{
				s_DBPropertiesBinding = value;
			}
		}
		/// <summary>
		/// TableName is also shared across all instances.
		/// </summary>
		public override String TableName
		{
			get
			{
				return (s_TableName);
			}
			set
			{
				s_TableName = value;
			}
		}
		#endregion -- properties

		/// <summary>
		/// These are bit positions for selecting fields, numbered 0 to 63. Position 31 is not
		/// assigned. Several positions (EndCueParams, CurFieldProtectOnAir, InSetByUser, BitField_1
		/// and BitField_2) each stand for a group of fields or a flag byte rather than a single
		/// property.
		/// </summary>
		internal class FIELD_SELECTOR_POS_V1
		{
			public const int StatusRec = 63;
			public const int InternalLoopNbRunOnAir = 62;
			public const int InternalLoopidOnAir = 61;
			public const int EndCuePlsPreRoll = 60;
			public const int EndCueParams = 59;
			public const int EndCuePls = 58;
			public const int isPostRollPlsEnableOnlyForNextBreak = 57;
			public const int PostRollPlsDuration = 56;
			public const int PostRollPls = 55;
			public const int RegenTC = 54;
			public const int ImgMode = 53;
			public const int IdNextClip = 52;
			public const int ForceMode = 51;
			public const int LsmChannelMode = 50;
			public const int TimeNextBreak = 49;
			public const int OutSetByUserField = 48;
			public const int InSetByUserField = 47;
			public const int FieldAudio = 46;
			public const int idElemAudio = 45;
			public const int LastPlayListcurSpeedD = 44;
			public const int LastPlayListcurSpeedN = 43;
			public const int LastPlayListCommandOnAirField = 42;
			public const int LastPlayListCommandIdElem = 41;
			public const int LastPlayListCommandOnAirTime = 40;
			public const int LastPlayListCommandType = 39;
			public const int OnAirTimeRef = 38;
			public const int LimitOutOnAir = 37;
			public const int LimitInOnAir = 36;
			public const int ShortOutOnAir = 35;
			public const int ShortInOnAir = 34;
			public const int TcOutOnAir = 33;
			public const int TcInOnAir = 32;
			public const int PLstRemainingIrqUntilNextUnavailable = 30;
			public const int CurFieldProtectOnAir = 29;
			public const int Irq = 28;
			public const int IsPostRoll = 27;
			public const int IsAsRunLogOn = 26;
			public const int Status = 25;
			public const int SpeedD = 24;
			public const int SpeedN = 23;
			public const int Field = 22;
			public const int FieldPrv = 21;
			public const int LimitIn = 20;
			public const int LimitOut = 19;
			public const int Tc = 18;
			public const int TcPrv = 17;
			public const int IdClip = 16;
			public const int IdClipPrv = 15;
			public const int NumPLst = 14;
			public const int PosElem = 13;
			public const int PosElemPrv = 12;
			public const int NextElemStatus = 11;
			public const int TransitionTimerValue = 10;
			public const int RemainVideoFxDuration = 9;
			public const int RemainAudioFxDuration = 8;
			public const int Mute = 7;
			public const int BitField_2 = 6;
			public const int BitField_1 = 5;
			public const int RemainingTime = 4;
			public const int idElem = 3;
			public const int idElemPrv = 2;
			public const int InSetByUser = 1;
			public const int OutSetByUser = 0;
		}
		#region -- property -------------------------------------
		/// <summary>
		/// Etat d'un player (Direct / Next / vierge)
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> Status
		{ 
			get { return (m_Status); }
		}

		/// <summary>
		/// Etat IsTimeLine sur le player
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> IsTimeLine
		{ 
			get { return (m_IsTimeLine); }
		}
		/// <summary>
		/// Timecode de la marque d'entrée mise à jour at STL
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataObject<TimeCodeGlobalInfo> TcInOnAir
		{ 
			get { return (m_TcInOnAir); }
		}
		/// <summary>
		/// Timecode de la marque de sortie mise à jour at STL
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataObject<TimeCodeGlobalInfo> TcOutOnAir
		{ 
			get { return (m_TcOutOnAir); }
		}
		/// <summary>
		/// Timecode de la marque d'entrée mise à jour at STL
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataObject<TimeCodeGlobalInfo> ShortInOnAir
		{ 
			get { return (m_ShortInOnAir); }
		}
		/// <summary>
		/// Timecode de la marque de sortie  mise à jour at STL
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataObject<TimeCodeGlobalInfo> ShortOutOnAir
		{ 
			get { return (m_ShortOutOnAir); }
		}
		/// <summary>
		/// Valeur absolue de la marque d'entrée mise à jour at STL
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> LimitInOnAir
		{ 
			get { return (m_LimitInOnAir); }
		}
		/// <summary>
		/// Valeur absolue de la marque de sortie  mise à jour at STL
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> LimitOutOnAir
		{ 
			get { return (m_LimitOutOnAir); }
		}
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> OnAirTimeRef
		{ 
			get { return (m_OnAirTimeRef); }
		}
		/// <summary>
		/// Type de la derniere commande reçue par playlist
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> LastPlayListCommandType
		{ 
			get { return (m_LastPlayListCommandType); }
		}
		/// <summary>
		/// Date onAir de la derniere commande reçue pour playlist
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataObject<TimeCode> LastPlayListCommandOnAirTime
		{ 
			get { return (m_LastPlayListCommandOnAirTime); }
		}
		/// <summary>
		/// Id de l'element de la derniere commande reçue pour playlist
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> LastPlayListCommandIdElem
		{ 
			get { return (m_LastPlayListCommandIdElem); }
		}
		/// <summary>
		/// Image onAir de la derniere commande reçue pour playlist
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> LastPlayListCommandOnAirField
		{ 
			get { return (m_LastPlayListCommandOnAirField); }
		}
		/// <summary>
		/// te ralenti de vitesse d'un player
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<Int16> SpeedD
		{ 
			get { return (m_SpeedD); }
		}
		/// <summary>
		/// te ralenti de vitesse d'un player
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<Int16> SpeedN
		{ 
			get { return (m_SpeedN); }
		}
		/// <summary>
		/// image courante d'un player
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> Field
		{ 
			get { return (m_Field); }
		}
		/// <summary>
		/// image prv d'un player
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> FieldPrv
		{ 
			get { return (m_FieldPrv); }
		}
		/// <summary>
		/// image d'entrée sur le player
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> LimitIn
		{ 
			get { return (m_LimitIn); }
		}
		/// <summary>
		/// image de sortie sur le player
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> LimitOut
		{ 
			get { return (m_LimitOut); }
		}
		/// <summary>
		/// tc du player
		/// </summary>
		[Obsolete("Use Tc")]
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataObject<TimeCodeGlobalInfo> TcClip
		{
			// TcClip and Tc share one backing field, so a change made through either is seen
			// through both.
			get { return (m_Tc); }
		}

		/// <summary>
		/// tc du player
		/// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
		public DataObject<TimeCodeGlobalInfo> Tc
		{
			get { return (m_Tc); }
		}

		/// <summary>
		/// tc du player
		/// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        [Obsolete("Use TcPrv")]
		public DataObject<TimeCodeGlobalInfo> TcClipPrv
		{
			// TcClipPrv and TcPrv share one backing field.
			get { return (m_TcPrv); }
		}

		/// <summary>
		/// tc du player
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataObject<TimeCodeGlobalInfo> TcPrv
		{
			get { return (m_TcPrv); }
		}
		
		/// <summary>
		/// id unique du clip
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataObject<IDAIDLSMEx> IdClip
		{ 
			get { return (m_IdClip); }
		}
		/// <summary>
		/// Num de la playlist ou play le player
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<byte> NumPLst
		{
			get { return (m_NumPLst); }
		}
		/// <summary>
		/// Index de l'element en cours dans la playlist
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<Int16> PosElem
		{
			get { return (m_PosElem); }
		}
		/// <summary>
		/// Index de l'element precedent dans la playlist
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<Int16> PosElemPrv
		{ 
			get { return (m_PosElemPrv); }
		}
		/// <summary>
		/// status du prochain element 
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> NextElemStatus
		{ 
			get { return (m_NextElemStatus); }
		}
		/// <summary>
		/// TransitionTimerValue en frame
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<Int32> TransitionTimerValue
		{ 
			get { return (m_TransitionTimerValue); }
		}
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<Int16> RemainVideoFxDuration
		{ 
			get { return (m_RemainVideoFxDuration); }
		}
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<Int16> RemainAudioFxDuration
		{ 
			get { return (m_RemainAudioFxDuration); }
		}
		/// <summary>
		/// Etat audio onAir
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> Mute
		{ 
			get { return (m_Mute); }
		}
		/// <summary>
		/// flag indiquant si le player fait un bouclage sur la playlist
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<bool> LoopPlaylist
		{ 
			get { return (m_LoopPlaylist); }
		}
		/// <summary>
		/// flag indiquant si le player fait un bouclage hardware sur le clip si present
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<bool> LoopHardware
		{ 
			get { return (m_LoopHardware); }
		}
		/// <summary>
		/// flag indiquant si le player fade in/out un auxTrack ou autre chose (for 3D)
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<bool> AuxTrackSyncro
		{ 
			get { return (m_AuxTrackSyncro); }
		}
		/// <summary>
		/// flag indiquant si ony execut l'autoRecherche en permanence
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<bool> ValidAutoSearch
		{ 
			get { return (m_ValidAutoSearch); }
		}
		/// <summary>
		/// flag indiquant si le player est noir
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<bool> BlackScreen
		{ 
			get { return (m_BlackScreen); }
		}
		/// <summary>
		/// flag indiquant si le player est noir
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<bool> BlackScreenPrv
		{ 
			get { return (m_BlackScreenPrv); }
		}
		/// <summary>
		/// flag indiquant si le player est en image figée
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<bool> Slsm
		{ 
			get { return (m_Slsm); }
		}
		/// <summary>
		/// flag indiquant si le player est en image figée
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<bool> SlsmPrv
		{ 
			get { return (m_SlsmPrv); }
		}
		/// <summary>
		/// flag indiquant si le player est en mode SSN
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<bool> ForceStartMode
		{ 
			get { return (m_ForceStartMode); }
		}
		/// <summary>
		/// flag indiquant si le player est en mode SB
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<bool> WaitingOnStartMode
		{ 
			get { return (m_WaitingOnStartMode); }
		}
		/// <summary>
		/// flag indiquant si le player est en save fx Video
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<bool> WithinVideoFx
		{ 
			get { return (m_WithinVideoFx); }
		}
		/// <summary>
		/// flag indiquant si le player est en save fx Audio
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<bool> WithinAudioFx
		{ 
			get { return (m_WithinAudioFx); }
		}
		/// <summary>
		/// type de la boucle du clip en cours
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> ClipLoopType
		{ 
			get { return (m_ClipLoopType); }
		}

		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<byte> VideoFormatTcClipPrv
		{
			// This is an alias kept for the obsolete TcClipPrv naming and returns the same
			// computed value as VideoFormatTcPrv.
			get { return VideoFormatTcPrv; }
		}


		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<byte> VideoFormatTcClip
		{
			// This is an alias kept for the obsolete TcClip naming.
			get { return VideoFormatTc; }
		}
        
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<byte> VideoFormatTcPrv
		{
			// A new wrapper is built on every read, so assigning to the result does not change the
			// stored timecode. It reads TcPrv.Value and so needs a non-null value there.
			get { return new DataPrimitif<byte> { Value = (byte)TcPrv.Value.PrimaryTc.VideoFormat }; }
		}

		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<byte> VideoFormatTc
		{
			// This is built from the primary timecode's video format on each read, and writes to
			// the result are not kept.
			get { return new DataPrimitif<byte> { Value = (byte)Tc.Value.PrimaryTc.VideoFormat }; }
		}
		//NumberOfLoop is not used
		/// <summary>
		/// valeur du temps restant pour un player
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataObject<TimeCode> RemainingTime
		{ 
			get { return (m_RemainingTime); }
		}
		/// <summary>
		/// Type du temps restant : positif / negatif
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> RemainingTimeType
		{ 
			get { return (m_RemainingTimeType); }
		}
		/// <summary>
		/// identification d'écran
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> idElem
		{ 
			get { return (m_idElem); }
		}
		/// <summary>
		/// identification d'écran
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> idElemPrv
		{ 
			get { return (m_idElemPrv); }
		}
		/// <summary>
		/// Temps d'entrée défini par l'utilisateur  mise à jour pendant STL
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataObject<TimeCode> InSetByUser
		{
			// The Tc primary type chooses which stored mark is returned: TOD gives the TOD copy,
			// and any other type gives the USR copy. Both copies are always serialized.
			get
			{
				// Add the Primary TC type
				if (m_Tc.Value.PrimaryTcType == CIPRemoteConstants.TC_PRIMARY.TOD)
					return (m_InSetByUserTOD);
				else
					return (m_InSetByUserUSR);
			}
		}
		/// <summary>
		/// Temps de sortie défini par l'utilisateur mise à jour pendant STL
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataObject<TimeCode> OutSetByUser
		{
			// The same choice applies as for InSetByUser. It depends on m_Tc.Value being set.
			get
			{
				// Add the Primary TC type
				if (m_Tc.Value.PrimaryTcType == CIPRemoteConstants.TC_PRIMARY.TOD)
					return (m_OutSetByUserTOD);
				else
					return (m_OutSetByUserUSR);
			}
		}
		/// <summary>
		/// Temps de sortie défini par l'utilisateur mise à jour pendant STL
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataObject<TimeCode> OutSetByUserTOD
		{ 
			get { return (m_OutSetByUserTOD); }
		}
		/// <summary>
		/// Temps de sortie défini par l'utilisateur mise à jour pendant STL
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataObject<TimeCode> OutSetByUserUSR
		{ 
			get { return (m_OutSetByUserUSR); }
		}
		/// <summary>
		/// Temps d'entrée défini par l'utilisateur  mise à jour pendant STL
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataObject<TimeCode> InSetByUserTOD
		{ 
			get { return (m_InSetByUserTOD); }
		}
		/// <summary>
		/// Temps d'entrée défini par l'utilisateur  mise à jour pendant STL
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataObject<TimeCode> InSetByUserUSR
		{ 
			get { return (m_InSetByUserUSR); }
		}

		/// <summary>
		/// Audio IdElem
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> idElemAudio
		{ 
			get { return (m_idElemAudio); }
		}
		/// <summary>
		/// current audio field
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> FieldAudio
		{ 
			get { return (m_FieldAudio); }
		}
		/// <summary>
		/// current field if trimin defined by user or by A-handler
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> InSetByUserField
		{ 
			get { return (m_InSetByUserField); }
		}
		/// <summary>
		/// current field if trimout defined by user or by A-handler
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> OutSetByUserField
		{ 
			get { return (m_OutSetByUserField); }
		}
		/// <summary>
		/// absolute time of next break on player
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> TimeNextBreak
		{ 
			get { return (m_TimeNextBreak); }
		}
		/// <summary>
		/// absolute time of next transition on player
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> TimeNextTransition
		{ 
			get { return (m_TimeNextTransition); }
		}
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> LsmChannelMode
		{ 
			get { return (m_LsmChannelMode); }
		}

		/// <summary>
		/// Force player mode
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> ForceMode
		{ 
			get { return (m_ForceMode); }
		}

		/// <summary>
		/// ID of next clip
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataObject<IDAIDLSMEx> IdNextClip
		{ 
			get { return (m_IdNextClip); }
		}

		/// <summary>
		/// CCG player mode (Disk selection after a reference mode changment)
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> ImgMode
		{ 
			get { return (m_ImgMode); }
		}

		/// <summary>
		/// Set Time code of first image into next clip
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> RegenTC
		{
			get { return (m_RegenTC); }
		}

		/// <summary>
		/// PostRoll mode
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> PostRollPls
		{
			get { return (m_PostRollPls); }
		}

		/// <summary>
		/// PostRoll Duration
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt16> PostRollPlsDuration
		{
			get { return (m_PostRollPlsDuration); }
		}
      
		/// <summary>
		/// PostRoll Break only
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> isPostRollPlsEnableOnlyForNextBreak
		{
			get { return (m_isPostRollPlsEnableOnlyForNextBreak); }
		}
		
		/// <summary>
		/// EndCue Mode
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> EndCuePls
		{
			get { return (m_EndCuePls); }
		}

		/// <summary>
		/// EndCue  Duration
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt16> EndCueDuration
		{
			get { return (m_EndCueDuration); }
		}

		/// <summary>
		/// EndCue  type
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> EndCueType
		{
			get { return (m_EndCueType); }
		}

		/// <summary>
		/// EndCue  Num
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> EndCueNum
		{
			get { return (m_EndCueNum); }
		}

		/// <summary>
		/// EndCue  Preroll
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<Int16> EndCuePlsPreRoll
		{
			get { return (m_EndCuePlsPreRoll); }
		}

		/// <summary>
		/// last curSpeed D of LS command
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt16> LastPlayListcurSpeedD
		{ 
			get { return (m_LastPlayListcurSpeedD); }
		}
		/// <summary>
		/// last curSpeed N of LS command
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<Int16> LastPlayListcurSpeedN
		{ 
			get { return (m_LastPlayListcurSpeedN); }
		}
		/// <summary>
		/// current internal loope id
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> InternalLoopidOnAir
		{ 
			get { return (m_InternalLoopidOnAir); }
		}
		/// <summary>
		/// current number of internal loop
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt16> InternalLoopNbRunOnAir
		{ 
			get { return (m_InternalLoopNbRunOnAir); }
		}
		/// <summary>
		/// rec status on player 
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> StatusRec
		{ 
			get { return (m_StatusRec); }
		}
		
		/// <summary>
		/// IsAsRunLogOn status on player 
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> IsAsRunLogOn
		{ 
			get { return (m_IsAsRunLogOn); }
		}
		/// <summary>
		/// IsPostRoll status on player 
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> IsPostRoll
		{ 
			get { return (m_IsPostRoll); }
		}
		/// <summary>
		/// current Irq
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> Irq
		{ 
			get { return (m_Irq); }
		}
		/// <summary>
		/// current field if trimin
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> CurFieldInProtectOnAir
		{ 
			get { return (m_CurFieldInProtectOnAir); }
		}
		
		/// <summary>
		/// current field if trimout
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> CurFieldOutProtectOnAir
		{ 
			get { return (m_CurFieldOutProtectOnAir); }
		}
		
		/// <summary>
		/// Time remaining un till next, use to refresh transition Fx
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> PLstRemainingIrqUntilNextUnavailableFxOnAir
		{ 
			get { return (m_PLstRemainingIrqUntilNextUnavailableFxOnAir); }
		}
		/// <summary>
		/// Duration remaining un till next, transition Fx
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<UInt32> PLstRemainingIrqUntilNextUnavailableOnAir
		{ 
			get { return (m_PLstRemainingIrqUntilNextUnavailableOnAir); }
		}
		/// <summary>
		/// Roll group of this item
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> RollGroup
		{ 
			get { return (m_RollGroup); }
		}
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> RollPlayerNum
		{ 
			get { return (m_RollPlayerNum); }
		}
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<Int32> RollPaylistNum
		{ 
			get { return (m_RollPaylistNum); }
		}
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<Int32> RollElemPlNum
		{ 
			get { return (m_RollElemPlNum); }
		}
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<Int32> RollNextElemPlNum
		{ 
			get { return (m_RollNextElemPlNum); }
		}
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<Int32> RollIrqDelay
		{ 
			get { return (m_RollIrqDelay); }
		}
		/// <summary>
		/// Rolling
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)] 
		public DataPrimitif<byte> RollModeIsPlaying
		{ 
			get { return (m_RollModeIsPlaying); }
		}
		#endregion-- property

		#region -- static methods -------------------------------------
		#endregion-- static methods

		#region -- constructors -------------------------------------
		/// <summary>
		/// constructors
		/// </summary>
		public InfoPlayer() : 
			base("InfoPlayer",0,0)
		{
			// new empty
			m_IdClip.Value = DataAccess.DAFactory.Instance.CreateIDAIDLSMEx("InfoPlayer");
			// Both clip ids are created here so that ToByte and FromByte can reach Value without a
			// null check. FromByte fills these objects in place and never replaces them.
			m_IdNextClip.Value = DataAccess.DAFactory.Instance.CreateIDAIDLSMEx("InfoPlayer");
		}
		#endregion-- constructors

		#region -- class methods --------------------------------------
		/// <summary>
		/// Serializes the player state into one flat byte stream, with no field tags or length
		/// prefix. The order of appends here is the wire layout, and FromByte must read the same
		/// fields in the same order and widths. Adding, removing or reordering a field breaks any
		/// peer that uses the old layout. On any exception the error is logged and an empty array
		/// is returned, never a partial one.
		/// </summary>
		public override Byte[] ToByte()
		{
			// The array is built up in a list because several parts (timecodes and clip ids) have
			// lengths set by their own ToByte methods.
			List<Byte> ret = new List<Byte>();
			try
			{
                // RollGroup
                ret.Add(m_RollGroup.Value);
                // RollPlayerNum
                ret.Add(m_RollPlayerNum.Value);
                // PlaylistNum
                ret.AddRange(m_RollPaylistNum.Value.IPD_ToByteArray());
                // RollElemNum
                ret.AddRange(m_RollElemPlNum.Value.IPD_ToByteArray());
                // RollNextElemNum
                ret.AddRange(m_RollNextElemPlNum.Value.IPD_ToByteArray());
                // RollIrqDbelay
                ret.AddRange(m_RollIrqDelay.Value.IPD_ToByteArray());
                // RollModeIsPlaying
                ret.Add(m_RollModeIsPlaying.Value);

				//StatusRec
				ret.Add(m_StatusRec.Value);						
				//InternalLoopNbRunOnAir
				ret.AddRange(m_InternalLoopNbRunOnAir.Value.IPD_ToByteArray());						
				//InternalLoopidOnAir
				ret.AddRange(m_InternalLoopidOnAir.Value.IPD_ToByteArray());						
				//EndCuePlsPreRoll
				ret.AddRange(m_EndCuePlsPreRoll.Value.IPD_ToByteArray());						
				//EndCueParams
				ret.AddRange(m_EndCueDuration.Value.IPD_ToByteArray());						
				// EndCueType and EndCueNum follow EndCueDuration directly. Together they form the
				// EndCueParams group.
				ret.Add(m_EndCueType.Value);						
				ret.Add(m_EndCueNum.Value);						
				//EndCuePls
				ret.Add(m_EndCuePls.Value);						
				// This byte is written straight after EndCuePls with no separate marker. FromByte
				// reads it at the same place.
				ret.Add(m_isPostRollPlsEnableOnlyForNextBreak.Value);						
				//PostRollPlsDuration
				ret.AddRange(m_PostRollPlsDuration.Value.IPD_ToByteArray());						
				//PostRollPls
				ret.Add(m_PostRollPls.Value);
				//RegenTC
				ret.AddRange(m_RegenTC.Value.IPD_ToByteArray());
				//ImgMode
				ret.Add(m_ImgMode.Value);	
				//IdNextClip		
				ret.AddRange(m_IdNextClip.Value.ToByte());
				//ForceMode
				ret.Add(m_ForceMode.Value);
				//LsmChannelMode
				ret.Add(m_LsmChannelMode.Value);					
				//TimeNextBreak
				ret.AddRange(m_TimeNextBreak.Value.IPD_ToByteArray());
				//TimeNextTransition
				ret.AddRange(m_TimeNextTransition.Value.IPD_ToByteArray());					
				//OutSetByUserField
				ret.AddRange(m_OutSetByUserField.Value.IPD_ToByteArray());	
				//InSetByUserField
				ret.AddRange(m_InSetByUserField.Value.IPD_ToByteArray());					
				//FieldAudio
				ret.AddRange(m_FieldAudio.Value.IPD_ToByteArray());					
				//idElemAudio
				ret.AddRange(m_idElemAudio.Value.IPD_ToByteArray());					
				//LastPlayListcurSpeedD
				ret.AddRange(m_LastPlayListcurSpeedD.Value.IPD_ToByteArray());					
				//LastPlayListcurSpeedN
				ret.AddRange(m_LastPlayListcurSpeedN.Value.IPD_ToByteArray());					
				//LastPlayListCommandOnAirField
				ret.AddRange(m_LastPlayListCommandOnAirField.Value.IPD_ToByteArray());					
				//LastPlayListCommandIdElem
				ret.AddRange(m_LastPlayListCommandIdElem.Value.IPD_ToByteArray());					
				//LastPlayListCommandOnAirTime
				ret.AddRange(m_LastPlayListCommandOnAirTime.Value.ToByte());					
				//LastPlayListCommandType
				ret.Add(m_LastPlayListCommandType.Value);					
				//OnAirTimeRef
				ret.AddRange(m_OnAirTimeRef.Value.IPD_ToByteArray());					
				//LimitOutOnAir
				ret.AddRange(m_LimitOutOnAir.Value.IPD_ToByteArray());					
				//LimitInOnAir
				ret.AddRange(m_LimitInOnAir.Value.IPD_ToByteArray());					
				//ShortOutOnAir
				ret.AddRange(m_ShortOutOnAir.Value.ToByte());					
				//ShortInOnAir
				ret.AddRange(m_ShortInOnAir.Value.ToByte());					
				//TcOutOnAir
				ret.AddRange(m_TcOutOnAir.Value.ToByte());					
				//TcInOnAir
				ret.AddRange(m_TcInOnAir.Value.ToByte());					
				//PLstRemainingIrqUntilNextUnavailableFxOnAir
				ret.AddRange(m_PLstRemainingIrqUntilNextUnavailableFxOnAir.Value.IPD_ToByteArray());					
				//PLstRemainingIrqUntilNextUnavailableOnAir
				ret.AddRange(m_PLstRemainingIrqUntilNextUnavailableOnAir.Value.IPD_ToByteArray());					
				//CurFieldInProtectOnAir
				ret.AddRange(m_CurFieldInProtectOnAir.Value.IPD_ToByteArray());	
				//CurFieldOutProtectOnAir
				ret.AddRange(m_CurFieldOutProtectOnAir.Value.IPD_ToByteArray());					
				//m_Irq
				ret.AddRange(m_Irq.Value.IPD_ToByteArray());					
				//IsPostRoll
				ret.Add(m_IsPostRoll.Value);					
				//IsAsRunLogOn
				ret.Add(m_IsAsRunLogOn.Value);					
				//Status
				ret.Add(m_Status.Value);
				//IsTimeLine
				ret.Add(m_IsTimeLine.Value);					
				//SpeedD
				ret.AddRange(m_SpeedD.Value.IPD_ToByteArray());					
				//SpeedN
				ret.AddRange(m_SpeedN.Value.IPD_ToByteArray());					
				//Field
				ret.AddRange(m_Field.Value.IPD_ToByteArray());					
				//LimitIn
				ret.AddRange(m_LimitIn.Value.IPD_ToByteArray());					
				//LimitOut
				ret.AddRange(m_LimitOut.Value.IPD_ToByteArray());					
				//Tc
				ret.AddRange(m_Tc.Value.ToByte());	
				//IdClip				
				ret.AddRange(m_IdClip.Value.ToByte());					
				//NumPLst
				ret.Add(m_NumPLst.Value);					
				//PosElem
				ret.AddRange(m_PosElem.Value.IPD_ToByteArray());					
				//PosElemPrv
				ret.AddRange(m_PosElemPrv.Value.IPD_ToByteArray());					
    			// Both flag bytes are built from zero, so each else branch that clears a bit
    			// leaves the byte unchanged. Only the set branches decide the result. Bit order
    			// here must match the masks tested when reading in FromByte.
    			Byte bitField = 0;
				if (m_LoopPlaylist.Value == true) 				
				    bitField |= (Byte)(0x80);					
				else							
				    bitField &= (Byte)(0x7F);					
				if (m_LoopHardware.Value == true) 				
				    bitField |= (Byte)(0x40);					
				else							
				    bitField &= (Byte)(0xBF);					
				if (m_AuxTrackSyncro.Value == true) 				
				    bitField |= (Byte)(0x20);					
				else							
				    bitField &= (Byte)(0xDF);					
				if (m_ValidAutoSearch.Value == true) 				
				    bitField |= (Byte)(0x10);					
				else							
				    bitField &= (Byte)(0xEF);					
				if (m_BlackScreen.Value == true) 				
				    bitField |= (Byte)(0x08);					
				else							
				    bitField &= (Byte)(0xF7);					
				if (m_BlackScreenPrv.Value == true) 				
				    bitField |= (Byte)(0x04);					
				else							
				    bitField &= (Byte)(0xFB);					
				if (m_Slsm.Value == true) 				
				    bitField |= (Byte)(0x02);					
				else							
				    bitField &= (Byte)(0xFD);					
				if (m_SlsmPrv.Value == true) 				
				    bitField |= (Byte)(0x01);					
				else							
				    bitField &= (Byte)(0xFE);					
				// The first flag byte. Example: LoopPlaylist and Slsm set gives 0x80 | 0x02 =
				// 0x82.
				ret.Add(bitField); 	
				// Second bitfiels - Not for storage
				bitField = 0;
				if (m_ForceStartMode.Value == true) 				
				    bitField |= (Byte)(0x80);					
				else							
				    bitField &= (Byte)(0x7F);					
				if (m_WaitingOnStartMode.Value == true) 				
				    bitField |= (Byte)(0x40);					
				else							
				    bitField &= (Byte)(0xBF);					
				if (m_WithinVideoFx.Value == true) 				
				    bitField |= (Byte)(0x20);					
				else							
				    bitField &= (Byte)(0xDF);					
				if (m_WithinAudioFx.Value == true) 				
				    bitField |= (Byte)(0x10);					
				else							
				    bitField &= (Byte)(0xEF);					
				// Playtype
				bitField &= (Byte)(0xF3);					
				// Only bits 0x04 (SOFT) and 0x08 (HARD) carry the loop type. Any other value
				// leaves both bits clear, and FromByte reads that back as NONE, so a round trip
				// turns an unknown loop type into NONE.
				switch (m_ClipLoopType.Value)							
				{		
				    case (byte)CIPRemoteConstants.LSM_LOOP_TYPE.SOFT:							
					    bitField |= (Byte)(0x04);				    							
					    break;							    							
				    case (byte)CIPRemoteConstants.LSM_LOOP_TYPE.HARD:							
					    bitField |= (Byte)(0x08);				    							
					    break;							    							
				}																			    							
				// The second flag byte. Example: ForceStartMode with a HARD loop gives 0x80 | 0x08
				// = 0x88.
				ret.Add(bitField); 	        
				// RemainingTime
				uint val = System.UInt32.MaxValue;				
				// ToIRQWithDate turns the time into a 32-bit count. FromByte rebuilds it with
				// SetIRQ.
				if (m_RemainingTime.Value.IsNull==false)
					val = m_RemainingTime.Value.ToIRQWithDate();	
				ret.AddRange(val.IPD_ToByteArray());			
				//RemainingTimeType
				ret.Add(m_RemainingTimeType.Value);					
				//idElem              	
				ret.AddRange(m_idElem.Value.IPD_ToByteArray());
				//idElemPrv             				
				ret.AddRange(m_idElemPrv.Value.IPD_ToByteArray());				
				//InSetByUserTOD            				
				ret.AddRange(m_InSetByUserTOD.Value.ToByte());				
				//InSetByUserUSR            				
				ret.AddRange(m_InSetByUserUSR.Value.ToByte());				
				//OutSetByUserTOD            				
				ret.AddRange(m_OutSetByUserTOD.Value.ToByte());				
				//OutSetByUserUSR            				
				ret.AddRange(m_OutSetByUserUSR.Value.ToByte());	
			}
			catch (Exception Ex)
			{
				// log le message
				Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
				// The buffer is emptied so callers never receive a truncated layout. Callers have
				// to treat a zero-length result as failure.
				ret.Clear();
				return ret.ToArray();
			}
			return ret.ToArray();
		}
		/// <summary>
		/// Decodes from the start of the buffer and returns the offset just past the last byte
		/// read.
		/// </summary>
		public override int FromByte(params Byte[] _ByteData)
		{
			return (FromByte(0,_ByteData));
		}
		/// <summary>
		/// Reads the layout written by ToByte, starting at _StartCounterSource. It returns the
		/// offset after the consumed bytes so the caller can continue with data that follows. A
		/// short or malformed buffer throws an index error, which is logged. The return value is
		/// then the buffer length, so callers stop reading. Fields already decoded before the
		/// failure keep their new values, and fields after it keep their old ones.
		/// </summary>
		public override int FromByte(Int32 _StartCounterSource, Byte[] _ByteData)
		{
			// Every read is relative to this running offset. Each step must advance it by exactly
			// the width the writer used.
			Int32 cpt = _StartCounterSource;
			try
			{
				//RollGroup
                m_RollGroup.ForceValue = _ByteData[cpt];
                cpt++;
                //RollPlayerNum
                m_RollPlayerNum.ForceValue = _ByteData[cpt];
                cpt++;
                //RollPaylistNum
                m_RollPaylistNum.ForceValue = m_RollPaylistNum.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);
                cpt += 4;
                //RollElemPlNum
                m_RollElemPlNum.ForceValue = m_RollElemPlNum.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);
                cpt += 4;
                //RollNextElemPlNum
                m_RollNextElemPlNum.ForceValue = m_RollNextElemPlNum.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);
                cpt += 4;
                //RollIrqDelay
                m_RollIrqDelay.ForceValue = m_RollIrqDelay.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);
                cpt += 4;
                //RollModeIsPlaying
                m_RollModeIsPlaying.ForceValue = _ByteData[cpt];
                cpt++;

				m_StatusRec.ForceValue=_ByteData[cpt];								
				cpt++;						
				// InternalLoopNbRunOnAir is 2 bytes and InternalLoopidOnAir is 4 bytes. The order
				// and widths must mirror ToByte exactly.
				m_InternalLoopNbRunOnAir.ForceValue=ByteArray4Extend.IPD_ToUInt16(new Byte[] { _ByteData[cpt+0],  _ByteData[cpt+1] });								
				cpt+=2;						
				m_InternalLoopidOnAir.ForceValue=m_InternalLoopidOnAir.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				//EndCuePlsPreRoll
				m_EndCuePlsPreRoll.ForceValue = m_EndCuePlsPreRoll.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1]);		
				cpt += 2;						
				m_EndCueDuration.ForceValue=m_EndCueDuration.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1]);								
				cpt+=2;						
				m_EndCueType.ForceValue=_ByteData[cpt];								
				cpt++;						
				m_EndCueNum.ForceValue=_ByteData[cpt];								
				cpt++;						
				m_EndCuePls.ForceValue=_ByteData[cpt];								
				cpt++;						
				m_isPostRollPlsEnableOnlyForNextBreak.ForceValue=_ByteData[cpt];								
				cpt++;						
				// PostRollPlsDuration
				m_PostRollPlsDuration.ForceValue = m_PostRollPlsDuration.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1]);
				cpt += 2;						
				m_PostRollPls.ForceValue=_ByteData[cpt];								
				cpt++;						
				m_RegenTC.ForceValue=m_RegenTC.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				m_ImgMode.ForceValue=_ByteData[cpt];								
				cpt++;								
				// The clip id takes exactly 4 bytes here. This holds only while IDAIDLSMEx.ToByte
				// writes 4 bytes; otherwise every later offset shifts.
				m_IdNextClip.Value.FromByte(_ByteData[cpt + 0], _ByteData[cpt + 1], _ByteData[cpt + 2], _ByteData[cpt + 3]);								
				cpt+=4;						
				m_ForceMode.ForceValue=_ByteData[cpt];								
				cpt++;						
				m_LsmChannelMode.ForceValue=_ByteData[cpt];								
				cpt++;						
				m_TimeNextBreak.ForceValue=m_TimeNextBreak.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				m_TimeNextTransition.ForceValue=m_TimeNextTransition.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				m_OutSetByUserField.ForceValue=m_OutSetByUserField.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				m_InSetByUserField.ForceValue=m_InSetByUserField.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				m_FieldAudio.ForceValue=m_FieldAudio.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				m_idElemAudio.ForceValue=m_idElemAudio.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				m_LastPlayListcurSpeedD.ForceValue=m_LastPlayListcurSpeedD.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1]);								
				cpt+=2;						
				m_LastPlayListcurSpeedN.ForceValue=m_LastPlayListcurSpeedN.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1]);								
				cpt+=2;						
				m_LastPlayListCommandOnAirField.ForceValue=m_LastPlayListCommandOnAirField.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				m_LastPlayListCommandIdElem.ForceValue=m_LastPlayListCommandIdElem.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				// A fresh value is set in the existing holder before decoding, so outside
				// references to LastPlayListCommandOnAirTime keep seeing the decoded data.
				m_LastPlayListCommandOnAirTime.ForceValue = new TimeCode();														
				// The TimeCode decoder returns the next offset, so its byte length is set by
				// TimeCode and is not hard-coded here.
				cpt=m_LastPlayListCommandOnAirTime.Value.FromByte(cpt, _ByteData);								
				m_LastPlayListCommandType.ForceValue=_ByteData[cpt];								
				cpt++;						
				m_OnAirTimeRef.ForceValue=m_OnAirTimeRef.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				m_LimitOutOnAir.ForceValue=m_LimitOutOnAir.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				m_LimitInOnAir.ForceValue=m_LimitInOnAir.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				cpt=m_ShortOutOnAir.Value.FromByte(cpt, _ByteData);								
				cpt=m_ShortInOnAir.Value.FromByte(cpt, _ByteData);								
				cpt=m_TcOutOnAir.Value.FromByte(cpt, _ByteData);								
				cpt=m_TcInOnAir.Value.FromByte(cpt, _ByteData);								
				m_PLstRemainingIrqUntilNextUnavailableFxOnAir.ForceValue=m_PLstRemainingIrqUntilNextUnavailableFxOnAir.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				m_PLstRemainingIrqUntilNextUnavailableOnAir.ForceValue=m_PLstRemainingIrqUntilNextUnavailableOnAir.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				m_CurFieldInProtectOnAir.ForceValue=m_CurFieldInProtectOnAir.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				m_CurFieldOutProtectOnAir.ForceValue=m_CurFieldOutProtectOnAir.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				m_Irq.ForceValue=m_Irq.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				m_IsPostRoll.ForceValue=_ByteData[cpt];								
				cpt++;						
				m_IsAsRunLogOn.ForceValue=_ByteData[cpt];								
				cpt++;						
				// Status and IsTimeLine are read as two adjacent bytes, and the offset then moves
				// on by 2. The order matches ToByte.
				m_Status.ForceValue=_ByteData[cpt];								
				m_IsTimeLine.ForceValue=_ByteData[cpt+1];								
				cpt+=2;						
				m_SpeedD.ForceValue=m_SpeedD.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1]);								
				cpt+=2;						
				m_SpeedN.ForceValue=m_SpeedN.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1]);								
				cpt+=2;						
				m_Field.ForceValue=m_Field.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				m_LimitIn.ForceValue=m_LimitIn.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				m_LimitOut.ForceValue=m_LimitOut.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				cpt=m_Tc.Value.FromByte(cpt, _ByteData);
				// This is the same fixed 4-byte assumption as for IdNextClip.
				m_IdClip.Value.FromByte(_ByteData[cpt + 0], _ByteData[cpt + 1], _ByteData[cpt + 2], _ByteData[cpt + 3]);								
				cpt+=4;						
				m_NumPLst.ForceValue=_ByteData[cpt];								
				cpt++;						
				m_PosElem.ForceValue=m_PosElem.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1]);								
				cpt+=2;						
				m_PosElemPrv.ForceValue=m_PosElemPrv.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1]);								
				cpt+=2;						
				// The first flag byte: 0x80 LoopPlaylist, 0x40 LoopHardware, 0x20 AuxTrackSyncro,
				// 0x10 ValidAutoSearch, 0x08 BlackScreen, 0x04 BlackScreenPrv, 0x02 Slsm, 0x01
				// SlsmPrv.
				if ((_ByteData[cpt] & 0x80) != 0)						
    				m_LoopPlaylist.ForceValue = true;					
				else							
    				m_LoopPlaylist.ForceValue = false;					
				if ((_ByteData[cpt] & 0x40) != 0)						
    				m_LoopHardware.ForceValue = true;					
				else							
    				m_LoopHardware.ForceValue = false;					
				if ((_ByteData[cpt] & 0x20) != 0)						
    				m_AuxTrackSyncro.ForceValue = true;					
				else							
    				m_AuxTrackSyncro.ForceValue = false;					
				if ((_ByteData[cpt] & 0x10) != 0)						
    				m_ValidAutoSearch.ForceValue = true;					
				else							
    				m_ValidAutoSearch.ForceValue = false;					
				if ((_ByteData[cpt] & 0x08) != 0)						
    				m_BlackScreen.ForceValue = true;					
				else							
    				m_BlackScreen.ForceValue = false;
				if ((_ByteData[cpt] & 0x04) != 0)						
    				m_BlackScreenPrv.ForceValue = true;					
				else							
    				m_BlackScreenPrv.ForceValue = false;					
				if ((_ByteData[cpt] & 0x02) != 0)						
    				m_Slsm.ForceValue = true;					
				else							
    				m_Slsm.ForceValue = false;					
				if ((_ByteData[cpt] & 0x01) != 0)						
    				m_SlsmPrv.ForceValue = true;					
				else							
    				m_SlsmPrv.ForceValue = false;					
				cpt++;						
				// The second flag byte: 0x80 ForceStartMode, 0x40 WaitingOnStartMode, 0x20
				// WithinVideoFx, 0x10 WithinAudioFx, and bits 0x0C the clip loop type. Bits 0x03
				// are ignored.
				if ((_ByteData[cpt] & 0x80) != 0)						
    				m_ForceStartMode.ForceValue = true;					
				else							
    				m_ForceStartMode.ForceValue = false;					
				if ((_ByteData[cpt] & 0x40) != 0)						
    				m_WaitingOnStartMode.ForceValue = true;					
				else							
    				m_WaitingOnStartMode.ForceValue = false;					
				if ((_ByteData[cpt] & 0x20) != 0)						
    				m_WithinVideoFx.ForceValue = true;					
				else							
    				m_WithinVideoFx.ForceValue = false;					
				if ((_ByteData[cpt] & 0x10) != 0)						
    				m_WithinAudioFx.ForceValue = true;					
				else							
    				m_WithinAudioFx.ForceValue = false;					
				// If both loop bits are set (0x0C), the value falls to NONE. The writer never
				// produces that pattern.
				switch (_ByteData[cpt] & 0x0C)						
				{				
					case 0x04:   					
						m_ClipLoopType.ForceValue = (byte)CIPRemoteConstants.LSM_LOOP_TYPE.SOFT;    				
						break;     				
					case 0x08:	
						m_ClipLoopType.ForceValue = (byte)CIPRemoteConstants.LSM_LOOP_TYPE.HARD;				
						break;	
					default:   		
						m_ClipLoopType.ForceValue = (byte)CIPRemoteConstants.LSM_LOOP_TYPE.NONE;	
						break;			
				}																		
				cpt ++;						
				// If this is MaxValue, RemainingTime is reset to a fresh, null timecode.
				uint val =0;
				val=val.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);				
				if (val != System.UInt32.MaxValue)
				{
					m_RemainingTime.ForceValue = new TimeCode();				
					m_RemainingTime.Value.SetIRQ(val);		
				}
				else
					m_RemainingTime.ForceValue = new TimeCode();
				cpt+=4;						
				m_RemainingTimeType.ForceValue=_ByteData[cpt];								
				cpt++;						
				m_idElem.ForceValue=m_idElem.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;						
				m_idElemPrv.ForceValue=m_idElemPrv.ForceValue.IPD_FromByteArray(_ByteData[cpt+0],  _ByteData[cpt+1],  _ByteData[cpt+2],  _ByteData[cpt+3]);								
				cpt+=4;							
				cpt=m_InSetByUserTOD.Value.FromByte(cpt, _ByteData);							
				cpt=m_InSetByUserUSR.Value.FromByte(cpt, _ByteData);							
				cpt=m_OutSetByUserTOD.Value.FromByte(cpt, _ByteData);							
				cpt=m_OutSetByUserUSR.Value.FromByte(cpt, _ByteData);		
			}
			catch (Exception Ex)
			{
				// log le message
				Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
				// Jumping to the end makes a caller that is reading several objects in sequence
				// stop instead of going on at a wrong offset.
				cpt = _ByteData.Length;
			}
			return (cpt);
		}
		#endregion -- class methods
	}
}
