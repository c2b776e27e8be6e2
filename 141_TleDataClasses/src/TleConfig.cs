/*
 * Holds the timeline editor's tunable settings as a plain set of fields behind get/set properties:
 * sizes, delays, frame counts, colors, the default insert and trim modes, play steps, audio ranges
 * and a protect-zone timecode. Each property reads or writes only its own field and no setter
 * checks the value, so callers must keep sizes, counts and widths in a usable range themselves.
 * Fields with an initializer start at that default; the rest hold the language default until
 * someone assigns them.
 */
using System.Drawing;
using TimeLineObjects;
using IpdDataObject;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TleDataClasses
{
	public class TleConfig
	{
		/// <summary>
		/// Static, so one value is shared by every instance and can be read by code that never
		/// creates a TleConfig.
		/// </summary>
		public static bool DEBUG_INFOS = false;
		int m_HoverDelay = 600;
		/// <summary>
		/// A new config starts in Insert mode; the field changes only through the InsertMode
		/// setter.
		/// </summary>
		TimeLineConstants.Modes m_InsertMode = TimeLineConstants.Modes.Insert;
		bool m_RollMode;
		/// <summary>
		/// Starts at 20; like every integer setting here it can be set to zero or a negative value
		/// without complaint.
		/// </summary>
		int m_DragDropScrollZone = 20;
		int m_MinClipLengthFrames = 10;
		Color m_InsertLineColor = Color.Red;
		int m_InsertLineWidth=3;
		/// <summary>
		/// Colors without an initializer, such as this one and the action block, FX and GPI colors,
		/// stay Color.Empty until assigned, which has every ARGB component, alpha included, at
		/// zero.
		/// </summary>
		Color m_SelectionColor;
		Color m_LightSelectionColor;
		int m_SelectionWidth;
		/// <summary>
		/// The resize grip defaults to 3 and the magnet grip to 6; they are separate fields, so
		/// nothing here keeps one smaller than the other.
		/// </summary>
		int m_ResizeGrip = 3;
		int m_MagnetGrip = 6;
		Color m_ActionBlockColor;
		Color m_ActionBlockAltColor;
		Color m_ActionBlockErrorColor;
		int m_ActionBlockAlpha;
		Color m_BackColor = Color.DimGray;
		/// <summary>
		/// These eight TleUserColor fields, together with m_ColorRed, have no initializer, so each
		/// holds that type's default value until a caller fills it.
		/// </summary>
		TleUserColor m_ColorAudio;	//External Edit
		TleUserColor m_ColorVideo;	//External Edit
		TleUserColor m_ColorFastVideo;	//External Edit
		TleUserColor m_ColorFastAudio;	//External Edit
		TleUserColor m_ColorSlowVideo;	//External Edit
		TleUserColor m_ColorSlowAudio;	//External Edit
		TleUserColor m_ColorVideoUncommited;	//Video Partiel
		TleUserColor m_ColorAudioUncommited;	//Audio Partiel
		Color m_ColorAudioFX;
		//video fx color
		Color m_ColorVideoFX;
		Color m_ClipGPIColor;
		Color m_TransGPIColor;
		TleUserColor m_ColorRed;
		int m_LongJumpFrames = 10;
		int m_SetNowLineOffset = 20;
		TleTransitionMode m_DefaultTrimMode = TleTransitionMode.TrimRollBoth;
		/// <summary>
		/// No initializer, so the field is null until PlaySteps is set. The getter hands back this
		/// same array, so writing into the returned array changes the configuration itself.
		/// </summary>
		int[] m_PlaySteps;
		/// <summary>
		/// The three audio ranges all start at Point (0,0), so minimum, maximum and default
		/// coincide until they are assigned.
		/// </summary>
		Point m_AudioMinRange;
		Point m_AudioMaxRange;
		Point m_AudioDefaultRange;
		int m_DotHalfSize;
		/// <summary>
		/// Left at the TimeCode default until ProtectZone is assigned.
		/// </summary>
		TimeCode m_ProtectZone;
	
		public int HoverDelay
		{
			get { return m_HoverDelay; }
			set { m_HoverDelay = value; }
		}
		public TimeLineConstants.Modes InsertMode
		{
			get { return m_InsertMode; }
			set { m_InsertMode = value; }
		}
		public bool RollMode
		{
			get { return m_RollMode; }
			set { m_RollMode = value; }
		}
		public int DragDropScrollZone
		{
			get { return m_DragDropScrollZone; }
			set { m_DragDropScrollZone = value; }
		}
		public int MinClipLengthFrames
		{
			get { return m_MinClipLengthFrames; }
			set { m_MinClipLengthFrames = value; }
		}
		public Color InsertLineColor
		{
			get { return m_InsertLineColor; }
			set { m_InsertLineColor = value; }
		}
		public int InsertLineWidth
		{
			get { return m_InsertLineWidth; }
			set { m_InsertLineWidth = value; }
		}
		public Color SelectionColor
		{
			get { return m_SelectionColor; }
			set { m_SelectionColor = value; }
		}
		public Color LightSelectionColor
		{
			get { return m_LightSelectionColor; }
			set { m_LightSelectionColor = value; }
		}
		public int SelectionWidth
		{
			get { return m_SelectionWidth; }
			set { m_SelectionWidth = value; }
		}
		public int ResizeGrip
		{
			get { return m_ResizeGrip; }
			set { m_ResizeGrip = value; }
		}
		public int MagnetGrip
		{
			get { return m_MagnetGrip; }
			set { m_MagnetGrip = value; }
		}
		public Color ActionBlockColor
		{
			get { return m_ActionBlockColor; }
			set { m_ActionBlockColor = value; }
		}
		public Color ActionBlockAltColor
		{
			get { return m_ActionBlockAltColor; }
			set { m_ActionBlockAltColor = value; }
		}
		public Color ActionBlockErrorColor
		{
			get { return m_ActionBlockErrorColor; }
			set { m_ActionBlockErrorColor = value; }
		}
		public int ActionBlockAlpha
		{
			get { return m_ActionBlockAlpha; }
			set { m_ActionBlockAlpha = value; }
		}
		public Color BackColor
		{
			get { return m_BackColor; }
			set { m_BackColor = value; }
		}
		public TleUserColor ColorAudio
		{
			get { return m_ColorAudio; }
			set { m_ColorAudio = value; }
		}
		public TleUserColor ColorVideo
		{
			get { return m_ColorVideo; }
			set { m_ColorVideo = value; }
		}
		public TleUserColor ColorFastVideo
		{
			get { return m_ColorFastVideo; }
			set { m_ColorFastVideo = value; }
		}
		public TleUserColor ColorFastAudio
		{
			get { return m_ColorFastAudio; }
			set { m_ColorFastAudio = value; }
		}
		public TleUserColor ColorSlowVideo
		{
			get { return m_ColorSlowVideo; }
			set { m_ColorSlowVideo = value; }
		}
		public TleUserColor ColorSlowAudio
		{
			get { return m_ColorSlowAudio; }
			set { m_ColorSlowAudio = value; }
		}
		public TleUserColor ColorVideoUncommited
		{
			get { return m_ColorVideoUncommited; }
			set { m_ColorVideoUncommited = value; }
		}
		public TleUserColor ColorAudioUncommited
		{
			get { return m_ColorAudioUncommited; }
			set { m_ColorAudioUncommited = value; }
		}
		public Color ColorAudioFX
		{
			get { return m_ColorAudioFX; }
			set { m_ColorAudioFX = value; }
		}
		//video fx color
		public Color ColorVideoFX
		{
			get { return m_ColorVideoFX; }
			set { m_ColorVideoFX = value; }
		}
		public Color ClipGPIColor
		{
			get { return m_ClipGPIColor; }
			set { m_ClipGPIColor = value; }
		}
		public Color TransGPIColor
		{
			get { return m_TransGPIColor; }
			set { m_TransGPIColor = value; }
		}
		public TleUserColor ColorRed
		{
			get { return m_ColorRed; }
			set { m_ColorRed = value; }
		}
		public int LongJumpFrames
		{
			get { return m_LongJumpFrames; }
			set { m_LongJumpFrames = value; }
		}
		public int SetNowLineOffset
		{
			get { return m_SetNowLineOffset; }
			set { m_SetNowLineOffset = value; }
		}
		public TleTransitionMode DefaultTrimMode
		{
			get { return m_DefaultTrimMode; }
			set { m_DefaultTrimMode = value; }
		}
		public int[] PlaySteps
		{
			get { return m_PlaySteps; }
			set { m_PlaySteps = value; }
		}

		public Point AudioMinRange
		{
			get { return m_AudioMinRange; }
			set { m_AudioMinRange = value; }
		}

		public Point AudioMaxRange
		{
			get { return m_AudioMaxRange; }
			set { m_AudioMaxRange = value; }
		}

		public Point AudioDefaultRange
		{
			get { return m_AudioDefaultRange; }
			set { m_AudioDefaultRange = value; }
		}
		public int DotHalfSize
		{
			get { return m_DotHalfSize; }
			set { m_DotHalfSize = value; }
		}
		public TimeCode ProtectZone
		{
			get { return m_ProtectZone; }
			set { m_ProtectZone = value; }
		}
	}
}
