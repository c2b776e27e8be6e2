/*
 * Holds the timeline's display and interaction settings as one process-wide object, created
 * eagerly by a static initializer and reached through instance. The private constructor fills in
 * defaults for widths, colors, grip sizes, delays and two timecode thresholds. Every property is a
 * plain get/set pair with no validation and no locking, so any caller can change a setting for all
 * later readers.
 */
using System;
using System.Drawing;

using IpdDataObject;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestEngine
{
	internal class TleConfig
	{
		/// <summary>
		/// Declared before instance, so static initializers give it 17 before the constructor runs;
		/// placed below instance, the constructor's catch would log with 0.
		/// </summary>
		private static int m_LogType = 17;
		internal static TleConfig instance = new TleConfig();

		/// <summary>
		/// Private, so the eager static instance is the only object ever built.
		/// </summary>
		private TleConfig()
		{
			try
			{
				m_InsertLineWidth = 3;
				m_InsertLineColor = Color.Red;
				m_DragDropScrollZone = 20;
				m_ResizeGrip = 3;
				m_MagnetGrip = 6;
				// Reads TleZoom.instance, so TleZoom must already be usable when TleConfig is
				// first touched. If this or a later line throws, the exception is logged and every
				// assignment after the failing line is skipped, leaving those fields at zero or
				// Color.Empty.
				m_MinClipLength = new TimeCode(TleZoom.instance.Format);
				m_MinClipLength.SetDateTime(0, 0, 0, 10, false);
				// Built from the same zoom format as MinClipLength but with its own SetDateTime
				// arguments.
				m_CapacityWarning = new TimeCode(TleZoom.instance.Format);
				m_CapacityWarning.SetDateTime(0, 30, 0, 0, false);
				m_BackColor = Color.DimGray;
				m_LongJumpFrames = 10;
				m_SetNowLineOffset = 20;
				m_SmallBlockThreshold = 12;
				m_ToolTipMaxElems = 10;
				m_MouseMoveDelay = 100;
				m_HoverDelay = 1000;
				m_ToolTipDuration = 0;
				m_MouseThreadDelay = 50;
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// The only accessor for m_MouseThreadDelay, which the constructor sets to 50.
		/// </summary>
		internal int TouchPanelThreadDelay
		{
			set { m_MouseThreadDelay = value; }
			get { return m_MouseThreadDelay; }
		}

		private int m_MouseThreadDelay;

		internal int DragDropScrollZone
		{
			set { m_DragDropScrollZone = value; }
			get { return m_DragDropScrollZone; }
		}
		private int m_DragDropScrollZone;

		internal TimeCode CapacityWarning
		{
			set { m_CapacityWarning = value; }
			get { return m_CapacityWarning; }
		}
		private TimeCode m_CapacityWarning;

		internal TimeCode MinClipLength
		{
			set { m_MinClipLength = value; }
			get { return m_MinClipLength; }
		}
		private TimeCode m_MinClipLength;

		internal Color InsertLineColor
		{
			set { m_InsertLineColor = value; }
			get { return m_InsertLineColor; }
		}
		private Color m_InsertLineColor;

		internal int InsertLineWidth
		{
			set { m_InsertLineWidth = value; }
			get { return m_InsertLineWidth; }
		}
		private int m_InsertLineWidth;

		/// <summary>
		/// Not assigned in the constructor, so it stays Color.Empty until set. The same holds for
		/// LightSelectionColor, SelectionWidth (0), the three ActionBlock colors and
		/// ActionBlockAlpha (0).
		/// </summary>
		internal Color SelectionColor
		{
			set { m_SelectionColor = value; }
			get { return m_SelectionColor; }
		}
		private Color m_SelectionColor;

		internal Color LightSelectionColor
		{
			set { m_LightSelectionColor = value; }
			get { return m_LightSelectionColor; }
		}
		private Color m_LightSelectionColor;

		internal int SelectionWidth
		{
			set { m_SelectionWidth = value; }
			get { return m_SelectionWidth; }
		}
		private int m_SelectionWidth;

		internal int ResizeGrip
		{
			set { m_ResizeGrip = value; }
			get { return m_ResizeGrip; }
		}
		private int m_ResizeGrip;

		internal int MagnetGrip
		{
			set { m_MagnetGrip = value; }
			get { return m_MagnetGrip; }
		}
		private int m_MagnetGrip;

		internal Color ActionBlockColor
		{
			set { m_ActionBlockColor = value; }
			get { return m_ActionBlockColor; }
		}
		private Color m_ActionBlockColor;

		internal Color ActionBlockAltColor
		{
			set { m_ActionBlockAltColor = value; }
			get { return m_ActionBlockAltColor; }
		}
		private Color m_ActionBlockAltColor;

		internal Color ActionBlockErrorColor
		{
			set { m_ActionBlockErrorColor = value; }
			get { return m_ActionBlockErrorColor; }
		}
		private Color m_ActionBlockErrorColor;

		internal int ActionBlockAlpha
		{
			set { m_ActionBlockAlpha = value; }
			get { return m_ActionBlockAlpha; }
		}
		private int m_ActionBlockAlpha;

		internal Color BackColor
		{
			set { m_BackColor = value; }
			get { return m_BackColor; }
		}
		private Color m_BackColor;

		internal int LongJumpFrames
		{
			set { m_LongJumpFrames = value; }
			get { return m_LongJumpFrames; }
		}
		private int m_LongJumpFrames;

		internal int SetNowLineOffset
		{
			set { m_SetNowLineOffset = value; }
			get { return m_SetNowLineOffset; }
		}
		private int m_SetNowLineOffset;

		internal int SmallBlockThreshold
		{
			set { m_SmallBlockThreshold = value; }
			get { return m_SmallBlockThreshold; }
		}
		private int m_SmallBlockThreshold;

		internal int ToolTipMaxElems
		{
			set { m_ToolTipMaxElems = value; }
			get { return m_ToolTipMaxElems; }
		}
		private int m_ToolTipMaxElems;

		internal int MouseMoveDelay
		{
			set { m_MouseMoveDelay = value; }
			get { return m_MouseMoveDelay; }
		}
		private int m_MouseMoveDelay;

		internal int HoverDelay
		{
			set { m_HoverDelay = value; }
			get { return m_HoverDelay; }
		}
		private int m_HoverDelay;

		/// <summary>
		/// Starts at 0 from the constructor and, like every setter here, stores any value
		/// unchecked.
		/// </summary>
		internal int ToolTipDuration
		{
			set { m_ToolTipDuration = value; }
			get { return m_ToolTipDuration; }
		}
		private int m_ToolTipDuration;
	}
}
