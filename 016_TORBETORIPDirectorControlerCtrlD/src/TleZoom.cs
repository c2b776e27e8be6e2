/*
 * Maps between timeline timecodes and pixel positions for a fixed ladder of zoom levels. InitZoom
 * must run first: it fills twelve levels, each a visible interval with a graduation step, in
 * ascending order, and saves a copy that CheckZoomLevels uses to undo ChangeZoom edits.
 * SetZoomLevel then picks the active index and drawing control; getters return null and
 * conversions -1 or null while that index is outside the array. Every conversion scales so that
 * one active ZoomInterval spans m_Scale pixels, measured from m_ZoomInPoint for screen positions.
 * From and To carry only the in point to and from the logic layer.
 */
using System;
using System.Windows.Forms;

using System.Windows;
using System.Xml.Serialization;
using System.Resources;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	internal class TleZoom : ICtrlTleZoomInternal
	{
		/// <summary>
		/// Supplies the track layout that ScreenToWorld uses to turn y into a track index.
		/// </summary>
		private ICtrlTleGraphics m_Graph;
		/// <summary>
		/// Set only by SetZoomLevel; GetZoomPoints reads its width.
		/// </summary>
		private System.Windows.Forms.Control m_DrawControl = null;
		
		private ICtrlTleZoomLevel[] m_ZoomLevels;
		private ICtrlTleZoomLevel[] m_OriginalZoomLevels;
		protected string m_LogType = "CtrlData";
		/// <summary>
		/// -1 means no level selected; SetZoomLevel stores any value unchecked, and the range
		/// checks in the getters reject anything outside the array.
		/// </summary>
		private int m_ZoomLevel = -1;

		// <ZoomInPoint [0 -> 4503599627370495]>
		private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode m_ZoomInPoint;
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode ZoomInPoint { get { return m_ZoomInPoint; } set { m_ZoomInPoint = value; } }

		/// <summary>
		/// Throws if read before InitZoom, since the array is only allocated there.
		/// </summary>
		public int ZoomCount { get { return m_ZoomLevels.Length; } }

		public TleZoom(ICtrlTleGraphics _graph)
		{
			m_Graph = _graph;
			// InitZoom replaces this with a new timecode in the timeline format.
			m_ZoomInPoint = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
		}

		public void InitZoom(byte _TimeLineFormat)
		{
			// Both arrays are allocated here. m_OriginalZoomLevels receives a copy of the factory
			// levels at the end, and CheckZoomLevels reads it.
			m_ZoomLevels = new TleZoomLevel[12];
			m_OriginalZoomLevels = new TleZoomLevel[12];

			TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode l_TcInterval;
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode l_TcGrad;

			int i = 0;

			//00:00:02:00 -> 00:00:00:10
			l_TcInterval = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcInterval.SetDateTime(0,0,2,0);

			l_TcGrad = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcGrad.SetDateTime(0, 0, 0, 10);

			// Entries must stay in ascending interval order, because GetClosestZoom takes the
			// first larger or the last smaller-or-equal entry as the nearest.
			m_ZoomLevels[i++] = TORBETOR.IPDirector.Controler.CtrlFactory.Instance.CreateTimelineEditICtrlTleZoomLevel(m_LogType, l_TcInterval, l_TcGrad);

			//00:00:05:00 -> 00:00:01:00
			l_TcInterval = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcInterval.SetDateTime(0, 0, 5, 0);

			l_TcGrad = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcGrad.SetDateTime(0, 0, 1, 0);

			m_ZoomLevels[i++] = TORBETOR.IPDirector.Controler.CtrlFactory.Instance.CreateTimelineEditICtrlTleZoomLevel(m_LogType, l_TcInterval, l_TcGrad);

			//00:00:10:00 -> 00:00:02:00
			l_TcInterval = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcInterval.SetDateTime(0, 0, 10, 0);

			l_TcGrad = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcGrad.SetDateTime(0, 0, 2, 0);

			m_ZoomLevels[i++] = TORBETOR.IPDirector.Controler.CtrlFactory.Instance.CreateTimelineEditICtrlTleZoomLevel(m_LogType, l_TcInterval, l_TcGrad);

			//00:00:30:00 -> 00:00:05:00
			l_TcInterval = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcInterval.SetDateTime(0, 0, 30, 0);

			l_TcGrad = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcGrad.SetDateTime(0, 0, 5, 0);

			m_ZoomLevels[i++] = TORBETOR.IPDirector.Controler.CtrlFactory.Instance.CreateTimelineEditICtrlTleZoomLevel(m_LogType, l_TcInterval, l_TcGrad);

			//00:01:00:00 -> 00:00:10:00
			l_TcInterval = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcInterval.SetDateTime(0, 1, 0, 0);

			l_TcGrad = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcGrad.SetDateTime(0, 0, 10, 0);

			m_ZoomLevels[i++] = TORBETOR.IPDirector.Controler.CtrlFactory.Instance.CreateTimelineEditICtrlTleZoomLevel(m_LogType, l_TcInterval, l_TcGrad);

			//00:02:00:00 -> 00:00:20:00
			l_TcInterval = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcInterval.SetDateTime(0, 2, 0, 0);

			l_TcGrad = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcGrad.SetDateTime(0, 0, 20, 0);

			m_ZoomLevels[i++] = TORBETOR.IPDirector.Controler.CtrlFactory.Instance.CreateTimelineEditICtrlTleZoomLevel(m_LogType, l_TcInterval, l_TcGrad);

			//00:05:00:00 -> 00:01:00:00
			l_TcInterval = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcInterval.SetDateTime(0, 5, 0, 0);

			l_TcGrad = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcGrad.SetDateTime(0, 1, 0, 0);

			m_ZoomLevels[i++] = TORBETOR.IPDirector.Controler.CtrlFactory.Instance.CreateTimelineEditICtrlTleZoomLevel(m_LogType, l_TcInterval, l_TcGrad);

			//00:10:00:00 -> 00:02:00:00
			l_TcInterval = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcInterval.SetDateTime(0, 10, 0, 0);

			l_TcGrad = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcGrad.SetDateTime(0, 2, 0, 0);

			m_ZoomLevels[i++] = TORBETOR.IPDirector.Controler.CtrlFactory.Instance.CreateTimelineEditICtrlTleZoomLevel(m_LogType, l_TcInterval, l_TcGrad);

			//00:30:00:00 -> 00:05:00:00
			l_TcInterval = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcInterval.SetDateTime(0, 30, 0, 0);

			l_TcGrad = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcGrad.SetDateTime(0, 5, 0, 0);

			m_ZoomLevels[i++] = TORBETOR.IPDirector.Controler.CtrlFactory.Instance.CreateTimelineEditICtrlTleZoomLevel(m_LogType, l_TcInterval, l_TcGrad);

			//01:00:00:00 -> 00:10:00:00
			l_TcInterval = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcInterval.SetDateTime(1, 0, 0, 0);

			l_TcGrad = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcGrad.SetDateTime(0, 10, 0, 0);

			m_ZoomLevels[i++] = TORBETOR.IPDirector.Controler.CtrlFactory.Instance.CreateTimelineEditICtrlTleZoomLevel(m_LogType, l_TcInterval, l_TcGrad);

			//02:00:00:00 -> 00:20:00:00
			l_TcInterval = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcInterval.SetDateTime(2, 0, 0, 0);

			l_TcGrad = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcGrad.SetDateTime(0, 20, 0, 0);

			m_ZoomLevels[i++] = TORBETOR.IPDirector.Controler.CtrlFactory.Instance.CreateTimelineEditICtrlTleZoomLevel(m_LogType, l_TcInterval, l_TcGrad);

			//05:00:00:00 -> 01:00:00:00
			l_TcInterval = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcInterval.SetDateTime(5, 0, 0, 0);

			l_TcGrad = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
			l_TcGrad.SetDateTime(1, 0, 0, 0);

			m_ZoomLevels[i++] = TORBETOR.IPDirector.Controler.CtrlFactory.Instance.CreateTimelineEditICtrlTleZoomLevel(m_LogType, l_TcInterval, l_TcGrad);

			// Copies references, so both arrays point to the same level objects until ChangeZoom
			// replaces a slot.
			Array.Copy(m_ZoomLevels, m_OriginalZoomLevels, m_ZoomLevels.Length);

			m_ZoomInPoint = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(_TimeLineFormat);
		}

		public void CheckZoomLevels()
		{
			try
			{
				for (int i = 0; i < m_ZoomLevels.Length; i++)
				{
					// A slot whose interval no longer matches the saved one, as after ChangeZoom,
					// is rebuilt from the saved interval and graduation; the graduation alone is
					// not compared.
					if (m_ZoomLevels[i].ZoomInterval != m_OriginalZoomLevels[i].ZoomInterval)
					{
						m_ZoomLevels[i] = TORBETOR.IPDirector.Controler.CtrlFactory.Instance.CreateTimelineEditICtrlTleZoomLevel(m_LogType, m_OriginalZoomLevels[i].ZoomInterval, m_OriginalZoomLevels[i].GradInterval);
					}
				}
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Lets a caller swap one slot for a custom interval and graduation; CheckZoomLevels later
		/// restores the saved pair.
		/// </summary>
		public void ChangeZoom(int _index, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tempa, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tempb)
		{
			try
			{
				// No index check here: an index outside the array throws and is logged, leaving
				// the levels unchanged.
				m_ZoomLevels[_index] = TORBETOR.IPDirector.Controler.CtrlFactory.Instance.CreateTimelineEditICtrlTleZoomLevel(m_LogType, _tempa, _tempb);
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}

		public void GetZoomPoints(out TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _in, out TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _out)
		{
			_in = null;
			_out = null;
			try
			{
				if ((m_ZoomLevel < m_ZoomLevels.Length) && (m_ZoomLevel >= 0))
				{
					_in = m_ZoomInPoint;
					// _out is the timecode at the control's right edge, so SetZoomLevel must have
					// supplied a control; with none, _in is already set when the null access is
					// logged and _out stays null.
					_out = ScreenXToWorldX(m_DrawControl.Width);
				}
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}

		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode GetCurrentZoomInterval()
		{
			try
			{
				if ((m_ZoomLevel < m_ZoomLevels.Length) && (m_ZoomLevel >= 0))
				{
					return m_ZoomLevels[m_ZoomLevel].ZoomInterval;
				}
				return null;
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return null;
		}

		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode GetCurrentGradInterval()
		{
			try
			{
				if ((m_ZoomLevel < m_ZoomLevels.Length) && (m_ZoomLevel >= 0))
				{
					return m_ZoomLevels[m_ZoomLevel].GradInterval;
				}
				return null;
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return null;
		}

		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode GetGradStart()
		{
			try
			{
				if ((m_ZoomLevel < m_ZoomLevels.Length) && (m_ZoomLevel >= 0))
				{
					TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tcGradStart = m_ZoomLevels[m_ZoomLevel].GradInterval;
					TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tcGradStartReturn = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(tcGradStart.VideoFormat);
					// Rounds the in point down to a whole graduation by integer division: in point
					// 2375 units with a 250-unit graduation gives 2375/250 = 9, times 250 = 2250.
					// A zero graduation throws and yields null.
					tcGradStartReturn.SetUnits((m_ZoomInPoint.Units / tcGradStart.Units) * tcGradStart.Units);
					return tcGradStartReturn;
				}
				return null;
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return null;
		}

		public void SetZoomLevel(int _level, System.Windows.Forms.Control _drawControl)
		{
			try
			{
				// Neither argument is validated; an out-of-range level makes the getters and
				// conversions fall back to their null or -1 results.
				m_ZoomLevel = _level;
				m_DrawControl = _drawControl;
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Pixel width of one active ZoomInterval in every conversion below.
		/// </summary>
		private static readonly int m_Scale = 1062;

		private int WorldXToScreenXUnits(long _timecodeUnitsSign)
		{
			try
			{
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _zoomInterval = GetCurrentZoomInterval();
				if ((_zoomInterval != null) && (_zoomInterval.Units != 0))
				{
					// Offset from the in point, divided by the interval and scaled: interval 1000
					// units, in point 500, position 1500 gives (1000/1000)*1062 = 1062 pixels.
					// Convert.ToInt32 rounds to the nearest integer, ties to even. No active level
					// or a zero interval falls through to -1.
					return System.Convert.ToInt32(((double)(_timecodeUnitsSign - (long)m_ZoomInPoint.Units)) / GetCurrentZoomInterval().Units * ((double)(m_Scale)));
				}
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return -1;
		}

		public int WorldXToScreenX(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _timecode)
		{
			try
			{
				if (_timecode != null)
				{
					// Turns a negative timecode into a signed unit count so positions before the
					// in point map to negative x; a null timecode returns -1.
					return WorldXToScreenXUnits((long)_timecode.Units * ((_timecode.Negative == true) ? -1 : 1));
				}
				
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return -1;
		}

		public int WorldXToScreenX(uint _IRQ)
		{
			try
			{
				// Reads the format from the active level, so with none selected the null access is
				// logged and -1 returned.
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tc = new TimeCode(GetCurrentZoomInterval().VideoFormat);
				tc.SetIRQ(_IRQ);

				return WorldXToScreenX(tc);
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return -1;
		}

		public int WorldXToPixels(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _timecode)
		{
			try
			{
				if (GetCurrentZoomInterval().Units != 0)
				{
					// Measures a length, not a position: the in point is not subtracted and the
					// result rounds up, so 1 unit at a 1000-unit interval gives ceil(1.062) = 2
					// pixels.
					return System.Convert.ToInt32(Math.Ceiling(((double)_timecode.Units) / GetCurrentZoomInterval().Units * ((double)(m_Scale))));
				}
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return -1;
		}

		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode PixelsToWorldX(int _x)
		{
			try
			{
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tcX = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(GetCurrentZoomInterval().VideoFormat);
				// Inverse of WorldXToPixels for a length: 531 pixels at a 1000-unit interval gives
				// 531/1062*1000 = 500 units, truncated by the cast.
				tcX.SetUnits((ulong)((_x) / ((double)(m_Scale)) * GetCurrentZoomInterval().Units));
				return tcX;
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return null;
		}

		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode ScreenXToWorldX(int _x)
		{
			try
			{
				// Built without a video format, unlike the other conversions, and returned as
				// constructed when no level is active.
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _returnTimeCode = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
				
				if (GetCurrentZoomInterval() != null)
				{
					// The WorldXToScreenX mapping reversed, in single precision: x 1062 at a
					// 1000-unit interval with in point 500 gives 1000 + 500 = 1500.
					ulong tempULong = (ulong)((_x) / ((Single)(m_Scale)) * ((Single)GetCurrentZoomInterval().Units)) + m_ZoomInPoint.Units;

					// Results above 0x0FFFFFFFFFFFFF, the upper end of the range noted on
					// m_ZoomInPoint, are not applied and the timecode keeps its constructed units.
					if (tempULong <= 0x0FFFFFFFFFFFFF)
					{
						_returnTimeCode.SetUnits(tempULong);
					}
				}

				return _returnTimeCode;
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return null;
		}
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode ScreenXToWorldX(int _x, bool _roundLeft)
		{
			try
			{
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _returnTimeCode = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(GetCurrentZoomInterval().VideoFormat);

				// Both branches truncate through the ulong cast; the true branch divides by
				// Math.Floor of the scale, still 1062, and computes in double, while the false
				// branch uses single precision. Neither checks the upper bound, and with no active
				// level the null access is logged and null returned.
				if (_roundLeft == true)
				{
					_returnTimeCode.SetUnits((ulong)(_x / Math.Floor((Single)(m_Scale)) * GetCurrentZoomInterval().Units) + m_ZoomInPoint.Units);
				}
				else
				{
					_returnTimeCode.SetUnits((ulong)((_x) / ((Single)(m_Scale)) * ((Single)GetCurrentZoomInterval().Units)) + m_ZoomInPoint.Units);
				}

				return _returnTimeCode;
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return null;
		}

		public void ScreenToWorld(int _x, int _y, out TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _XWorld, out int _YWorld)
		{
			// Defaults are set before the call so both outputs have values even if it throws.
			_XWorld = null;
			_YWorld = TORBETOR.IPDirector.Controler.CtrlStatic.Instance.CtrlTimelineEditStatic.EmptyPoint.Y;

			try
			{
				ScreenToWorld(_x, _y, out _XWorld, out _YWorld, false);
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}
        public void ScreenToWorld(int _x, int _y, out TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _XWorld, out int _YWorld, bool _AllowNegativeTimeCode)
        {
            // X stays Empty and Y the empty point's Y when no level is active; Y also stays so
            // when the position is outside the track area.
            _XWorld = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
            _YWorld = TORBETOR.IPDirector.Controler.CtrlStatic.Instance.CtrlTimelineEditStatic.EmptyPoint.Y;

            try
            {
                if (GetCurrentZoomInterval() != null)
                {
                    ulong tempULong;

                    _XWorld = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(GetCurrentZoomInterval().VideoFormat);
                    tempULong = (ulong)((_x) / ((Single)(m_Scale)) * ((Single)GetCurrentZoomInterval().Units)) + m_ZoomInPoint.Units;

                    if (tempULong <= 0x0FFFFFFFFFFFFF)
                    {
                        _XWorld.SetUnits((ulong)((_x) / ((Single)(m_Scale)) * ((Single)GetCurrentZoomInterval().Units)) + m_ZoomInPoint.Units);
                    }
                    else if (_AllowNegativeTimeCode)
                    {
                        // This subtracts the in point from the magnitude before marking the result
                        // negative, which mirrors in-point-minus-offset.
                        _XWorld.SetUnits((ulong)((-_x) / ((Single)(m_Scale)) * ((Single)GetCurrentZoomInterval().Units)) - m_ZoomInPoint.Units);
                        _XWorld.SetNegative(true);
                    }

                    // Only rows from TrackAreaStart up to the lower selection-box zone are tracks;
                    // y is made relative to that start and matched against running sums of
                    // TrackHeights.
                    if ((_y >= m_Graph.TrackAreaStart) && (_y < (m_Graph.TotalHeight - m_Graph.SelectionBoxZoneLowerHeight)))
                    {
                        int l_HeightInZone = _y - m_Graph.TrackAreaStart;
                        int l_HeightAccum = 0;

                        for (int i = 0; i < m_Graph.TrackHeights.Length; i++)
                        {
                            l_HeightAccum = l_HeightAccum + m_Graph.TrackHeights[i];
                            // The first track whose cumulative bottom exceeds the offset wins:
                            // start 20, heights {30, 40}, y 60 gives offset 40, past 30, under 70,
                            // so track 1. An offset beyond the last sum leaves Y at the empty
                            // point's Y.
                            if (l_HeightInZone < l_HeightAccum)
                            {
                                _YWorld = (int)i;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

		public int GetClosestZoom(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _dur, bool _longer)
		{
			int _closestZoom = -1;
			try
			{
				// Longer picks the first level whose interval is strictly greater than the
				// duration, falling back to the last; otherwise the highest level at or below it,
				// falling back to the first. With the InitZoom ladder, 00:00:20:00 gives index 3
				// (30 s) when longer and 2 (10 s) when not.
				if (_longer == true)
				{
					for (int i = 0; i < m_ZoomLevels.Length; i++)
					{
						if (m_ZoomLevels[i].ZoomInterval > _dur)
						{
							_closestZoom = i;
							break;
						}
					}
					if (_closestZoom == -1)
					{
						_closestZoom = m_ZoomLevels.Length - 1;
					}
				}
				else
				{
					for (int i = m_ZoomLevels.Length - 1; i >= 0; i--)
					{
						if (m_ZoomLevels[i].ZoomInterval <= _dur)
						{
							_closestZoom = i;
							break;
						}
					}
					if (_closestZoom == -1)
					{
						_closestZoom = 0;
					}
				}
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			// -1 only when an exception was logged, for example before InitZoom.
			return _closestZoom;
		}

		#region ICtrlTleZoom_Members

		private TORBETOR.IPDirector.Logic.LogicData.ILogicTleZoom m_ILogicTleZoom;
		public void From(TORBETOR.IPDirector.Logic.LogicData.ILogicTleZoom _ILogicTleZoom)
		{
			try
			{
				// Only the clone's in point is adopted; zoom levels and the selected index are
				// left as they are.
				m_ILogicTleZoom = (TORBETOR.IPDirector.Logic.LogicData.ILogicTleZoom)_ILogicTleZoom.Clone();
				m_ZoomInPoint = m_ILogicTleZoom.ZoomInPoint;
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}

		public TORBETOR.IPDirector.Logic.LogicData.ILogicTleZoom To()
		{
			try
			{
				// A new logic object per call replaces the stored clone; it carries the in point
				// and nothing else.
				m_ILogicTleZoom = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateILogicTleZoom("TleZoom.To()");
				m_ILogicTleZoom.ZoomInPoint = m_ZoomInPoint;

				return m_ILogicTleZoom;
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return null;
		}

		#endregion
	}
}
