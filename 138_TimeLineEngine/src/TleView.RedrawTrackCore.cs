/*
 * Paints one timeline track into its cached bitmap. I_RedrawTrack clears the track's image and
 * asks the zoom for the visible time window. For each block near the screen it converts times to
 * pixels and paints the block's skin, corner texts, status marks, selection overlay and effect
 * band. It then adds the selection markers of transitions that belong to the track, and a border.
 * The model supplies tracks and blocks, m_TleZoom maps time to x positions, m_TleGraphics holds
 * the target bitmaps, fonts and skins, and m_controller supplies configuration, mode and selection
 * state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using RenlaNix;
using IpdDataObject;
using CLog = Log.CLog;
using Settings;
using TimeLine;
using TimeLineObjects;
using TleDataClasses;
using UserManager;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{

    public partial class TleView : UserControl, ITimeLineChild, ITLEView
    {
        /// <summary>
        /// Returns true once m_TleGraphics.Tracks[_track] has been repainted. It returns false when
        /// the model has no timeline, the index is outside the track bitmaps or the zoom gives no
        /// window. It also returns false when any exception is thrown, after logging it with
        /// m_LogType.
        /// </summary>
        private bool I_RedrawTrack(int _track)
        {
            // x1 and x2 are a block's left and right pixel edges on the track bitmap, and w is its
            // width in pixels; x1 is reused for the transition markers after the block loop.
            int x1;
            int x2;
            int xR;
            int w;
            // The block handled just before the current one, including blocks skipped by the
            // off-screen test, so the edge-line logic of a black clip knows whether its neighbour
            // was also a black clip.
            TleBlock bLeft = null;
            // backFX and switchColor are out results of GetBlockString for each corner text:
            // backFX selects yellow text, and switchColor asks for a two-colour split at '/'.
            bool backFX = false;
            bool switchColor = false;
            Brush bTextBrush;
            // Set when a synchronized audio block runs at a different speed ratio than this video
            // block; it is reset for each block that gets the full skin.
            bool bDev = false;

            bTextBrush = Brushes.Black;

            // Scratch text reused by every label this method builds.
            string sTmp = "";
            try
            {

                // With no timeline there are no tracks to read, so the method leaves the bitmap
                // untouched, not even cleared.
                if (m_model.TimeLine == null)
                {
                    return false;
                }


                // The index must address an existing bitmap; with 4 track bitmaps, _track 4 or -1
                // returns false before any Graphics is created.
                if (_track < 0 || _track >= m_TleGraphics.Tracks.Length)
                {
                    return false;
                }

                // The Graphics draws into the track's cached bitmap, not onto the control; the
                // finally below disposes it on every path out of the inner try, early returns
                // included.
                Graphics g = Graphics.FromImage(m_TleGraphics.Tracks[_track]);
                try
                {
                    // Clearing first is needed because each call repaints the whole visible range;
                    // without it, blocks that moved or were removed would leave their old pixels
                    // behind.
                    g.Clear(m_controller.TleConfig.BackColor);

                    List<TleTrack> Tracks = m_model.TimeLine.TrackList;
                    TimeCode from;
                    TimeCode to;

                    // On redessine seulement ce qui est visible
                    m_TleZoom.GetZoomPoints(out from, out to);

                    if (from != null && to != null)
                    {
                        // GetBlocksInInterval takes the zoom window as bounds, so the loop sees
                        // the blocks of that time range instead of the whole track.
                        List<TleBlock> blockList = Tracks[_track].GetBlocksInInterval(from, to, 1);

                        // This is the last block of the whole track, not of the visible list; when
                        // a black clip is that block, it also gets a closing line on its right
                        // edge.
                        TleBlock lastBlock = Tracks[_track].BlockList[Tracks[_track].BlockList.Count - 1];

                        // One red pen and brush serve the deviation outline and text of every
                        // block, and are disposed once the loop ends.
                        using (Pen deviationPen = new Pen(Color.Red, 3f))
                        using (Brush deviationBrush = new SolidBrush(Color.Red))
                        {
                            // Holds the previous block's right pixel minus one; int.MinValue means
                            // no block has been handled yet, so the first block is never shifted.
                            int blockX2 = int.MinValue;
                            foreach (TleBlock b in blockList)
                            {
                                TimeCode wIrqDur = b.IRQDuration;
                                // x1 comes from the block start through the zoom's screen mapping,
                                // while w is the pixel length of its duration, so x2 is the right
                                // edge.
                                x1 = m_TleZoom.WorldXToScreenX( b.IRQIn);
                                w = m_TleZoom.WorldXToPixels(wIrqDur);

                                x2 = x1 + w;
                                // Example: the previous block ended at x2 = 100, so blockX2 = 99;
                                // a block whose x1 comes out as 100 is moved to 99, overlapping by
                                // one pixel so rounding never leaves a gap. Its x2 was computed
                                // before the shift, so it becomes one pixel wider.
                                if (blockX2 != int.MinValue && x1 > blockX2) // pour pallier les problèmes d'arrondis
                                {
                                    x1 -= 1;
                                }

                                // Blocks are skipped only when they lie more than their own width
                                // beyond the control's edges. Example: w = 50, x1 = -120, x2 = -70
                                // gives -70 <= -50, so the block is skipped; x2 = -40 would still
                                // be drawn.
                                if (x2 <= -w || x1 >= m_DrawControl.Width + w)
                                {
                                    // Skipped blocks still update bLeft and blockX2, so the next
                                    // drawn block sees its true neighbour.
                                    bLeft = b;
                                    blockX2 = x2 - 1;
                                    continue;
                                }

                                #region Draw X->Y block or X->X block
                                // The full skin with texts is drawn for a block that is not a
                                // black clip, has an element and is online; every other block goes
                                // to the else region below.
                                if (!b.IsBlackClip && b.Elem != null && b.Online)
                                {

                                    bDev = false;

                                    TimeCode wDeviation = null;
                                    #region determination de la déviation
                                    // Deviation is measured only on video tracks, against the
                                    // block's synchronized partners that sit on audio tracks.
                                    if (b.SynchronizedBlocks != null && m_model.TimeLine.TrackList[_track].Type == TleTrackType.TRACKTYPE_VIDEO)
                                    {
                                        foreach (TleBlock xBlock in b.SynchronizedBlocks)
                                        {
                                            if (xBlock != b && m_model.TimeLine.TrackList[xBlock.Track].Type == TleTrackType.TRACKTYPE_AUDIO)
                                            {
                                                // Speed ratios are compared as floats: 1/2 and 2/4
                                                // both give 0.5 and count as equal, while 1/2
                                                // against 1/1 sets bDev, leaves wDeviation null and
                                                // stops the search.
                                                if ((float)(float)b.SpeedN / (float)b.SpeedD != (float)(float)xBlock.SpeedN / (float)xBlock.SpeedD)
                                                {
                                                    bDev = true;
                                                    break;

                                                }
                                                // The offset is the synchronized block's TCIn minus
                                                // the time that this block's IRQ2TC gives for the
                                                // synchronized block's IRQIn; a non-zero result
                                                // produces a red outline and a signed label.
                                                TimeCode wVideoOut = xBlock.TCIn;
                                                TimeCode wAudioOut = b.IRQ2TC(xBlock.IRQIn.ToIRQ(), false);
                                                wDeviation = TimeCode.SubTimeCode(wVideoOut, wAudioOut);
                                                // Only the first synchronized block found on an
                                                // audio track is examined.
                                                break;
                                            }
                                        }
                                    }
                                    #endregion
                                    // iTrackType selects the column in every row of
                                    // LibraryBitmaps: audio skins are 1, 3, 5 and 7 and video
                                    // skins are 0, 4, 6 and 8.
                                    int iTrackType;
                                    // In E2A mode an uncommitted block takes its own skin before
                                    // any duration comparison.
                                    if (b.Uncommited && m_controller.ITimeLineController.IsE2AMode())
                                    {
                                        iTrackType = m_model.TimeLine.TrackList[_track].Type == TleTrackType.TRACKTYPE_AUDIO ? 7 : 8;

                                    }
                                    else
                                    {
                                        // The block's IRQ duration compared with its field
                                        // duration decides the skin: a duration of 100 against a
                                        // field duration of 80 takes the first branch, and 80
                                        // against 100 takes the second.
                                        if (b.IRQDuration.ToIRQWithDate() > b.FieldDuration.ToIRQWithDate())// Growing Clip
                                        {
                                            iTrackType = m_model.TimeLine.TrackList[_track].Type == TleTrackType.TRACKTYPE_AUDIO ? 5 : 6;
                                        }
                                        else if (b.IRQDuration.ToIRQWithDate() < b.FieldDuration.ToIRQWithDate()) // Decreasing Clip
                                        {
                                            iTrackType = m_model.TimeLine.TrackList[_track].Type == TleTrackType.TRACKTYPE_AUDIO ? 3 : 4;
                                        }
                                        else // Normal Clip
                                        {
                                            iTrackType = m_model.TimeLine.TrackList[_track].Type == TleTrackType.TRACKTYPE_AUDIO ? 1 : 0;
                                        }
                                    }

                                    // A block narrower than two rounded caps is drawn as one
                                    // stretched bitmap from row 2. With RoundSize = 6, a block 11
                                    // pixels wide takes this path and a block 12 pixels wide does
                                    // not.
                                    if (x2 - x1 < m_TleGraphics.RoundSize * 2)
                                    {
                                        g.DrawImage(m_TleGraphics.LibraryBitmaps[2][iTrackType], x1, 0, x2 - x1, m_TleGraphics.Tracks[_track].Height);
                                    }
                                    else
                                    {
                                        // Wider blocks are built from three parts, so the caps
                                        // keep their shape at any width: row 0 gives the left cap
                                        // RoundSize pixels wide, row 3 the middle and row 1 the
                                        // right cap.
                                        g.DrawImage(m_TleGraphics.LibraryBitmaps[0][iTrackType], x1, 0, m_TleGraphics.RoundSize, m_TleGraphics.Tracks[_track].Height);
                                        using (ImageAttributes imgAttrib = new ImageAttributes())
                                        {
                                            // The whole middle bitmap is scaled onto destRect;
                                            // Tile wrap mode makes GDI+ wrap pixels at the
                                            // bitmap's borders while scaling, instead of fading
                                            // its edges.
                                            imgAttrib.SetWrapMode(System.Drawing.Drawing2D.WrapMode.Tile);

                                            // The middle spans what is left after both caps.
                                            // Example: x1 = 100, x2 = 160 and RoundSize = 8 give a
                                            // rectangle starting at 108 that is 44 pixels wide,
                                            // and the right cap starts at 152.
                                            Rectangle destRect = new Rectangle(x1 + m_TleGraphics.RoundSize, 0, x2 - x1 - m_TleGraphics.RoundSize *2, m_TleGraphics.Tracks[_track].Height);

                                            Bitmap bmpMiddle = m_TleGraphics.LibraryBitmaps[3][iTrackType];

                                            g.DrawImage(bmpMiddle, destRect, 0, 0, bmpMiddle.Width, bmpMiddle.Height, GraphicsUnit.Pixel, imgAttrib);
                                            g.DrawImage(m_TleGraphics.LibraryBitmaps[1][iTrackType], x2-m_TleGraphics.RoundSize, 0, m_TleGraphics.RoundSize, m_TleGraphics.Tracks[_track].Height);
                                        }

                                        // && binds tighter than ||, so the outline appears either
                                        // for a non-zero measured offset or when the speeds
                                        // differ.
                                        if (wDeviation != null && wDeviation.ToIRQ() != 0 || bDev)
                                        {
                                            // The outline is inset 2 pixels at the top and bottom
                                            // and 2 pixels on the right, which keeps the 3-pixel
                                            // pen inside the block.
                                            m_TleGraphics.DrawRoundedBlock(g, null, deviationPen, x1, 2, x2 - x1 - 2, m_TleGraphics.Tracks[_track].Height - 4);
                                        }

                                        // Each corner cell shows the block property chosen by a
                                        // user setting; the values assigned below remain in use
                                        // whenever GetUserSetting leaves its ref argument
                                        // unchanged.
                                        CSettingList.ClipDisplay text_left;
                                        CSettingList.ClipDisplay text_left_bottom;
                                        CSettingList.ClipDisplay text_right;
                                        CSettingList.ClipDisplay text_right_bottom;

                                        // init inconnu
                                        text_left = CSettingList.ClipDisplay.ClipColor;
                                        text_left_bottom = CSettingList.ClipDisplay.ClipType;
                                        text_right = CSettingList.ClipDisplay.ClipLouth;
                                        text_right_bottom = CSettingList.ClipDisplay.ReelLouth;

                                        UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.Timeline_BlockDisplay_TL, ref text_left);
                                        UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.Timeline_BlockDisplay_BL, ref text_left_bottom);
                                        UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.Timeline_BlockDisplay_TR, ref text_right);
                                        UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.Timeline_BlockDisplay_BR, ref text_right_bottom);

                                        sTmp = "";

                                        // The table is a 3 by 3 grid laid over the block's
                                        // rectangle, with Point(2, 2) as its last argument. Cells
                                        // (0,0), (0,2), (2,0) and (2,2) receive the four setting
                                        // texts, (1,0) the progress or deviation, (1,1) the
                                        // S33/S50 label and swap icons, and (1,2) the speed.
                                        TleInfoTable infoTable = new TleInfoTable(3, 3, new Rectangle(x1, 0, x2 - x1, m_TleGraphics.Tracks[_track].Height), new Point(2, 2));

                                        // GetBlockString also sets backFX and switchColor for this
                                        // text; a null result after ReplaceNullTCString becomes
                                        // empty, so Split and Add always get a string.
                                        sTmp = TimeLineUtil.ReplaceNullTCString(GetBlockString(text_left, b, out backFX, out switchColor));
                                        if (sTmp == null) sTmp = "";

                                        // With switchColor, a text such as "A/B" becomes "A/" in
                                        // black followed by "B" in magenta; when the text does not
                                        // split into exactly two parts, this cell receives
                                        // nothing.
                                        if(switchColor)
                                        {
                                            string[] sTmps = sTmp.Split('/');
                                            if(sTmps.Length == 2)
                                            {
                                                infoTable.Add(0, 0, sTmps[0].Trim() + "/", m_TleGraphics.BlockFont, Brushes.Black, TleInfoTable.TleInfoTableCellHAlign.HALIGN_LEFT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_TOP);
                                                infoTable.Add(0, 0, sTmps[1].Trim(), m_TleGraphics.BlockFont, Brushes.Magenta, TleInfoTable.TleInfoTableCellHAlign.HALIGN_LEFT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_TOP);
                                            }

                                        }
                                        else
                                        {
                                            if (backFX)
                                                bTextBrush = Brushes.Yellow;
                                            else
                                                bTextBrush = Brushes.Black;
                                            infoTable.Add(0, 0, sTmp, m_TleGraphics.BlockFont, bTextBrush, TleInfoTable.TleInfoTableCellHAlign.HALIGN_LEFT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_TOP);
                                        }

                                        // The second setting goes to cell (0,2), right-aligned at
                                        // the top; here the magenta part is added before the black
                                        // one.
                                        sTmp = TimeLineUtil.ReplaceNullTCString(GetBlockString(text_left_bottom, b, out backFX, out switchColor));
                                        if (sTmp == null) sTmp = "";
                                        if(switchColor)
                                        {
                                            string[] sTmps = sTmp.Split('/');
                                            if (sTmps.Length == 2)
                                            {
                                                infoTable.Add(0, 2, sTmps[1].Trim(), m_TleGraphics.BlockFont, Brushes.Magenta, TleInfoTable.TleInfoTableCellHAlign.HALIGN_RIGHT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_TOP);
                                                infoTable.Add(0, 2, sTmps[0].Trim() + "/", m_TleGraphics.BlockFont, Brushes.Black, TleInfoTable.TleInfoTableCellHAlign.HALIGN_RIGHT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_TOP);
                                            }
                                        }
                                        else
                                        {
                                            if (backFX)
                                                bTextBrush = Brushes.Yellow;
                                            else
                                                bTextBrush = Brushes.Black;
                                            infoTable.Add(0, 2, sTmp, m_TleGraphics.BlockFont, bTextBrush, TleInfoTable.TleInfoTableCellHAlign.HALIGN_RIGHT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_TOP);
                                        }

                                        // The third setting goes to cell (2,0), left-aligned at
                                        // the bottom, with the same colour rules as the first.
                                        sTmp = TimeLineUtil.ReplaceNullTCString(GetBlockString(text_right, b, out backFX, out switchColor));
                                        if (sTmp == null) sTmp = "";
                                        if (switchColor)
                                        {
                                            string[] sTmps = sTmp.Split('/');
                                            if (sTmps.Length == 2)
                                            {
                                                infoTable.Add(2, 0, sTmps[0].Trim() + "/", m_TleGraphics.BlockFont, Brushes.Black, TleInfoTable.TleInfoTableCellHAlign.HALIGN_LEFT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_BOTTOM);
                                                infoTable.Add(2, 0, sTmps[1].Trim(), m_TleGraphics.BlockFont, Brushes.Magenta, TleInfoTable.TleInfoTableCellHAlign.HALIGN_LEFT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_BOTTOM);
                                            }
                                        }
                                        else
                                        {
                                            if (backFX)
                                                bTextBrush = Brushes.Yellow;
                                            else
                                                bTextBrush = Brushes.Black;
                                            infoTable.Add(2, 0, sTmp, m_TleGraphics.BlockFont, bTextBrush, TleInfoTable.TleInfoTableCellHAlign.HALIGN_LEFT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_BOTTOM);
                                        }

                                        // The fourth setting fills cell (2,2), right-aligned at
                                        // the bottom, again adding the magenta part first.
                                        sTmp = TimeLineUtil.ReplaceNullTCString(GetBlockString(text_right_bottom, b, out backFX, out switchColor));
                                        if (sTmp == null) sTmp = "";
                                        if (switchColor)
                                        {
                                            string[] sTmps = sTmp.Split('/');
                                            if (sTmps.Length == 2)
                                            {
                                                infoTable.Add(2, 2, sTmps[1].Trim(), m_TleGraphics.BlockFont, Brushes.Magenta, TleInfoTable.TleInfoTableCellHAlign.HALIGN_RIGHT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_BOTTOM);
                                                infoTable.Add(2, 2, sTmps[0].Trim() + "/", m_TleGraphics.BlockFont, Brushes.Black, TleInfoTable.TleInfoTableCellHAlign.HALIGN_RIGHT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_BOTTOM);
                                            }
                                        }
                                        else
                                        {
                                            if (backFX)
                                                bTextBrush = Brushes.Yellow;
                                            else
                                                bTextBrush = Brushes.Black;
                                            infoTable.Add(2, 2, sTmp, m_TleGraphics.BlockFont, bTextBrush, TleInfoTable.TleInfoTableCellHAlign.HALIGN_RIGHT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_BOTTOM);
                                        }

                                        // A copy-in-progress mark is shown only when the status,
                                        // the percentage and the serial number checks below all
                                        // pass.
                                        if (b.Elem.DiffStatus.Value == (int)RenlaNix.CIPRemoteConstants.LsmClipStatus.COPY_IN_PROGRESS)
                                        {

                                            // A percentage below 100 is shown as a number with
                                            // "%", and the value 65535 is shown as "--%". The icon
                                            // and the text appear only when the element's
                                            // LsmSerialNum equals the controller's serial number.
                                            if (b.Elem.PercentageCopiing.Value < 100 || b.Elem.PercentageCopiing.Value == 65535)
                                            {
                                                if (b.Elem.LsmSerialNum.Value == m_controller.ITimeLineController.getSerialNumber())
                                                {
                                                    sTmp = "";
                                                    infoTable.Add(1, 0, (Bitmap)LorviDor.IpdImages.ipdImage.ImageList16x16.Images[138], TleInfoTable.TleInfoTableCellHAlign.HALIGN_LEFT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_MIDDLE);

                                                    if (b.Elem.PercentageCopiing.Value == 65535)
                                                        sTmp = "--%";
                                                    else if (b.Elem.PercentageCopiing.Value < 100)
                                                        sTmp = b.Elem.PercentageCopiing.Value + "%";

                                                    infoTable.Add(1, 0, sTmp, m_TleGraphics.BlockFont, Brushes.Green, TleInfoTable.TleInfoTableCellHAlign.HALIGN_LEFT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_MIDDLE);

                                                }
                                            }
                                        }

                                        // This check is independent of the one above. A status
                                        // other than 16, a ClipLimitOut that is set and a
                                        // percentage strictly between 0 and 100 add that
                                        // percentage to cell (1,0); 42 gives "42%". The deviation
                                        // text is considered only when this check fails.
                                        if (b.Elem.DiffStatus.Value != 16 &&  !b.Elem.ClipLimitOut.IsNull
                                        && b.Elem.PercentageCopiing.Value > 0 && b.Elem.PercentageCopiing.Value < 100)
                                        {
                                            sTmp = b.Elem.PercentageCopiing.Value + "%";

                                            infoTable.Add(1, 0, sTmp, m_TleGraphics.BlockFont, Brushes.Green, TleInfoTable.TleInfoTableCellHAlign.HALIGN_LEFT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_MIDDLE);
                                        }
                                        else if (wDeviation != null && wDeviation.ToIRQ() != 0)
                                        {
                                            String res = wDeviation.ToString();
                                            // Leading zero groups are cut three characters at a
                                            // time, so a string of 00:00:01:05 becomes 01:05
                                            // before the sign is added.
                                            while (res.StartsWith("00"))
                                            {
                                                res = res.Substring(3);
                                            }
                                            // The sign comes from Negative, so the label reads for
                                            // example "+01:05" or "-01:05".
                                            res = ((wDeviation.Negative) ? "-" : "+") + res;

                                            infoTable.Add(1, 0, res, m_TleGraphics.BlockFont, deviationBrush, TleInfoTable.TleInfoTableCellHAlign.HALIGN_LEFT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_MIDDLE);

                                        }

                                        // The label is black when the clip speed equals the
                                        // expected fraction and red otherwise.
                                        if (b.Elem.NbChannelAV.Value == RenlaNix.CIPRemoteConstants.AssetItemSLSMType.SLSM33)
                                        {
                                            sTmp = "S33";

                                            Brush textBrush = Brushes.Black;
                                            // Both values are compared exactly as floats: SpeedN 1
                                            // and SpeedD 3 give the same float as 1/3 and keep
                                            // black text, while any other ratio turns the text
                                            // red.
                                            float clip_speed = (float)b.Elem.SpeedN.Value / (float)b.Elem.SpeedD.Value;
                                            float slsm_speed = (float)1 / (float)3;

                                            if (clip_speed != slsm_speed)
                                            {
                                                textBrush = Brushes.Red;
                                            }

                                            infoTable.Add(1, 1, sTmp, m_TleGraphics.BlockFont, textBrush, TleInfoTable.TleInfoTableCellHAlign.HALIGN_CENTER, TleInfoTable.TleInfoTableCellVAlign.VALIGN_MIDDLE);
                                        }
                                        else if (b.Elem.NbChannelAV.Value == RenlaNix.CIPRemoteConstants.AssetItemSLSMType.SLSM50)
                                        {
                                            // The same check, made against a ratio of 1/2, applies
                                            // to the S50 label.
                                            sTmp = "S50";

                                            Brush textBrush = Brushes.Black;
                                            float clip_speed = (float)b.Elem.SpeedN.Value / (float)b.Elem.SpeedD.Value;
                                            float slsm_speed = (float)1 / (float)2;

                                            if (clip_speed != slsm_speed)
                                            {
                                                textBrush = Brushes.Red;
                                            }

                                            infoTable.Add(1, 1, sTmp, m_TleGraphics.BlockFont, textBrush, TleInfoTable.TleInfoTableCellHAlign.HALIGN_CENTER, TleInfoTable.TleInfoTableCellVAlign.VALIGN_MIDDLE);
                                        }

                                        // Swap and mute icons go into the centre cell, next to any
                                        // S33/S50 label.
                                        if (b.Elem != null && b.Elem.TagsSwap != null && b.Elem.TagsSwap.Count > 0)
                                        {
                                            // Icons are drawn at half the size of icon 2, the size
                                            // used for the swap, bounds-swap and mute icons alike.
                                            Size iconSize = new Size(m_TleGraphics.Icons[2].Width / 2, m_TleGraphics.Icons[2].Height / 2);

                                            Bitmap swapIcon;
                                            Bitmap boundsSwapIcon;
                                            Bitmap muteIcon;

                                            swapIcon = m_TleGraphics.Icons[2];
                                            boundsSwapIcon = m_TleGraphics.Icons[4];
                                            muteIcon = m_TleGraphics.Icons[0];

                                            // MakeTransparent, using each icon's top-left pixel
                                            // colour, changes the bitmaps stored in
                                            // m_TleGraphics.Icons themselves, so the change
                                            // carries into every later use of them.
                                            swapIcon.MakeTransparent(swapIcon.GetPixel(0, 0));
                                            boundsSwapIcon.MakeTransparent(boundsSwapIcon.GetPixel(0, 0));
                                            muteIcon.MakeTransparent(muteIcon.GetPixel(0, 0));

                                            // A block with exactly one valid swap that is global
                                            // is marked only when that swap's Param bytes differ
                                            // from the track's default, as compared by
                                            // CompareArrays.
                                            Byte[] DefaultSwap = TleModel.GetSwapDefault(_track);
                                            if (b.GetValidSwapCount() == 1 && b.HasGlobalSwap())
                                            {
                                                if (!m_controller.CompareArrays(DefaultSwap, b.GetGlobalSwap().Param))
                                                {
                                                    sTmp = "";

                                                    List<int> audios_swapped;
                                                    List<int> mutes;

                                                    // The two out lists hold the swapped audio indices
                                                    // and the muted ones that are listed next to the
                                                    // swap and mute icons.
                                                    b.GetGlobalSwapMuteAudios(out audios_swapped, out mutes, m_model.TimeLine);

                                                    infoTable.Add(1, 1, swapIcon, iconSize, TleInfoTable.TleInfoTableCellHAlign.HALIGN_CENTER, TleInfoTable.TleInfoTableCellVAlign.VALIGN_MIDDLE);
                                                    if (audios_swapped != null && audios_swapped.Count > 0)
                                                    {
                                                        sTmp = "(";
                                                        // Index 0 is written as "m" and other indices as "a"
                                                        // plus the number; [0, 2, 3] gives "(m,a2,a3)" after
                                                        // the trailing comma is trimmed.
                                                        foreach (int i in audios_swapped)
                                                        {
                                                            if (i == 0)
                                                                sTmp += "m,";
                                                            else
                                                                sTmp += "a" + i + ",";
                                                        }
                                                        sTmp = sTmp.TrimEnd(',');
                                                        sTmp += ")";
                                                        infoTable.Add(1, 1, sTmp, m_TleGraphics.BlockFont, Brushes.Black, TleInfoTable.TleInfoTableCellHAlign.HALIGN_CENTER, TleInfoTable.TleInfoTableCellVAlign.VALIGN_MIDDLE);
                                                    }

                                                    // The mute icon depends on HasTagWithMute, while its
                                                    // channel list comes from the mutes list filled
                                                    // above.
                                                    if (b.HasTagWithMute(m_model.TimeLine))
                                                    {
                                                        infoTable.Add(1, 1, muteIcon, iconSize, TleInfoTable.TleInfoTableCellHAlign.HALIGN_CENTER, TleInfoTable.TleInfoTableCellVAlign.VALIGN_MIDDLE);
                                                        if (mutes != null && mutes.Count > 0)
                                                        {
                                                            sTmp = "(";
                                                            // Mutes never use the "m" label; [1, 4] gives
                                                            // "(a1,a4)".
                                                            foreach (int i in mutes)
                                                            {
                                                                sTmp += "a" + i + ",";
                                                            }
                                                            sTmp = sTmp.TrimEnd(',');
                                                            sTmp += ")";
                                                            infoTable.Add(1, 1, sTmp, m_TleGraphics.BlockFont, Brushes.Black, TleInfoTable.TleInfoTableCellHAlign.HALIGN_CENTER, TleInfoTable.TleInfoTableCellVAlign.VALIGN_MIDDLE);
                                                        }
                                                    }
                                                }
                                            }
                                            else if (b.GetWithinBoundsSwapCount() > 0)
                                            {
                                                // Otherwise any within-bounds swap shows the
                                                // bounds-swap icon without a channel list, plus the
                                                // mute icon when a tag mutes.
                                                infoTable.Add(1, 1, boundsSwapIcon, iconSize, TleInfoTable.TleInfoTableCellHAlign.HALIGN_CENTER, TleInfoTable.TleInfoTableCellVAlign.VALIGN_MIDDLE);
                                                if (b.HasTagWithMute(m_model.TimeLine))
                                                {
                                                    infoTable.Add(1, 1, muteIcon, iconSize, TleInfoTable.TleInfoTableCellHAlign.HALIGN_CENTER, TleInfoTable.TleInfoTableCellVAlign.VALIGN_MIDDLE);
                                                }
                                            }
                                        }
                                        // For a speed other than 1:1, the percentage goes to cell
                                        // (1,2); SpeedN 1 and SpeedD 2 give "50%".
                                        if (b.SpeedN != b.SpeedD)
                                        {
                                            sTmp = (((b.SpeedN) * 100 / b.SpeedD).ToString("F0") + "%");

                                            infoTable.Add(1, 2, sTmp, m_TleGraphics.BlockFont, Brushes.Black, TleInfoTable.TleInfoTableCellHAlign.HALIGN_RIGHT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_MIDDLE);

                                        }

                                        // Render draws all the collected cells after the skin and
                                        // outline, so the texts sit on top of them.
                                        infoTable.Render(g);
                                    }
                                }
                                #endregion
                                #region else -> draw X-X or ?->Y block
                                else
                                {
                                    // A non-black block with no element, or one that is offline,
                                    // is drawn as a dark red block with white text: "ELEM NULL" or
                                    // the localized offline string.
                                    if ((b.Elem == null || !b.Online) && !b.IsBlackClip)
                                    {
                                        using (Brush wBrush = new SolidBrush(Color.DarkRed))
                                        {
                                            m_TleGraphics.DrawRoundedBlock(g, wBrush, null, x1, 0, x2 - x1, m_TleGraphics.Tracks[_track].Height);
                                        }

                                        sTmp = b.Elem == null ? "ELEM NULL" : JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_OFFLINE");

                                        // Each pass keeps all but the last four characters and
                                        // appends "...", a net loss of one character once the dots
                                        // are in place. For example, "not defined" becomes "not
                                        // def..." and then "not de..." until the text fits within
                                        // the block minus 4 pixels or is 3 characters long.
                                        while (g.MeasureString(sTmp, m_TleGraphics.BlockFont).Width > (x2 - x1 - 4) && sTmp.Length>3)
                                        {
                                            sTmp = sTmp.Substring(0, sTmp.Length -  4)+"...";
                                        }

                                        g.DrawString(sTmp, m_TleGraphics.BlockFont, Brushes.White, x1 + 4, 4);
                                    }
                                    else if ((b.Elem != null && b.Elem.Track == null || b.Elem != null && b.Elem.Track != null && b.Elem.Track.ID.Value == (int)RenlaNix.CIPRemoteConstants.EWORDTrack.NO_EWORD_TRACK) && !b.IsBlackClip)
                                    {
                                        // An element whose Track is null or has the NO_EWORD_TRACK
                                        // id is drawn light grey and labelled "not defined".
                                        m_TleGraphics.DrawRoundedBlock(g, Brushes.LightGray, null, x1, 0, x2 - x1, m_TleGraphics.Tracks[_track].Height);

                                        sTmp = "not defined";
                                        while (g.MeasureString(sTmp, m_TleGraphics.BlockFont).Width > (x2 - x1 - 4) && sTmp.Length > 3)
                                        {
                                            sTmp = sTmp.Substring(0, sTmp.Length - 4) + "...";
                                        }
                                        g.DrawString(sTmp, m_TleGraphics.BlockFont, Brushes.Black, x1 + 4, 4);
                                    }
                                    else
                                    {
                                        // A black clip other than the last one is tinted at alpha
                                        // 128 with the uncommitted video colour, and only when it
                                        // is uncommitted in E2A mode.
                                        if (b != null && b.IsBlackClip && !b.IsLastBC)
                                        {
                                            if (b.Uncommited && m_controller.ITimeLineController.IsE2AMode())
                                            {
                                                using (Brush wBrush = new SolidBrush(Color.FromArgb(128, m_controller.TleConfig.ColorVideoUncommited.BackColor)))
                                                {
                                                    g.FillRectangle(wBrush, x1, 0, x2 - x1, m_TleGraphics.Tracks[_track].Height);
                                                }
                                            }
                                        }

                                        // The left edge line is drawn when there is no previous
                                        // block or the previous block was a black clip, so
                                        // adjacent black clips stay separated.
                                        if (bLeft != null && bLeft.IsBlackClip || bLeft == null)
                                        {

                                            g.DrawLine(Pens.Black, x1, 0, x1, m_TleGraphics.Tracks[_track].Height);
                                        }


                                        // Only the track's final block gets a line at its right
                                        // edge; the others rely on the next block's left line.
                                        if (b == lastBlock)
                                        {
                                            g.DrawLine(Pens.Black, x2, 0, x2, m_TleGraphics.Tracks[_track].Height);
                                        }
                                    }
                                }
                                #endregion


                                // Debug text needs an element and a block at least two caps wide.
                                // It is drawn only when TleConfig.DEBUG_INFOS is set and the debug
                                // menu item's Tag holds a DebugSpecialInfo that chooses what to
                                // show.
                                if(b.Elem != null && x2-x1 >= m_TleGraphics.RoundSize*2)
                                {
                                    sTmp = "";

                                    if (TleConfig.DEBUG_INFOS && dEBUGshowSpecialInfoOnBlocksToolStripMenuItem.Tag != null
                                        && dEBUGshowSpecialInfoOnBlocksToolStripMenuItem.Tag is DebugSpecialInfo)
                                    {
                                        if ((DebugSpecialInfo)((ToolStripMenuItem)dEBUGshowSpecialInfoOnBlocksToolStripMenuItem).Tag == DebugSpecialInfo.SPEED)
                                        {
                                            // The speed is shown as a ratio and a percentage:
                                            // SpeedN 1 and SpeedD 2 give "1/2 (50%)".
                                            sTmp = b.SpeedN + "/" + b.SpeedD + " (" + ((float)(b.SpeedN * 100) / b.SpeedD).ToString("F0") + "%)";
                                        }
                                        else if ((DebugSpecialInfo)((ToolStripMenuItem)dEBUGshowSpecialInfoOnBlocksToolStripMenuItem).Tag == DebugSpecialInfo.GUID)
                                        {
                                            sTmp = b.Elem.SynchronizeGUID.Value;
                                        }
                                        else if ((DebugSpecialInfo)((ToolStripMenuItem)dEBUGshowSpecialInfoOnBlocksToolStripMenuItem).Tag == DebugSpecialInfo.GROWINGCLIP)
                                        {
                                            // Shows the status name, the copy percentage and
                                            // whether m_model.GCList holds this block, separated
                                            // by "/".
                                            sTmp = ((RenlaNix.CIPRemoteConstants.LsmClipStatus)b.Elem.DiffStatus.Value).ToString() + "/" + b.Elem.PercentageCopiing.Value + "/" + m_model.GCList.Contains(b);
                                        }
                                        else if ((DebugSpecialInfo)((ToolStripMenuItem)dEBUGshowSpecialInfoOnBlocksToolStripMenuItem).Tag == DebugSpecialInfo.LOUTHID)
                                        {
                                            sTmp = b.Elem.ClipLouthID.Value;
                                        }

                                        // The text is centred vertically: a track 40 pixels high
                                        // with a 12-pixel font puts it at y = 14.
                                        g.DrawString(sTmp, m_TleGraphics.MainFont, Brushes.Black, (float)x1 + 4, m_TleGraphics.Tracks[_track].Height/2 - m_TleGraphics.MainFont.Height/2);

                                        xR = Convert.ToInt32(g.MeasureString(sTmp, m_TleGraphics.MainFont).Width);

                                    }
                                }

                                // Selected blocks get a translucent overlay drawn after the skin
                                // and texts, so the selection tints everything beneath it.
                                if (m_controller.TleModeManager.SelectedBlocksContains(b))
                                {
                                    using (LinearGradientBrush brushbg = new LinearGradientBrush(new Point(x1, 0),
                                                 new Point(x1, m_TleGraphics.Tracks[_track].Height), Color.FromArgb(128, m_controller.TleConfig.SelectionColor), Color.FromArgb(128, m_controller.TleConfig.LightSelectionColor)))
                                    {
                                        // In edit mode the overlay fades from the selection colour
                                        // to the light one; otherwise both stops use the light
                                        // colour, giving a flat tint.
                                        if (m_controller.TleModeManager.IsEditMode)
                                            brushbg.LinearColors = new Color[] { Color.FromArgb(128, m_controller.TleConfig.SelectionColor), Color.FromArgb(128, m_controller.TleConfig.LightSelectionColor) };
                                        else
                                            brushbg.LinearColors = new Color[] { Color.FromArgb(128, m_controller.TleConfig.LightSelectionColor), Color.FromArgb(128, m_controller.TleConfig.LightSelectionColor) };

                                        Point pto1 = new Point(x1, 0);
                                        // pto2 holds a width and a height rather than a second
                                        // corner, matching the x, y, width, height arguments
                                        // DrawRoundedBlock gets elsewhere in this method.
                                        Point pto2 = new Point(x2 - x1, m_TleGraphics.Tracks[_track].Height);

                                        m_TleGraphics.DrawRoundedBlock(g, brushbg, null, pto1.X, pto1.Y, pto2.X, pto2.Y);
                                    }
                                }





                                // An effect draws a translucent band whose width is its duration
                                // in pixels, placed relative to the block's start by its position.
                                if (b.Effect != null)
                                {
                                    int fx_opac = 64;
                                    int fx_x = 0;
                                    int fx_w = m_TleZoom.WorldXToPixels(b.Effect.Duration);
                                    // With x1 = 200 and a band 40 pixels wide, LEFT puts the band
                                    // at 160, RIGHT at 200 and CENTER at 180; any other position
                                    // leaves fx_x at 0.
                                    switch (b.Effect.Pos)
                                    {
                                        case TimeLineConstants.EffectPosition.LEFT:
                                            fx_x = x1 - fx_w;
                                            break;
                                        case TimeLineConstants.EffectPosition.RIGHT:
                                            fx_x = x1;
                                            break;
                                        case TimeLineConstants.EffectPosition.CENTER:
                                            fx_x = x1 - fx_w / 2;
                                            break;
                                    }

                                    Color c;
                                    if (m_model.TimeLine.TrackList[b.Track].Type == TleTrackType.TRACKTYPE_VIDEO)
                                        c = m_controller.TleConfig.ColorAudioFX;
                                    else
                                        c = m_controller.TleConfig.ColorVideoFX;

                                    int gpi_size = 16;

                                    // The band is filled at alpha 64 over the full track height,
                                    // on top of the block and any selection overlay.
                                    using (Brush wBrush = new SolidBrush(Color.FromArgb(fx_opac, c)))
                                    {
                                        g.FillRectangle(wBrush, fx_x, 0, fx_w, m_TleGraphics.Tracks[_track].Height);
                                    }

                                    Pen pen = Pens.Firebrick;
                                    Brush brush = Brushes.Firebrick;
                                    // The 16-pixel glyph box is centred in the band; a track 40
                                    // pixels high puts its top at y = 12.
                                    Point p1 = new Point(fx_x + fx_w / 2 - gpi_size / 2, m_TleGraphics.Tracks[_track].Height / 2 - gpi_size / 2);
                                    Point p2 = new Point(p1.X + gpi_size, p1.Y + gpi_size);
                                    // The box and its strokes are drawn only when the band is
                                    // wider than 16 pixels.
                                    if (fx_w > gpi_size)
                                    {
                                        g.DrawRectangle(pen, p1.X, p1.Y, p2.X - p1.X, p2.Y - p1.Y);

                                        // The strokes inside the box depend on the track type and
                                        // b.Effect.Type: both diagonals, one diagonal, a
                                        // horizontal middle line or a vertical middle line.
                                        if (m_model.TimeLine.TrackList[_track].Type == TleTrackType.TRACKTYPE_AUDIO && b.Effect.Type == 1 ||
                                            (m_model.TimeLine.TrackList[_track].Type != TleTrackType.TRACKTYPE_AUDIO) && b.Effect.Type != 2)
                                        {
                                            g.DrawLine(pen, p1, p2);
                                            // The second stroke runs from the top-right corner to
                                            // the bottom-left one, completing an X with the first.
                                            g.DrawLine(pen, p1.X + gpi_size, p1.Y, p2.X - gpi_size, p2.Y);
                                        }
                                        else if (m_model.TimeLine.TrackList[_track].Type == TleTrackType.TRACKTYPE_AUDIO && b.Effect.Type == 2 ||
                                            (m_model.TimeLine.TrackList[_track].Type != TleTrackType.TRACKTYPE_AUDIO) && b.Effect.Type == 2)
                                        {
                                            g.DrawLine(pen, p1, p2);
                                        }
                                        else if (m_model.TimeLine.TrackList[_track].Type == TleTrackType.TRACKTYPE_AUDIO && (b.Effect.Type == 5 || b.Effect.Type == 6))
                                        {
                                            g.DrawLine(pen, p1.X, p1.Y + gpi_size / 2, p2.X, p1.Y + gpi_size / 2);
                                        }
                                        else if (m_model.TimeLine.TrackList[_track].Type == TleTrackType.TRACKTYPE_AUDIO && (b.Effect.Type == 3 || b.Effect.Type == 4))
                                        {
                                            g.DrawLine(pen, p1.X + gpi_size / 2, p1.Y, p1.X + gpi_size / 2, p2.Y);
                                        }
                                    }
                                    // The start and end numbers are written along the band's
                                    // bottom edge.
                                    if (fx_w > 12)
                                    {
                                        if (b.Effect.GpiStart != null)
                                        {
                                            g.DrawString(b.Effect.GpiStart.GpiNum.ToString(), m_TleGraphics.MainFont, brush, fx_x + 2, m_TleGraphics.Tracks[_track].Height - m_TleGraphics.MainFont.Height - 2);
                                        }
                                        if (b.Effect.GpiEnd != null)
                                        {
                                            // The end number is placed 12 pixels inside the band's
                                            // right edge, which is why bands of 12 pixels or less
                                            // get no numbers.
                                            g.DrawString(b.Effect.GpiEnd.GpiNum.ToString(), m_TleGraphics.MainFont, brush, fx_x + fx_w - 12, m_TleGraphics.Tracks[_track].Height - m_TleGraphics.MainFont.Height - 2);
                                        }
                                    }

                                }

                                // These are recorded after drawing, so the next block sees this
                                // one as its left neighbour and uses its right edge for the
                                // rounding shift.
                                bLeft = b;
                                blockX2 = x2-1;
                            }
                        }

                        // Dessin des "transitions"
                        int trackReference = 0;
                        // Transition markers come from the selection state, not from the visible
                        // block list, so they are drawn even when their blocks were culled.
                        foreach (TleTransition t in m_controller.TleModeManager.SelectedTransitions)
                        {
                            // The reference block is BLeft if it is set, otherwise BRight,
                            // otherwise BSlipSlide.
                            if (t.BLeft != null)
                                trackReference = t.BLeft.Track;
                            else if (t.BRight != null)
                                trackReference = t.BRight.Track;
                            else if (t.BSlipSlide != null)
                                trackReference = t.BSlipSlide.Track;

                            // Markers are drawn only on the reference block's track, and only when
                            // that track is Active.
                            if ((_track == trackReference) && m_model.TimeLine.TrackList[_track].Active)
                            {
                                if (t.BLeft != null)
                                {
                                    if (t.TransitionMode == TleTransitionMode.TRANS_SMOOTH || t.TransitionMode == TleTransitionMode.TRANS_ALL)
                                    {
                                        // For smooth or all, the marker ends 3 pixels before the
                                        // left block's end, drawn leftward by the bitmap's width.
                                        x1 = m_TleZoom.WorldXToScreenX(t.BLeft.IRQIn + t.BLeft.IRQDuration) - 3;

                                        g.DrawImage(m_TleGraphics.LibraryBitmapTransitionSelect, x1 - m_TleGraphics.LibraryBitmapTransitionSelect.Width, m_TleGraphics.SelVerticalOffset);

                                    }
                                }
                                if (t.BRight != null)
                                {
                                    // For cut or all, the marker starts 3 pixels after the right
                                    // block's start.
                                    if (t.TransitionMode == TleTransitionMode.TRANS_CUT || t.TransitionMode == TleTransitionMode.TRANS_ALL)
                                    {
                                        x1 = m_TleZoom.WorldXToScreenX(t.BRight.IRQIn) + 3;
                                        g.DrawImage(m_TleGraphics.LibraryBitmapTransitionSelect, x1, m_TleGraphics.SelVerticalOffset);
                                    }
                                }
                                if (t.BSlipSlide != null)
                                {
                                    // Slip puts both markers inside the block, 3 pixels from each
                                    // edge.
                                    if (t.TransitionMode == TleTransitionMode.TRANS_SLIP)
                                    {
                                        x1 = m_TleZoom.WorldXToScreenX(t.BSlipSlide.IRQIn) + 3;
                                        g.DrawImage(m_TleGraphics.LibraryBitmapTransitionSelect, x1, m_TleGraphics.SelVerticalOffset);

                                        x1 = m_TleZoom.WorldXToScreenX(t.BSlipSlide.IRQIn + t.BSlipSlide.IRQDuration) - 3;
                                        g.DrawImage(m_TleGraphics.LibraryBitmapTransitionSelect, x1 - m_TleGraphics.LibraryBitmapTransitionSelect.Width, m_TleGraphics.SelVerticalOffset);
                                    }
                                    // Slide puts both markers outside the block, 3 pixels beyond
                                    // each edge.
                                    if (t.TransitionMode == TleTransitionMode.TRANS_SLIDE)
                                    {
                                        x1 = m_TleZoom.WorldXToScreenX(t.BSlipSlide.IRQIn) - 3 - m_TleGraphics.LibraryBitmapTransitionSelect.Width;
                                        g.DrawImage(m_TleGraphics.LibraryBitmapTransitionSelect, x1, m_TleGraphics.SelVerticalOffset);

                                        x1 = m_TleZoom.WorldXToScreenX(t.BSlipSlide.IRQIn + t.BSlipSlide.IRQDuration) + 3;
                                        g.DrawImage(m_TleGraphics.LibraryBitmapTransitionSelect, x1, m_TleGraphics.SelVerticalOffset);
                                    }
                                }
                            }
                        }
                        // Width - 1 and Height - 1 keep the one-pixel border inside the bitmap,
                        // since DrawRectangle covers one pixel beyond the given width and height.
                        g.DrawRectangle(m_TleGraphics.BorderPen, 0, 0, m_TleGraphics.Tracks[_track].Width - 1, m_TleGraphics.Tracks[_track].Height - 1);

                    }
                    else
                    {
                        // No visible window from the zoom returns false, with the bitmap already
                        // cleared.
                        return false;
                    }
                }
                finally
                {
                    // Disposal happens here whether the block loop finished, returned early or
                    // threw.
                    g.Dispose();
                }
                return true;
            }
            catch (Exception e)
            {
                // Any failure while drawing is logged and reported as false, so a bad block never
                // propagates an exception to the caller.
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }
    }

}
