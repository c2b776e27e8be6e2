/*
 * Renders the timeline ruler into the shared TleGraphics.TimeLine bitmap for the current zoom
 * state and reports the outcome as a TleReturnCode. It picks a start time by rounding TleZoom's
 * ZoomInPoint down to a multiple of the current grad interval. It then steps forward one interval
 * at a time, mapping each time to a screen X with WorldXToScreenX, until the X passes the panel's
 * right edge or the mapping returns -1. The zoom level picks one of four label layouts: clock
 * times with dates, hours with day dates, a date per interval, or year and week numbers. The work
 * runs under m_LockObject, and the Graphics object is disposed on every exit path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using IpdDataObject;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestEngine
{
	public partial class IngestScheduler : UserControl
	{
		/// <summary>
		/// Returns NotInitialized when there is no bitmap, Success after drawing, and Failed after
		/// logging any exception.
		/// </summary>
		internal TleReturnCode RedrawTimeLine()
		{
			Graphics graphics = null;
			try
			{
				// m_LockObject keeps concurrent redraws from writing to the shared bitmap at the
				// same time.
				lock (m_LockObject)
				{
					if (TleGraphics.instance.TimeLine == null)
					{
						return TleReturnCode.NotInitialized;
					}

					TimeCode baseTimeCode;
					Byte videoFormat;
					Font font = TleGraphics.instance.Fonts[(int)TleGraphics.TleFonts.TimelineFont];
					// The drawable width is the total width minus the left and right side panels,
					// and every X bound below is tested against it.
					int panelWidth = TleGraphics.instance.TotalWidth
							- TleGraphics.instance.LeftPanelWidth
							- TleGraphics.instance.RightPanelWidth;

					// Find the first grad point to draw.
					UInt64 gradInterval = TleZoom.instance.GetCurrentGradInterval();

					TimeCode maxPoint = new TimeCode(TleZoom.instance.Format);
					maxPoint.SetUnits(TleZoom.instance.ZoomInPoint);

					UInt64 aligned = maxPoint.Units;
					// Rounds down so that ticks fall on whole multiples of the interval. For
					// example, a ZoomInPoint of 1234 units with an interval of 100 gives 1200,
					// which may lie just left of the visible area.
					aligned -= (aligned % gradInterval);
					TimeCode firstPoint = new TimeCode(TleZoom.instance.Format);
					firstPoint.SetUnits(aligned);

					graphics = Graphics.FromImage(TleGraphics.instance.TimeLine);

					// Use the ugly this scaling, the nicer one looks ugly anyway with the bitmap fonts
					// and system.drawing fonts
                    graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
					//
					// Clear the buffer
					//
					TleGraphics.instance.Clear(graphics,
							panelWidth - 1, TleGraphics.instance.TLHeight - 1,
							System.Drawing.Color.DarkGray);

					// OneDay is also the layout used for any zoom level not listed below.
					TimeLineDisplayType displayType = TimeLineDisplayType.OneDay;

					//
					// Select what type of labels to display based on the zoom mode
					//
					if (TleZoom.instance.ZoomLevel == ZoomLevel.ZOOM_5sec
							|| TleZoom.instance.ZoomLevel == ZoomLevel.ZOOM_5min
							|| TleZoom.instance.ZoomLevel == ZoomLevel.ZOOM_10min
							|| TleZoom.instance.ZoomLevel == ZoomLevel.ZOOM_20min
							|| TleZoom.instance.ZoomLevel == ZoomLevel.ZOOM_1h
							|| TleZoom.instance.ZoomLevel == ZoomLevel.ZOOM_2h)
					{
						displayType = TimeLineDisplayType.OneDay;
					}
					else if (TleZoom.instance.ZoomLevel == ZoomLevel.ZOOM_4h
							|| TleZoom.instance.ZoomLevel == ZoomLevel.ZOOM_8h)
					{
						displayType = TimeLineDisplayType.TwoOrMoreDays;
					}
					else if (TleZoom.instance.ZoomLevel == ZoomLevel.ZOOM_1d)
					{
						displayType = TimeLineDisplayType.Week;
					}
					else if (TleZoom.instance.ZoomLevel == ZoomLevel.ZOOM_7d)
					{
						displayType = TimeLineDisplayType.Month;
					}

					//
					// Draw the time and date legend
					//
					if (displayType == TimeLineDisplayType.OneDay)
					{
						// Draw the time labels
						int lastX = 0, dateX = 0;
						// Half the width of a sample label, used to centre text on its tick. The
						// loops also use it to keep drawing labels whose centre lies slightly
						// outside the panel, so that their visible half still appears.
						int halfWidthX = (int)graphics.MeasureString("00:00:00", font).Width / 2;
						int halfWidthDate = (int)graphics.MeasureString(RenlaNix.CUtilities.CUtil.DateTimeToDateString(DateTime.Now), font).Width / 2;

						DateTime dataTime1, dataTime2;
						// The date of the aligned start point is kept as the left-hand date.
						// dataTime2 is later updated to the date of the last drawn tick.
						dataTime1 = firstPoint.ToDateTime();
						dataTime2 = dataTime1;

						// Calc the X
						lastX = TleZoom.instance.WorldXToScreenX(firstPoint);

						// A -1 from WorldXToScreenX also ends the loop, so the loop cannot run
						// forever when the mapping fails.
						while (lastX <= panelWidth + halfWidthX && lastX != -1)
						{
							// Ticks more than half a label to the left of the panel would not show
							// at all, so they are skipped but still stepped through.
							if (lastX >= -halfWidthX)
							{
								DateTime workDate;
								workDate = firstPoint.ToDateTime();
								dataTime2 = workDate;
								baseTimeCode = firstPoint;
								videoFormat = (Byte)firstPoint.VideoFormat;

								//
								// Draw grad Line
								//
								if (firstPoint.Hour == 0 && firstPoint.Minute == 0
										&& firstPoint.Second == 0 && firstPoint.Frame == 0
										&& firstPoint.Parity == false)
								{
									dateX = lastX;
									graphics.DrawLine(Pens.Black, lastX, 0, lastX, TleGraphics.instance.TLHeight);
								}
								else
								{
									// Ordinary ticks run only from just below the time-label row
									// to the bottom edge.
									graphics.DrawLine(Pens.Black, lastX,
											(3 * TleGraphics.instance.TLHeight / 4) +
											(font.Height / 2) + 2, lastX, TleGraphics.instance.TLHeight);
								}

								//
								// Put the text
								//
								// Calc the X position of the text. The Y position is Constant
								graphics.DrawString(baseTimeCode.Hour.ToString("D2") + ":" +
										baseTimeCode.Minute.ToString("D2") + ":" +
										baseTimeCode.Second.ToString("D2"),
										font, Brushes.Black, lastX - halfWidthX,
										3 * TleGraphics.instance.TLHeight / 4 - (font.Height / 2));
							}

							// Add one Gradient
							firstPoint = TimeCode.AddTimeCode(firstPoint, gradInterval);

							// Calc X position
							lastX = TleZoom.instance.WorldXToScreenX(firstPoint);
						}


						// A single date is centred when no midnight fell among the drawn ticks, or
						// when the boundary lies past the right edge.
						if ((dataTime1.Date == dataTime2.Date) || (dateX > panelWidth))
						{
							graphics.DrawString(RenlaNix.CUtilities.CUtil.DateTimeToDateString(dataTime1),
									font, Brushes.Black,
									(panelWidth / 2) - halfWidthDate, (TleGraphics.instance.TLHeight / 4) - (font.Height / 2));
						}
						else
						{
							// Otherwise each date is centred in its own side and drawn only if it
							// fits. For example, with dateX 300, panelWidth 800 and halfWidthDate
							// 40, the left label starts at 110 and ends at 190, before 300, and
							// the right label starts at 510, after 300, so both are drawn.
							lastX = (dateX / 2) - halfWidthDate;
							if (lastX + (2 * halfWidthDate) < dateX)
							{
								graphics.DrawString(RenlaNix.CUtilities.CUtil.DateTimeToDateString(dataTime1),
										font, Brushes.Black,
										lastX, (TleGraphics.instance.TLHeight / 4) - (font.Height / 2));
							}

							lastX = ((dateX + panelWidth) / 2) - halfWidthDate;
							if (lastX > dateX)
							{
								graphics.DrawString(RenlaNix.CUtilities.CUtil.DateTimeToDateString(dataTime2),
										font, Brushes.Black,
										lastX, (TleGraphics.instance.TLHeight / 4) - (font.Height / 2));
							}
						}
					}
					else if (displayType == TimeLineDisplayType.TwoOrMoreDays)
					{
						//
						// Draw the time and date labels
						//
						// Draw the time labels
						int lastX = 0;
						List<int> gradPosition = new List<int> { };
						List<DateTime> dateTimePosition = new List<DateTime>() { };
						int halfWidthX = (int)graphics.MeasureString("00:00", font).Width / 2;
						int halfWidthDate = (int)graphics.MeasureString(RenlaNix.CUtilities.CUtil.DateTimeToDateString(DateTime.Now), font).Width / 2;

						// Calc the X
						lastX = TleZoom.instance.WorldXToScreenX(firstPoint);

						gradPosition.Clear();
						dateTimePosition.Clear();
						// Position 0 with the start date opens the first day segment, so every
						// segment has a left edge.
						gradPosition.Add(0);
						dateTimePosition.Add(firstPoint.ToDateTime());

						while (lastX <= panelWidth + halfWidthX && lastX != -1)
						{
							if (lastX >= -halfWidthX)
							{
								DateTime workDate;
								workDate = firstPoint.ToDateTime();
								baseTimeCode = firstPoint;
								videoFormat = (Byte)firstPoint.VideoFormat;

								//
								// Draw grad Line
								//
								if (firstPoint.Hour == 0 && firstPoint.Minute == 0
										&& firstPoint.Second == 0 && firstPoint.Frame == 0
										&& firstPoint.Parity == false && lastX >= 0
										&& lastX <= panelWidth)
								{
									// Only midnights inside [0, panelWidth] become segment edges,
									// so date labels are never centred on off-screen boundaries.
									gradPosition.Add(lastX);
									dateTimePosition.Add(workDate);
									graphics.DrawLine(Pens.Black, lastX, 0, lastX, TleGraphics.instance.TLHeight);
								}
								else
								{
									graphics.DrawLine(Pens.Black, lastX,
											(3 * TleGraphics.instance.TLHeight / 4) +
											(font.Height / 2) + 2, lastX, TleGraphics.instance.TLHeight);
								}

								//
								// Put the text
								//
								// Calc the X position of the text. The Y position is Constant
								graphics.DrawString(baseTimeCode.Hour.ToString("D2") + ":" +
										baseTimeCode.Minute.ToString("D2"),
										font, Brushes.Black, lastX - halfWidthX,
										3 * TleGraphics.instance.TLHeight / 4 - (font.Height / 2));
							}

							// Add one Gradient
							firstPoint = TimeCode.AddTimeCode(firstPoint, gradInterval);

							// Calc X position
							lastX = TleZoom.instance.WorldXToScreenX(firstPoint);
						}

						// The right panel edge closes the last segment.
						gradPosition.Add(panelWidth);
						dateTimePosition.Add(firstPoint.ToDateTime());
						int index;
						for (index = 0; index < gradPosition.Count; index++)
						{
							if (index == 0)
							{
								continue;
							}

							//
							// Place the date labels
							//
							lastX = ((gradPosition[index - 1] + gradPosition[index]) / 2) - halfWidthDate;
							// Inner segments always get a label. The first and last segments are
							// drawn only when they are wider than the label. For example, edges
							// [0, 120, 600, 800] with halfWidthDate 40 label all three segments,
							// and with [0, 60, 800] the first segment is skipped. With no midnight
							// in view, the single segment [0, panelWidth] is both first and last.
							if ((index > 1 && index < gradPosition.Count - 1) || (gradPosition[index] - gradPosition[index - 1] > 2 * halfWidthDate))
							{
								graphics.DrawString(RenlaNix.CUtilities.CUtil.DateTimeToDateString(dateTimePosition[index - 1]),
										font, Brushes.Black, lastX, (TleGraphics.instance.TLHeight / 4) - (font.Height / 2));
							}

						}
					}
					else if (displayType == TimeLineDisplayType.Week)
					{
						//
						// Draw the time and date labels
						//
						// Draw the time labels
						int lastX = 0;
						int preX = 0;

						int halfWidthDate = (int)graphics.MeasureString(RenlaNix.CUtilities.CUtil.DateTimeToDateString(DateTime.Now), font).Width / 2;

						// Calc the X
						lastX = TleZoom.instance.WorldXToScreenX(firstPoint);

						//
						// Draw the date labels
						//
						while (lastX <= panelWidth + halfWidthDate && lastX != -1)
						{
							DateTime workDate;
							workDate = firstPoint.ToDateTime();
							baseTimeCode = firstPoint;
							videoFormat = (Byte)firstPoint.VideoFormat;
							// Add one Gradient
							firstPoint = TimeCode.AddTimeCode(firstPoint, gradInterval);
							// preX holds the tick being drawn. lastX already points to the next
							// tick, so the label can be centred between the two.
							preX = lastX;
							lastX = TleZoom.instance.WorldXToScreenX(firstPoint);

							//
							// Draw grad Line
							//

							graphics.DrawLine(Pens.Black, preX,
									(3 * TleGraphics.instance.TLHeight / 4) +
									(font.Height / 2) + 2, preX, TleGraphics.instance.TLHeight);

							// The date of the interval is centred halfway between its start tick
							// and the next tick, on the lower row.
							preX = (preX + lastX) / 2;
							// Place the date labels
							preX = preX - halfWidthDate;
							graphics.DrawString(RenlaNix.CUtilities.CUtil.DateTimeToDateString(workDate),
									font, Brushes.Black, preX, (3 * TleGraphics.instance.TLHeight / 4) - (font.Height / 2));

						}
					}
					else if (displayType == TimeLineDisplayType.Month)
					{
						//
						// Draw the time and date labels
						//
						// Draw the time labels
						int lastX = 0;
						int preX = 0;
						int halfWidthWeek = (int)graphics.MeasureString("Week xx", font).Width / 2;
						int halfWidthYear = (int)graphics.MeasureString("0000", font).Width / 2;
						// Week numbers follow the application culture's calendar, week rule and
						// first day of week, so the same date can show a different number under
						// another culture.
						CultureInfo ci = Application.CurrentCulture;
						System.Globalization.Calendar calendar = ci.Calendar;

						// Calc the X
						lastX = TleZoom.instance.WorldXToScreenX(firstPoint);

						//
						// Draw the week and year labels
						//
						while (lastX <= panelWidth + halfWidthWeek && lastX != -1)
						{
							DateTime workDate;
							workDate = firstPoint.ToDateTime();
							baseTimeCode = firstPoint;
							videoFormat = (Byte)firstPoint.VideoFormat;
							// Add one Gradient
							firstPoint = TimeCode.AddTimeCode(firstPoint, gradInterval);
							preX = lastX;
							lastX = TleZoom.instance.WorldXToScreenX(firstPoint);

							//
							// Draw grad Line
							//

							graphics.DrawLine(Pens.Black, preX,
									(3 * TleGraphics.instance.TLHeight / 4) +
									(font.Height / 2) + 2, preX, TleGraphics.instance.TLHeight);

							// Each interval gets its year on the upper row and its week number on
							// the lower row, both centred between its two ticks.
							preX = (preX + lastX) / 2;
							// Place the year labels
							graphics.DrawString(workDate.Year.ToString(), font, Brushes.Black, preX - halfWidthYear, TleGraphics.instance.TLHeight / 4 - (font.Height / 2));
							// Place the week labels
							graphics.DrawString("Week " + calendar.GetWeekOfYear(workDate,
									ci.DateTimeFormat.CalendarWeekRule,
									ci.DateTimeFormat.FirstDayOfWeek), font, Brushes.Black,
									preX - halfWidthWeek, 3 * TleGraphics.instance.TLHeight / 4 - (font.Height / 2));
						}
					}

					//
					// Draw the panel borders
					//
					graphics.DrawRectangle(Pens.Black, 0, 0, panelWidth - 1, TleGraphics.instance.TLHeight - 1);
					return TleReturnCode.Success;
				}
			}
			catch (Exception exc)
			{
				// Any drawing or timecode error is logged and turned into a Failed code instead of
				// being passed on to the caller.
				Log.CLog.Log.AddException(m_LogType, exc);
				return TleReturnCode.Failed;
			}
			finally
			{
				// On the early NotInitialized return, graphics is still null, so nothing is
				// disposed.
				if (graphics != null)
				{
					graphics.Dispose();
					graphics = null;
				}
			}
		}
	}
}
