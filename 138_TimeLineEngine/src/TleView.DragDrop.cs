/*
 * Shows hover tooltips for the timeline view and handles drag-over and drop onto its render panel.
 * The hover handler picks a tooltip by where the cursor is: the mute panel's buttons, a debug dump
 * of the block under the cursor in the track band, or a locator or GPI tag in the strip above the
 * tracks. DragOver and DragDrop both look only at the first object in a CExchangeObjects payload.
 * DragOver sets the drop effect and, while an asset is being dragged, moves the current time code
 * and starts or stops the edge scroll timer. DragDrop loads or merges timelines, converts
 * playlists, inserts the dragged asset, or sets the channel or recorder. DragOver reads m_Action
 * and m_ActionObject and may start timerScroll; the asset drop branch clears both fields, and the
 * end of DragDrop stops the timer.
 */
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
        /// Builds tooltipText from an empty string in whichever region the cursor is in, then calls
        /// RecreateTooltip followed by m_ToolTip.Show. If no branch matches, no tooltip is shown.
        /// Any exception is logged by the catch at the end and is not rethrown.
        /// </summary>
        private void TleView_eMouseHover(object sender, MouseEventArgs e)
        {
            TleBlock tleBlock;
            TimeCode cursorTC = null;
            int trackIndex = -1;
            string tooltipText = "";
            try
            {
                // When checkMouseState reports true, the hover is ignored; both drag handlers
                // below start with the same test.
                if (this.checkMouseState())
                {
                    return;
                }
                // Every branch below reads tracks or blocks from the timeline, so without one
                // there is nothing to show.
                if (this.m_model.TimeLine == null)
                {
                    return;
                }
                // e.X is compared with a screen-space column built from panelMute's location,
                // which is converted through the form held by StaticMatrixFunction.matrix. So the
                // event coordinates are treated as screen coordinates here, and the same
                // e.Location is later converted with PointToClient. Only X is tested, so any
                // height inside that column takes the mute-panel branch.
                System.Drawing.Point muteScreenLocation = ((Form)StaticMatrixFunction.matrix).PointToScreen(this.panelMute.Location);
                if (e.X > muteScreenLocation.X && e.X < muteScreenLocation.X + this.panelMute.Width)
                {
                    // The panel-relative point is used both for the button hit tests and for
                    // placing the tooltip inside panelMute.
                    System.Drawing.Point mutePoint = this.panelMute.PointToClient(e.Location);
                    // trackIndex receives the track under the cursor. The button rectangles below are
                    // placed from that track's origin, so each track row has its own set of
                    // buttons.
                    this.m_TleZoom.ScreenToWorld(mutePoint.X, mutePoint.Y, out cursorTC, out trackIndex);
                    // The three buttons are tested in a fixed order: swap/zoom, then volume, then
                    // mute. The first rectangle that contains the point decides the text. A point
                    // outside all three shows nothing. Each tooltip is placed 2 pixels right of
                    // and below the cursor.
                    if (this.m_TleGraphics.IsPointInRect(mutePoint, this.m_TleGraphics.GetButtonRect(TimeLineIcons.timelineIconSwapOrZoom, this.m_TleGraphics.GetTrackOriginFromTrack(trackIndex))))
                    {
                        // tooltipText is still empty at this point, so the += just sets it to the
                        // localized string.
                        tooltipText += JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_TOOLTIP_SWAPMUTEZOOM");
                        // The tooltip is recreated with no icon and an empty title before each
                        // Show, so the mute-panel tooltips carry only the text.
                        this.RecreateTooltip(ToolTipIcon.None, tooltipText, "");
                        this.m_ToolTip.Show(tooltipText.Trim(), this.panelMute, mutePoint.X + 2, mutePoint.Y + 2);
                    }
                    else
                    {
                        if (this.m_TleGraphics.IsPointInRect(mutePoint, this.m_TleGraphics.GetButtonRect(TimeLineIcons.timelineIconVolume, this.m_TleGraphics.GetTrackOriginFromTrack(trackIndex))))
                        {
                            tooltipText += JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_TOOLTIP_VOLUMEAUTO");
                            this.RecreateTooltip(ToolTipIcon.None, tooltipText, "");
                            this.m_ToolTip.Show(tooltipText.Trim(), this.panelMute, mutePoint.X + 2, mutePoint.Y + 2);
                        }
                        else
                        {
                            if (this.m_TleGraphics.IsPointInRect(mutePoint, this.m_TleGraphics.GetButtonRect(TimeLineIcons.timelineIconMute, this.m_TleGraphics.GetTrackOriginFromTrack(trackIndex))))
                            {
                                tooltipText += JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_TOOLTIP_MUTE");
                                this.RecreateTooltip(ToolTipIcon.None, tooltipText, "");
                                this.m_ToolTip.Show(tooltipText.Trim(), this.panelMute, mutePoint.X + 2, mutePoint.Y + 2);
                            }
                        }
                    }
                }
                else
                {
                    // The rest of the hover logic works in m_DrawControl coordinates.
                    System.Drawing.Point drawPoint = this.m_DrawControl.PointToClient(e.Location);
                    // The track band lies strictly between TLHeight plus the upper selection-box
                    // zone and TotalHeight minus the lower zone, and is used only while no action
                    // is in progress. For example, with TLHeight 40, upper zone 10, TotalHeight
                    // 300 and lower zone 10, Y must be 51 to 289. When this test fails for any
                    // reason, including a running action, the else branch checks the strip above
                    // the tracks instead.
                    if (drawPoint.Y > this.m_TleGraphics.TLHeight + this.m_TleGraphics.SelectionBoxZoneUpperHeight && drawPoint.Y < this.m_TleGraphics.TotalHeight - this.m_TleGraphics.SelectionBoxZoneLowerHeight && this.m_Action == TleAction.None)
                    {
                        // The block dump appears only with the TOOLTIPS debug flag set. Without
                        // it, hovering over the tracks shows nothing.
                        if (TleView.DebugStatus.GetFlag(TleView.DebugClass.TOOLTIPS))
                        {
                            this.m_TleZoom.ScreenToWorld(drawPoint.X, drawPoint.Y, out cursorTC, out trackIndex);
                            // ScreenToWorld can leave cursorTC null; in that case no block lookup
                            // is made.
                            if (cursorTC != null)
                            {
                                TleBlock previousBlock;
                                // GetBlockAtTC indexes TrackList with trackIndex from ScreenToWorld. If
                                // trackIndex is out of range for the list, the exception goes to the
                                // catch below and no tooltip appears.
                                tleBlock = this.m_model.TimeLine.TrackList[trackIndex].GetBlockAtTC(cursorTC, out previousBlock);
                                // Both checks are needed because almost every line below reads
                                // tleBlock.Elem.
                                if (tleBlock != null && tleBlock.Elem != null)
                                {
                                    string tagOffsetsText = "";
                                    // The text has two parts. Block-level fields come first, then
                                    // a "Block element" section of Elem fields, then the tag
                                    // lists. Every field line starts with "\n", so a blank line
                                    // follows each heading.
                                    tooltipText += "Block info:\n";
                                    tooltipText = tooltipText + "\nb.ClipName: " + tleBlock.ClipName;
                                    tooltipText = tooltipText + "\nb.ClipLimitIn: " + tleBlock.ClipLimitIn;
                                    tooltipText = tooltipText + "\nb.ClipLimitOut: " + tleBlock.ClipLimitOut;
                                    tooltipText = tooltipText + "\nb.ColorIndex: " + tleBlock.ColorIndex;
                                    // IRQ-based values are shown three ways: the value's own
                                    // string form, its ToIRQ number and that number in hex. For
                                    // example, a ToIRQ of 255 appears as "(255 0xFF)".
                                    tooltipText = string.Concat(new object[]
                                    {
                                        tooltipText, 
                                        "\nb.IRQIn: ", 
                                        tleBlock.IRQIn, 
                                        " (", 
                                        tleBlock.IRQIn.ToIRQ(), 
                                        " 0x", 
                                        tleBlock.IRQIn.ToIRQ().ToString("X"), 
                                        ")"
                                    });
                                    tooltipText = string.Concat(new object[]
                                    {
                                        tooltipText, 
                                        "\nb.FieldDuration: ", 
                                        tleBlock.FieldDuration, 
                                        " (", 
                                        tleBlock.FieldDuration.ToIRQ(), 
                                        " 0x", 
                                        tleBlock.FieldDuration.ToIRQ().ToString("X"), 
                                        ")"
                                    });
                                    tooltipText = string.Concat(new object[]
                                    {
                                        tooltipText, 
                                        "\nb.IRQDuration: ", 
                                        tleBlock.IRQDuration, 
                                        " (", 
                                        tleBlock.IRQDuration.ToIRQ(), 
                                        " 0x", 
                                        tleBlock.IRQDuration.ToIRQ().ToString("X"), 
                                        ")"
                                    });
                                    tooltipText = tooltipText + "\nb.ElementName: " + tleBlock.ElementName;
                                    tooltipText = tooltipText + "\nb.TCIn: " + tleBlock.TCIn;
                                    tooltipText = tooltipText + "\nb.TCOut: " + tleBlock.TCOut;
                                    tooltipText = tooltipText + "\nb.Elem.SpeedN: " + tleBlock.Elem.SpeedN.Value;
                                    tooltipText = tooltipText + "\nb.Elem.SpeedD: " + tleBlock.Elem.SpeedD.Value;
                                    tooltipText = tooltipText + "\nb.IPClipID: " + tleBlock.IPClipID;
                                    tooltipText = tooltipText + "\nb.IsBlackClip: " + tleBlock.IsBlackClip;
                                    tooltipText = tooltipText + "\nb.IsLastBC: " + tleBlock.IsLastBC;
                                    tooltipText = tooltipText + "\nb.Track: " + tleBlock.Track;
                                    if (tleBlock.Effect != null)
                                    {
                                        tooltipText = tooltipText + "\nb.Effect.Type: " + tleBlock.Effect.Type;
                                    }
                                    tooltipText += "\n\nBlock element:\n";
                                    tooltipText = tooltipText + "\nb.Elem.SynchronizeGUID: " + tleBlock.Elem.SynchronizeGUID;
                                    tooltipText = tooltipText + "\nb.Elem.BackColor: " + tleBlock.Elem.BackColor;
                                    tooltipText = tooltipText + "\nb.Elem.Black: " + tleBlock.Elem.Black;
                                    tooltipText = tooltipText + "\nb.Elem.ClipID: " + tleBlock.Elem.ClipID;
                                    tooltipText = tooltipText + "\nb.Elem.ClipLouthID: " + tleBlock.Elem.ClipLouthID.Value;
                                    tooltipText = tooltipText + "\nb.Elem.ClipLimitIn: " + tleBlock.Elem.ClipLimitIn;
                                    tooltipText = tooltipText + "\nb.Elem.ClipLimitOut: " + tleBlock.Elem.ClipLimitOut;
                                    tooltipText = tooltipText + "\nb.Elem.EffectType: " + tleBlock.Elem.EffectType.Value;
                                    tooltipText = tooltipText + "\nb.Elem.ElemLabel: " + tleBlock.Elem.ElemLabel;
                                    tooltipText = tooltipText + "\nb.Elem.FieldShortIn: " + tleBlock.Elem.FieldShortIn.Value;
                                    tooltipText = tooltipText + "\nb.Elem.FieldShortOut: " + tleBlock.Elem.FieldShortOut.Value;
                                    // Elem.TCIn and Elem.TCOut are cast to DataPrimitif<TimeCode>
                                    // so that their Value can be read.
                                    tooltipText = tooltipText + "\nb.Elem.TCIn: " + ((DataPrimitif<TimeCode>)tleBlock.Elem.TCIn).Value;
                                    tooltipText = tooltipText + "\nb.Elem.TCOut: " + ((DataPrimitif<TimeCode>)tleBlock.Elem.TCOut).Value;
                                    tooltipText = tooltipText + "\nb.Elem.ForeColor: " + tleBlock.Elem.ForeColor;
                                    tooltipText = tooltipText + "\nb.Elem.ID: " + tleBlock.Elem.ID.Value;
                                    // Unlike the block-level IRQ lines, the element's IRQIn is
                                    // printed in decimal with its hex form in parentheses, without
                                    // the 0x prefix.
                                    tooltipText = string.Concat(new object[]
                                    {
                                        tooltipText, 
                                        "\nb.Elem.IRQIn: ", 
                                        tleBlock.Elem.IRQIn.Value, 
                                        " (", 
                                        tleBlock.Elem.IRQIn.Value.ToString("X"), 
                                        ")"
                                    });
                                    tooltipText = tooltipText + "\nb.Elem.LsmElemNum: " + tleBlock.Elem.LsmElemNum.Value;
                                    tooltipText = tooltipText + "\nb.Elem.LsmTimeLineNum: " + tleBlock.Elem.LsmTimeLineNum.Value;
                                    tooltipText = tooltipText + "\nb.Elem.LsmTrackNum: " + tleBlock.Elem.LsmTrackNum.Value;
                                    tooltipText = tooltipText + "\nb.Elem.LsmID: " + tleBlock.Elem.LsmID.Value;
                                    tooltipText = tooltipText + "\nb.Elem.LsmSerialNum: " + tleBlock.Elem.LsmSerialNum.Value;
                                    tooltipText = tooltipText + "\nb.Elem.Muted: " + tleBlock.Elem.Muted;
                                    tooltipText = tooltipText + "\nb.Elem.SpeedN: " + tleBlock.Elem.SpeedN.Value;
                                    tooltipText = tooltipText + "\nb.Elem.SpeedD: " + tleBlock.Elem.SpeedD.Value;
                                    tooltipText = tooltipText + "\nb.Elem.SQLStatus: " + tleBlock.Elem.SQLStatus.Value;
                                    tooltipText = tooltipText + "\nb.Elem.Status: " + tleBlock.Elem.Status.Value;
                                    tooltipText = tooltipText + "\nb.Elem.Synchro: " + tleBlock.Elem.Synchro.Value;
                                    tooltipText = tooltipText + "\nb.Elem.TimelineTrackID: " + tleBlock.Elem.TimelineTrackID.Value;
                                    // The trailing "\n" after TLVersion leaves a blank line before
                                    // the tag lists.
                                    tooltipText = string.Concat(new object[]
                                    {
                                        tooltipText, 
                                        "\nb.Elem.TLVersion: ", 
                                        tleBlock.Elem.TLVersion.Value, 
                                        "\n"
                                    });
                                    // Each tag list is written as "{ ", then the count, " => ",
                                    // the comma-separated offsets, and "}". Offsets outside the
                                    // block are wrapped in parentheses. For example, offsets 10,
                                    // -5 and 20 with a duration IRQ of 15 give "{ 3 =>
                                    // 10,(-5),(20)}". A null list gives "{ NULL}" and an empty
                                    // list gives "{ 0 => }".
                                    tooltipText += "\nb.Elem.TagsGPI: { ";
                                    if (tleBlock.Elem.TagsGPI != null)
                                    {
                                        // tagOffsetsText is reassigned at the start of each list,
                                        // either to the count or to NULL, so nothing from the
                                        // previous list carries over.
                                        tagOffsetsText = tleBlock.Elem.TagsGPI.Count + " => ";
                                        foreach (TimelineTag current in tleBlock.Elem.TagsGPI)
                                        {
                                            bool isOutsideBlock;
                                            // An offset counts as outside when it is negative or
                                            // greater than the block's
                                            // FieldDuration.ToIRQWithDate(); an offset equal to
                                            // the duration counts as inside. The duration is cast
                                            // through ulong to long so the comparison with the int
                                            // offset is done in 64-bit arithmetic.
                                            if (current.Offset.Value < 0 || current.Offset.Value > (long)((ulong)tleBlock.FieldDuration.ToIRQWithDate()))
                                            {
                                                isOutsideBlock = true;
                                            }
                                            else
                                            {
                                                isOutsideBlock = false;
                                            }
                                            if (isOutsideBlock)
                                            {
                                                tagOffsetsText += "(";
                                            }
                                            // This list builds the same text through two locals;
                                            // the result matches the form used for the other
                                            // lists.
                                            string previousText = tagOffsetsText;
                                            int offsetValue = current.Offset.Value;
                                            tagOffsetsText = previousText + offsetValue.ToString();
                                            if (isOutsideBlock)
                                            {
                                                tagOffsetsText += ")";
                                            }
                                            tagOffsetsText += ",";
                                        }
                                        // TrimEnd drops the comma left after the last offset. The
                                        // offsets are int values, so they contain no commas of
                                        // their own.
                                        tagOffsetsText = tagOffsetsText.TrimEnd(new char[]
                                        {
                                            ','
                                        });
                                    }
                                    else
                                    {
                                        tagOffsetsText = "NULL";
                                    }
                                    tooltipText = tooltipText + tagOffsetsText + "}";
                                    // The level-in, swap, effect-GPI and locator lists below
                                    // repeat the same format and the same duration bound.
                                    tooltipText += "\nb.Elem.TagsLevelIn: { ";
                                    if (tleBlock.Elem.TagsLevelIn != null)
                                    {
                                        tagOffsetsText = tleBlock.Elem.TagsLevelIn.Count + " => ";
                                        foreach (TimelineTag current2 in tleBlock.Elem.TagsLevelIn)
                                        {
                                            bool isOutsideBlock;
                                            // The bound again comes from FieldDuration, so
                                            // level-in tags past the block's length are shown in
                                            // parentheses.
                                            if (current2.Offset.Value < 0 || current2.Offset.Value > (long)((ulong)tleBlock.FieldDuration.ToIRQWithDate()))
                                            {
                                                isOutsideBlock = true;
                                            }
                                            else
                                            {
                                                isOutsideBlock = false;
                                            }
                                            if (isOutsideBlock)
                                            {
                                                tagOffsetsText += "(";
                                            }
                                            tagOffsetsText += current2.Offset.Value.ToString();
                                            if (isOutsideBlock)
                                            {
                                                tagOffsetsText += ")";
                                            }
                                            tagOffsetsText += ",";
                                        }
                                        tagOffsetsText = tagOffsetsText.TrimEnd(new char[]
                                        {
                                            ','
                                        });
                                    }
                                    else
                                    {
                                        tagOffsetsText = "NULL";
                                    }
                                    tooltipText = tooltipText + tagOffsetsText + "}";
                                    // Swap tags use the same layout; a null TagsSwap prints NULL
                                    // instead of a count.
                                    tooltipText += "\nb.Elem.TagsSwap: { ";
                                    if (tleBlock.Elem.TagsSwap != null)
                                    {
                                        tagOffsetsText = tleBlock.Elem.TagsSwap.Count + " => ";
                                        foreach (TimelineTag current3 in tleBlock.Elem.TagsSwap)
                                        {
                                            bool isOutsideBlock;
                                            if (current3.Offset.Value < 0 || current3.Offset.Value > (long)((ulong)tleBlock.FieldDuration.ToIRQWithDate()))
                                            {
                                                isOutsideBlock = true;
                                            }
                                            else
                                            {
                                                isOutsideBlock = false;
                                            }
                                            if (isOutsideBlock)
                                            {
                                                tagOffsetsText += "(";
                                            }
                                            tagOffsetsText += current3.Offset.Value.ToString();
                                            if (isOutsideBlock)
                                            {
                                                tagOffsetsText += ")";
                                            }
                                            tagOffsetsText += ",";
                                        }
                                        tagOffsetsText = tagOffsetsText.TrimEnd(new char[]
                                        {
                                            ','
                                        });
                                    }
                                    else
                                    {
                                        tagOffsetsText = "NULL";
                                    }
                                    tooltipText = tooltipText + tagOffsetsText + "}";
                                    // Effect GPI tags are listed separately from TagsGPI, with the
                                    // same out-of-block marking.
                                    tooltipText += "\nb.Elem.TagsEffectGPI: { ";
                                    if (tleBlock.Elem.TagsEffectGPI != null)
                                    {
                                        tagOffsetsText = tleBlock.Elem.TagsEffectGPI.Count + " => ";
                                        foreach (TimelineTag current4 in tleBlock.Elem.TagsEffectGPI)
                                        {
                                            bool isOutsideBlock;
                                            if (current4.Offset.Value < 0 || current4.Offset.Value > (long)((ulong)tleBlock.FieldDuration.ToIRQWithDate()))
                                            {
                                                isOutsideBlock = true;
                                            }
                                            else
                                            {
                                                isOutsideBlock = false;
                                            }
                                            if (isOutsideBlock)
                                            {
                                                tagOffsetsText += "(";
                                            }
                                            tagOffsetsText += current4.Offset.Value.ToString();
                                            if (isOutsideBlock)
                                            {
                                                tagOffsetsText += ")";
                                            }
                                            tagOffsetsText += ",";
                                        }
                                        tagOffsetsText = tagOffsetsText.TrimEnd(new char[]
                                        {
                                            ','
                                        });
                                    }
                                    else
                                    {
                                        tagOffsetsText = "NULL";
                                    }
                                    tooltipText = tooltipText + tagOffsetsText + "}";
                                    // The locators in Elem.Locators are listed here as TimelineTag
                                    // offsets; the locator tooltip further below reads the same
                                    // list.
                                    tooltipText += "\nb.Elem.Locators: { ";
                                    if (tleBlock.Elem.Locators != null)
                                    {
                                        tagOffsetsText = tleBlock.Elem.Locators.Count + " => ";
                                        foreach (TimelineTag current5 in tleBlock.Elem.Locators)
                                        {
                                            bool isOutsideBlock;
                                            if (current5.Offset.Value < 0 || current5.Offset.Value > (long)((ulong)tleBlock.FieldDuration.ToIRQWithDate()))
                                            {
                                                isOutsideBlock = true;
                                            }
                                            else
                                            {
                                                isOutsideBlock = false;
                                            }
                                            if (isOutsideBlock)
                                            {
                                                tagOffsetsText += "(";
                                            }
                                            tagOffsetsText += current5.Offset.Value.ToString();
                                            if (isOutsideBlock)
                                            {
                                                tagOffsetsText += ")";
                                            }
                                            tagOffsetsText += ",";
                                        }
                                        tagOffsetsText = tagOffsetsText.TrimEnd(new char[]
                                        {
                                            ','
                                        });
                                    }
                                    else
                                    {
                                        tagOffsetsText = "NULL";
                                    }
                                    tooltipText = tooltipText + tagOffsetsText + "}";
                                    // This tooltip uses the Info icon with a fixed "Block info"
                                    // title and is placed one pixel right of the cursor.
                                    this.RecreateTooltip(ToolTipIcon.Info, tooltipText, "Block info");
                                    this.m_ToolTip.Show(tooltipText.Trim(), this.m_DrawControl, drawPoint.X + 1, drawPoint.Y);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The strip above the tracks lies strictly between Y 0 and TLHeight.
                        // Positions in the selection-box zones, or anywhere below the track band,
                        // fall through without a tooltip.
                        if (drawPoint.Y < this.m_TleGraphics.TLHeight && drawPoint.Y > 0)
                        {
                            TleDataClasses.TleBlock taggedBlock;
                            // m_LocatorsGpiSwitcherValue decides which tag kind this strip
                            // reports: true searches locators, false searches GPI tags.
                            if (this.m_LocatorsGpiSwitcherValue)
                            {
                                // Only the cursor's X is converted to a time code, because the
                                // strip spans all tracks. The track index is not used here.
                                TimeCode timeCode = this.m_TleZoom.ScreenXToWorldX(drawPoint.X);
                                TimelineTag timelineTag = null;
                                taggedBlock = null;
                                // Tracks are scanned in list order. The first track whose block at
                                // this time has a tag close to the cursor wins, and later tracks
                                // are not examined.
                                foreach (TleTrack current6 in this.m_model.TimeLine.TrackList)
                                {
                                    // Black clips, blocks without an element and elements without
                                    // locators are skipped.
                                    tleBlock = current6.GetBlockAtTC(timeCode);
                                    if (tleBlock != null && !tleBlock.IsBlackClip && tleBlock.Elem != null && tleBlock.Elem.Locators != null)
                                    {
                                        foreach (TimelineTag current7 in tleBlock.Elem.Locators)
                                        {
                                            // The tag's screen X comes from the block's TCIn plus
                                            // the tag offset, converted to IRQ by the block's
                                            // TC2IRQ and then to pixels. A hit needs a distance
                                            // below twice MagnetGrip, so a MagnetGrip of 3 accepts
                                            // up to 5 pixels either side. Only tags of the block
                                            // containing the cursor's time are tested, and the
                                            // first matching tag in list order is taken.
                                            int locatorScreenX = this.m_TleZoom.WorldXToScreenX(tleBlock.TC2IRQ(tleBlock.TCIn + (long)current7.Offset.Value));
                                            if (Math.Abs(drawPoint.X - locatorScreenX) < this.m_controller.TleConfig.MagnetGrip * 2)
                                            {
                                                timelineTag = current7;
                                                break;
                                            }
                                        }
                                    }
                                    if (timelineTag != null)
                                    {
                                        taggedBlock = tleBlock;
                                        break;
                                    }
                                }
                                // The tooltip appears only when the matched tag's ExtendedType is
                                // a Locator. A locator with an empty description shows a
                                // placeholder instead.
                                if (taggedBlock != null && timelineTag != null && timelineTag.ExtendedType != null && timelineTag.ExtendedType is Locator)
                                {
                                    tooltipText = ((Locator)timelineTag.ExtendedType).Description.Value;
                                    if (tooltipText == "")
                                    {
                                        tooltipText = "<no description>";
                                    }
                                    this.RecreateTooltip(ToolTipIcon.Info, tooltipText, "Locator description");
                                    this.m_ToolTip.Show(tooltipText.Trim(), this.m_DrawControl, drawPoint.X + 1, drawPoint.Y);
                                }
                            }
                            else
                            {
                                // The GPI path repeats the locator search over TagsGPI, with the
                                // same track order, block filters and MagnetGrip distance.
                                TimeCode timeCode = this.m_TleZoom.ScreenXToWorldX(drawPoint.X);
                                TimelineTag timelineTag2 = null;
                                taggedBlock = null;
                                foreach (TleTrack current8 in this.m_model.TimeLine.TrackList)
                                {
                                    tleBlock = current8.GetBlockAtTC(timeCode);
                                    if (tleBlock != null && !tleBlock.IsBlackClip && tleBlock.Elem != null && tleBlock.Elem.TagsGPI != null)
                                    {
                                        foreach (TimelineTag current9 in tleBlock.Elem.TagsGPI)
                                        {
                                            int gpiScreenX = this.m_TleZoom.WorldXToScreenX(tleBlock.TC2IRQ(tleBlock.TCIn + (long)current9.Offset.Value));
                                            if (Math.Abs(drawPoint.X - gpiScreenX) < this.m_controller.TleConfig.MagnetGrip * 2)
                                            {
                                                timelineTag2 = current9;
                                                break;
                                            }
                                        }
                                    }
                                    if (timelineTag2 != null)
                                    {
                                        taggedBlock = tleBlock;
                                        break;
                                    }
                                }
                                // Param[0] is shown as the GPI number and Param[1] is cast to
                                // GPIType. An element holding fewer than two Param entries would
                                // throw here, and the catch at the end logs it.
                                if (taggedBlock != null && timelineTag2 != null)
                                {
                                    int gpiNumber = timelineTag2.Param[0];
                                    TimeLineConstants.GPIType gPIType = (TimeLineConstants.GPIType)timelineTag2.Param[1];
                                    // The track label is "V" for track 0 and otherwise "A"
                                    // followed by the track number, so track 2 reads "A2".
                                    string trackLabel = "A";
                                    if (taggedBlock.Track == 0)
                                    {
                                        trackLabel = "V";
                                    }
                                    else
                                    {
                                        trackLabel = trackLabel + taggedBlock.Track;
                                    }
                                    tooltipText = string.Concat(new object[]
                                    {
                                        JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_GPI"),
                                        " ",
                                        gpiNumber,
                                        "\n",
                                        JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_TOOLTIP_ONTRACK"),
                                        " ",
                                        trackLabel,
                                        "\n",
                                        JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_TOOLTIP_TYPE"),
                                        " ",
                                        gPIType.ToString()
                                    });
                                    // With DEBUG_INFOS set, three extra lines are added: the tag's
                                    // position as a TimeCode in the timeline's format, the raw
                                    // offset, and TCIn plus the offset.
                                    if (TleConfig.DEBUG_INFOS)
                                    {
                                        // The TimeCode is built in the timeline's format before
                                        // SetIRQ, so the IRQ is shown in that format.
                                        TimeCode tagIRQTC = new TimeCode(this.m_model.TimeLine.Format);
                                        tagIRQTC.SetIRQ(taggedBlock.TC2IRQ(taggedBlock.TCIn + (long)timelineTag2.Offset.Value));
                                        tooltipText = string.Concat(new object[]
                                        {
                                            tooltipText,
                                            "\n\nIRQ: ",
                                            tagIRQTC,
                                            "\nOffset: ",
                                            timelineTag2.Offset.Value,
                                            "\nTC: ",
                                            (taggedBlock.TCIn + (long)timelineTag2.Offset.Value).ToString()
                                        });
                                    }
                                    // The GPI tooltip uses a localized title, unlike the fixed
                                    // "Block info" and "Locator description" titles.
                                    this.RecreateTooltip(ToolTipIcon.Info, tooltipText, JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_TOOLTIP_GPIINFO"));
                                    this.m_ToolTip.Show(tooltipText.Trim(), this.m_DrawControl, drawPoint.X + 1, drawPoint.Y);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from anywhere in the hover logic are logged under m_LogType and
                // swallowed, so a failed lookup only means no new tooltip.
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        /// <summary>
        /// Chooses the drop effect from the type of the first exchange object. For asset items in
        /// edit mode, the effect is not assigned here; instead the current time code follows the
        /// cursor and the edge scroll timer is driven.
        /// </summary>
        private void panelRender_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (this.checkMouseState())
                {
                    return;
                }
                // A drag whose data is not a CExchangeObjects is refused with None at the end of
                // the method.
                if (e.Data.GetDataPresent(typeof(CExchangeObjects)))
                {
                    CExchangeObjects cExchangeObjects = (CExchangeObjects)e.Data.GetData(typeof(CExchangeObjects));
                    CExchangeObject cExchangeObject = cExchangeObjects[0];
                    // A timeline is accepted as Move only when the controller has a channel.
                    // Without a channel, a timeline fails every later type test and ends with
                    // None.
                    if (cExchangeObject.Type == ExchangeObjectType.TYPE_TIMELINE && this.m_controller.ITimeLineController.HasChannel())
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                    else
                    {
                        // Timeline items, clips and programs need a channel, edit mode without
                        // replace mode, and a loaded timeline. If any condition fails, the type
                        // matches none of the later tests and the effect becomes None.
                        if ((cExchangeObject.Type == ExchangeObjectType.TYPE_TIMELINEITEM || cExchangeObject.Type == ExchangeObjectType.TYPE_CLIP || cExchangeObject.Type == ExchangeObjectType.TYPE_PROGRAM) && this.m_controller.ITimeLineController.HasChannel() && this.m_controller.TleModeManager.IsEditMode && !this.m_controller.TleModeManager.IsReplaceMode && this.m_model.TimeLine != null)
                        {
                            // The cursor tracking runs only while m_Action is DragAssetItem and an
                            // action object exists.
                            if (this.m_Action == TleAction.DragAssetItem && this.m_ActionObject != null)
                            {
                                int trackIndex;
                                TimeCode timeCode;
                                // DragEventArgs coordinates are in screen space, so they are
                                // converted to the draw control before ScreenToWorld.
                                System.Drawing.Point point = this.m_DrawControl.PointToClient(new System.Drawing.Point(e.X, e.Y));
                                this.m_TleZoom.ScreenToWorld(point.X, point.Y, out timeCode, out trackIndex);
                                // The time code goes through the model's SetEven before it becomes
                                // the current position. DisplayEffectsWithTempo then refreshes the
                                // effect display for that position.
                                this.m_model.SetEven(timeCode);
                                this.DoSetCurrentTC(timeCode, trackIndex, false);
                                this.DisplayEffectsWithTempo();
                                // Within DragDropScrollZone pixels of the left edge, the scroll
                                // timer is restarted with true; near the right edge it is
                                // restarted with false. Anywhere else, a running timer is stopped.
                                // With a zone of 20 and a width of 800, X below 20 scrolls one
                                // way, X above 780 the other, and X from 20 to 780 stops
                                // scrolling.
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
                            // Sources are always accepted. Recorders are accepted only when the
                            // controller's IsRecorderValidForDragDrop check passes.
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
                                    // A playlist is accepted only when a channel exists and
                                    // m_DDPlaylistAllowed is set; otherwise, as with any other
                                    // type, the effect is None.
                                    if (cExchangeObject.Type == ExchangeObjectType.TYPE_PLAYLIST)
                                    {
                                        if (this.m_controller.ITimeLineController.HasChannel())
                                        {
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
                    // Drags without a CExchangeObjects payload are explicitly refused.
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        /// <summary>
        /// Acts on the type of the first exchange object. Each type test is a separate if, but the
        /// object has one type, so at most one branch does work. The method ends by stopping the
        /// scroll timer that DragOver may have started.
        /// </summary>
        private void panelRender_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (this.checkMouseState())
                {
                    return;
                }
                // Focus and, when the view has no border, the control click happen before the
                // payload is examined, so they occur even for data that is not a CExchangeObjects.
                base.Focus();
                if (!this.m_withBorder)
                {
                    this.RaiseControlClick();
                }
                if (e.Data.GetDataPresent(typeof(CExchangeObjects)))
                {
                    CExchangeObjects cExchangeObjects = (CExchangeObjects)e.Data.GetData(typeof(CExchangeObjects));
                    CExchangeObject cExchangeObject = cExchangeObjects[0];
                    if (cExchangeObject.Type == ExchangeObjectType.TYPE_TIMELINE)
                    {
                        // With a timeline already loaded, the new one is either merged at the
                        // current timeline's end point from GetExtremePoints or loaded, depending
                        // on the modifier key and the dialog.
                        if (this.m_model.TimeLine != null)
                        {
                            TimeCode timelineStart = null;
                            TimeCode timelineEnd = null;
                            this.m_model.TimeLine.GetExtremePoints(false, out timelineStart, out timelineEnd);
                            // Holding Ctrl merges at the end immediately, without showing the
                            // append dialog.
                            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                            {
                                this.m_controller.ITimeLineController.Merge(cExchangeObject.PrimaryKey, (TimeCode)timelineEnd.Clone());
                            }
                            else
                            {
                                FormAppendTl formAppendTl = new FormAppendTl();
                                formAppendTl.StartPosition = FormStartPosition.CenterParent;
                                // In the dialog, Yes loads the dropped timeline, No merges it at
                                // the end, and any other result cancels.
                                DialogResult dialogResult = formAppendTl.ShowDialog();
                                if (dialogResult == DialogResult.Yes)
                                {
                                    this.m_controller.ITimeLineController.LoadTimeLine(cExchangeObject.PrimaryKey, cExchangeObject.BinID);
                                }
                                else
                                {
                                    if (dialogResult == DialogResult.No)
                                    {
                                        this.m_controller.ITimeLineController.Merge(cExchangeObject.PrimaryKey, (TimeCode)timelineEnd.Clone());
                                    }
                                    else
                                    {
                                        // On cancel the form is disposed before returning.
                                        // Returning here also skips the control click below and
                                        // the scroll timer check at the end of the method.
                                        formAppendTl.Dispose();
                                        return;
                                    }
                                }
                                formAppendTl.Dispose();
                            }
                        }
                        else
                        {
                            // With no timeline loaded, the dropped one is loaded directly and no
                            // dialog is shown.
                            this.m_controller.ITimeLineController.LoadTimeLine(cExchangeObject.PrimaryKey, cExchangeObject.BinID);
                        }
                        if (!this.m_withBorder)
                        {
                            this.RaiseControlClick();
                        }
                    }
                    if (cExchangeObject.Type == ExchangeObjectType.TYPE_PLAYLIST)
                    {
                        // The playlist is converted by the database manager using its primary key,
                        // the controller's serial number and E2A mode. The returned number is
                        // handed to the controller through setConvertPlaylistTicket.
                        uint ticket = TimeLineDBManager.TimeLineDBMgr.convertPlaylistIntoTimeline(cExchangeObject.PrimaryKey, this.m_controller.ITimeLineController.getSerialNumber(), true, this.m_controller.ITimeLineController.IsE2AMode());
                        this.m_controller.ITimeLineController.setConvertPlaylistTicket(ticket);
                        if (!this.m_withBorder)
                        {
                            this.RaiseControlClick();
                        }
                    }
                    // These conditions match DragOver's asset branch, plus the need for a first
                    // entry in the action object's list. That entry is the block that gets
                    // inserted.
                    if ((cExchangeObject.Type == ExchangeObjectType.TYPE_TIMELINEITEM || cExchangeObject.Type == ExchangeObjectType.TYPE_CLIP || cExchangeObject.Type == ExchangeObjectType.TYPE_PROGRAM) && this.m_Action == TleAction.DragAssetItem && this.m_ActionObject != null && this.m_ActionObject.ActionObjectList[0] != null && this.m_ActionObject.ActionObjectList[0] != null && this.m_controller.TleModeManager.IsEditMode && !this.m_controller.TleModeManager.IsReplaceMode && this.m_model.TimeLine != null)
                    {
                        TleBlock tleBlock = this.m_ActionObject.ActionObjectList[0];
                        DialogResult growingClipResult = DialogResult.OK;
                        // When the element's DiffStatus value is 16 and the block's TCOut equals
                        // TimeCode.Empty, a FormGrowingClip dialog is shown first. Only OK applies
                        // the dialog through SetGCOut and lets the insert go ahead.
                        if (tleBlock.Elem.DiffStatus.Value == 16 && tleBlock.TCOut == TimeCode.Empty)
                        {
                            FormGrowingClip formGrowingClip = new FormGrowingClip(this.m_model.TimeLine.Format);
                            growingClipResult = formGrowingClip.ShowDialog(this.m_controller.ITimeLineController.IWin32Window);
                            // Focus goes back to the controller after the modal dialog closes,
                            // whatever the result.
                            this.m_controller.setFocus();
                            if (growingClipResult == DialogResult.OK)
                            {
                                this.m_controller.SetGCOut(formGrowingClip, tleBlock);
                            }
                            formGrowingClip.Dispose();
                        }
                        // isInserted stays false when the dialog is refused or CurrentY equals the
                        // empty point's Y, so marks are then left untouched below.
                        bool isInserted = false;
                        if (growingClipResult == DialogResult.OK)
                        {
                            if (cExchangeObject.Type == ExchangeObjectType.TYPE_TIMELINEITEM)
                            {
                                // A timeline item is inserted with its own SourceTracks and
                                // AudioTracks counts. Clips and programs pass TrackOffsetSource
                                // with 65535 as the second count. Each insert gets a fresh GUID
                                // string.
                                if (this.m_ActionObject.CurrentY != TleUtil.EmptyPoint.Y)
                                {
                                    TimelineElem timelineElem = (TimelineElem)cExchangeObject.Timeline_item;
                                    isInserted = this.m_controller.PerformInsertAssetItem(this.m_ActionObject, (ushort)timelineElem.SourceTracks, (ushort)timelineElem.AudioTracks, true, Guid.NewGuid().ToString());
                                }
                            }
                            else
                            {
                                if (this.m_ActionObject.CurrentY != TleUtil.EmptyPoint.Y)
                                {
                                    isInserted = this.m_controller.PerformInsertAssetItem(this.m_ActionObject, this.m_ActionObject.TrackOffsetSource, 65535, true, Guid.NewGuid().ToString());
                                }
                            }
                        }
                        // The drag state is cleared whether or not anything was inserted. The
                        // cursor is reset only when the mouse is not locked.
                        this.m_Action = TleAction.None;
                        if (!this.m_LockMouse)
                        {
                            this.Cursor = Cursors.Default;
                        }
                        this.m_ActionObject = null;
                        // Marks are cleared only after a successful insert. The view is redrawn
                        // and rendered in every case so the drag preview disappears.
                        if (isInserted)
                        {
                            this.m_controller.clearMarks();
                        }
                        this.RedrawTimeLineAndTracks();
                        this.RedrawEffects();
                        this.Render();
                    }
                    if (cExchangeObject.Type == ExchangeObjectType.TYPE_SOURCE)
                    {
                        // Dropping a source hands it to the controller as the channel; dropping a
                        // recorder hands it over through SetRecorder.
                        this.m_controller.ITimeLineController.SetChannel(cExchangeObject);
                    }
                    if (cExchangeObject.Type == ExchangeObjectType.TYPE_RECORDER)
                    {
                        this.m_controller.ITimeLineController.SetRecorder(cExchangeObject);
                    }
                }
                // This stops any edge scrolling that DragOver started. It runs for every drop that
                // passes the first mouse-state check, except a cancelled timeline append dialog.
                if (this.timerScroll.Enabled)
                {
                    this.timerScroll.Stop();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged under m_LogType and swallowed. A failure partway through
                // can leave the drag state or the scroll timer as they were before the drop.
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }
    }
}
