using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using JallaDex;
using RenlaNix;
using IpdDataObject;
using LorviDor;
using TleDataClasses;
using TimeLine;
using TimeLineObjects;
using UndoManager;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
namespace TimeLine_Engine
{
    public partial class TleView : UserControl, ITimeLineChild, ITLEView
    {
        /// <summary>
        /// Builds one of three tooltips from the hover position. Over the mute panel it names the
        /// swap/zoom, volume or mute button. In the track area it shows block debug details, and
        /// only when the TOOLTIPS debug flag is set. Above the tracks it shows a locator or GPI
        /// marker. Any exception is logged and never reaches the caller.
        /// </summary>
        private void TleView_eMouseHover(object sender, MouseEventArgs e)
        {
            TleBlock tleBlock;
            TimeCode point = null;
            int num = -1;
            string text = "";
            try
            {
                if (this.checkMouseState())
                {
                    return;
                }
                if (this.m_model.TimeLine == null)
                {
                    return;
                }
                // The mute panel's location is mapped to screen coordinates through the matrix
                // form, and the test on e.X compares it with that value directly. So this branch
                // only works if e.X is already in screen coordinates, which the PointToClient
                // calls below also assume.
                System.Drawing.Point point2 = ((Form)StaticMatrixFunction.matrix).PointToScreen(this.panelMute.Location);
                if (e.X > point2.X && e.X < point2.X + this.panelMute.Width)
                {
                    System.Drawing.Point point3 = this.panelMute.PointToClient(e.Location);
                    // num receives the track under the cursor. The button rectangles below are
                    // placed from that track's origin, so each track row has its own set of
                    // buttons.
                    this.m_TleZoom.ScreenToWorld(point3.X, point3.Y, out point, out num);
                    // The three button checks are exclusive and run in this order. A point lying
                    // in more than one rectangle gets the first match: swap/zoom, then volume,
                    // then mute.
                    if (this.m_TleGraphics.IsPointInRect(point3, this.m_TleGraphics.GetButtonRect(TimeLineIcons.timelineIconSwapOrZoom, this.m_TleGraphics.GetTrackOriginFromTrack(num))))
                    {
                        text += JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_TOOLTIP_SWAPMUTEZOOM");
                        this.RecreateTooltip(ToolTipIcon.None, text, "");
                        // The tooltip is drawn 2 pixels right of and below the cursor so that it
                        // does not sit directly under the pointer.
                        this.m_ToolTip.Show(text.Trim(), this.panelMute, point3.X + 2, point3.Y + 2);
                    }
                    else
                    {
                        if (this.m_TleGraphics.IsPointInRect(point3, this.m_TleGraphics.GetButtonRect(TimeLineIcons.timelineIconVolume, this.m_TleGraphics.GetTrackOriginFromTrack(num))))
                        {
                            text += JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_TOOLTIP_VOLUMEAUTO");
                            this.RecreateTooltip(ToolTipIcon.None, text, "");
                            this.m_ToolTip.Show(text.Trim(), this.panelMute, point3.X + 2, point3.Y + 2);
                        }
                        else
                        {
                            if (this.m_TleGraphics.IsPointInRect(point3, this.m_TleGraphics.GetButtonRect(TimeLineIcons.timelineIconMute, this.m_TleGraphics.GetTrackOriginFromTrack(num))))
                            {
                                text += JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_TOOLTIP_MUTE");
                                this.RecreateTooltip(ToolTipIcon.None, text, "");
                                this.m_ToolTip.Show(text.Trim(), this.panelMute, point3.X + 2, point3.Y + 2);
                            }
                        }
                    }
                }
                else
                {
                    System.Drawing.Point point4 = this.m_DrawControl.PointToClient(e.Location);
                    // This is the band between the timeline header plus the upper selection-box
                    // zone and the bottom of the control minus the lower zone. Block info is shown
                    // only there, and only when no drag or edit action is in progress.
                    if (point4.Y > this.m_TleGraphics.TLHeight + this.m_TleGraphics.SelectionBoxZoneUpperHeight && point4.Y < this.m_TleGraphics.TotalHeight - this.m_TleGraphics.SelectionBoxZoneLowerHeight && this.m_Action == TleAction.None)
                    {
                        if (TleView.DebugStatus.GetFlag(TleView.DebugClass.TOOLTIPS))
                        {
                            this.m_TleZoom.ScreenToWorld(point4.X, point4.Y, out point, out num);
                            if (point != null)
                            {
                                TleBlock tleBlock2;
                                // GetBlockAtTC indexes TrackList with num from ScreenToWorld. If
                                // num is out of range for the list, the exception goes to the
                                // catch below and no tooltip appears.
                                tleBlock = this.m_model.TimeLine.TrackList[num].GetBlockAtTC(point, out tleBlock2);
                                // Many lines below dereference Elem and its fields, so a block
                                // without an element shows nothing.
                                if (tleBlock != null && tleBlock.Elem != null)
                                {
                                    string text2 = "";
                                    text += "Block info:\n";
                                    text = text + "\nb.ClipName: " + tleBlock.ClipName;
                                    text = text + "\nb.ClipLimitIn: " + tleBlock.ClipLimitIn;
                                    text = text + "\nb.ClipLimitOut: " + tleBlock.ClipLimitOut;
                                    text = text + "\nb.ColorIndex: " + tleBlock.ColorIndex;
                                    object obj = text;
                                    // Each IRQ-based value is printed three ways: as its default
                                    // text, as ToIRQ in decimal, and as ToIRQ in hex. For example,
                                    // an IRQ of 255 reads "(255 0xFF)".
                                    text = string.Concat(new object[]
                                    {
                                        obj, 
                                        "\nb.IRQIn: ", 
                                        tleBlock.IRQIn, 
                                        " (", 
                                        tleBlock.IRQIn.ToIRQ(), 
                                        " 0x", 
                                        tleBlock.IRQIn.ToIRQ().ToString("X"), 
                                        ")"
                                    });
                                    object obj2 = text;
                                    text = string.Concat(new object[]
                                    {
                                        obj2, 
                                        "\nb.FieldDuration: ", 
                                        tleBlock.FieldDuration, 
                                        " (", 
                                        tleBlock.FieldDuration.ToIRQ(), 
                                        " 0x", 
                                        tleBlock.FieldDuration.ToIRQ().ToString("X"), 
                                        ")"
                                    });
                                    object obj3 = text;
                                    text = string.Concat(new object[]
                                    {
                                        obj3, 
                                        "\nb.IRQDuration: ", 
                                        tleBlock.IRQDuration, 
                                        " (", 
                                        tleBlock.IRQDuration.ToIRQ(), 
                                        " 0x", 
                                        tleBlock.IRQDuration.ToIRQ().ToString("X"), 
                                        ")"
                                    });
                                    text = text + "\nb.ElementName: " + tleBlock.ElementName;
                                    text = text + "\nb.TCIn: " + tleBlock.TCIn;
                                    text = text + "\nb.TCOut: " + tleBlock.TCOut;
                                    text = text + "\nb.Elem.SpeedN: " + tleBlock.Elem.SpeedN.Value;
                                    text = text + "\nb.Elem.SpeedD: " + tleBlock.Elem.SpeedD.Value;
                                    text = text + "\nb.IPClipID: " + tleBlock.IPClipID;
                                    text = text + "\nb.IsBlackClip: " + tleBlock.IsBlackClip;
                                    text = text + "\nb.IsLastBC: " + tleBlock.IsLastBC;
                                    text = text + "\nb.Track: " + tleBlock.Track;
                                    if (tleBlock.Effect != null)
                                    {
                                        text = text + "\nb.Effect.Type: " + tleBlock.Effect.Type;
                                    }
                                    text += "\n\nBlock element:\n";
                                    text = text + "\nb.Elem.SynchronizeGUID: " + tleBlock.Elem.SynchronizeGUID;
                                    text = text + "\nb.Elem.BackColor: " + tleBlock.Elem.BackColor;
                                    text = text + "\nb.Elem.Black: " + tleBlock.Elem.Black;
                                    text = text + "\nb.Elem.ClipID: " + tleBlock.Elem.ClipID;
                                    text = text + "\nb.Elem.ClipLouthID: " + tleBlock.Elem.ClipLouthID.Value;
                                    text = text + "\nb.Elem.ClipLimitIn: " + tleBlock.Elem.ClipLimitIn;
                                    text = text + "\nb.Elem.ClipLimitOut: " + tleBlock.Elem.ClipLimitOut;
                                    text = text + "\nb.Elem.EffectType: " + tleBlock.Elem.EffectType.Value;
                                    text = text + "\nb.Elem.ElemLabel: " + tleBlock.Elem.ElemLabel;
                                    text = text + "\nb.Elem.FieldShortIn: " + tleBlock.Elem.FieldShortIn.Value;
                                    text = text + "\nb.Elem.FieldShortOut: " + tleBlock.Elem.FieldShortOut.Value;
                                    // The element's TCIn and TCOut are cast to
                                    // DataPrimitif<TimeCode> so that the wrapped time code is
                                    // printed rather than the wrapper object.
                                    text = text + "\nb.Elem.TCIn: " + ((DataPrimitif<TimeCode>)tleBlock.Elem.TCIn).Value;
                                    text = text + "\nb.Elem.TCOut: " + ((DataPrimitif<TimeCode>)tleBlock.Elem.TCOut).Value;
                                    text = text + "\nb.Elem.ForeColor: " + tleBlock.Elem.ForeColor;
                                    text = text + "\nb.Elem.ID: " + tleBlock.Elem.ID.Value;
                                    object obj4 = text;
                                    text = string.Concat(new object[]
                                    {
                                        obj4, 
                                        "\nb.Elem.IRQIn: ", 
                                        tleBlock.Elem.IRQIn.Value, 
                                        " (", 
                                        tleBlock.Elem.IRQIn.Value.ToString("X"), 
                                        ")"
                                    });
                                    text = text + "\nb.Elem.LsmElemNum: " + tleBlock.Elem.LsmElemNum.Value;
                                    text = text + "\nb.Elem.LsmTimeLineNum: " + tleBlock.Elem.LsmTimeLineNum.Value;
                                    text = text + "\nb.Elem.LsmTrackNum: " + tleBlock.Elem.LsmTrackNum.Value;
                                    text = text + "\nb.Elem.LsmID: " + tleBlock.Elem.LsmID.Value;
                                    text = text + "\nb.Elem.LsmSerialNum: " + tleBlock.Elem.LsmSerialNum.Value;
                                    text = text + "\nb.Elem.Muted: " + tleBlock.Elem.Muted;
                                    text = text + "\nb.Elem.SpeedN: " + tleBlock.Elem.SpeedN.Value;
                                    text = text + "\nb.Elem.SpeedD: " + tleBlock.Elem.SpeedD.Value;
                                    text = text + "\nb.Elem.SQLStatus: " + tleBlock.Elem.SQLStatus.Value;
                                    text = text + "\nb.Elem.Status: " + tleBlock.Elem.Status.Value;
                                    text = text + "\nb.Elem.Synchro: " + tleBlock.Elem.Synchro.Value;
                                    text = text + "\nb.Elem.TimelineTrackID: " + tleBlock.Elem.TimelineTrackID.Value;
                                    object obj5 = text;
                                    text = string.Concat(new object[]
                                    {
                                        obj5, 
                                        "\nb.Elem.TLVersion: ", 
                                        tleBlock.Elem.TLVersion.Value, 
                                        "\n"
                                    });
                                    // Each tag list prints as "{ count => o1,o2 }", or as "{
                                    // NULL}" when the list is null. Offsets outside
                                    // 0..FieldDuration are wrapped in parentheses. For example,
                                    // with a duration of 100, offsets 10 and 150 print as "2 =>
                                    // 10,(150)".
                                    text += "\nb.Elem.TagsGPI: { ";
                                    if (tleBlock.Elem.TagsGPI != null)
                                    {
                                        text2 = tleBlock.Elem.TagsGPI.Count + " => ";
                                        foreach (TimelineTag current in tleBlock.Elem.TagsGPI)
                                        {
                                            bool flag;
                                            // The upper bound comes from ToIRQWithDate, cast from
                                            // unsigned to long so that the comparison with a
                                            // signed offset cannot wrap. A negative offset is
                                            // always flagged.
                                            if (current.Offset.Value < 0 || current.Offset.Value > (long)((ulong)tleBlock.FieldDuration.ToIRQWithDate()))
                                            {
                                                flag = true;
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                            if (flag)
                                            {
                                                text2 += "(";
                                            }
                                            string previousText = text2;
                                            int num2 = current.Offset.Value;
                                            text2 = previousText + num2.ToString();
                                            if (flag)
                                            {
                                                text2 += ")";
                                            }
                                            text2 += ",";
                                        }
                                        // Removes the trailing comma added after the last offset.
                                        // An empty list keeps "0 => " with nothing after it.
                                        text2 = text2.TrimEnd(new char[]
                                        {
                                            ','
                                        });
                                    }
                                    else
                                    {
                                        text2 = "NULL";
                                    }
                                    text = text + text2 + "}";
                                    text += "\nb.Elem.TagsLevelIn: { ";
                                    if (tleBlock.Elem.TagsLevelIn != null)
                                    {
                                        text2 = tleBlock.Elem.TagsLevelIn.Count + " => ";
                                        foreach (TimelineTag current2 in tleBlock.Elem.TagsLevelIn)
                                        {
                                            bool flag;
                                            if (current2.Offset.Value < 0 || current2.Offset.Value > (long)((ulong)tleBlock.FieldDuration.ToIRQWithDate()))
                                            {
                                                flag = true;
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                            if (flag)
                                            {
                                                text2 += "(";
                                            }
                                            text2 += current2.Offset.Value.ToString();
                                            if (flag)
                                            {
                                                text2 += ")";
                                            }
                                            text2 += ",";
                                        }
                                        text2 = text2.TrimEnd(new char[]
                                        {
                                            ','
                                        });
                                    }
                                    else
                                    {
                                        text2 = "NULL";
                                    }
                                    text = text + text2 + "}";
                                    text += "\nb.Elem.TagsSwap: { ";
                                    if (tleBlock.Elem.TagsSwap != null)
                                    {
                                        text2 = tleBlock.Elem.TagsSwap.Count + " => ";
                                        foreach (TimelineTag current3 in tleBlock.Elem.TagsSwap)
                                        {
                                            bool flag;
                                            if (current3.Offset.Value < 0 || current3.Offset.Value > (long)((ulong)tleBlock.FieldDuration.ToIRQWithDate()))
                                            {
                                                flag = true;
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                            if (flag)
                                            {
                                                text2 += "(";
                                            }
                                            text2 += current3.Offset.Value.ToString();
                                            if (flag)
                                            {
                                                text2 += ")";
                                            }
                                            text2 += ",";
                                        }
                                        text2 = text2.TrimEnd(new char[]
                                        {
                                            ','
                                        });
                                    }
                                    else
                                    {
                                        text2 = "NULL";
                                    }
                                    text = text + text2 + "}";
                                    text += "\nb.Elem.TagsEffectGPI: { ";
                                    if (tleBlock.Elem.TagsEffectGPI != null)
                                    {
                                        text2 = tleBlock.Elem.TagsEffectGPI.Count + " => ";
                                        foreach (TimelineTag current4 in tleBlock.Elem.TagsEffectGPI)
                                        {
                                            bool flag;
                                            if (current4.Offset.Value < 0 || current4.Offset.Value > (long)((ulong)tleBlock.FieldDuration.ToIRQWithDate()))
                                            {
                                                flag = true;
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                            if (flag)
                                            {
                                                text2 += "(";
                                            }
                                            text2 += current4.Offset.Value.ToString();
                                            if (flag)
                                            {
                                                text2 += ")";
                                            }
                                            text2 += ",";
                                        }
                                        text2 = text2.TrimEnd(new char[]
                                        {
                                            ','
                                        });
                                    }
                                    else
                                    {
                                        text2 = "NULL";
                                    }
                                    text = text + text2 + "}";
                                    text += "\nb.Elem.Locators: { ";
                                    if (tleBlock.Elem.Locators != null)
                                    {
                                        text2 = tleBlock.Elem.Locators.Count + " => ";
                                        foreach (TimelineTag current5 in tleBlock.Elem.Locators)
                                        {
                                            bool flag;
                                            if (current5.Offset.Value < 0 || current5.Offset.Value > (long)((ulong)tleBlock.FieldDuration.ToIRQWithDate()))
                                            {
                                                flag = true;
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                            if (flag)
                                            {
                                                text2 += "(";
                                            }
                                            text2 += current5.Offset.Value.ToString();
                                            if (flag)
                                            {
                                                text2 += ")";
                                            }
                                            text2 += ",";
                                        }
                                        text2 = text2.TrimEnd(new char[]
                                        {
                                            ','
                                        });
                                    }
                                    else
                                    {
                                        text2 = "NULL";
                                    }
                                    text = text + text2 + "}";
                                    // The multi-line text goes into the tooltip as it is. Trim
                                    // only strips the leading and trailing whitespace before
                                    // showing it.
                                    this.RecreateTooltip(ToolTipIcon.Info, text, "Block info");
                                    this.m_ToolTip.Show(text.Trim(), this.m_DrawControl, point4.X + 1, point4.Y);
                                }
                            }
                        }
                    }
                    else
                    {
                        // This is the timeline header band above the tracks. Locators or GPI tags
                        // are looked up here, depending on the switcher.
                        if (point4.Y < this.m_TleGraphics.TLHeight && point4.Y > 0)
                        {
                            TleDataClasses.TleBlock tleBlock3;
                            if (this.m_LocatorsGpiSwitcherValue)
                            {
                                // Only the X position matters in this band. Every track is
                                // searched at the same time code, and the first track with a
                                // matching tag wins.
                                TimeCode timeCode = this.m_TleZoom.ScreenXToWorldX(point4.X);
                                TimelineTag timelineTag = null;
                                tleBlock3 = null;
                                foreach (TleTrack current6 in this.m_model.TimeLine.TrackList)
                                {
                                    tleBlock = current6.GetBlockAtTC(timeCode);
                                    if (tleBlock != null && !tleBlock.IsBlackClip && tleBlock.Elem != null && tleBlock.Elem.Locators != null)
                                    {
                                        foreach (TimelineTag current7 in tleBlock.Elem.Locators)
                                        {
                                            // The tag's position is the block's TCIn plus the tag
                                            // offset, converted to IRQ and then to a screen X.
                                            // This lets the hit test work in pixels.
                                            int num3 = this.m_TleZoom.WorldXToScreenX(tleBlock.TC2IRQ(tleBlock.TCIn + (long)current7.Offset.Value));
                                            // The hit tolerance is twice the magnet grip in pixels
                                            // on each side. For example, with a grip of 5, a tag
                                            // at x=200 is hit for x from 191 to 209.
                                            if (Math.Abs(point4.X - num3) < this.m_controller.TleConfig.MagnetGrip * 2)
                                            {
                                                timelineTag = current7;
                                                break;
                                            }
                                        }
                                    }
                                    // Once a tag is found, the block from that same track is kept
                                    // and the search stops. Black clips and blocks without an
                                    // element are skipped.
                                    if (timelineTag != null)
                                    {
                                        tleBlock3 = tleBlock;
                                        break;
                                    }
                                }
                                // A tag is only shown when its extended type is a Locator. Other
                                // tag kinds found here produce no tooltip.
                                if (tleBlock3 != null && timelineTag != null && timelineTag.ExtendedType != null && timelineTag.ExtendedType is Locator)
                                {
                                    text = ((Locator)timelineTag.ExtendedType).Description.Value;
                                    // An empty description still produces a tooltip, so the user
                                    // can see that a locator exists there.
                                    if (text == "")
                                    {
                                        text = "<no description>";
                                    }
                                    this.RecreateTooltip(ToolTipIcon.Info, text, "Locator description");
                                    this.m_ToolTip.Show(text.Trim(), this.m_DrawControl, point4.X + 1, point4.Y);
                                }
                            }
                            else
                            {
                                TimeCode timeCode = this.m_TleZoom.ScreenXToWorldX(point4.X);
                                TimelineTag timelineTag2 = null;
                                tleBlock3 = null;
                                foreach (TleTrack current8 in this.m_model.TimeLine.TrackList)
                                {
                                    tleBlock = current8.GetBlockAtTC(timeCode);
                                    if (tleBlock != null && !tleBlock.IsBlackClip && tleBlock.Elem != null && tleBlock.Elem.TagsGPI != null)
                                    {
                                        foreach (TimelineTag current9 in tleBlock.Elem.TagsGPI)
                                        {
                                            int num4 = this.m_TleZoom.WorldXToScreenX(tleBlock.TC2IRQ(tleBlock.TCIn + (long)current9.Offset.Value));
                                            if (Math.Abs(point4.X - num4) < this.m_controller.TleConfig.MagnetGrip * 2)
                                            {
                                                timelineTag2 = current9;
                                                break;
                                            }
                                        }
                                    }
                                    if (timelineTag2 != null)
                                    {
                                        tleBlock3 = tleBlock;
                                        break;
                                    }
                                }
                                if (tleBlock3 != null && timelineTag2 != null)
                                {
                                    // Param[0] holds the GPI number and Param[1] holds its type.
                                    // The code assumes Param has at least two entries.
                                    int num5 = timelineTag2.Param[0];
                                    TimeLineConstants.GPIType gPIType = (TimeLineConstants.GPIType)timelineTag2.Param[1];
                                    string text3 = "A";
                                    // Track 0 is labelled V. Any other track is labelled A
                                    // followed by its number, so track 2 shows as A2.
                                    if (tleBlock3.Track == 0)
                                    {
                                        text3 = "V";
                                    }
                                    else
                                    {
                                        text3 = text3 + tleBlock3.Track;
                                    }
                                    text = string.Concat(new object[]
                                    {
                                        JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_GPI"),
                                        " ",
                                        num5,
                                        "\n",
                                        JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_TOOLTIP_ONTRACK"),
                                        " ",
                                        text3,
                                        "\n",
                                        JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_TOOLTIP_TYPE"),
                                        " ",
                                        gPIType.ToString()
                                    });
                                    // When debug infos are on, the text also shows the tag's
                                    // absolute IRQ as a time code in the timeline's format, the
                                    // raw offset, and TCIn plus offset.
                                    if (TleConfig.DEBUG_INFOS)
                                    {
                                        TimeCode timeCode2 = new TimeCode(this.m_model.TimeLine.Format);
                                        timeCode2.SetIRQ(tleBlock3.TC2IRQ(tleBlock3.TCIn + (long)timelineTag2.Offset.Value));
                                        text = string.Concat(new object[]
                                        {
                                            text,
                                            "\n\nIRQ: ",
                                            timeCode2,
                                            "\nOffset: ",
                                            timelineTag2.Offset.Value,
                                            "\nTC: ",
                                            (tleBlock3.TCIn + (long)timelineTag2.Offset.Value).ToString()
                                        });
                                    }
                                    this.RecreateTooltip(ToolTipIcon.Info, text, JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_TOOLTIP_GPIINFO"));
                                    this.m_ToolTip.Show(text.Trim(), this.m_DrawControl, point4.X + 1, point4.Y);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        /// <summary>
        /// Sets the allowed drop effect from the first dragged exchange object. For asset items
        /// being placed during an edit, it instead moves the current position and scrolls near the
        /// edges. Only the first entry of the collection is inspected.
        /// </summary>
        private void panelRender_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (this.checkMouseState())
                {
                    return;
                }
                if (e.Data.GetDataPresent(typeof(CExchangeObjects)))
                {
                    CExchangeObjects cExchangeObjects = (CExchangeObjects)e.Data.GetData(typeof(CExchangeObjects));
                    CExchangeObject cExchangeObject = cExchangeObjects[0];
                    // A timeline can be dropped only once a channel is set. It is then shown as a
                    // move.
                    if (cExchangeObject.Type == ExchangeObjectType.TYPE_TIMELINE && this.m_controller.ITimeLineController.HasChannel())
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                    else
                    {
                        // Clips, timeline items and programs are accepted only in edit mode, not
                        // in replace mode, with a channel set and a timeline loaded. This branch
                        // never sets e.Effect, so the effect stays at whatever value it had
                        // before.
                        if ((cExchangeObject.Type == ExchangeObjectType.TYPE_TIMELINEITEM || cExchangeObject.Type == ExchangeObjectType.TYPE_CLIP || cExchangeObject.Type == ExchangeObjectType.TYPE_PROGRAM) && this.m_controller.ITimeLineController.HasChannel() && this.m_controller.TleModeManager.IsEditMode && !this.m_controller.TleModeManager.IsReplaceMode && this.m_model.TimeLine != null)
                        {
                            // The preview updates only when an asset drag is in progress and has
                            // an action object.
                            if (this.m_Action == TleAction.DragAssetItem && this.m_ActionObject != null)
                            {
                                int num;
                                TimeCode timeCode;
                                System.Drawing.Point point = this.m_DrawControl.PointToClient(new System.Drawing.Point(e.X, e.Y));
                                this.m_TleZoom.ScreenToWorld(point.X, point.Y, out timeCode, out num);
                                // The time code under the cursor is passed to SetEven before it
                                // becomes the current position.
                                this.m_model.SetEven(timeCode);
                                this.DoSetCurrentTC(timeCode, num, false);
                                this.DisplayEffectsWithTempo();
                                // Inside the scroll zone at either edge, the scroll timer is
                                // started in that direction (true means left) and the method
                                // returns. Leaving both zones stops a running timer.
                                if (point.X < this.m_controller.TleConfig.DragDropScrollZone)
                                {
                                    this.RestartScrollTimer(true);
                                    return;
                                }
                                if (point.X > this.m_DrawControl.Width - this.m_controller.TleConfig.DragDropScrollZone)
                                {
                                    this.RestartScrollTimer(false);
                                    return;
                                }
                                if (this.timerScroll.Enabled)
                                {
                                    this.timerScroll.Stop();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            if (cExchangeObject.Type == ExchangeObjectType.TYPE_SOURCE)
                            {
                                e.Effect = DragDropEffects.All;
                            }
                            else
                            {
                                if (cExchangeObject.Type == ExchangeObjectType.TYPE_RECORDER && this.m_controller.ITimeLineController.IsRecorderValidForDragDrop(cExchangeObject))
                                {
                                    e.Effect = DragDropEffects.All;
                                }
                                else
                                {
                                    if (cExchangeObject.Type == ExchangeObjectType.TYPE_PLAYLIST)
                                    {
                                        if (this.m_controller.ITimeLineController.HasChannel())
                                        {
                                            // Playlists are accepted only when a channel is set
                                            // and m_DDPlaylistAllowed is true.
                                            if (this.m_DDPlaylistAllowed)
                                            {
                                                e.Effect = DragDropEffects.All;
                                            }
                                            else
                                            {
                                                e.Effect = DragDropEffects.None;
                                            }
                                        }
                                        else
                                        {
                                            e.Effect = DragDropEffects.None;
                                        }
                                    }
                                    else
                                    {
                                        e.Effect = DragDropEffects.None;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        /// <summary>
        /// Handles a drop of the first exchange object. A timeline is loaded or merged, a playlist
        /// is converted, an asset item is inserted, and a source or recorder becomes the channel or
        /// recorder. The scroll timer is always stopped at the end, unless an exception is thrown
        /// or the merge dialog is cancelled.
        /// </summary>
        private void panelRender_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (this.checkMouseState())
                {
                    return;
                }
                // The control takes focus first, so keyboard state and later dialogs apply to this
                // view.
                base.Focus();
                if (!this.m_withBorder)
                {
                    // Controls without a border raise a click here, presumably so the surrounding
                    // screen treats this view as the active one.
                    this.RaiseControlClick();
                }
                if (e.Data.GetDataPresent(typeof(CExchangeObjects)))
                {
                    CExchangeObjects cExchangeObjects = (CExchangeObjects)e.Data.GetData(typeof(CExchangeObjects));
                    CExchangeObject cExchangeObject = cExchangeObjects[0];
                    if (cExchangeObject.Type == ExchangeObjectType.TYPE_TIMELINE)
                    {
                        if (this.m_model.TimeLine != null)
                        {
                            TimeCode timeCode = null;
                            TimeCode timeCode2 = null;
                            // Only the second extreme point is used. A merge appends the dropped
                            // timeline at that end point. It is cloned so the merge cannot change
                            // the time code returned here.
                            this.m_model.TimeLine.GetExtremePoints(false, out timeCode, out timeCode2);
                            // Holding Ctrl merges without asking. Otherwise a dialog decides: Yes
                            // replaces the timeline by loading the dropped one, No merges it, and
                            // any other answer cancels the drop.
                            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                            {
                                this.m_controller.ITimeLineController.Merge(cExchangeObject.PrimaryKey, (TimeCode)timeCode2.Clone());
                            }
                            else
                            {
                                FormAppendTl formAppendTl = new FormAppendTl();
                                formAppendTl.StartPosition = FormStartPosition.CenterParent;
                                DialogResult dialogResult = formAppendTl.ShowDialog();
                                if (dialogResult == DialogResult.Yes)
                                {
                                    this.m_controller.ITimeLineController.LoadTimeLine(cExchangeObject.PrimaryKey, cExchangeObject.BinID);
                                }
                                else
                                {
                                    if (dialogResult == DialogResult.No)
                                    {
                                        this.m_controller.ITimeLineController.Merge(cExchangeObject.PrimaryKey, (TimeCode)timeCode2.Clone());
                                    }
                                    else
                                    {
                                        // A cancel returns early. The dialog is disposed on this
                                        // path, but the raised click and the scroll timer stop
                                        // below are both skipped.
                                        formAppendTl.Dispose();
                                        return;
                                    }
                                }
                                formAppendTl.Dispose();
                            }
                        }
                        else
                        {
                            // With no timeline loaded there is nothing to merge into, so the
                            // dropped one is loaded directly.
                            this.m_controller.ITimeLineController.LoadTimeLine(cExchangeObject.PrimaryKey, cExchangeObject.BinID);
                        }
                        if (!this.m_withBorder)
                        {
                            this.RaiseControlClick();
                        }
                    }
                    if (cExchangeObject.Type == ExchangeObjectType.TYPE_PLAYLIST)
                    {
                        // The conversion returns a ticket, which is stored on the controller. No
                        // timeline is loaded here.
                        uint ticket = TimeLineDBManager.TimeLineDBMgr.convertPlaylistIntoTimeline(cExchangeObject.PrimaryKey, this.m_controller.ITimeLineController.getSerialNumber(), true, this.m_controller.ITimeLineController.IsE2AMode());
                        this.m_controller.ITimeLineController.setConvertPlaylistTicket(ticket);
                        if (!this.m_withBorder)
                        {
                            this.RaiseControlClick();
                        }
                    }
                    // These are the same edit-mode conditions as in DragOver, plus a first action
                    // object that is not null.
                    if ((cExchangeObject.Type == ExchangeObjectType.TYPE_TIMELINEITEM || cExchangeObject.Type == ExchangeObjectType.TYPE_CLIP || cExchangeObject.Type == ExchangeObjectType.TYPE_PROGRAM) && this.m_Action == TleAction.DragAssetItem && this.m_ActionObject != null && this.m_ActionObject.ActionObjectList[0] != null && this.m_ActionObject.ActionObjectList[0] != null && this.m_controller.TleModeManager.IsEditMode && !this.m_controller.TleModeManager.IsReplaceMode && this.m_model.TimeLine != null)
                    {
                        TleBlock tleBlock = this.m_ActionObject.ActionObjectList[0];
                        DialogResult dialogResult2 = DialogResult.OK;
                        // A DiffStatus of 16 together with an empty TCOut asks for an out point
                        // through the growing-clip dialog. Cancelling it skips the insertion, but
                        // the drag state is still reset.
                        if (tleBlock.Elem.DiffStatus.Value == 16 && tleBlock.TCOut == TimeCode.Empty)
                        {
                            FormGrowingClip formGrowingClip = new FormGrowingClip(this.m_model.TimeLine.Format);
                            dialogResult2 = formGrowingClip.ShowDialog(this.m_controller.ITimeLineController.IWin32Window);
                            this.m_controller.setFocus();
                            if (dialogResult2 == DialogResult.OK)
                            {
                                this.m_controller.SetGCOut(formGrowingClip, tleBlock);
                            }
                            formGrowingClip.Dispose();
                        }
                        bool flag2 = false;
                        if (dialogResult2 == DialogResult.OK)
                        {
                            if (cExchangeObject.Type == ExchangeObjectType.TYPE_TIMELINEITEM)
                            {
                                // Nothing is inserted when CurrentY is still the empty point,
                                // meaning no track row was resolved during the drag.
                                if (this.m_ActionObject.CurrentY != TleUtil.EmptyPoint.Y)
                                {
                                    TimelineElem timelineElem = (TimelineElem)cExchangeObject.Timeline_item;
                                    // A timeline item takes its source and audio track counts from
                                    // the dropped element. Other assets use the action object's
                                    // source track offset and 65535 for the audio track value.
                                    // Each insertion gets a new GUID.
                                    flag2 = this.m_controller.PerformInsertAssetItem(this.m_ActionObject, (ushort)timelineElem.SourceTracks, (ushort)timelineElem.AudioTracks, true, Guid.NewGuid().ToString());
                                }
                            }
                            else
                            {
                                if (this.m_ActionObject.CurrentY != TleUtil.EmptyPoint.Y)
                                {
                                    flag2 = this.m_controller.PerformInsertAssetItem(this.m_ActionObject, this.m_ActionObject.TrackOffsetSource, 65535, true, Guid.NewGuid().ToString());
                                }
                            }
                        }
                        // The drag state is reset whether or not the insertion succeeded, so later
                        // mouse handling starts from no action.
                        this.m_Action = TleAction.None;
                        // The cursor is restored only when the mouse is not locked.
                        if (!this.m_LockMouse)
                        {
                            this.Cursor = Cursors.Default;
                        }
                        this.m_ActionObject = null;
                        if (flag2)
                        {
                            // Marks are cleared only after a successful insertion.
                            this.m_controller.clearMarks();
                        }
                        this.RedrawTimeLineAndTracks();
                        this.RedrawEffects();
                        this.Render();
                    }
                    if (cExchangeObject.Type == ExchangeObjectType.TYPE_SOURCE)
                    {
                        this.m_controller.ITimeLineController.SetChannel(cExchangeObject);
                    }
                    if (cExchangeObject.Type == ExchangeObjectType.TYPE_RECORDER)
                    {
                        this.m_controller.ITimeLineController.SetRecorder(cExchangeObject);
                    }
                }
                // A drop can end a drag while edge scrolling is still running. Stopping the timer
                // here keeps the view from scrolling on after the drop.
                if (this.timerScroll.Enabled)
                {
                    this.timerScroll.Stop();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }
    }
}
