/*
 * Defines the integer codes for the program's shortcut commands and builds a shared catalogue of
 * those that have display text. The nested CONST enum splits the codes into numbered blocks, one
 * per window or tool, and most blocks are bounded by a MIN_RANGE and a MAX_RANGE member, so
 * comparing a code with those bounds tells which block it belongs to. The static constructor runs
 * once. It turns selected codes into CShortcutCommand objects, takes their text from
 * JallaDex.JallaDex.RsxMgr.GetString, and appends them to CommandList in the order the calls are
 * written. Every reader shares both lists, because they are public static fields; the struct
 * itself carries no instance state.
 */
using System.Collections.Generic;
using JallaDex;

namespace Shortcut 
{
	#region CShortCutList

	/// <summary>
	/// Serves only as a holder of static members. It declares no instance fields, so an instance
	/// carries nothing, and all the state lives in ShortCutListOrder and CommandList.
	/// </summary>
	public struct CShortcutList
	{
		#region enum

		/// <summary>
		/// The enum is backed by int, so any member becomes its code through a cast, as the static
		/// constructor does with (int)CONST.X. Several members share a value: the aliases of VOID,
		/// and each GO_TO_ member with a CLIPED_ member. For a shared value, Enum.ToString and
		/// Enum.GetName return only one of the names, and which one is not guaranteed. A switch
		/// statement can hold only one case label per value. Declaration order does not follow the
		/// numbers, so the last member declared is not the highest code.
		/// </summary>
		public enum CONST
		{
			/// <summary>
			/// Set to the lowest int, -2147483648. Every other member is -1 or higher, so this
			/// value cannot collide with a command code or with a block bound. A test such as code
			/// &gt;= 0 rejects it together with the first block's lower bound.
			/// </summary>
			VOID = int.MinValue,
			/// <summary>No command: what a key without shortcut maps to.</summary>
			NOT_DEFINED = VOID,
			/// <summary>
			/// CST_NONE, NOT_DEFINED and VOID all hold the same value, so a comparison against any
			/// of the three gives the same result. Only one of them can appear as a case label in a
			/// single switch.
			/// </summary>
			CST_NONE = VOID,

			#region IPDIR_SHCUTS Range 1 (from -1 to 999)
			
			/// <summary>
			/// This is the lower bound of the first block, one below IPDIRECTOR_HELP at 0. Like
			/// every MIN_RANGE and MAX_RANGE member in this enum, it is a boundary value and not a
			/// command: no Add call in the static constructor uses any of the bounds.
			/// </summary>
			IPDIR_SHCUTS_MIN_RANGE      = -1,
		
			/// <summary>
			/// This is the only member with the value 0, which is also the value of a CONST field
			/// or array element that was never assigned. Such a default value therefore reads as
			/// this command and not as NOT_DEFINED, so code that must tell "unset" apart has to
			/// assign NOT_DEFINED explicitly.
			/// </summary>
			IPDIRECTOR_HELP             = 0,
			/// <summary>
			/// No member uses 1, the code between IPDIRECTOR_HELP and this one, and none uses 15
			/// further down. Casting 1 or 15 to CONST gives a value with no name, which ToString
			/// prints as the bare number.
			/// </summary>
			IPDIRECTOR_OPEN_CH_EXPLORER = 2,
			IPDIRECTOR_OPEN_CTL_PANEL   = 3,
			IPDIRECTOR_OPEN_RECORDER    = 4,
			IPDIRECTOR_OPEN_CLIENT_DB   = 5,
			IPDIRECTOR_OPEN_LOGGING     = 6,
			IPDIRECTOR_OPEN_KWGRID	    = 7,
			IPDIRECTOR_OPEN_KWLIST      = 8,
			IPDIRECTOR_OPEN_DICO        = 9,
			IPDIRECTOR_OPEN_INGEST      = 10,
			IPDIRECTOR_OPEN_DISPLAY     = 11,
			IPDIRECTOR_OPEN_CLIPEDITOR  = 12,
			IPDIRECTOR_OPEN_PLEDITOR    = 13,
			IPDIRECTOR_OPEN_TIMELINE    = 14,

			/// <summary>
			/// IPDIRECTOR_OPENVTRPANEL resumes after the unused 15. From here to
			/// IPDIRECTOR_SEL_KG_10 at 39 the codes run without a gap, so codes 16 to 39 all have a
			/// name.
			/// </summary>
			IPDIRECTOR_OPENVTRPANEL     = 16,
			/// <summary>
			/// IPDIRECTOR_SEL_NEXT and IPDIRECTOR_SEL_PREVIOUS are numbered before the VDR and KG
			/// selectors. In CommandList, however, they are added only after all twenty of those
			/// selectors.
			/// </summary>
			IPDIRECTOR_SEL_NEXT         = 17,
			IPDIRECTOR_SEL_PREVIOUS     = 18,

			IPDIRECTOR_CLOSE_ACTIVE     = 19,

			/// <summary>
			/// The ten VDR selectors are consecutive, so selector n is 19 + n. For example,
			/// IPDIRECTOR_SEL_VDR_4 is 19 + 4 = 23. Code that computes a selector this way relies
			/// on the run staying unbroken from 20 to 29.
			/// </summary>
			IPDIRECTOR_SEL_VDR_1        = 20,
			IPDIRECTOR_SEL_VDR_2        = 21,
			IPDIRECTOR_SEL_VDR_3        = 22,
			IPDIRECTOR_SEL_VDR_4        = 23,
			IPDIRECTOR_SEL_VDR_5        = 24,
			IPDIRECTOR_SEL_VDR_6        = 25,
			IPDIRECTOR_SEL_VDR_7        = 26,
			IPDIRECTOR_SEL_VDR_8        = 27,
			IPDIRECTOR_SEL_VDR_9        = 28,
			IPDIRECTOR_SEL_VDR_10       = 29,

			/// <summary>
			/// The ten KG selectors continue straight after the VDR ones, so selector n is 29 + n.
			/// For example, IPDIRECTOR_SEL_KG_10 is 29 + 10 = 39. The same rule about keeping the
			/// run unbroken applies.
			/// </summary>
			IPDIRECTOR_SEL_KG_1         = 30,
			IPDIRECTOR_SEL_KG_2         = 31,
			IPDIRECTOR_SEL_KG_3         = 32,
			IPDIRECTOR_SEL_KG_4         = 33,
			IPDIRECTOR_SEL_KG_5         = 34,
			IPDIRECTOR_SEL_KG_6         = 35,
			IPDIRECTOR_SEL_KG_7         = 36,
			IPDIRECTOR_SEL_KG_8         = 37,
			IPDIRECTOR_SEL_KG_9         = 38,
			IPDIRECTOR_SEL_KG_10        = 39,

			// IP Director main window (user shortcuts of application CIpDirector)
			IPD_GO                     = 40,
			/// <summary>
			/// IPD_GO to IPD_YES take 40 to 43, directly after the KG run. None of the four has an
			/// Add call in the static constructor, so none of them appears in CommandList.
			/// </summary>
			IPD_LESS                   = 41,
			IPD_MORE                   = 42,
			IPD_YES                    = 43,

			/// <summary>
			/// This upper bound holds the same value, 998, as VDR_SHCUTS_MIN_RANGE below, and every
			/// MAX/MIN pair between neighbouring blocks in this enum is shared in the same way. A
			/// membership test of the form MIN &lt; code &lt;= MAX therefore places no code in two
			/// blocks. With that form, 998 belongs to this block only, because 998 &gt; 998 fails
			/// for the VDR block.
			/// </summary>
			IPDIR_SHCUTS_MAX_RANGE      = 998,
			
			#endregion
			






			#region VDR_SHCUTS Range 2 (from 999 to 1799)

			/// <summary>
			/// The first named code in this block is VDR_LIVE at 1005, so 999 to 1004 have no
			/// member. The bound still sits at 998, which makes those unnamed values fall inside
			/// the block under a MIN &lt; code test.
			/// </summary>
			VDR_SHCUTS_MIN_RANGE       = 998,

			VDR_LIVE                   = 1005,
			VDR_SYNC                   = 1009,
			VDR_GANG                   = 1010,
			VDR_GANG_ALL               = 1012,
			/// <summary>
			/// Codes in this block are not contiguous. For example, 1011 and 1013 to 1021 have no
			/// member, so a loop that steps through the block one code at a time meets unnamed
			/// values. VDR_UPDATE_CLIP is 1022, but the static constructor adds it after
			/// VDR_GRAB_THUMB.
			/// </summary>
			VDR_UPDATE_CLIP			   = 1022,

			/// <summary>
			/// The three VDR type codes are consecutive, 1023 to 1025. The ING_NEW_TYPE members in
			/// the ingest block are separate codes and do not share these values.
			/// </summary>
			VDR_TYPE_NORMAL            = 1023,
			VDR_TYPE_FILL              = 1024,
			VDR_TYPE_KEY               = 1025,

			/// <summary>
			/// The VDR levels are consecutive from 1026, so VDR_LVL_n is 1026 + n; for example,
			/// VDR_LVL_2 is 1028. The static constructor adds all four, in rising order.
			/// </summary>
			VDR_LVL_0                  = 1026,   // AudioLevel
			VDR_LVL_1                  = 1027,	 // AudioLevel
			VDR_LVL_2                  = 1028,	 // AudioLevel
			VDR_LVL_3                  = 1029,   // AudioLevel

			/// <summary>
			/// VDR_GOTO_TC and VDR_GOTO_REMAIN are adjacent at 1030 and 1031. The four codes after
			/// them, 1032 to 1035, have no member.
			/// </summary>
			VDR_GOTO_TC                = 1030,
			VDR_GOTO_REMAIN            = 1031,

			/// <summary>
			/// VDR_GRAB_THUMB at 1036 is a separate code from VDR_GRAB_TO_FILE and
			/// VDR_GRAB_TO_SELECTED_FILE at 1045 and 1046, and the static constructor adds each of
			/// the three separately.
			/// </summary>
			VDR_GRAB_THUMB             = 1036,

			/// <summary>
			/// The four VDR selectors run 1037 to 1040 in the order name, LSMID, TC in, TC out.
			/// CLIPED_ at 6008 and PL_ at 7012 repeat the same order, while VTR_ at 8022 puts a
			/// tape ID in second place.
			/// </summary>
			VDR_SELECT_NAME            = 1037,
			VDR_SELECT_LSMID           = 1038,
			VDR_SELECT_TCIN            = 1039,
			VDR_SELECT_TCOUT           = 1040,

			/// <summary>
			/// The panel codes 1041 to 1044 are consecutive, but VDR_PANEL_FULL_CL is 1047, after
			/// the two grab codes. In CommandList it is added right after VDR_PANEL_FULL, so list
			/// order and code order differ here.
			/// </summary>
			VDR_PANEL_SHORT            = 1041,
			VDR_PANEL_TRANS            = 1042,
			VDR_PANEL_CLIP             = 1043,
			VDR_PANEL_FULL             = 1044,
			VDR_GRAB_TO_FILE           = 1045,
			VDR_GRAB_TO_SELECTED_FILE  = 1046,
			VDR_PANEL_FULL_CL          = 1047,


			/// <summary>
			/// These three playlist codes end the VDR commands at 1050. The static constructor adds
			/// them in the order RECUE, NEXT, SKIP, not in the order of their codes.
			/// </summary>
			VDR_PL_RECUE               = 1048,
			VDR_PL_SKIP                = 1049,
			VDR_PL_NEXT                = 1050,

			// Control panel commands (application CControlPanel; ClipEditor hands them on by this range)
			ADD_TO_SHOT_LIST           = 1051,
			/// <summary>
			/// The control panel commands run from ADD_TO_SHOT_LIST at 1051 to VAR at 1135, one
			/// apart with no gaps, and stay inside the VDR block's bounds. None of them has an Add
			/// call in the static constructor, so CommandList has no entry for any code in that
			/// run.
			/// </summary>
			BOTHMLBF                   = 1052,
			BOTH_MIX                   = 1053,
			CALL                       = 1054,
			ENG                        = 1055,
			ERASE                      = 1056,
			EXCHANGE_CAM               = 1057,
			EXPAND                     = 1058,
			EXPAND_CTRL_RIGHT_SPACE    = 1059,
			EXTRACT                    = 1060,
			FORWARD                    = 1061,
			FORWARD_FF                 = 1062,
			FORWARD_PLAY               = 1063,
			FORWARD_STOP               = 1064,
			ID                         = 1065,
			INSERT                     = 1066,
			JOG                        = 1067,
			L2MLBF                     = 1068,
			L2_MIX                     = 1069,
			MLBF                       = 1070,
			MLBF_LOCK_UNLOCK           = 1071,
			NORMALSPEED_STOP           = 1072,
			NORMAL_SPEED               = 1073,
			PLAY_FROM                  = 1074,
			PLAY_GOOD                  = 1075,
			PLAY_SLOW_MINUS            = 1076,
			PLAY_SLOW_PLUS             = 1077,
			PREVIOUS_BIN               = 1078,
			PROTECT                    = 1079,
			R2MLBF                     = 1080,
			R2_MIX                     = 1081,
			REWIND_PLAY                = 1082,
			REWIND_REW                 = 1083,
			REWIND_STOP                = 1084,
			ROLL_CAM_ALL               = 1085,
			SHORT_CLIPLIST_REMOVE      = 1086,
			SHORT_CLIPNAME             = 1087,
			SHORT_CP_AIRCROSHELP       = 1088,
			SHORT_CP_ASSET_COPYTOARCHIVE= 1089,
			SHORT_CP_BIN_COPYTODEFAULTBIN= 1090,
			SHORT_CP_BORNEIN           = 1091,
			SHORT_CP_BORNEOUT          = 1092,
			SHORT_CP_CHGPLAYLIST_CTRLPLIST= 1093,
			SHORT_CP_CHGPLAYLIST_FIRST = 1094,
			SHORT_CP_CHGPLAYLIST_LAST  = 1095,
			SHORT_CP_CHGPLAYLIST_NEXT  = 1096,
			SHORT_CP_CHGPLAYLIST_PREVIOUS= 1097,
			SHORT_CP_COPYCLIP_TO_IPPLAYLIST= 1098,
			SHORT_CP_CRASH_FORWARD     = 1099,
			SHORT_CP_CRASH_NEXT        = 1100,
			SHORT_CP_CRASH_STOP        = 1101,
			SHORT_CP_DURATIONCUEIN     = 1102,
			SHORT_CP_DURATIONFAIL      = 1103,
			SHORT_CP_GANGALL           = 1104,
			SHORT_CP_GRAB              = 1105,
			SHORT_CP_RB_BINPROGRAM_BIN = 1106,
			SHORT_CP_RB_BINPROGRAM_FILL= 1107,
			SHORT_CP_RB_BINPROGRAM_KEY = 1108,
			SHORT_CP_SYNC              = 1109,
			SHORT_CP_TAG_AIRPROGRAM_LEVEL0= 1110,
			SHORT_CP_TAG_AIRPROGRAM_LEVEL1= 1111,
			SHORT_CP_TAG_AIRPROGRAM_LEVEL2= 1112,
			SHORT_CP_TAG_PROGRAM_LEVEL3= 1113,
			SHORT_CP_TIMECODECUEIN     = 1114,
			SHORT_CP_UNGANG            = 1115,
			SHORT_CP_UPDATE_METADATA   = 1116,
			SHORT_CP_VIEWMODE_AIROPEN  = 1117,
			SHORT_CP_VIEWMODE_AIROPEN_VIDEO= 1118,
			SHORT_GRABTODEFAULTFILE    = 1119,
			SHORT_GRABTOSPECIFICFILE   = 1120,
			SHORT_VIEWMODE_COMPLETE    = 1121,
			SHORT_VIEWMODE_FULL        = 1122,
			SHORT_VIEWMODE_NORMAL      = 1123,
			SHOW_DATATIME              = 1124,
			SHOW_LIVE_MIXER            = 1125,
			SHOW_PROTECTIONS           = 1126,
			SHUTTLE                    = 1127,
			SLO_4                      = 1128,
			SOFT_REC_STOP_INDIVIDUAL   = 1129,
			SPEED_2                    = 1130,
			SPEED_4                    = 1131,
			SPEED_8                    = 1132,
			START_CHANNEL              = 1133,
			STOP_ALL                   = 1134,
			VAR                        = 1135,

			/// <summary>
			/// This upper bound shares 1799 with REC_PANEL_MIN_RANGE. The highest named code in the
			/// block is VAR at 1135, so 1136 to 1798 are unnamed but still inside the block under a
			/// bound comparison.
			/// </summary>
			VDR_SHCUTS_MAX_RANGE       = 1799,

			#endregion






			#region REC_PANEL  

			/// <summary>
			/// The recorder panel block is bounded by 1799 and 1999, and its named codes run from
			/// 1800 to 1820.
			/// </summary>
			REC_PANEL_MIN_RANGE        = 1799,

			/// <summary>
			/// REC_PANEL_REC and REC_PANEL_STOP are the only members of this block that the static
			/// constructor adds. The recorder commands listed after them have no entry in
			/// CommandList.
			/// </summary>
			REC_PANEL_REC              = 1800,
			REC_PANEL_STOP             = 1801,

			// Recorder panel commands (application CRecorderPanel)
			REC_CTRL_D                 = 1802,
			REC_CTRL_M                 = 1803,
			REC_CTRL_N                 = 1804,
			REC_CTRL_SHIFT_A           = 1805,
			REC_CTRL_SHIFT_C           = 1806,
			REC_CTRL_SHIFT_E           = 1807,
			REC_CTRL_SHIFT_I           = 1808,
			REC_CTRL_SHIFT_O           = 1809,
			REC_R                      = 1810,
			REC_SHIFT_A                = 1811,
			REC_SHIFT_B                = 1812,
			REC_SHIFT_C                = 1813,
			REC_SHIFT_E                = 1814,
			REC_SHIFT_ESCAPE           = 1815,
			REC_SHIFT_I                = 1816,
			REC_SHIFT_O                = 1817,
			REC_SHIFT_T                = 1818,
			/// <summary>
			/// The two virtual player codes, 1819 and 1820, sit inside the recorder panel block,
			/// directly after the REC_ commands. Whatever their name suggests, a bound comparison
			/// groups them with the recorder panel.
			/// </summary>
			VIRTUALPLAYER_RECORDPLAY   = 1819,
			VIRTUALPLAYER_RECORDSTOP   = 1820,

			/// <summary>
			/// This upper bound shares 1999 with CHEXPL_SHCUTS_MIN_RANGE, so under the MIN &lt;
			/// code &lt;= MAX form, 1999 belongs here and 2000 belongs to the channel explorer
			/// block.
			/// </summary>
			REC_PANEL_MAX_RANGE		   = 1999,

			#endregion





			#region CHEXPL_SHCUTS Range 3 (from 2000 to 2999) 

			/// <summary>
			/// The channel explorer block is bounded by 1999 and 2999. Its named codes start
			/// exactly at 2000, one above the bound, with no unused values in front.
			/// </summary>
			CHEXPL_SHCUTS_MIN_RANGE    = 1999,

			/// <summary>
			/// The static constructor adds all four codes from 2000 to 2003, in this same order.
			/// </summary>
			CHEXPL_GANG                = 2000,
			CHEXPL_FILLKEY             = 2001,
			CHEXPL_PGMPRV              = 2002,
			CHEXPL_LOCK                = 2003,

			// Channel explorer commands (application CChannelExplorer)
			CHEXPL_C                   = 2004,
			/// <summary>
			/// The channel explorer commands from CHEXPL_C at 2004 to CHEXPL_SHIFT_P at 2011 are
			/// consecutive. None of them is added to CommandList.
			/// </summary>
			CHEXPL_CTRL_G              = 2005,
			CHEXPL_CTRL_S              = 2006,
			CHEXPL_G                   = 2007,
			CHEXPL_R                   = 2008,
			CHEXPL_SHIFT_C             = 2009,
			CHEXPL_SHIFT_G             = 2010,
			CHEXPL_SHIFT_P             = 2011,

			/// <summary>
			/// This upper bound shares 2999 with CLDB_SHCUTS_MIN_RANGE. The highest named code
			/// below it is 2011.
			/// </summary>
			CHEXPL_SHCUTS_MAX_RANGE    = 2999,

			#endregion



			#region CLDB_SHCUTS Range 4 (from 3000 to 3999)
					
			/// <summary>
			/// The client DB block is bounded by 2999 and 3999. Its first named code is 3003, so
			/// 3000 to 3002 have no member.
			/// </summary>
			CLDB_SHCUTS_MIN_RANGE      = 2999,

			CLDB_HIDE_DSP_EXPLOR       = 3003,
			CLDB_OPEN_FILTER_TOOL      = 3004,
			CLDB_CLOSE_FILTER_TOOL     = 3005,
			CLDB_OPEN_TEXT_SEARCH      = 3006,
			CLDB_OPEN_TIMECODE_FILT    = 3007,

			/// <summary>
			/// The view and edit codes run 3014 to 3018, after a gap of 3008 to 3013. The static
			/// constructor adds all five, in this order.
			/// </summary>
			CLDB_VIEW_SIMPLE_LIST      = 3014,
			CLDB_VIEW_WITH_THUMBN      = 3015,
			CLDB_VIEW_FILL_KEY         = 3016,
			CLDB_VIEW_THUMBN_ONLY      = 3017,
			CLDB_EDIT_ELEMENT          = 3018,

			/// <summary>
			/// The three de-activate codes, 3022 to 3024, and CLDB_GRAB_THUMBNAIL at 3025 are all
			/// added to CommandList.
			/// </summary>
			CLDB_DE_ACTIVATE_BROWSE    = 3022,
			CLDB_DE_ACTIVATE_PLAY      = 3023,
			CLDB_DE_ACTIVATE_AUTOCH    = 3024,

			CLDB_GRAB_THUMBNAIL        = 3025,


			// Client DB commands (application CClientDb)
			CLDB_FIND                  = 3026,

			/// <summary>
			/// This upper bound shares 3999 with LOG_SHCUTS_MIN_RANGE. CLDB_FIND at 3026 is the
			/// last named code in the block and the only one without an Add call.
			/// </summary>
			CLDB_SHCUTS_MAX_RANGE      = 3999,

			#endregion



			#region LOG_SHCUTS Range 5 (from 4000 to 4999)

			/// <summary>
			/// The logger block is bounded by 3999 and 4999. Its named codes start at 4000, with no
			/// gap above the bound.
			/// </summary>
			LOG_SHCUTS_MIN_RANGE       = 3999,

			LOG_NEW1                   = 4000,
			LOG_NEW2                   = 4001,
			LOG_EDIT                   = 4002,
			LOG_VIEW_EDIT              = 4003,
			/// <summary>
			/// LOG_PLAY is 4007, so 4004 to 4006 have no member. All five codes from LOG_NEW1 to
			/// LOG_PLAY are added to CommandList.
			/// </summary>
			LOG_PLAY                   = 4007,

			// Logger commands (application CIpLogger)
			LOG_COPY                   = 4008,
			/// <summary>
			/// The logger commands from LOG_COPY at 4008 to LOG_Y at 4021 are consecutive. None of
			/// them is added to CommandList.
			/// </summary>
			LOG_CTRL_ADD               = 4009,
			LOG_CTRL_SUBTRACT          = 4010,
			LOG_CUT                    = 4011,
			LOG_J                      = 4012,
			LOG_K                      = 4013,
			LOG_N                      = 4014,
			LOG_PASTE                  = 4015,
			LOG_REDO                   = 4016,
			LOG_SHIFT_V                = 4017,
			LOG_T                      = 4018,
			LOG_UNDO                   = 4019,
			LOG_V                      = 4020,
			LOG_Y                      = 4021,

			/// <summary>
			/// This upper bound shares 4999 with MINIDB_MIN_RANGE.
			/// </summary>
			LOG_SHCUTS_MAX_RANGE       = 4999,
			
			#endregion



			#region MINIDB_SHCUTS Range 6 (from 5000 to 5999)

			/// <summary>
			/// This block has bounds but no commands: no member lies between 4999 and 5999. A
			/// membership test for it matches only unnamed values.
			/// </summary>
			MINIDB_MIN_RANGE           = 4999,

			/// <summary>
			/// This upper bound shares 5999 with CLIPED_MIN_RANGE.
			/// </summary>
			MINIDB_MAX_RANGE           = 5999,

			#endregion



		

			#region CLIPED_SHCUTS Range 7 (from 6000 to 6999)

			/// <summary>
			/// The clip editor block is bounded by 5999 and 6999. Its first named code is 6007, so
			/// 6000 to 6006 have no member.
			/// </summary>
			CLIPED_MIN_RANGE           = 5999,

			/// <summary>
			/// CLIPED_EXPLORER shares the value 6007 with GO_TO_QSPACE_WINDOW_MAIN further down.
			/// Converting 6007 to a name can yield either of them.
			/// </summary>
			CLIPED_EXPLORER            = 6007,

			/// <summary>
			/// The clip editor selectors follow the name, LSMID, TC in, TC out order used in the
			/// VDR block, at 6008 to 6011.
			/// </summary>
			CLIPED_SELECT_NAME         = 6008,
			CLIPED_SELECT_LSMID        = 6009,
			CLIPED_SELECT_TCIN         = 6010,
			CLIPED_SELECT_TCOUT        = 6011,

			CLIPED_LIVE                = 6012,

			CLIPED_PL_RECUE            = 6013,
			CLIPED_PL_SKIP             = 6014,
			CLIPED_PL_NEXT             = 6015,

			CLIPED_GRAB_TO_FILE        = 6016,
			CLIPED_GRAB_TO_SELECTED_FILE = 6017,

			// Clip editor commands that ClipEditor turns into control panel commands
			GO_TO_QSPACE_WINDOW_MAIN   = 6007,
			/// <summary>
			/// Each GO_TO_ member from 6007 to 6017 holds the same value as a CLIPED_ member, pair
			/// by pair. For example, GO_TO_FORWARD_SLOMO and CLIPED_SELECT_NAME are both 6008. A
			/// switch may therefore carry only one name of each pair as a case label, and a
			/// comparison cannot tell the two names apart.
			/// </summary>
			GO_TO_FORWARD_SLOMO        = 6008,
			GO_TO_FORWARD_IPLAY_X2     = 6009,
			GO_TO_FORWARD_IPLAY_X4     = 6010,
			GO_TO_FORWARD_IPLAY_X8     = 6011,
			GO_TO_PREVIOUS_BIN         = 6012,
			GO_TO_SHUTTLE              = 6013,
			GO_TO_JOG                  = 6014,
			GO_TO_VAR                  = 6015,
			GO_TO_INSERT               = 6016,
			GO_TO_EXTRACT              = 6017,

			// Clip editor commands (application CClipEditor)
			CLIP_LB_MB_BACK_CONTROL    = 6018,
			/// <summary>
			/// The clip editor commands from 6018 to 6022 continue directly after the GO_TO_ run
			/// and share no value with another member. No member of the clip editor block is added
			/// to CommandList.
			/// </summary>
			CLIP_LB_MB_BACK_SHIFT      = 6019,
			CLIP_P_SHIFT               = 6020,
			CLIP_SPACE_LEFT            = 6021,
			CLIP_SPACE_RIGHT           = 6022,

			/// <summary>
			/// This upper bound shares 6999 with PL_MIN_RANGE. The highest named code in the block
			/// is 6022.
			/// </summary>
			CLIPED_MAX_RANGE           = 6999,

			#endregion





			#region PL_SHCUTS Range 8 (from 7000 to 7999)

			/// <summary>
			/// The playlist block is bounded by 6999 and 7999. Its named codes run from 7000 to
			/// 7174.
			/// </summary>
			PL_MIN_RANGE               = 6999,

			/// <summary>
			/// PL_EXPLORER, PL_ONAIRPANEL and PL_PREVIEWPANEL, at 7000 to 7002, have no Add call in
			/// the static constructor.
			/// </summary>
			PL_EXPLORER                = 7000,
			PL_ONAIRPANEL              = 7001,
			PL_PREVIEWPANEL            = 7002,
			PL_PLAY                    = 7003,
			/// <summary>
			/// PL_PAUSE is 7005, so 7004 is unnamed. From here to PL_UN_LOCK_CHANNEL at 7011 the
			/// codes are consecutive, and the static constructor adds all of them along with
			/// PL_PLAY.
			/// </summary>
			PL_PAUSE                   = 7005,
			PL_RECUE                   = 7006,
			PL_PREVIEW_TRANS           = 7007,
			PL_SKIP                    = 7008,
			PL_NEXT                    = 7009,
			PL_CHANGE_LOOP             = 7010,
			PL_UN_LOCK_CHANNEL         = 7011,

			/// <summary>
			/// The playlist selectors at 7012 to 7015 follow the same name, LSMID, TC in, TC out
			/// order as the VDR and clip editor selectors. None of the four is added to
			/// CommandList.
			/// </summary>
			PL_SELECT_NAME             = 7012,
			PL_SELECT_LSMID            = 7013,
			PL_SELECT_TCIN             = 7014,
			PL_SELECT_TCOUT            = 7015,


			/// <summary>
			/// Of the codes from 7016 to 7021, only PL_INFINITELOOP and PL_COUNTERLOOP are added to
			/// CommandList. The view codes and PL_LIVE are not.
			/// </summary>
			PL_VIEW_SHORTPANEL         = 7016,
			PL_VIEW_TRANSPORT          = 7017,
			PL_VIEW_CLIP               = 7018,
			PL_LIVE                    = 7019,
			PL_INFINITELOOP            = 7020,
			PL_COUNTERLOOP             = 7021,

			/// <summary>
			/// PL_AUDIOLEVEL_PLUS is 7022 and PL_AUDIOLEVEL_MINUS is 7023, but the static
			/// constructor adds MINUS first, so list order is the reverse of code order.
			/// </summary>
			PL_AUDIOLEVEL_PLUS         = 7022,
			PL_AUDIOLEVEL_MINUS        = 7023,

			/// <summary>
			/// The six edit codes, 7024 to 7029, are all added to CommandList, in this same order.
			/// </summary>
			PL_COPYELEM                = 7024,
			PL_CUTELEM                 = 7025,
			PL_PASTEELEM               = 7026,
			PL_UNDO                    = 7027,
			PL_REDO                    = 7028,
			PL_SPLIT                   = 7029,

			// Playlist commands (application CIpPlayLists, the playlist panel and the segment saves)
			CLEAR_IN                   = 7030,
			/// <summary>
			/// The playlist commands from CLEAR_IN at 7030 to PL_Timeline at 7174 are consecutive,
			/// one apart. None of them is added to CommandList.
			/// </summary>
			CLEAR_OUT                  = 7031,
			CUE_IN                     = 7032,
			CUE_OUT                    = 7033,
			DECREASE_AUDIO_LEVEL       = 7034,
			GANG                       = 7035,
			GANG_ALL                   = 7036,
			GANG_TO                    = 7037,
			GOTOTC                     = 7038,
			GRAB_THUMB                 = 7039,
			GRAB_TO_FILE               = 7040,
			GRAB_TO_SELECTED_FILE      = 7041,
			INCREASE_AUDIO_LEVEL       = 7042,
			JUMP                       = 7043,
			LOCK                       = 7044,
			LOOP                       = 7045,
			LOOP_IN                    = 7046,
			LOOP_OUT                   = 7047,
			MARK_IN                    = 7048,
			MARK_OUT                   = 7049,
			NEXT                       = 7050,
			PAUSE                      = 7051,
			PLAY                       = 7052,
			RETURN                     = 7053,
			SKIP                       = 7054,
			STOP                       = 7055,
			TRANSITION                 = 7056,
			PL_ADD_SEGMENT_SHIFT       = 7057,
			PL_ADVANCE_10_SOURCE       = 7058,
			PL_ADVANCE_SOURCE_1        = 7059,
			PL_AddSourceClipAsSubclip  = 7060,
			PL_AdvanceACLN_1           = 7061,
			PL_AdvanceACLN_10          = 7062,
			PL_AdvanceACLN_Moins1      = 7063,
			PL_AdvanceACLN_Moins10     = 7064,
			PL_Advance_1               = 7065,
			PL_Advance_10              = 7066,
			PL_Advance_One_Frame       = 7067,
			PL_BACKUP_10_SOURCE        = 7068,
			PL_BACKUP_SOURCE_1         = 7069,
			PL_BackupACLN_1            = 7070,
			PL_Backup_1                = 7071,
			PL_Backup_10               = 7072,
			PL_Backup_One_Frame        = 7073,
			PL_CONTROLSPACE_BOTH       = 7074,
			PL_CONTROLSPACE_BOTH_BREAK = 7075,
			PL_CONTROLSPACE_BREAK      = 7076,
			PL_CONTROLSPACE_CLEAR      = 7077,
			PL_CONTROLSPACE_CLEAR_FROM = 7078,
			PL_CONTROLSPACE_MINUS      = 7079,
			PL_CONTROLSPACE_MINUS_BREAK= 7080,
			PL_CONTROLSPACE_MINUS_MINUS= 7081,
			PL_CONTROLSPACE_PLUS       = 7082,
			PL_CONTROLSPACE_PLUS_BREAK = 7083,
			PL_CONTROLSPACE_PLUS_PLUS  = 7084,
			PL_DELETE_SEGMENT_SHIFT    = 7085,
			PL_DEPOTE_RECALLED_KEYID   = 7086,
			PL_Delete                  = 7087,
			PL_EndFrame                = 7088,
			PL_ErrorClip               = 7089,
			PL_FILL_PROXY_TRANSFER_STATE= 7090,
			PL_F_Act_End_Time          = 7091,
			PL_F_Act_Start_Time        = 7092,
			PL_F_Actual_Bin_Path       = 7093,
			PL_F_Archive_Key           = 7094,
			PL_F_Archive_State         = 7095,
			PL_F_ClipId                = 7096,
			PL_F_ClipName              = 7097,
			PL_F_Clip_Creation_Time    = 7098,
			PL_F_Clip_Fill_Add_Type    = 7099,
			PL_F_Clip_Fill_Del_Type    = 7100,
			PL_F_Clip_Fill_Type        = 7101,
			PL_F_Clip_Modification_Time= 7102,
			PL_F_Clip_Type             = 7103,
			PL_F_Create_Date           = 7104,
			PL_F_Env                   = 7105,
			PL_F_Format                = 7106,
			PL_F_Group                 = 7107,
			PL_F_Hp_Proxy_Path         = 7108,
			PL_F_Key_Id                = 7109,
			PL_F_Library_Id            = 7110,
			PL_F_Library_Name          = 7111,
			PL_F_Lp_Proxy_Path         = 7112,
			PL_F_Media                 = 7113,
			PL_F_Owner                 = 7114,
			PL_F_SAVED_IN              = 7115,
			PL_F_SAVED_OUT             = 7116,
			PL_F_Segment_Proxy_Path    = 7117,
			PL_F_Segment_Proxy_Size    = 7118,
			PL_F_Shoot_Time            = 7119,
			PL_F_Status                = 7120,
			PL_F_Subclip_Fill_Type     = 7121,
			PL_F_SuggestedArchive      = 7122,
			PL_F_TapeId                = 7123,
			PL_F_TapeIn                = 7124,
			PL_F_TapeOut               = 7125,
			PL_F_Title                 = 7126,
			PL_GoToFirstSegment        = 7127,
			PL_GoToLastSegment         = 7128,
			PL_Go_To_Next_Segment      = 7129,
			PL_Go_To_Previous_Segment  = 7130,
			PL_MAX_RECALL_USER         = 7131,
			PL_Mettre_A_Jour_Les_Segments= 7132,
			PL_OVERWRITE_AT_NEXT_SEGMENT= 7133,
			PL_OVERWRITE_AT_PREVIOUS_SEGMENT= 7134,
			PL_OpenTimecodesDlg        = 7135,
			PL_Open_Loop_Dlg           = 7136,
			PL_PasteNext               = 7137,
			/// <summary>
			/// Enum names are case-sensitive, so PL_Play at 7138 is a different member from PL_PLAY
			/// at 7003. PL_PLAY is the one the static constructor adds. The same holds for pairs
			/// that differ by prefix, such as SKIP at 7054 and PL_SKIP at 7008.
			/// </summary>
			PL_Play                    = 7138,
			PL_RETARD_SEGMENT          = 7139,
			PL_RefreshClips            = 7140,
			PL_SAVE_AT_ALL_SEGMENTS    = 7141,
			PL_SAVE_DURATION_KEYID     = 7142,
			PL_SOURCE_SPACE_BOTH       = 7143,
			PL_SOURCE_SPACE_BOTH_BREAK = 7144,
			PL_SOURCE_SPACE_BREAK      = 7145,
			PL_SOURCE_SPACE_CLEAR      = 7146,
			PL_SPACE_LEFT              = 7147,
			PL_SPACE_RIGHT             = 7148,
			PL_S_KEYID                 = 7149,
			PL_SaveDesignEditorSegment = 7150,
			PL_SaveDesignMergeSegment  = 7151,
			PL_SaveDesignSegment       = 7152,
			PL_SaveDesignSplitSegment  = 7153,
			PL_SaveFileAtOut           = 7154,
			PL_SaveIn                  = 7155,
			PL_SaveLogSheetEditor      = 7156,
			PL_SaveLogSheetSegment     = 7157,
			PL_SaveMetadataEditorSegment= 7158,
			PL_SaveMetadataMergeSegment= 7159,
			PL_SaveMetadataPageSegment = 7160,
			PL_SaveMetadataSplitSegment= 7161,
			PL_SaveOut                 = 7162,
			PL_SaveSubclipsSegment     = 7163,
			PL_SaveSummarySegment      = 7164,
			PL_SaveTimeCodeEditorSegment= 7165,
			PL_Save_File               = 7166,
			PL_SourcePlay              = 7167,
			PL_Source_IN               = 7168,
			PL_Source_OUT              = 7169,
			PL_StartFrame              = 7170,
			PL_Start_Frame_Minus       = 7171,
			PL_Start_Frame_Plus        = 7172,
			PL_TOGGLE_LOOP             = 7173,
			PL_Timeline                = 7174,

			/// <summary>
			/// The highest named code in the playlist block is 7174, so 7175 to 7998 are unnamed
			/// but still inside the block under a bound comparison.
			/// </summary>
			PL_MAX_RANGE               = 7999,

			#endregion






			#region VTR  Range 9 (from 8000 to 8999)

			/// <summary>
			/// The VTR block is bounded by 7999 and 8999, and VTR_EJECT takes its first value,
			/// 8000.
			/// </summary>
			VTR_MIN_RANGE              = 7999,

			VTR_EJECT				   = 8000,
			/// <summary>
			/// VTR_ABORTABORT is 8011, so 8001 to 8010 have no member. From VTR_ABORTABORT to
			/// VTR_EXPORT at 8021 the codes are consecutive.
			/// </summary>
			VTR_ABORTABORT             = 8011,
			VTR_ADD2BATCH              = 8012,
			VTR_AUTOEDIT               = 8013,
			VTR_BATCHDIGITIZE          = 8014,
			VTR_OPEN                   = 8015,
			VTR_CLOSE                  = 8016,
			VTR_NEW                    = 8017,
			VTR_MODIFY                 = 8018,
			VTR_DELETE                 = 8019,
			VTR_IMPORT                 = 8020,
			VTR_EXPORT                 = 8021,

			/// <summary>
			/// The VTR selectors at 8022 to 8025 put a tape ID in second place, where the other
			/// selector groups put an LSMID.
			/// </summary>
			VTR_SELCLIPNAME            = 8022,
			VTR_SELTAPEID              = 8023,
			VTR_SELTCIN                = 8024,
			VTR_SELTCOUT               = 8025,

			/// <summary>
			/// VTR_RECORD is 8027, so 8026 is unnamed. Every VTR_ member from 8000 up to this one
			/// is added to CommandList, though VTR_DELETE is added after the selectors and not in
			/// code order.
			/// </summary>
			VTR_RECORD                 = 8027,

			// VTR panel commands (application CVtrPanel)
			VTR_A                      = 8028,
			/// <summary>
			/// The VTR panel commands from VTR_A at 8028 to VTR_X at 8051 are consecutive. None of
			/// them is added to CommandList.
			/// </summary>
			VTR_B                      = 8029,
			VTR_COMMA                  = 8030,
			VTR_CTRL_I                 = 8031,
			VTR_CTRL_L                 = 8032,
			VTR_CTRL_O                 = 8033,
			VTR_CTRL_P                 = 8034,
			VTR_CTRL_T                 = 8035,
			VTR_D                      = 8036,
			VTR_E                      = 8037,
			VTR_F                      = 8038,
			VTR_I                      = 8039,
			VTR_L                      = 8040,
			VTR_O                      = 8041,
			VTR_P                      = 8042,
			VTR_Q                      = 8043,
			VTR_S                      = 8044,
			VTR_SHIFT_A                = 8045,
			VTR_SHIFT_B                = 8046,
			VTR_SHIFT_F5               = 8047,
			VTR_SHIFT_X                = 8048,
			VTR_SPACE                  = 8049,
			VTR_W                      = 8050,
			VTR_X                      = 8051,

			// VTR playout commands
			AIR_VTR_PAUSE              = 8052,
			/// <summary>
			/// The playout codes and the BACK_ list commands run 8052 to 8062 inside the VTR block.
			/// None of them has an Add call.
			/// </summary>
			AIR_VTR_PLAY               = 8053,
			AIR_VTR_PLAY_BACKWARD      = 8054,
			AIR_VTR_START              = 8055,
			AIR_VTR_STOP               = 8056,
			BACK_SET_TC_IN_LIST        = 8057,
			BACK_SET_TC_OUT_LIST       = 8058,
			BACK_TRIM_IN_LIST          = 8059,
			BACK_TRIM_OUT_LIST         = 8060,
			BACK_VTR_PLAY_SELECTION    = 8061,
			BACK_VTR_REWIND_SELECTION  = 8062,

			/// <summary>
			/// This upper bound shares 8999 with CM_MIN_RANGE.
			/// </summary>
			VTR_MAX_RANGE              = 8999,

			#endregion




			#region CM Range 10 (from 9000 to 9999)

			/// <summary>
			/// The channel management block is bounded by 8999 and 9999. Its named codes start at
			/// 9000, with no gap above the bound.
			/// </summary>
			CM_MIN_RANGE               = 8999,

			/// <summary>
			/// Every CM_ member from CM_PLAY at 9000 to CM_SET_OSD_MODE at 9023 is added to
			/// CommandList. The static constructor adds them in its own order, for example
			/// CM_ONAIRSPEED (9022) third and CM_PAUSE (9016) fourth.
			/// </summary>
			CM_PLAY                    = 9000,
			CM_VARPLAY                 = 9001,
			CM_FASTFORWARD             = 9002,
			CM_FASTREWIND              = 9003,
			CM_EE                      = 9004,
			CM_RETURN                  = 9005,
			CM_SNAP                    = 9006,
			CM_TAKE                    = 9007,
			CM_SET_IN                  = 9008,
			CM_SET_OUT                 = 9009,
			CM_CLEAR_IN                = 9010,
			CM_CLEAR_OUT               = 9011,
			CM_GOTO_IN                 = 9012,
			CM_GOTO_OUT                = 9013,
			CM_LOCK_UNLOCK             = 9014,
			CM_2ND_CONTROL             = 9015,
			CM_PAUSE                   = 9016,
			CM_CHANGE_LOOP_MODE        = 9017,
			CM_SEND_TO_DEFAULT_BIN     = 9018,
			CM_SEND_TO_DEFAULT_PLAYLIST= 9019,
			CM_DEFAULT_ARCHIVE         = 9020,
			CM_SAVE_CLIP               = 9021,
			CM_ONAIRSPEED              = 9022,
			CM_SET_OSD_MODE            = 9023,

			// Channel management commands (application CChannelManagement)
			CM_JL                      = 9024,
			/// <summary>
			/// The channel management commands from CM_JL at 9024 to CM_USE_PANEL at 9044 are
			/// consecutive. None of them is added to CommandList. CM_LOCK at 9030 is a different
			/// code from CM_LOCK_UNLOCK at 9014.
			/// </summary>
			CM_KEYBOARD_0              = 9025,
			CM_KEYBOARD_1              = 9026,
			CM_KEYBOARD_2              = 9027,
			CM_KEYBOARD_3              = 9028,
			CM_KR                      = 9029,
			CM_LOCK                    = 9030,
			CM_N                       = 9031,
			CM_NEW_CHANNEL             = 9032,
			CM_SELECT_0                = 9033,
			CM_SELECT_7                = 9034,
			CM_SELECT_8                = 9035,
			CM_SELECT_9                = 9036,
			CM_SELECT_EXPAND_SPACE_BREAK= 9037,
			CM_SELECT_EXPAND_SPACE_LEFT= 9038,
			CM_SELECT_EXPAND_SPACE_LEFT_BREAK= 9039,
			CM_SELECT_EXPAND_SPACE_LEFT_RIGHT= 9040,
			CM_SELECT_EXPAND_SPACE_RIGHT= 9041,
			CM_UPDATE                  = 9042,
			CM_USE_JOYSTICK            = 9043,
			CM_USE_PANEL               = 9044,

			/// <summary>
			/// This upper bound shares 9999 with TL_MIN_RANGE.
			/// </summary>
			CM_MAX_RANGE               = 9999,

			#endregion







			#region TL_SHCUTS Range 11 (from 10000 to 10999)

			/// <summary>
			/// The timeline block is bounded by 9999 and 10999. TL_CUT takes its first value,
			/// 10000.
			/// </summary>
			TL_MIN_RANGE               = 9999,

			TL_CUT                     = 10000,
			TL_GOTO_IN                 = 10001,
			TL_OVERWRITE               = 10002,
			TL_ACTIVATE_OVERWRITE      = 10003,
			TL_OVERWRITE_IGNOREINOUT   = 10004,
			TL_COPY_TO_CLIPBOARD       = 10005,
			TL_CLEAR_IN                = 10006,
			TL_DUPLICATE               = 10007,
			TL_MARK_IN                 = 10008,
			TL_CLEAR_OUT               = 10009,
			TL_CLEAR_IN_OUT            = 10010,
			TL_TOOGLE_MODE_INSERT_OVERWRITE = 10011,
			TL_PLAY_BACKWARD           = 10012,
			TL_PAUSE                   = 10013,
			TL_PLAY_FORWARD            = 10014,
			TL_EXTEND                  = 10015,
			TL_MARK_OUT                = 10016,

			TL_GOTO_OUT                = 10017,
			TL_SELECT_TRIM_LEFT_CLIP   = 10018,
			TL_GOTO_PREVIOUS_10F       = 10019,
			TL_RENAME_SELECTED         = 10020,
			TL_GOTO_NEXT_10F           = 10021,
			TL_MARK_CLIP               = 10022,
			TL_MARK_TL                 = 10023,
			TL_ENTER_TRIM_MODE         = 10024,
			TL_INSERT                  = 10025,
			TL_INSERT_IGNORE_INOUT     = 20026,
			TL_ACTIVATE_INSERT_MODE    = 20027,
			TL_PASTE                   = 20028,
			TL_LIFT                    = 10029,
			TL_LIFT_COPY               = 10030,
			TL_EXTRACT                 = 10031,
			TL_EXTRACT_COPY            = 10032,
			TL_CUT_ADD_EDIT            = 10033,
			TL_REDO                    = 10034,
			TL_UNDO                    = 10035,
			TL_FROM_PLY_TO_TL          = 10036,
			TL_PLAY_IN_OUT             = 10037,
			TL_SELECT_V_TRACK          = 10038,
			TL_SELECT_A1_TRACK         = 10039,
			TL_SELECT_A2_TRACK         = 10040,
			TL_SELECT_TRIM_CENTER      = 10041,
			TL_SELECT_TRIM_RIGHT       = 10042,
			TL_ADD_CUE_POINT           = 10043,
			TL_ADD_FX                  = 10044,
			TL_GOTO_PREVIOUS_1F        = 10045,
			TL_GOTO_NEXT_1F            = 10046,
			TL_GOTO_PREVIOUS_4F        = 10047,
			TL_GOTO_NEXT_4F            = 10048,

			/// <summary>
			/// The four slip codes, 10049 to 10052, alternate between backward and forward, with
			/// 10-frame steps first. The static constructor adds both backward codes before the
			/// forward ones.
			/// </summary>
			TL_SLIP_BACKWARD_10F	   = 10049,
			TL_SLIP_FORWARD_10F		   = 10050,
			TL_SLIP_BACKWARD_1F		   = 10051,
			TL_SLIP_FORWARD_1F		   = 10052,
			TL_GOTO_PREVIOUS_FF        = 10053,
			TL_GOTO_NEXT_FF            = 10054,
			TL_DELETE                  = 10055,
			TL_GOTO_START              = 10056,
			TL_GOTO_END                = 10057,
			TL_GOTO_PREV_CUE           = 10058,
			TL_PREV_ZOOM               = 10059,
			TL_PLAY_TRANSITION         = 10060,
			TL_NEXT_ZOOM               = 10061,
			TL_GOTO_PREV_TRANSITION    = 10062,
			TL_GOTO_NEXT_TRANSITION    = 10063,
			TL_GOTO_NEXT_CUE           = 10064,
			TL_PLAY_PAUSE              = 10065,
			TL_START_REPLACE           = 10066,

			/// <summary>
			/// Track selection uses two sets: TL_SELECT_A1_TRACK to TL_SELECT_A4_TRACK, whose codes
			/// are split between 10039-10040 and 10067-10068, and TL_SELECT_IND_A1_TRACK to
			/// TL_SELECT_IND_A8_TRACK, consecutive at 10069 to 10076. The IND codes follow
			/// TL_SELECT_IND_An_TRACK = 10068 + n. For example, TL_SELECT_IND_A5_TRACK is 10073.
			/// </summary>
			TL_SELECT_A3_TRACK         = 10067,
			TL_SELECT_A4_TRACK         = 10068,
			TL_SELECT_IND_A1_TRACK     = 10069,
			TL_SELECT_IND_A2_TRACK     = 10070,
			TL_SELECT_IND_A3_TRACK     = 10071,
			TL_SELECT_IND_A4_TRACK     = 10072,
			TL_SELECT_IND_A5_TRACK     = 10073,
			TL_SELECT_IND_A6_TRACK     = 10074,
			TL_SELECT_IND_A7_TRACK     = 10075,
			TL_SELECT_IND_A8_TRACK     = 10076,
			TL_COPY_TO_CLIPBOARD2      = 10077,
			TL_MARK_IN2                = 10078,

			/// <summary>
			/// The members ending in 2, such as TL_MARK_IN2, TL_CLEAR_OUT2 and TL_GOTO_OUT2, have
			/// codes of their own, separate from their counterparts without the suffix. Several of
			/// them are given the same resource key as that counterpart in the static constructor,
			/// so two codes show the same text.
			/// </summary>
			TL_CLEAR_OUT2              = 10079,
			TL_DELETE_FX			   = 10080,
			TL_MARK_OUT2               = 10081,
			TL_GOTO_OUT2               = 10082,
			TL_GOTO_PREVIOUS_10F2      = 10083,
			TL_GOTO_PREVIOUS_1F2       = 10084,
			TL_GOTO_NEXT_1F2           = 10085,
			TL_PLAY_PAUSE2             = 10086,
			TL_DELETE2                 = 10087,
			TL_ADD_FRAMES              = 10088,
			TL_MINUS_FRAMES            = 10089,
			TL_MATCH_FRAME             = 10090,
			TL_MATCH_FRAME_REPLACE     = 10091,
			TL_MATCH_FRAME_REPLACE_ALT = 10092,
			TL_EXTEND_SLOW             = 10093,
			TL_SELECT_ALL              = 10094,
			TL_UNSELECT_ALL            = 10095,
			TL_NEXT_LINKED_CLIP        = 10096,
			TL_PREV_LINKED_CLIP        = 10097,
			TL_SELECT_ALL_AFTER_NL     = 10098,
			TL_SELECT_ALL_BEFORE_NL    = 10099,
			TL_GOTO_NEXT_10F2          = 10100,
			TL_ADD_GPI                 = 10101,
			TL_COMMIT                  = 10102,
			TL_ADD_LOCATOR             = 10103,
			TL_GOTO_PREV_LOCATOR       = 10104,
			TL_GOTO_NEXT_LOCATOR       = 10105,
			TL_SPEED_NUDGING_INCREASE  = 10106,
			/// <summary>
			/// TL_SPEED_NUDGING_INCREASE and TL_SPEED_NUDGING_DECREASE, at 10106 and 10107, are
			/// added to CommandList. They are separate codes from TL_SPEED_FORWARD and
			/// TL_SPEED_BACKWARD below.
			/// </summary>
			TL_SPEED_NUDGING_DECREASE  = 10107,


			// Timeline commands
			TL_ACTIVATE_TL_PLAYER      = 10108,
			/// <summary>
			/// The timeline commands from TL_ACTIVATE_TL_PLAYER at 10108 to TL_UNDO_ALWAYS at 10119
			/// are consecutive. None of them is added to CommandList. The _ALWAYS members are
			/// separate codes from TL_INSERT, TL_OVERWRITE, TL_REDO and TL_UNDO.
			/// </summary>
			TL_CONFIRM_ALWAYS          = 10109,
			TL_INSERT_ALWAYS           = 10110,
			TL_OVERWRITE_ALWAYS        = 10111,
			TL_REDO_ALWAYS             = 10112,
			TL_RENDER                  = 10113,
			TL_REPLACE_ALWAYS          = 10114,
			TL_REPLACE_WITHSRC_ALWAYS  = 10115,
			TL_SPEED_BACKWARD          = 10116,
			TL_SPEED_FORWARD           = 10117,
			TL_SWITCH_INSERT_OVERWRITE = 10118,
			TL_UNDO_ALWAYS             = 10119,

			/// <summary>
			/// This upper bound shares 10999 with ING_SHCUTS_MIN_RANGE.
			/// </summary>
			TL_MAX_RANGE               = 10999,

			#endregion







			#region ING_SHCUTS Range 12 (from 11000 to 11999)

			/// <summary>
			/// The ingest block is bounded by 10999 and 11999. Its named codes start at 11000.
			/// </summary>
			ING_SHCUTS_MIN_RANGE       = 10999,

			/// <summary>
			/// Every ingest command from ING_COPY at 11000 to ING_NEXT_BLOC at 11013 is added to
			/// CommandList, in an order different from the code order.
			/// </summary>
			ING_COPY                   = 11000,
			ING_GANGALL                = 11001,
			ING_GANG                   = 11002,
			ING_NEW                    = 11003,
			ING_STARTREC               = 11004,
			ING_STOPREC                = 11005,
			ING_PASTE                  = 11006,
			ING_CUT                    = 11007,
			ING_SHOWPROPERTY           = 11008,
			ING_GOTONOW                = 11009,
			ING_LOCKNOWLINE            = 11010,
			ING_DELBLOCK               = 11011,
			ING_CREATEBLOCK            = 11012,
			ING_NEXT_BLOC              = 11013,

			/// <summary>
			/// ING_NEW_SELECTSTART is 11015, so 11014 is unnamed. 11023, 11025 and 11026 are
			/// skipped too, which makes ING_NEW_SAVEEXIT 11024 and not 11023.
			/// </summary>
			ING_NEW_SELECTSTART        = 11015,
			ING_NEW_TYPEFILL           = 11016,
			ING_NEW_TYPEKEY            = 11017,
			ING_NEW_TYPENORMAL         = 11018,
			ING_NEW_SELECTLSMID        = 11019,
			ING_NEW_SELECTNAME         = 11020,
			ING_NEW_SELECTSTOP         = 11021,
			ING_NEW_SAVE               = 11022,
			ING_NEW_SAVEEXIT           = 11024,

			/// <summary>
			/// The ingest interest levels are consecutive from 11027, so ING_NEW_INTERESTn is 11027
			/// + n. For example, ING_NEW_INTEREST3 is 11030. These are the last entries the static
			/// constructor adds.
			/// </summary>
			ING_NEW_INTEREST0          = 11027,
			ING_NEW_INTEREST1          = 11028,
			ING_NEW_INTEREST2          = 11029,
			ING_NEW_INTEREST3          = 11030,

			// Ingest commands (application CIpTranscode and the new ingest window)
			ING_RETRY_DELETE           = 11031,
			/// <summary>
			/// The ingest commands from ING_RETRY_DELETE at 11031 to VIEW_INGEST_GANG_UNGANG at
			/// 11049 are consecutive. None of them is added to CommandList.
			/// </summary>
			ING_RETRY_TRANSFERT        = 11032,
			NEW_CLIP_SAVE              = 11033,
			NEW_CLIP_SAVE_EXIT         = 11034,
			NEW_CLIP_SELECT_CLIP_NAME  = 11035,
			NEW_CLIP_SELECT_DEFAULT_ARCHIVE= 11036,
			NEW_CLIP_SELECT_DEFAULT_BIN= 11037,
			NEW_CLIP_SELECT_LSM_ID     = 11038,
			NEW_CLIP_SELECT_START      = 11039,
			NEW_CLIP_SELECT_STOP       = 11040,
			NEW_CLIP_SET_FILL_LSM      = 11041,
			NEW_CLIP_SET_FILL_SDI      = 11042,
			NEW_CLIP_SET_INTEREST_LEVEL_0= 11043,
			NEW_CLIP_SET_INTEREST_LEVEL_1= 11044,
			NEW_CLIP_SET_INTEREST_LEVEL_2= 11045,
			NEW_CLIP_SET_INTEREST_LEVEL_3= 11046,
			NEW_CLIP_SET_KEY           = 11047,
			VIEW_INGEST_GANG_CHANNEL   = 11048,
			VIEW_INGEST_GANG_UNGANG    = 11049,

			// Ingest view commands
			VIEW_INGEST_BACKUPTONL     = 11050,
			/// <summary>
			/// The ingest view commands run 11050 to 11076, consecutive and inside the ingest
			/// bounds. None of them is added to CommandList.
			/// </summary>
			VIEW_INGEST_COPY           = 11051,
			VIEW_INGEST_CUT            = 11052,
			VIEW_INGEST_DEALWITHCHANGES= 11053,
			VIEW_INGEST_DELETE         = 11054,
			VIEW_INGEST_FORMATCHANGE   = 11055,
			VIEW_INGEST_GOTONOW        = 11056,
			VIEW_INGEST_INGESTACTIVATION= 11057,
			VIEW_INGEST_INGESTPARAMETERS= 11058,
			VIEW_INGEST_KEYWORDS       = 11059,
			VIEW_INGEST_LOCKLINE       = 11060,
			VIEW_INGEST_METADATA       = 11061,
			VIEW_INGEST_MODIFY         = 11062,
			VIEW_INGEST_NEWCHANNEL     = 11063,
			VIEW_INGEST_NEWSCHEDULE    = 11064,
			VIEW_INGEST_NEW_INGEST     = 11065,
			VIEW_INGEST_NEXTBLOCK      = 11066,
			VIEW_INGEST_PAST           = 11067,
			VIEW_INGEST_PRIORITY       = 11068,
			VIEW_INGEST_PROPERTIES     = 11069,
			VIEW_INGEST_REMOVE         = 11070,
			VIEW_INGEST_RESCHEDULING   = 11071,
			VIEW_INGEST_SENDTO         = 11072,
			VIEW_INGEST_START_INGEST   = 11073,
			VIEW_INGEST_STOP_INGEST    = 11074,
			VIEW_INGEST_TARGETS        = 11075,
			VIEW_INGEST_WARNINGS       = 11076,

			/// <summary>
			/// This upper bound shares 11999 with AB_ROLL_MIN_RANGE.
			/// </summary>
			ING_SHCUTS_MAX_RANGE       = 11999,

			#endregion



			#region AB_ROLL

			/// <summary>
			/// The AB roll block is bounded by 11999 and 12999 and holds a single command.
			/// </summary>
			AB_ROLL_MIN_RANGE          = 11999,

			/// <summary>
			/// AB_ROLL_SEARCH at 12000 is added to CommandList just before the VTR entries, even
			/// though its code is higher than every VTR code.
			/// </summary>
			AB_ROLL_SEARCH             = 12000,

			/// <summary>
			/// This is the last MAX_RANGE member. The jog, IS_ and MDE_ codes declared after it
			/// have no bound pair.
			/// </summary>
			AB_ROLL_MAX_RANGE          = 12999,

			#endregion



			#region IS_SHCUTS (from 14000 to 14999): application CIpSeg

			/// <summary>
			/// The IS_ and MDE_ blocks have no MIN_RANGE or MAX_RANGE member. A test built from the
			/// bounds above therefore places neither 14000–14013 nor 15000–15013 in any block. No
			/// member of either block is added to CommandList.
			/// </summary>
			IS_E                       = 14000,
			IS_FAST_EFFECTS            = 14001,
			IS_FAST_EXTRACTION         = 14002,
			IS_FAST_PRODUCTION         = 14003,
			IS_H                       = 14004,
			IS_J                       = 14005,
			IS_LBMB_BACK               = 14006,
			IS_P                       = 14007,
			IS_SWAP_EXTENT             = 14008,
			IS_SWITCH_IN_OUT           = 14009,
			IS_W                       = 14010,
			IS_WS                      = 14011,
			IS_WSC                     = 14012,
			IS_Y                       = 14013,

			#endregion

			#region MDE_SHCUTS (from 15000 to 15999): application CMetadataEditor

			/// <summary>
			/// The metadata editor codes run 15000 to 15013, consecutive. After the bounds, they
			/// are the highest values declared in that part of the enum.
			/// </summary>
			MDE_COPY                   = 15000,
			MDE_CTRL_G                 = 15001,
			MDE_CTRL_N                 = 15002,
			MDE_CTRL_R                 = 15003,
			MDE_CTRL_SHIFT_ENTER       = 15004,
			MDE_CUT                    = 15005,
			MDE_DELETE                 = 15006,
			MDE_F11                    = 15007,
			MDE_F12                    = 15008,
			MDE_INSERT                 = 15009,
			MDE_PASTE                  = 15010,
			MDE_SHIFT_G                = 15011,
			MDE_SHIFT_R                = 15012,
			MDE_TAB                    = 15013,

			#endregion

			#region JOG

			/// <summary>
			/// The jog codes are declared last but numbered 13001 to 13017, between
			/// AB_ROLL_MAX_RANGE (12999) and IS_E (14000), with no bounds of their own, and 13000
			/// has no member. BELLA_JOG_LEFTn is 13000 + n and BELLA_JOG_RIGHTn is 13007 + n. For
			/// example, BELLA_JOG_RIGHT3 is 13010.
			/// </summary>
			BELLA_JOG_LEFT1            = 13001,
			BELLA_JOG_LEFT2            = 13002,
			BELLA_JOG_LEFT3            = 13003,
			BELLA_JOG_LEFT4            = 13004,
			BELLA_JOG_LEFT5            = 13005,
			BELLA_JOG_LEFT6            = 13006,
			BELLA_JOG_LEFT7            = 13007,
			BELLA_JOG_RIGHT1           = 13008,
			BELLA_JOG_RIGHT2           = 13009,
			BELLA_JOG_RIGHT3           = 13010,
			BELLA_JOG_RIGHT4           = 13011,
			BELLA_JOG_RIGHT5           = 13012,
			BELLA_JOG_RIGHT6           = 13013,
			BELLA_JOG_RIGHT7           = 13014,
			BELLA_LEFT                 = 13015,
			BELLA_RIGHT                = 13016,
			/// <summary>
			/// BELLA_JOG_CENTER, at 13017, is the last member declared. A member added after it
			/// needs a comma first.
			/// </summary>
			BELLA_JOG_CENTER           = 13017

			#endregion

		}
		#endregion




		/// <summary>
		/// This list holds enum values rather than command objects. Its initializer creates it
		/// empty, and the static constructor adds nothing to it. As a public static field that is
		/// not readonly, it can be reassigned as well as modified, and one instance is shared by
		/// every reader.
		/// </summary>
		public static List<CONST> ShortCutListOrder = new List<CONST>();
		/// <summary>
		/// Filled by the static constructor. List&lt;T&gt; keeps insertion order, so entries come
		/// out in the order of the Add calls below, not sorted by code. The field is public, static
		/// and not readonly, so any code can change or replace the list, and List&lt;T&gt; does not
		/// synchronise concurrent changes.
		/// </summary>
		public static List<CShortcutCommand> CommandList = new List<CShortcutCommand>();


		#region

		/// <summary>
		/// The runtime runs this once, before the first access to either static list. Static field
		/// initializers run before the body, so both lists exist when the first Add runs. Each
		/// entry is built the same way: the enum member is cast to int for the first argument, and
		/// the two text arguments come from RsxMgr.GetString, usually with the key
		/// IPDIRECTOR_SHORTCUT_LIST_ followed by the member name. If any call throws, type
		/// initialization fails with TypeInitializationException, and every later access to the
		/// statics throws again.
		/// </summary>
		static  CShortcutList()
		{
			// Both text arguments use the same key, as in most entries below. The IPDIRECTOR_
			// entries come first, so they open CommandList.
			CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_HELP, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_HELP"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_HELP")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_OPEN_CH_EXPLORER, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_CH_EXPLORER"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_CH_EXPLORER")));
            // IPDIRECTOR_OPEN_CLIENT_DB (5) is added before IPDIRECTOR_OPEN_CTL_PANEL (3). This is
            // the first of several places where list order and code order differ.
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_OPEN_CLIENT_DB, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_CLIENT_DB"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_CLIENT_DB")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_OPEN_CTL_PANEL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_CTL_PANEL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_CTL_PANEL")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_OPEN_KWGRID, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_KWGRID"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_KWGRID")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_OPEN_KWLIST, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_KWLIST"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_KWLIST")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_OPEN_DICO, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_DICO"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_DICO")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_OPEN_INGEST, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_INGEST"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_INGEST")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_OPEN_PLEDITOR, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_PLEDITOR"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_PLEDITOR")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_OPEN_TIMELINE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_TIMELINE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_TIMELINE")));
            // IPDIRECTOR_OPENVTRPANEL (16) is added before IPDIRECTOR_OPEN_LOGGING (6). Anything
            // that shows CommandList in list order shows them in this sequence.
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_OPENVTRPANEL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPENVTRPANEL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPENVTRPANEL")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_OPEN_LOGGING, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_LOGGING"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_LOGGING")));
            // The ten VDR selectors are added in rising order, 20 to 29, followed at once by the
            // ten KG selectors, 30 to 39.
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_VDR_1, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_1"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_1")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_VDR_2, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_2"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_2")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_VDR_3, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_3"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_3")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_VDR_4, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_4"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_4")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_VDR_5, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_5"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_5")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_VDR_6, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_6"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_6")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_VDR_7, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_7"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_7")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_VDR_8, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_8"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_8")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_VDR_9, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_9"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_9")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_VDR_10, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_10"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_10")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_KG_1, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_1"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_1")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_KG_2, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_2"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_2")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_KG_3, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_3"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_3")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_KG_4, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_4"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_4")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_KG_5, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_5"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_5")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_KG_6, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_6"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_6")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_KG_7, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_7"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_7")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_KG_8, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_8"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_8")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_KG_9, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_9"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_9")));
            CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_KG_10, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_10"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_10")));

			// The next and previous selectors are added only after all twenty VDR and KG
			// selectors, although their codes, 17 and 18, are lower.
			CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_NEXT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_NEXT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_NEXT")));
			CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_SEL_PREVIOUS, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_PREVIOUS"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_PREVIOUS")));

			
			// IPDIRECTOR_OPEN_RECORDER, IPDIRECTOR_OPEN_DISPLAY and IPDIRECTOR_CLOSE_ACTIVE close
			// the IPDIRECTOR_ group. Of the IPDIRECTOR_ members with codes from 0 to 39, only
			// IPDIRECTOR_OPEN_CLIPEDITOR (12) gets no entry.
			CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_OPEN_RECORDER, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_RECORDER"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_RECORDER")));
			CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_OPEN_DISPLAY, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_DISPLAY"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_DISPLAY")));
			CommandList.Add(new CShortcutCommand((int)CONST.IPDIRECTOR_CLOSE_ACTIVE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_CLOSE_ACTIVE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_CLOSE_ACTIVE")));
				






			// The VDR entries start here. Every named VDR_ code from 1005 to 1050 gets an entry,
			// but the control panel commands in the same block get none.
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_LIVE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_LIVE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_LIVE")));
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_SYNC, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_SYNC"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_SYNC")));
            CommandList.Add(new CShortcutCommand((int)CONST.VDR_GANG, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_GANG"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_GANG")));
            CommandList.Add(new CShortcutCommand((int)CONST.VDR_GANG_ALL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_GANG_ALL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_GANG_ALL")));

            CommandList.Add(new CShortcutCommand((int)CONST.VDR_GOTO_TC, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_GOTO_TC"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_GOTO_TC")));
            CommandList.Add(new CShortcutCommand((int)CONST.VDR_GOTO_REMAIN, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_GOTO_REMAIN"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_GOTO_REMAIN")));

            CommandList.Add(new CShortcutCommand((int)CONST.VDR_GRAB_THUMB, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_GRAB_THUMB"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_GRAB_THUMB")));
            // VDR_UPDATE_CLIP (1022) is added after VDR_GRAB_THUMB (1036), so this part of the
            // list does not follow code order either.
            CommandList.Add(new CShortcutCommand((int)CONST.VDR_UPDATE_CLIP, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_UPDATE_CLIP"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_UPDATE_CLIP")));

            
            // The four VDR selectors are added in code order, 1037 to 1040.
            CommandList.Add(new CShortcutCommand((int)CONST.VDR_SELECT_NAME, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_SELECT_NAME"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_SELECT_NAME")));
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_SELECT_LSMID, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_SELECT_LSMID"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_SELECT_LSMID")));
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_SELECT_TCIN, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_SELECT_TCIN"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_SELECT_TCIN")));
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_SELECT_TCOUT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_SELECT_TCOUT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_SELECT_TCOUT")));


			CommandList.Add(new CShortcutCommand((int)CONST.VDR_PANEL_SHORT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_PANEL_SHORT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_PANEL_SHORT")));
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_PANEL_TRANS, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_PANEL_TRANS"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_PANEL_TRANS")));
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_PANEL_CLIP, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_PANEL_CLIP"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_PANEL_CLIP")));
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_PANEL_FULL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_PANEL_FULL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_PANEL_FULL")));
			// VDR_PANEL_FULL_CL (1047) is added directly after VDR_PANEL_FULL (1044), ahead of the
			// two grab codes numbered between them.
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_PANEL_FULL_CL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_PANEL_FULL_CL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_PANEL_FULL_CL")));


			CommandList.Add(new CShortcutCommand((int)CONST.VDR_GRAB_TO_FILE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_GRAB_TO_FILE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_GRAB_TO_FILE")));
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_GRAB_TO_SELECTED_FILE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_GRAB_TO_SELECTED_FILE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_GRAB_TO_SELECTED_FILE")));
			

			// The type and level entries are added after the panel and grab entries, although
			// their codes, 1023 to 1029, are lower.
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_TYPE_NORMAL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_TYPE_NORMAL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_TYPE_NORMAL")));
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_TYPE_FILL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_TYPE_FILL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_TYPE_FILL")));
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_TYPE_KEY, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_TYPE_KEY"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_TYPE_KEY")));
			
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_LVL_0, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_LVL_0"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_LVL_0")));
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_LVL_1, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_LVL_1"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_LVL_1")));
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_LVL_2, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_LVL_2"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_LVL_2")));
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_LVL_3, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_LVL_3"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_LVL_3")));

			// The playlist entries of the VDR block are added as RECUE, NEXT, SKIP, which puts
			// 1050 before 1049.
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_PL_RECUE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_PL_RECUE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_PL_RECUE")));
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_PL_NEXT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_PL_NEXT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_PL_NEXT")));
			CommandList.Add(new CShortcutCommand((int)CONST.VDR_PL_SKIP, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_PL_SKIP"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VDR_PL_SKIP")));

			// These are the only two recorder panel entries in CommandList.
			CommandList.Add(new CShortcutCommand((int)CONST.REC_PANEL_REC, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_REC_PANEL_REC"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_REC_PANEL_REC")));
			CommandList.Add(new CShortcutCommand((int)CONST.REC_PANEL_STOP, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_REC_PANEL_STOP"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_REC_PANEL_STOP")));


			// The four channel explorer entries are added in code order, 2000 to 2003.
			CommandList.Add(new CShortcutCommand((int)CONST.CHEXPL_GANG, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CHEXPL_GANG"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CHEXPL_GANG")));
            CommandList.Add(new CShortcutCommand((int)CONST.CHEXPL_FILLKEY, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CHEXPL_FILLKEY"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CHEXPL_FILLKEY")));
            CommandList.Add(new CShortcutCommand((int)CONST.CHEXPL_PGMPRV, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CHEXPL_PGMPRV"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CHEXPL_PGMPRV")));
            CommandList.Add(new CShortcutCommand((int)CONST.CHEXPL_LOCK, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CHEXPL_LOCK"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CHEXPL_LOCK")));

			// The logger entries are added before the client DB entries, although logger codes
			// start at 4000 and client DB codes at 3003.
			CommandList.Add(new CShortcutCommand((int)CONST.LOG_NEW1, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_LOG_NEW1"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_LOG_NEW1")));
			CommandList.Add(new CShortcutCommand((int)CONST.LOG_NEW2, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_LOG_NEW2"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_LOG_NEW2")));
			CommandList.Add(new CShortcutCommand((int)CONST.LOG_EDIT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_LOG_EDIT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_LOG_EDIT")));
			CommandList.Add(new CShortcutCommand((int)CONST.LOG_VIEW_EDIT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_LOG_VIEW_EDIT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_LOG_VIEW_EDIT")));
			CommandList.Add(new CShortcutCommand((int)CONST.LOG_PLAY, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_LOG_PLAY"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_LOG_PLAY")));


			// Every named client DB code except CLDB_FIND gets an entry, added in code order from
			// 3003 to 3025.
			CommandList.Add(new CShortcutCommand((int)CONST.CLDB_HIDE_DSP_EXPLOR, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_HIDE_DSP_EXPLOR"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_HIDE_DSP_EXPLOR")));
			CommandList.Add(new CShortcutCommand((int)CONST.CLDB_OPEN_FILTER_TOOL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_OPEN_FILTER_TOOL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_OPEN_FILTER_TOOL")));
			CommandList.Add(new CShortcutCommand((int)CONST.CLDB_CLOSE_FILTER_TOOL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_CLOSE_FILTER_TOOL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_CLOSE_FILTER_TOOL")));
			CommandList.Add(new CShortcutCommand((int)CONST.CLDB_OPEN_TEXT_SEARCH, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_OPEN_TEXT_SEARCH"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_OPEN_TEXT_SEARCH")));
			CommandList.Add(new CShortcutCommand((int)CONST.CLDB_OPEN_TIMECODE_FILT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_OPEN_TIMECODE_FILT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_OPEN_TIMECODE_FILT")));

			CommandList.Add(new CShortcutCommand((int)CONST.CLDB_VIEW_SIMPLE_LIST, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_VIEW_SIMPLE_LIST"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_VIEW_SIMPLE_LIST")));
			CommandList.Add(new CShortcutCommand((int)CONST.CLDB_VIEW_WITH_THUMBN, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_VIEW_WITH_THUMBN"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_VIEW_WITH_THUMBN")));
			CommandList.Add(new CShortcutCommand((int)CONST.CLDB_VIEW_FILL_KEY, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_VIEW_FILL_KEY"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_VIEW_FILL_KEY")));
			CommandList.Add(new CShortcutCommand((int)CONST.CLDB_VIEW_THUMBN_ONLY, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_VIEW_THUMBN_ONLY"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_VIEW_THUMBN_ONLY")));
			CommandList.Add(new CShortcutCommand((int)CONST.CLDB_EDIT_ELEMENT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_EDIT_ELEMENT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_EDIT_ELEMENT")));

			CommandList.Add(new CShortcutCommand((int)CONST.CLDB_DE_ACTIVATE_BROWSE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_DE_ACTIVATE_BROWSE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_DE_ACTIVATE_BROWSE")));
			CommandList.Add(new CShortcutCommand((int)CONST.CLDB_DE_ACTIVATE_PLAY, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_DE_ACTIVATE_PLAY"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_DE_ACTIVATE_PLAY")));
			CommandList.Add(new CShortcutCommand((int)CONST.CLDB_DE_ACTIVATE_AUTOCH, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_DE_ACTIVATE_AUTOCH"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_DE_ACTIVATE_AUTOCH")));

			CommandList.Add(new CShortcutCommand((int)CONST.CLDB_GRAB_THUMBNAIL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_GRAB_THUMBNAIL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CLDB_GRAB_THUMBNAIL")));


			// These entries use PL_PLAY (7003) and PL_PAUSE (7005), not the mixed-case PL_Play
			// (7138) or the unprefixed PAUSE (7051).
			CommandList.Add(new CShortcutCommand((int)CONST.PL_PLAY, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_PLAY"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_PLAY")));
			CommandList.Add(new CShortcutCommand((int)CONST.PL_PAUSE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_PAUSE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_PAUSE")));
			CommandList.Add(new CShortcutCommand((int)CONST.PL_RECUE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_RECUE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_RECUE")));
			CommandList.Add(new CShortcutCommand((int)CONST.PL_PREVIEW_TRANS, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_PREVIEW_TRANS"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_PREVIEW_TRANS")));
			CommandList.Add(new CShortcutCommand((int)CONST.PL_SKIP, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_SKIP"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_SKIP")));
			CommandList.Add(new CShortcutCommand((int)CONST.PL_NEXT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_NEXT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_NEXT")));
			CommandList.Add(new CShortcutCommand((int)CONST.PL_CHANGE_LOOP, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_CHANGE_LOOP"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_CHANGE_LOOP")));
			CommandList.Add(new CShortcutCommand((int)CONST.PL_UN_LOCK_CHANNEL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_UN_LOCK_CHANNEL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_UN_LOCK_CHANNEL")));

			
			// The loop and audio level entries follow, with PL_AUDIOLEVEL_MINUS added ahead of
			// PL_AUDIOLEVEL_PLUS.
			CommandList.Add(new CShortcutCommand((int)CONST.PL_INFINITELOOP, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_INFINITELOOP"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_INFINITELOOP")));
			CommandList.Add(new CShortcutCommand((int)CONST.PL_COUNTERLOOP, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_COUNTERLOOP"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_COUNTERLOOP")));
			CommandList.Add(new CShortcutCommand((int)CONST.PL_AUDIOLEVEL_MINUS, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_AUDIOLEVEL_MINUS"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_AUDIOLEVEL_MINUS")));
			CommandList.Add(new CShortcutCommand((int)CONST.PL_AUDIOLEVEL_PLUS, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_AUDIOLEVEL_PLUS"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_AUDIOLEVEL_PLUS")));


			// The six playlist edit entries are added in code order, 7024 to 7029.
			CommandList.Add(new CShortcutCommand((int)CONST.PL_COPYELEM, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_COPYELEM"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_COPYELEM")));
			CommandList.Add(new CShortcutCommand((int)CONST.PL_CUTELEM, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_CUTELEM"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_CUTELEM")));
			CommandList.Add(new CShortcutCommand((int)CONST.PL_PASTEELEM, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_PASTEELEM"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_PASTEELEM")));
			CommandList.Add(new CShortcutCommand((int)CONST.PL_UNDO, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_UNDO"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_UNDO")));
			CommandList.Add(new CShortcutCommand((int)CONST.PL_REDO, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_REDO"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_REDO")));
			CommandList.Add(new CShortcutCommand((int)CONST.PL_SPLIT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_SPLIT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_PL_SPLIT")));



			// AB_ROLL_SEARCH (12000) is added before any VTR, CM, TL or ING entry, so CommandList
			// order is not numeric across blocks.
			CommandList.Add(new CShortcutCommand((int)CONST.AB_ROLL_SEARCH, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_AB_ROLL_SEARCH"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_AB_ROLL_SEARCH")));




			// The VTR entries cover every VTR_ member from 8000 to 8027, but VTR_DELETE (8019) is
			// added after the selectors (8022 to 8025).
			CommandList.Add(new CShortcutCommand((int)CONST.VTR_EJECT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_EJECT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_EJECT")));
			CommandList.Add(new CShortcutCommand((int)CONST.VTR_ABORTABORT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_ABORTABORT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_ABORTABORT")));
			CommandList.Add(new CShortcutCommand((int)CONST.VTR_ADD2BATCH, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_ADD2BATCH"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_ADD2BATCH")));
			CommandList.Add(new CShortcutCommand((int)CONST.VTR_AUTOEDIT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_AUTOEDIT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_AUTOEDIT")));
			CommandList.Add(new CShortcutCommand((int)CONST.VTR_BATCHDIGITIZE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_BATCHDIGITIZE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_BATCHDIGITIZE")));
			CommandList.Add(new CShortcutCommand((int)CONST.VTR_OPEN, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_OPEN"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_OPEN")));
			CommandList.Add(new CShortcutCommand((int)CONST.VTR_CLOSE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_CLOSE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_CLOSE")));
			CommandList.Add(new CShortcutCommand((int)CONST.VTR_NEW, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_NEW"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_NEW")));
			CommandList.Add(new CShortcutCommand((int)CONST.VTR_MODIFY, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_MODIFY"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_MODIFY")));
			CommandList.Add(new CShortcutCommand((int)CONST.VTR_IMPORT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_IMPORT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_IMPORT")));
			CommandList.Add(new CShortcutCommand((int)CONST.VTR_EXPORT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_EXPORT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_EXPORT")));

			CommandList.Add(new CShortcutCommand((int)CONST.VTR_SELCLIPNAME, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_SELCLIPNAME"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_SELCLIPNAME")));
			CommandList.Add(new CShortcutCommand((int)CONST.VTR_SELTAPEID, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_SELTAPEID"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_SELTAPEID")));
			CommandList.Add(new CShortcutCommand((int)CONST.VTR_SELTCIN, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_SELTCIN"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_SELTCIN")));
			CommandList.Add(new CShortcutCommand((int)CONST.VTR_SELTCOUT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_SELTCOUT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_SELTCOUT")));

			CommandList.Add(new CShortcutCommand((int)CONST.VTR_DELETE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_DELETE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_DELETE")));
			CommandList.Add(new CShortcutCommand((int)CONST.VTR_RECORD, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_RECORD"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_VTR_RECORD")));


			// All twenty-four CM_ codes from 9000 to 9023 are added, in the order written here and
			// not in code order.
			CommandList.Add(new CShortcutCommand((int)CONST.CM_PLAY, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_PLAY"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_PLAY")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_VARPLAY, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_VARPLAY"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_VARPLAY")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_ONAIRSPEED, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_ONAIRSPEED"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_ONAIRSPEED")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_PAUSE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_PAUSE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_PAUSE")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_FASTFORWARD, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_FASTFORWARD"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_FASTFORWARD")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_FASTREWIND, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_FASTREWIND"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_FASTREWIND")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_EE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_EE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_EE")));

			CommandList.Add(new CShortcutCommand((int)CONST.CM_RETURN, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_RETURN"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_RETURN")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_SNAP, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_SNAP"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_SNAP")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_TAKE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_TAKE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_TAKE")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_2ND_CONTROL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_2ND_CONTROL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_2ND_CONTROL")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_SET_IN, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_SET_IN"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_SET_IN")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_CLEAR_IN, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_CLEAR_IN"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_CLEAR_IN")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_GOTO_IN, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_GOTO_IN"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_GOTO_IN")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_SET_OUT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_SET_OUT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_SET_OUT")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_CLEAR_OUT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_CLEAR_OUT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_CLEAR_OUT")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_GOTO_OUT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_GOTO_OUT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_GOTO_OUT")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_LOCK_UNLOCK, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_LOCK_UNLOCK"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_LOCK_UNLOCK")));
							
			CommandList.Add(new CShortcutCommand((int)CONST.CM_SEND_TO_DEFAULT_PLAYLIST, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_SEND_TO_DEFAULT_PLAYLIST"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_SEND_TO_DEFAULT_PLAYLIST")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_CHANGE_LOOP_MODE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_CHANGE_LOOP_MODE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_CHANGE_LOOP_MODE")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_SEND_TO_DEFAULT_BIN, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_SEND_TO_DEFAULT_BIN"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_SEND_TO_DEFAULT_BIN")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_DEFAULT_ARCHIVE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_DEFAULT_ARCHIVE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_DEFAULT_ARCHIVE")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_SAVE_CLIP, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_SAVE_CLIP"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_SAVE_CLIP")));
			CommandList.Add(new CShortcutCommand((int)CONST.CM_SET_OSD_MODE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_SET_OSD_MODE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_CM_SET_OSD_MODE")));



			// Unlike the other entries, TL_CUT takes its text from the key CUT, without the
			// IPDIRECTOR_SHORTCUT_LIST_ prefix.
			CommandList.Add(new CShortcutCommand((int)CONST.TL_CUT, JallaDex.JallaDex.RsxMgr.GetString("CUT"), JallaDex.JallaDex.RsxMgr.GetString("CUT")));

			CommandList.Add(new CShortcutCommand((int)CONST.TL_ACTIVATE_INSERT_MODE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_ACTIVATE_INSERT_MODE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_ACTIVATE_INSERT_MODE")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_ACTIVATE_OVERWRITE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_ACTIVATE_OVERWRITE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_ACTIVATE_OVERWRITE")));

			CommandList.Add(new CShortcutCommand((int)CONST.TL_ADD_CUE_POINT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_ADD_CUE_POINT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_ADD_CUE_POINT")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_ADD_FX, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_ADD_FX"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_ADD_FX")));


			CommandList.Add(new CShortcutCommand((int)CONST.TL_CLEAR_IN, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_CLEAR_IN"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_CLEAR_IN")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_CLEAR_IN_OUT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_CLEAR_IN_OUT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_CLEAR_IN_OUT")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_CLEAR_OUT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_CLEAR_OUT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_CLEAR_OUT")));
			// TL_CLEAR_OUT2 uses the TL_CLEAR_OUT key for both strings, so the two codes show the
			// same text.
			CommandList.Add(new CShortcutCommand((int)CONST.TL_CLEAR_OUT2, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_CLEAR_OUT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_CLEAR_OUT")));

			CommandList.Add(new CShortcutCommand((int)CONST.TL_CUT_ADD_EDIT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_CUT_ADD_EDIT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_CUT_ADD_EDIT")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_DELETE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_DELETE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_DELETE")));
            // TL_DELETE2 reuses the TL_DELETE key, so both codes show the same text.
            CommandList.Add(new CShortcutCommand((int)CONST.TL_DELETE2, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_DELETE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_DELETE")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_DELETE_FX, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_DELETE_FX"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_DELETE_FX")));



			CommandList.Add(new CShortcutCommand((int)CONST.TL_ENTER_TRIM_MODE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_ENTER_TRIM_MODE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_ENTER_TRIM_MODE")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_EXTRACT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_EXTRACT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_EXTRACT")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_FROM_PLY_TO_TL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_FROM_PLY_TO_TL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_FROM_PLY_TO_TL")));
			
			CommandList.Add(new CShortcutCommand((int)CONST.TL_GOTO_END, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_END"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_END")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_GOTO_IN, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_IN"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_IN")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_GOTO_NEXT_10F, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_10F"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_10F")));
			// TL_GOTO_NEXT_10F2 and, just below, TL_GOTO_NEXT_1F2 reuse their counterparts' keys,
			// so each pair shows the same text.
			CommandList.Add(new CShortcutCommand((int)CONST.TL_GOTO_NEXT_10F2, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_10F"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_10F")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_GOTO_NEXT_1F, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_1F"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_1F")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_GOTO_NEXT_1F2, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_1F"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_1F")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_GOTO_NEXT_FF, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_FF"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_FF")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_GOTO_NEXT_TRANSITION, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_TRANSITION"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_TRANSITION")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_GOTO_OUT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_OUT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_OUT")));
			// TL_GOTO_OUT2 reuses the TL_GOTO_OUT key, like the other suffixed timeline entries.
			CommandList.Add(new CShortcutCommand((int)CONST.TL_GOTO_OUT2, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_OUT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_OUT")));



			CommandList.Add(new CShortcutCommand((int)CONST.TL_GOTO_PREV_TRANSITION, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREV_TRANSITION"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREV_TRANSITION")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_GOTO_PREVIOUS_10F, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREVIOUS_10F"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREVIOUS_10F")));
			// TL_GOTO_PREVIOUS_10F2 and TL_GOTO_PREVIOUS_1F2 reuse their counterparts' keys, so
			// each pair shows the same text.
			CommandList.Add(new CShortcutCommand((int)CONST.TL_GOTO_PREVIOUS_10F2, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREVIOUS_10F"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREVIOUS_10F")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_GOTO_PREVIOUS_1F, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREVIOUS_1F"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREVIOUS_1F")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_GOTO_PREVIOUS_1F2, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREVIOUS_1F"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREVIOUS_1F")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_GOTO_PREVIOUS_FF, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREVIOUS_FF"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREVIOUS_FF")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_GOTO_START, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_START"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_START")));

			CommandList.Add(new CShortcutCommand((int)CONST.TL_INSERT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_INSERT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_INSERT")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_INSERT_IGNORE_INOUT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_INSERT_IGNORE_INOUT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_INSERT_IGNORE_INOUT")));

			CommandList.Add(new CShortcutCommand((int)CONST.TL_LIFT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_LIFT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_LIFT")));
			// Some timeline codes get no entry at all, for example TL_DUPLICATE, TL_LIFT_COPY and
			// TL_COPY_TO_CLIPBOARD, even though their neighbours here do.
			CommandList.Add(new CShortcutCommand((int)CONST.TL_MARK_CLIP, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MARK_CLIP"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MARK_CLIP")));

			CommandList.Add(new CShortcutCommand((int)CONST.TL_MARK_IN, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MARK_IN"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MARK_IN")));
			// TL_MARK_IN2 and, two lines below, TL_MARK_OUT2 reuse the keys of TL_MARK_IN and
			// TL_MARK_OUT.
			CommandList.Add(new CShortcutCommand((int)CONST.TL_MARK_IN2, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MARK_IN"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MARK_IN")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_MARK_TL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MARK_TL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MARK_TL")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_MARK_OUT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MARK_OUT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MARK_OUT")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_MARK_OUT2, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MARK_OUT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MARK_OUT")));

			CommandList.Add(new CShortcutCommand((int)CONST.TL_NEXT_ZOOM, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_NEXT_ZOOM"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_NEXT_ZOOM")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_OVERWRITE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_OVERWRITE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_OVERWRITE")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_OVERWRITE_IGNOREINOUT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_OVERWRITE_IGNOREINOUT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_OVERWRITE_IGNOREINOUT")));

			CommandList.Add(new CShortcutCommand((int)CONST.TL_PASTE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PASTE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PASTE")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_PAUSE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PAUSE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PAUSE")));

            CommandList.Add(new CShortcutCommand((int)CONST.TL_PLAY_PAUSE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PLAY_PAUSE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PAUSE")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_PLAY_PAUSE2, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PLAY_PAUSE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PAUSE")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_PLAY_BACKWARD, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PLAY_BACKWARD"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PLAY_BACKWARD")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_PLAY_FORWARD, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PLAY_FORWARD"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PLAY_FORWARD")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_PLAY_IN_OUT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PLAY_IN_OUT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PLAY_IN_OUT")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_PLAY_TRANSITION, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PLAY_TRANSITION"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PLAY_TRANSITION")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_PREV_ZOOM, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PREV_ZOOM"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PREV_ZOOM")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_REDO, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_REDO"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_REDO")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_RENAME_SELECTED, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_RENAME_SELECTED"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_RENAME_SELECTED")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_EXTEND, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_EXTEND"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_EXTEND")));

			// The A1 to A4 track entries are added together, although their codes are split across
			// 10039-10040 and 10067-10068.
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SELECT_A1_TRACK, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_A1_TRACK"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_A1_TRACK")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SELECT_A2_TRACK, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_A2_TRACK"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_A2_TRACK")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SELECT_A3_TRACK, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_A3_TRACK"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_A3_TRACK")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SELECT_A4_TRACK, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_A4_TRACK"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_A4_TRACK")));

			// All eight independent audio track entries are added in order, 10069 to 10076.
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SELECT_IND_A1_TRACK, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A1_TRACK"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A1_TRACK")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SELECT_IND_A2_TRACK, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A2_TRACK"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A2_TRACK")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SELECT_IND_A3_TRACK, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A3_TRACK"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A3_TRACK")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SELECT_IND_A4_TRACK, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A4_TRACK"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A4_TRACK")));

			CommandList.Add(new CShortcutCommand((int)CONST.TL_SELECT_IND_A5_TRACK, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A5_TRACK"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A5_TRACK")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SELECT_IND_A6_TRACK, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A6_TRACK"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A6_TRACK")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SELECT_IND_A7_TRACK, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A7_TRACK"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A7_TRACK")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SELECT_IND_A8_TRACK, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A8_TRACK"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A8_TRACK")));

			CommandList.Add(new CShortcutCommand((int)CONST.TL_SELECT_TRIM_CENTER, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_TRIM_CENTER"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_TRIM_CENTER")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SELECT_TRIM_LEFT_CLIP, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_TRIM_LEFT_CLIP"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_TRIM_LEFT_CLIP")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SELECT_TRIM_RIGHT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_TRIM_RIGHT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_TRIM_RIGHT")));


			CommandList.Add(new CShortcutCommand((int)CONST.TL_SELECT_V_TRACK, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_V_TRACK"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_V_TRACK")));

			// Both slip-backward entries are added before the slip-forward ones, so list order
			// differs from the alternating code order.
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SLIP_BACKWARD_10F, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SLIP_BACKWARD_10F"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SLIP_BACKWARD_10F")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SLIP_BACKWARD_1F, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SLIP_BACKWARD_1F"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SLIP_BACKWARD_1F")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SLIP_FORWARD_10F, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SLIP_FORWARD_10F"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SLIP_FORWARD_10F")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SLIP_FORWARD_1F, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SLIP_FORWARD_1F"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SLIP_FORWARD_1F")));


			CommandList.Add(new CShortcutCommand((int)CONST.TL_TOOGLE_MODE_INSERT_OVERWRITE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_TOOGLE_MODE_INSERT_OVERWRITE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_TOOGLE_MODE_INSERT_OVERWRITE")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_UNDO, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_UNDO"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_UNDO")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_START_REPLACE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_START_REPLACE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_START_REPLACE")));

			// TL_ADD_FRAMES and TL_MINUS_FRAMES are added as a pair, in code order, 10088 then
			// 10089.
			CommandList.Add(new CShortcutCommand((int)CONST.TL_ADD_FRAMES, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_ADD_FRAMES"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_ADD_FRAMES")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_MINUS_FRAMES, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MINUS_FRAMES"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MINUS_FRAMES")));

			CommandList.Add(new CShortcutCommand((int)CONST.TL_MATCH_FRAME, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MATCH_FRAME"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MATCH_FRAME")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_MATCH_FRAME_REPLACE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MATCH_FRAME_REPLACE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MATCH_FRAME_REPLACE")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_MATCH_FRAME_REPLACE_ALT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MATCH_FRAME_REPLACE_ALT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MATCH_FRAME_REPLACE_ALT")));

			CommandList.Add(new CShortcutCommand((int)CONST.TL_EXTEND_SLOW, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_EXTEND_SLOW"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_EXTEND_SLOW")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SELECT_ALL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_ALL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_ALL")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_UNSELECT_ALL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_UNSELECT_ALL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_UNSELECT_ALL")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SELECT_ALL_AFTER_NL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_ALL_AFTER_NL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_ALL_AFTER_NL")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SELECT_ALL_BEFORE_NL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_ALL_BEFORE_NL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_ALL_BEFORE_NL")));

			CommandList.Add(new CShortcutCommand((int)CONST.TL_NEXT_LINKED_CLIP, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_NEXT_LINKED_CLIP"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_NEXT_LINKED_CLIP")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_PREV_LINKED_CLIP, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PREV_LINKED_CLIP"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_PREV_LINKED_CLIP")));

			// TL_ADD_GPI and TL_COMMIT are followed by the locator and speed-nudging entries,
			// which are the last timeline entries in CommandList.
			CommandList.Add(new CShortcutCommand((int)CONST.TL_ADD_GPI, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_ADD_GPI"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_ADD_GPI")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_COMMIT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_COMMIT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_COMMIT")));

			CommandList.Add(new CShortcutCommand((int)CONST.TL_ADD_LOCATOR, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_ADD_LOCATOR"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_ADD_LOCATOR")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_GOTO_PREV_LOCATOR, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREV_LOCATOR"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREV_LOCATOR")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_GOTO_NEXT_LOCATOR, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_LOCATOR"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_LOCATOR")));

			CommandList.Add(new CShortcutCommand((int)CONST.TL_SPEED_NUDGING_INCREASE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SPEED_NUDGING_INCREASE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SPEED_NUDGING_INCREASE")));
			CommandList.Add(new CShortcutCommand((int)CONST.TL_SPEED_NUDGING_DECREASE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SPEED_NUDGING_DECREASE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_SPEED_NUDGING_DECREASE")));


			// The ingest entries start here. Every ING_ command member from 11000 to 11030 gets an
			// entry, but none of the NEW_CLIP_ or VIEW_INGEST_ members does.
			CommandList.Add(new CShortcutCommand((int)CONST.ING_GANGALL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_GANGALL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_GANGALL")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_GANG, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_GANG"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_GANG")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_NEW, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_NEXT_BLOC, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEXT_BLOC"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEXT_BLOC")));

			CommandList.Add(new CShortcutCommand((int)CONST.ING_STARTREC, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_STARTREC"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_STARTREC")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_STOPREC, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_STOPREC"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_STOPREC")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_SHOWPROPERTY, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_SHOWPROPERTY"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_SHOWPROPERTY")));

			CommandList.Add(new CShortcutCommand((int)CONST.ING_COPY, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_COPY"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_COPY")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_CREATEBLOCK, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_CREATEBLOCK"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_CREATEBLOCK")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_CUT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_CUT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_CUT")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_PASTE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_PASTE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_PASTE")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_DELBLOCK, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_DELBLOCK"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_DELBLOCK")));

			CommandList.Add(new CShortcutCommand((int)CONST.ING_GOTONOW, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_GOTONOW"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_GOTONOW")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_LOCKNOWLINE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_LOCKNOWLINE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_LOCKNOWLINE")));

			// The ING_NEW_ entries are added in code order. The unnamed codes 11014, 11023, 11025
			// and 11026 simply have no entry.
			CommandList.Add(new CShortcutCommand((int)CONST.ING_NEW_SELECTSTART, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_SELECTSTART"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_SELECTSTART")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_NEW_TYPEFILL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_TYPEFILL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_TYPEFILL")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_NEW_TYPEKEY, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_TYPEKEY"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_TYPEKEY")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_NEW_TYPENORMAL, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_TYPENORMAL"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_TYPENORMAL")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_NEW_SELECTLSMID, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_SELECTLSMID"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_SELECTLSMID")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_NEW_SELECTNAME, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_SELECTNAME"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_SELECTNAME")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_NEW_SELECTSTOP, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_SELECTSTOP"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_SELECTSTOP")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_NEW_SAVE, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_SAVE"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_SAVE")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_NEW_SAVEEXIT, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_SAVEEXIT"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_SAVEEXIT")));

			// The four interest-level entries are the final Add calls. When the constructor
			// returns, CommandList holds every entry it will get from this struct.
			CommandList.Add(new CShortcutCommand((int)CONST.ING_NEW_INTEREST0, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_INTEREST0"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_INTEREST0")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_NEW_INTEREST1, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_INTEREST1"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_INTEREST1")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_NEW_INTEREST2, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_INTEREST2"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_INTEREST2")));
			CommandList.Add(new CShortcutCommand((int)CONST.ING_NEW_INTEREST3, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_INTEREST3"), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_INTEREST3")));


		}

		#endregion
	}

	#endregion

	
}
