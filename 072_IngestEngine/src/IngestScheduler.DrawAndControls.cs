/*
 * Paints ingest blocks on the scheduler timeline and links the control's scroll, zoom, resize,
 * keyboard and mouse events to redraws. InternalDraw builds each block from a left cap, a
 * stretched middle gradient and a right cap, choosing bitmaps by a status index. It then adds
 * purge and recurrence icons and up to five text slots, each shortened by Ellipsis to fit. The
 * handlers share state with the rest of the class: the zoom singleton's start point and interval,
 * the graphics singleton's offsets and current action, m_SelectedClips and m_LockNowLine. Several
 * handlers end with RedrawTimeLineAndTracks followed by Render.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using RenlaNix;
using LorviDor;
using static RenlaNix.CUtilities;
using IpdDataObject;
using IngestObject;
using IngestController;

using CLog = Log.CLog;

using IpdGraphics;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestEngine
  {
  public partial class IngestScheduler : System.Windows.Forms.UserControl
    {
    #region Effects (Blocks)

    /// <summary>
    /// Draws a block with no colour split by passing -1 as groupTcCurrent to the full overload, and
    /// logs any exception instead of letting it escape.
    /// </summary>
    private void InternalDraw(Int32 groupIn, Int32 groupOut, Size size, Graphics gTemp, TleClip[] tclip)
      {
      try
        {
        InternalDraw(groupIn, groupOut, size, gTemp, tclip, -1);
        }
      catch (Exception ex)
        {
        CLog.Log.AddException(m_LogType,ex);
        }
      }

    /// <summary>
    /// groupIn and groupOut are the block's left and right x pixels in gTemp, and tclip holds the
    /// clips in the block. groupTcCurrent is the x where the block switches from the status bitmap
    /// to bitmap index cc; -1 means there is no switch.
    /// </summary>
    private void InternalDraw(Int32 groupIn, Int32 groupOut, Size size, Graphics gTemp, TleClip[] tclip, Int32 groupTcCurrent)
      {
      string str = "";
      Int32 half;

      Bitmap b = null;
      Bitmap purgeIcon = null;
      Bitmap recurrenceIcon = null;
      int left = 0, right = 0;
      // Index passed to GetBitmap to pick the bitmap variant for the block's body and caps.
      Int32 StatusOfGroup = 0; //status du group
      Boolean AllSameStatus;
      // Bitmap index used for the part of the block to the right of groupTcCurrent.
      int cc = 1;

      Boolean TOntAir = false;

      try
        {
        // A single virtual clip is drawn with index 0, counts as uniform, and sets TOntAir so it
        // is never split at groupTcCurrent.
        if (tclip.Length == 1 && tclip[0].Virtual)
          {
          StatusOfGroup = 0;
          AllSameStatus = true;
          TOntAir = true;
          }
        else if (tclip.Length == 1)
          {
          // Maps the block state to a bitmap index: Requested 1, Error 2, Import 3, OK 4, Unknown
          // 0. Any other state leaves the index at 0.
          switch ((SourceItemState)tclip[0].Block.Status)
            {
            case SourceItemState.Import:
              StatusOfGroup = 3;
              break;
            case SourceItemState.Error:
              StatusOfGroup = 2;
              break;
            case SourceItemState.OK:
              StatusOfGroup = 4;
              break;
            case SourceItemState.Requested:
              StatusOfGroup = 1;
              break;
            case SourceItemState.Unknown:
              StatusOfGroup = 0;
              break;
            }
          AllSameStatus = true;
          }
        else
          {
          // A group of several clips uses one shared index and the borderless bitmaps. The text
          // pass later shows only the clip count.
          StatusOfGroup = TleClip.GROUPCOLOR;
          AllSameStatus = false;
          }

        // Clamps the split point to the block. With groupIn 100 and groupOut 300, a value of 50
        // becomes -1, so the whole block is drawn in its status. A value of 350 becomes 300, which
        // falls into the right-cap branch below, so the whole block is again drawn in its status.
        if (groupTcCurrent != -1)
          {
          if (groupTcCurrent < groupIn)
            {
            groupTcCurrent = -1;
            }
          else if (groupTcCurrent > groupOut)
            {
            groupTcCurrent = groupOut;
            cc = 1;
            }
          }

        // A block no wider than two caps is drawn as one combined cap bitmap, so a narrow block is
        // never split, gets no icons, and leaves left and right at 0.
        if (groupOut - groupIn <= TleLibraryBitmaps.ROUNDSIZE * 2)
          {
          if (AllSameStatus)
            {
            b = TleLibraryBitmaps.instance.GetBitmap(TleLibraryBitmaps.LibraryBitmapType.LeftRightBlock, StatusOfGroup, size);
            }
          else
            {
            b = TleLibraryBitmaps.instance.GetBitmap(TleLibraryBitmaps.LibraryBitmapType.LeftRightBlockNoBorder, StatusOfGroup, size);
            }
          gTemp.DrawImageUnscaled(b, groupIn, 0, groupOut - groupIn, size.Height);
          }
        else
          {

          // The left cap takes index cc when the split falls inside it, because everything to its
          // right is then drawn in cc.
          if (AllSameStatus)
            {
            if (!TOntAir && groupTcCurrent != -1 && groupTcCurrent < groupIn + TleLibraryBitmaps.ROUNDSIZE)
              {
              b = TleLibraryBitmaps.instance.GetBitmap(TleLibraryBitmaps.LibraryBitmapType.LeftBlock, cc, size);
              }
            else
              {
              b = TleLibraryBitmaps.instance.GetBitmap(TleLibraryBitmaps.LibraryBitmapType.LeftBlock, StatusOfGroup, size);
              }
            }
          else
            {
            b = TleLibraryBitmaps.instance.GetBitmap(TleLibraryBitmaps.LibraryBitmapType.LeftBlockNoBorder, StatusOfGroup, size);
            }
          // The left cap occupies exactly ROUNDSIZE pixels from groupIn. The right cap mirrors it
          // at groupOut - ROUNDSIZE, and the middle fills the gap between them.
          gTemp.DrawImageUnscaled(b, groupIn, 0, TleLibraryBitmaps.ROUNDSIZE, size.Height);

          // These attributes are used for every stretched middle draw below and are disposed once
          // the middle is done.
          ImageAttributes t = new ImageAttributes();
          t.SetWrapMode(WrapMode.Tile);


          Rectangle drawrect = new Rectangle();

          // With no split, or for the virtual clip, the whole middle uses one bitmap. Only this
          // branch and the next two set drawrect, which the icon code later reads.
          if (TOntAir || groupTcCurrent == -1)
            {
            drawrect = new Rectangle(groupIn + TleLibraryBitmaps.ROUNDSIZE, 0, groupOut - groupIn - TleLibraryBitmaps.ROUNDSIZE * 2, size.Height);
            if (AllSameStatus)
              {
              b = TleLibraryBitmaps.instance.GetBitmap(TleLibraryBitmaps.LibraryBitmapType.GradientBlock, StatusOfGroup, size);
              }
            else
              {
              b = TleLibraryBitmaps.instance.GetBitmap(TleLibraryBitmaps.LibraryBitmapType.GradientBlockNoBorder, StatusOfGroup, size);
              }
            gTemp.DrawImage(b, drawrect, 0, 0, b.Width, b.Height, GraphicsUnit.Pixel, t);
            }
          else
            {
            // The split lies inside the left cap, so the whole middle takes index cc.
            if (groupTcCurrent < groupIn + TleLibraryBitmaps.ROUNDSIZE)
              {
              drawrect = new Rectangle(groupIn + TleLibraryBitmaps.ROUNDSIZE, 0, groupOut - groupIn - TleLibraryBitmaps.ROUNDSIZE * 2, size.Height);
              b = TleLibraryBitmaps.instance.GetBitmap(TleLibraryBitmaps.LibraryBitmapType.GradientBlock, cc, size);
              gTemp.DrawImage(b, drawrect, 0, 0, b.Width, b.Height, GraphicsUnit.Pixel, t);
              }
            else if (groupTcCurrent >= groupOut - TleLibraryBitmaps.ROUNDSIZE)
              {
              drawrect = new Rectangle(groupIn + TleLibraryBitmaps.ROUNDSIZE, 0, groupOut - groupIn - TleLibraryBitmaps.ROUNDSIZE * 2, size.Height);
              b = TleLibraryBitmaps.instance.GetBitmap(TleLibraryBitmaps.LibraryBitmapType.GradientBlock, StatusOfGroup, size);
              gTemp.DrawImage(b, drawrect, 0, 0, b.Width, b.Height, GraphicsUnit.Pixel, t);
              }
            else
              {
              // The split lies inside the middle. With groupIn 100, groupOut 300 and a split at
              // 180, the status part starts at 100 + ROUNDSIZE and ends at 180, and the cc part
              // runs from 180 to 300 - ROUNDSIZE. drawrect stays empty here, so no icons are
              // drawn.
              Rectangle drawrectOutside = new Rectangle(groupIn + TleLibraryBitmaps.ROUNDSIZE, 0,
            groupTcCurrent - (groupIn + TleLibraryBitmaps.ROUNDSIZE), size.Height);
              Rectangle drawrectInside = new Rectangle(groupTcCurrent, 0, groupOut - TleLibraryBitmaps.ROUNDSIZE - groupTcCurrent, size.Height);


              b = TleLibraryBitmaps.instance.GetBitmap(TleLibraryBitmaps.LibraryBitmapType.GradientBlock, StatusOfGroup, size);
              gTemp.DrawImage(b, drawrectOutside, 0, 0, b.Width, b.Height, GraphicsUnit.Pixel, t);
              b = TleLibraryBitmaps.instance.GetBitmap(TleLibraryBitmaps.LibraryBitmapType.GradientBlock, cc, size);
              gTemp.DrawImage(b, drawrectInside, 0, 0, b.Width, b.Height, GraphicsUnit.Pixel, t);
              }


            }
          t.Dispose();

          // The right cap takes cc whenever the split lies before it. That is the case whenever
          // the left cap or the middle already switched to cc.
          if (AllSameStatus)
            {

            if (!TOntAir && groupTcCurrent != -1 && groupTcCurrent < groupOut - TleLibraryBitmaps.ROUNDSIZE)
              {
              b = TleLibraryBitmaps.instance.GetBitmap(TleLibraryBitmaps.LibraryBitmapType.RightBlock, cc, size);
              }
            else
              {
              b = TleLibraryBitmaps.instance.GetBitmap(TleLibraryBitmaps.LibraryBitmapType.RightBlock, StatusOfGroup, size);
              }
            }
          else
            {
            b = TleLibraryBitmaps.instance.GetBitmap(TleLibraryBitmaps.LibraryBitmapType.RightBlockNoBorder, StatusOfGroup, size);
            }
          gTemp.DrawImageUnscaled(b, groupOut - TleLibraryBitmaps.ROUNDSIZE, 0, TleLibraryBitmaps.ROUNDSIZE, size.Height);


          #region Purge/OnAirIcon


          // Icons go only on single-clip blocks on sub-track 0, and only when drawrect is wider
          // than the icon. left and right record the icons' x positions so the text slots can
          // avoid them.
          if (tclip.Length == 1 && tclip.Length > 0)
            {
            if (tclip[0].SubTrack == 0)
              {
              purgeIcon = TleLibraryBitmaps.instance.GetBlockIcon(BlockIconType.Purge);
              if (drawrect.Width > purgeIcon.Width && tclip[0].Block.PurgeDate != DateTime.MinValue)
                {
                // Centres the purge icon at the bottom of drawrect. With drawrect.Left 110, width
                // 180 and a 16-pixel icon: 180/2 - 16/2 + 110 = 192.
                left = drawrect.Width / 2 - purgeIcon.Width / 2 + drawrect.Left;
                gTemp.DrawImageUnscaled(purgeIcon, left, drawrect.Bottom - purgeIcon.Height - 2);
                }

              recurrenceIcon = TleLibraryBitmaps.instance.GetBlockIcon(BlockIconType.Recurrence);
              // The recurrence icon is drawn only for a block that belongs to a group, centred the
              // same way but 2 pixels below the top.
              if (drawrect.Width > recurrenceIcon.Width && tclip[0].Block.GroupId != null)
                {
                right = drawrect.Width / 2 - recurrenceIcon.Width / 2 + drawrect.Left;
                gTemp.DrawImageUnscaled(recurrenceIcon, right, drawrect.Top + 2);
                }

              }

            }
          #endregion
          }

        // Only a single-clip block gets the text slots and the error badge. A group block gets
        // just its clip count.
        if (tclip.Length == 1)
          {
          if (tclip[0].SubTrack == 0)
            {
            int width = 0;

            #region Center TL
            width = 0;
            str = "";
            // Each slot shows either the stored string, the now-line time without frames, or the
            // duration between its stored time and the now line. Any other display type leaves the
            // slot empty.
            if (tclip[0].Elem.Center.DisplayType == CBlock.DisplayType.Tc)
              {
              str = tclip[0].Elem.Center.DataString;
              }
            else if (tclip[0].Elem.Center.DisplayType == CBlock.DisplayType.Now)
              {
              str = m_model.Timeline.NowLineTC.ToStringWithoutFrame();
              }
            else if (tclip[0].Elem.Center.DisplayType == CBlock.DisplayType.Duration)
              {
              str = TimeCode.GetDuration(tclip[0].Elem.Center.DataInDuration, m_model.Timeline.NowLineTC).ToLongDurationString();
              }

            if (str != null)
              {
              // The centre text is drawn only if Ellipsis can fit more than "..." into the full
              // block width. It is centred both horizontally and vertically.
              if (Ellipsis(gTemp, TleGraphics.instance.Fonts[4], ref str, groupOut - groupIn))
                {
                width = System.Convert.ToInt32(gTemp.MeasureString(str, TleGraphics.instance.Fonts[4]).Width);
                Int32 height = System.Convert.ToInt32(gTemp.MeasureString(str, TleGraphics.instance.Fonts[4]).Height);
                gTemp.DrawString(str, TleGraphics.instance.Fonts[4], Brushes.Black, (groupIn + groupOut - width) / 2, (size.Height - height) / 2);
                }
              }
            #endregion

            #region Top Left
            width = 0;
            str = "";
            if (tclip[0].Elem.TopLeft.DisplayType == CBlock.DisplayType.Tc)
              {
              str = tclip[0].Elem.TopLeft.DataString;
              }
            else if (tclip[0].Elem.TopLeft.DisplayType == CBlock.DisplayType.Now)
              {
              str = m_model.Timeline.NowLineTC.ToStringWithoutFrame();
              }
            else if (tclip[0].Elem.TopLeft.DisplayType == CBlock.DisplayType.Duration)
              {
              str = TimeCode.GetDuration(tclip[0].Elem.TopLeft.DataInDuration, m_model.Timeline.NowLineTC).ToLongDurationString();
              }

            if (str != null)
              {
              // Top-left text must end before the recurrence icon when one was drawn, and
              // otherwise before groupOut. It starts 4 pixels inside the block.
              if (right > 0)
                {
                half = right;
                }
              else
                {
                half = groupOut;
                }
              if (Ellipsis(gTemp, TleGraphics.instance.Fonts[4], ref str, half - groupIn - 4))
                {
                gTemp.DrawString(str, TleGraphics.instance.Fonts[4], Brushes.Black, groupIn + 4, 4);
                width = System.Convert.ToInt32(gTemp.MeasureString(str, TleGraphics.instance.Fonts[4]).Width);
                }
              }
            #endregion

            #region Top Right
            str = "";
            if (tclip[0].Elem.TopRight.DisplayType == CBlock.DisplayType.Tc)
              {
              str = tclip[0].Elem.TopRight.DataString;
              }
            else if (tclip[0].Elem.TopRight.DisplayType == CBlock.DisplayType.Now)
              {
              str = m_model.Timeline.NowLineTC.ToStringWithoutFrame();
              }
            else if (tclip[0].Elem.TopRight.DisplayType == CBlock.DisplayType.Duration)
              {
              TimeCode tcTR = TimeCode.GetDuration(tclip[0].Elem.TopRight.DataInDuration, m_model.Timeline.NowLineTC);
              // In this slot a null duration leaves str empty instead of being formatted.
              if (tcTR != null)
            {
            str = tcTR.ToLongDurationString();
            }
            }

            if (str != null)
              {
              // Top-right text starts after the recurrence icon, or after the measured top-left
              // text when there is no icon. It is right-aligned 4 pixels from groupOut.
              if (right > 0 && recurrenceIcon != null)
                {
                half = right + recurrenceIcon.Width;
                }
              else
                {
                half = groupIn + width;
                }
              if (Ellipsis(gTemp, TleGraphics.instance.Fonts[4], ref str, groupOut - half - 4))
                {
                gTemp.DrawString(str, TleGraphics.instance.Fonts[4], Brushes.Black, groupOut - gTemp.MeasureString(str, TleGraphics.instance.Fonts[4]).Width - 4, 4);
                }
              }
            #endregion

            #region Bottom Left
            // width is reset so that a bottom-left slot that fails to fit does not inherit the
            // top-left width.
            width = 0;
            str = "";
            if (tclip[0].Elem.BottomLeft.DisplayType == CBlock.DisplayType.Tc)
              {
              str = tclip[0].Elem.BottomLeft.DataString;
              }
            else if (tclip[0].Elem.BottomLeft.DisplayType == CBlock.DisplayType.Now)
              {
              str = m_model.Timeline.NowLineTC.ToStringWithoutFrame();
              }
            else if (tclip[0].Elem.BottomLeft.DisplayType == CBlock.DisplayType.Duration)
              {
              str = TimeCode.GetDuration(tclip[0].Elem.BottomLeft.DataInDuration, m_model.Timeline.NowLineTC).ToLongDurationString();
              }

            if (str != null)
              {
              // Bottom-left text must end before the purge icon when one was drawn. It sits 20
              // pixels above the bottom edge.
              if (left > 0)
                {
                half = left;
                }
              else
                {
                half = groupOut;
                }
              if (Ellipsis(gTemp, TleGraphics.instance.Fonts[4], ref str, half - groupIn - 4))
                {
                gTemp.DrawString(str, TleGraphics.instance.Fonts[4], Brushes.Black, groupIn + 4, size.Height - 20);

                width = System.Convert.ToInt32(gTemp.MeasureString(str, TleGraphics.instance.Fonts[4]).Width);
                }
              }
            #endregion

            #region Bottom Right
            str = "";
            if (tclip[0].Elem.BottomRight.DisplayType == CBlock.DisplayType.Tc)
              {
              str = tclip[0].Elem.BottomRight.DataString;
              }
            else if (tclip[0].Elem.BottomRight.DisplayType == CBlock.DisplayType.Now)
              {
              str = m_model.Timeline.NowLineTC.ToStringWithoutFrame();
              }
            else if (tclip[0].Elem.BottomRight.DisplayType == CBlock.DisplayType.Duration)
              {
              str = TimeCode.GetDuration(tclip[0].Elem.BottomRight.DataInDuration, m_model.Timeline.NowLineTC).ToLongDurationString();
              }

            if (str != null)
              {
              // Bottom-right text starts after the purge icon, or after the bottom-left text, and
              // is right-aligned like the top-right slot.
              if (left > 0 && purgeIcon != null)
                {
                half = left + purgeIcon.Width;
                }
              else
                {
                half = groupIn + width;
                }
              if (Ellipsis(gTemp, TleGraphics.instance.Fonts[4], ref str, groupOut - half - 4))
                {
                gTemp.DrawString(str, TleGraphics.instance.Fonts[4], Brushes.Black, groupOut - gTemp.MeasureString(str, TleGraphics.instance.Fonts[4]).Width - 4, size.Height - 20);
                }
              }
            #endregion

            }


          // A clip whose asset reports DurationTooShort gets the error status bitmap centred on
          // the block. The -16 centres an image 16 pixels square.
          if (tclip[0].Block.IngestBlock.AssetItem.Value.HasError.Value == RenlaNix.CIPRemoteConstants.AssetItemError.DurationTooShort)
            {
            gTemp.DrawImageUnscaled(TleLibraryBitmaps.instance.GetStatusBitmap(SourceItemState.Error), (groupIn + groupOut - 16) / 2, (size.Height - 16) / 2);
            }
          }
        else
          {
          // Group blocks show only the number of clips, for example "3", at the bottom left.
          str = tclip.Length.ToString().Trim();
          if (str != null)
            {
            if (Ellipsis(gTemp, TleGraphics.instance.Fonts[4], ref str, groupOut - groupIn - 4))
              {
              gTemp.DrawString(str, TleGraphics.instance.Fonts[4], Brushes.Black, groupIn + 4, size.Height - 20);
              }
            }
          }

        }
      catch (Exception ex)
        {
        CLog.Log.AddException(m_LogType, ex);
        }
      }


    /// <summary>
    /// Shortens str in place until its measured width fits in width pixels. Each pass drops four
    /// characters and appends "...", a net loss of one character: "ABCDEF" becomes "AB...", then
    /// "A...", then "...". The method returns whether anything more than "..." survived.
    /// </summary>
    private Boolean Ellipsis(Graphics gTemp, Font f, ref string str, int width)
      {
      Boolean fits;
      try
        {
        while (gTemp.MeasureString(str, f).Width > width && str != "...")
          {
          if (str.Length > 3)
            {
            str = str.Substring(0, str.Length - 4) + "...";
            }
          else
            {
            str = "...";
            }
          }

        // fits is false if the text collapsed to "..." or was already "...". This includes a
        // negative width, where even an empty string is turned into "...".
        fits = (str != "...");
        }
      catch (Exception ex)
        {
        CLog.Log.AddException(m_LogType, ex);
        fits = false;
        }

      return fits;
      }

    #endregion

    #region Graphics

    /// <summary>
    /// Rebuilds the drawing resources on the UI thread of the matrix form. Invoke blocks until
    /// DoReinitGraphics has finished there.
    /// </summary>
    internal void ReinitGraphics()
      {
      try
        {
        if (StaticMatrixFunction.FormMatrix.InvokeRequired)
          {
          StaticMatrixFunction.FormMatrix.Invoke(new CCShowDelegate.DelegateDo(DoReinitGraphics));
          }
        else
          {
          DoReinitGraphics();
          }
        }
      catch (Exception ex)
        {
        CLog.Log.AddException(m_LogType, ex);
        }
      }

    private void DoReinitGraphics()
      {
      try
        {
        // Copies the configured background colour into the bitmap library before the drawing
        // surface is set up.
        TleLibraryBitmaps.instance.BackColor = TleConfig.instance.BackColor;

        // The IpdGraphics wrapper is created on the first call and reinitialised against the same
        // draw control on every later call.
        if (m_IpdGraphics == null)
          {
          m_IpdGraphics = new IpdGraphics.IpdGraphics(this.m_DrawControl);
          }
        else
          {
          m_IpdGraphics.ReInit(this.m_DrawControl);
          }

        // Ajout marge à droite pour nouvelle scroolbar
        this.panelPaddingLeft.Width = TleGraphics.instance.LeftPanelWidth;
        this.panelPaddingRight.Width = TleGraphics.instance.RightPanelWidth;
        this.panelPaddingVBottom.Height = TleGraphics.instance.GapBetweenTracks;

        // The vertical scrollbar starts where tracks start. It stops above the bottom padding, so
        // its height is the render panel height minus both of those.
        this.ipdVScrollBar1.Location = new Point(this.ipdVScrollBar1.Location.X, TleGraphics.instance.GetTrackYStart());
        this.ipdVScrollBar1.Size = new Size(this.ipdVScrollBar1.Width, panelRender.Height - panelPaddingVBottom.Height - TleGraphics.instance.GetTrackYStart());
        }
      catch (Exception ex)
        {
        CLog.Log.AddException(m_LogType, ex);
        }
      }
    #endregion

    #region User Selection
    /// <summary>
    /// Removes from m_SelectedClips every clip whose asset ID is not found among the blocks of the
    /// given ingests. BlockList is walked as a list of lists. An empty array removes the whole
    /// selection.
    /// </summary>
    internal void ClearSelectedBlocks(CIngest[] _clips)
      {
      Boolean found = false;

      try
        {
        for (int i = 0; i < m_SelectedClips.Count; i++)
          {
          found = false;
          for (int ii = 0; ii < _clips.Length; ii++)
            {
            for (int iii = 0; iii < _clips[ii].BlockList.Count; iii++)
              {
              for (int iiii = 0; iiii < _clips[ii].BlockList[iii].Count; iiii++)
                {
                // Matching is by asset ID only, so the same asset anywhere in any ingest keeps the
                // selection entry.
                if (m_SelectedClips[i].Block.IngestBlock.AssetItem.Value.ID.Value == _clips[ii].BlockList[iii][iiii].IngestBlock.AssetItem.Value.ID.Value)
                  {
                  found = true;
                  break;
                  }
                }
              if (found)
                break;
              }
            if (found)
              break;
            }
          if (!found)
            {
            m_SelectedClips.RemoveAt(i);
            // Steps back after RemoveAt so that the element shifted into slot i is still checked.
            i--;
            }
          }

        }
      catch (Exception ex)
        {
        CLog.Log.AddException(m_LogType, ex);
        }
      }
    #endregion

    /// <summary>
    /// Writes the current date and time, then a separator line, into textBox1.
    /// </summary>
    private void Form1_Load(object sender, System.EventArgs e)
      {
      try
        {
        DateTime dt = System.DateTime.Now;
        textBox1.Text += "DateTime.Now: " + CUtil.DateTimeToDateString(dt) + " " + dt.ToShortTimeString() + "\r\n";
        textBox1.Text += "*************************************************\r\n";
        }
      catch (Exception ex)
        {
        CLog.Log.AddException(m_LogType, ex);
        }
      }

    private void textBox2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      { }

    private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
      {
      try
        {
        if (sender is RadioButton && ((RadioButton)sender).Checked)
          {
          }
        }
      catch (Exception ex)
        {
        CLog.Log.AddException(m_LogType, ex);
        }
      }

    /// <summary>
    /// On resize, re-initialises the graphics singleton with the full control width and with the
    /// width left between the side panels. It then rebuilds the resources, recomputes visible
    /// tracks and repaints.
    /// </summary>
    private void panel1_SizeChanged(object sender, System.EventArgs e)
      {
      try
        {
        if (m_DrawControl != null)
          {
          TleGraphics.instance.InitGraphics(null, m_DrawControl.Width, m_DrawControl.Width - TleGraphics.instance.LeftPanelWidth - TleGraphics.instance.RightPanelWidth, this.DrawControl.Height, null);
          ReinitGraphics();
          // Whole tracks that fit below the buttons and the timeline. For example, 400 free pixels
          // with a 50-pixel track pitch gives 8, and integer division drops a partial track.
          ipdVScrollBar1.NbTrackToDisplay = (panelRender.Height - TleGraphics.instance.TopButtonAreaHeight - TleGraphics.instance.TLHeight) / (TleGraphics.DEFAULTMAINTRACKHEIGHT + TleGraphics.instance.GapBetweenTracks);
          RedrawTimeLineAndTracks(true, true);
          Render();
          }
        }
      catch (Exception ex)
        {
        CLog.Log.AddException(m_LogType, ex);
        }
      }

    /// <summary>
    /// Moves the view to the now line, then redraws and renders.
    /// </summary>
    private void buttonGotoNow_Click(object sender, EventArgs e)
      {
      try
        {
        GotoTC(m_model.Timeline.NowLineTC, true);
        RedrawTimeLineAndTracks(false, false);
        Render();
        }
      catch (Exception ex)
        {
        CLog.Log.AddException(m_LogType, ex);
        }
      }

    /// <summary>
    /// Acts only when m_LockNowLine is set: it jumps to the now line and repaints.
    /// </summary>
    private void chbLockNL_CheckedChanged(object sender, EventArgs e)
      {
      try
        {
        if (m_LockNowLine)
          {
          GotoTC(m_model.Timeline.NowLineTC, true);
          RedrawTimeLineAndTracks(false, false);
          Render();
          }
        }
      catch (Exception ex)
        {
        CLog.Log.AddException(m_LogType, ex);
        }
      }

    /// <summary>
    /// Every paint of the render panel re-renders the whole timeline.
    /// </summary>
    private void panelRender_Paint(object sender, PaintEventArgs e)
      {
      try
        {
        Render();
        }
      catch (Exception ex)
        {
        CLog.Log.AddException(m_LogType, ex);
        }
      }

    private void panelRender_MouseLeave(object sender, EventArgs e)
      {
      try
        {
        // Leaving the panel cancels the current action and its target object, unless a left or
        // right resize is being prepared, in which case that action is kept.
        if (TleGraphics.instance.Action != TleAction.PrepareResizeLeft && TleGraphics.instance.Action != TleAction.PrepareResizeRight)
          {
          m_ActionObject = null;
          TleGraphics.instance.Action = TleAction.None;
          this.Cursor = Cursors.Default;
          }
        }
      catch (Exception ex)
        {
        CLog.Log.AddException(m_LogType, ex);
        }
      }

    private void control_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
      {
      try
        {
        // Ctrl+Alt+D toggles the debug panel.
        if (e.Alt && e.Control && e.KeyCode == Keys.D)
          {
          // Affiche les paneaux de debug
          panelDebug.Visible = !panelDebug.Visible;
          }
        }
      catch (Exception ex)
        {
        CLog.Log.AddException(m_LogType, ex);
        }
      }

    private void ipdVScrollBar1_TrackPositionChanged(Int32 _Position)
      {
      try
        {
        // Converts the scrollbar's track index into a pixel offset. Position 3 with a 50-pixel
        // track pitch gives 150.
        TleGraphics.instance.VerticalOffset = _Position * (TleGraphics.DEFAULTMAINTRACKHEIGHT + TleGraphics.instance.GapBetweenTracks);
        // The time window is unchanged, but the controller is notified with the current start and
        // end so it can react to the vertical scroll.
        m_controller.RaiseLimitsChanged(TleZoom.instance.ZoomInPoint, TleZoom.instance.ZoomInPoint + TleZoom.instance.GetCurrentZoomInterval());
        RedrawTimeLineAndTracks(true, true);
        RedrawEffects();
        Render();
        }
      catch (Exception ex)
        {
        CLog.Log.AddException(m_LogType, ex);
        }
      }

    private void ipdZoomBar1_TrackPositionChanged(Int32 _Position)
      {
      try
        {
        // The old and new interval widths are captured around SetZoomLevel so the view can be
        // recentred.
        UInt64 oldZoom = TleZoom.instance.GetCurrentZoomInterval();

        TleZoom.instance.SetZoomLevel((ZoomLevel)_Position, 1);

        UInt64 newZoom = TleZoom.instance.GetCurrentZoomInterval();

        if (m_SelectedClips.Count != 0)
          {
          TimeCode tc = TimeCode.Empty;
          // With a selection, the view is centred on the midpoint of the last selected clip
          // through a synchronous Invoke of GotoTC. This happens only when that clip's in point is
          // before its out point.
          if (m_SelectedClips[m_SelectedClips.Count - 1].TCIn.Units < m_SelectedClips[m_SelectedClips.Count - 1].TCOut.Units)
            {
            tc.SetUnits(m_SelectedClips[m_SelectedClips.Count - 1].TCIn.Units +
                (m_SelectedClips[m_SelectedClips.Count - 1].TCOut.Units -
                m_SelectedClips[m_SelectedClips.Count - 1].TCIn.Units) / 2);
            this.Invoke(new IngestScheduler.delegateGotoTC(GotoTC), new object[] { tc, true });
            }
          }
        else
          {
          // Without a selection, the start point moves by half the change in interval so the
          // centre stays put. Zooming in from 1000 to 600 units adds 200, and zooming out from 600
          // to 1000 subtracts 200.
          int trend = oldZoom > newZoom ? 1 : -1;
          if (trend > 0)
            {
            TleZoom.instance.ZoomInPoint += (oldZoom - newZoom) / 2;
            }
          else
            {
            TleZoom.instance.ZoomInPoint -= (newZoom - oldZoom) / 2;
            }
          RedrawTimeLineAndTracks(false, false);
          Render();
          }
        }
      catch (Exception ex)
        {
        CLog.Log.AddException(m_LogType, ex);
        }
      }

    private void ipdTouchBar1_TrackPositionChanged(Int32 _Position)
      {
      try
        {
        // Converts the touch bar's pixel drag into timeline units. A positive offset moves the
        // view later and a negative one moves it earlier.
        Int64 offset = TleZoom.instance.PixelsToWorldX(_Position);
        if (offset > 0)
          {
          // The move is applied only if it keeps the start point below the maximum timecode.
          // Otherwise it is skipped, not clamped.
          if (TleZoom.instance.ZoomInPoint < (UInt64)((Int64)TimeCode.MaxValue.Units - offset))
            {
            TleZoom.instance.ZoomInPoint += (UInt64)offset;
            }
          }
        else
          {
          // A backward move is applied only if the start point stays above the empty timecode;
          // otherwise it is skipped.
          if (TleZoom.instance.ZoomInPoint > (UInt64)((Int64)TimeCode.Empty.Units + -offset))
            {
            TleZoom.instance.ZoomInPoint -= (UInt64)(-offset);
            }
          }

        // Any manual pan releases the now-line lock and tells the controller so it can update its
        // state.
        if (m_LockNowLine)
          {
          m_LockNowLine = false;
          m_controller.RaiseDisableLockNowLine();
          }

        RedrawTimeLineAndTracks(false, false);
        Render();
        }
      catch (Exception ex)
        {
        CLog.Log.AddException(m_LogType, ex);
        }
      }

    private void touchPanel1_eStopScroll(object sender, EventArgs e)
      {
      try
        {

        }
      catch (Exception ex)
        {
        CLog.Log.AddException(m_LogType, ex);
        }
      }

    /// <summary>
    /// Resets the current action and cursor, and optionally the selection on both the list and
    /// every track. It clears the mouse-down flag and then runs the mouse-up handler with null
    /// arguments to complete its processing.
    /// </summary>
    public void CancelCurrentOperation(bool _ClearSelection)
      {
      try
        {
        TleGraphics.instance.Action = TleAction.None;
        if (_ClearSelection)
          {
          m_SelectedClips.Clear();
          foreach (TleTrack t in m_model.Timeline.TrackList)
            {
            t.Unselect();
            }
          }

        this.Cursor = Cursors.Default;
        m_mouseDown = false;
        this_eMouseUp(null, null);
        }
      catch (Exception ex)
        {
        CLog.Log.AddException(m_LogType, ex);
        }
      }

    /// <summary>
    /// Runs the now-line timer handler immediately with a null event argument, so growing data is
    /// refreshed without waiting for the next tick.
    /// </summary>
    public void UpdateGrowingData()
      {
      try
        {
        timerNL_Tick(this, null);
        }
      catch (Exception e)
        {
        CLog.Log.AddException(m_LogType, e);
        }
      }
    }
  }
