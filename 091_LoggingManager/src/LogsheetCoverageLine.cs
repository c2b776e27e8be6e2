/*
 * Draws a horizontal timeline control: a centre line, a translucent green band for each asset's
 * LimitIn to LimitOut span, and a white vertical tick at each log's primary timecode. Init fixes
 * the visible unit range from the first and last logs. ConvertIrqToX and ConvertXToIrq map between
 * those units and pixels across the control's width. Mouse movement restarts a 250 ms timer. When
 * the cursor rests, its x is mapped back to units and the assets covering that point become the
 * tooltip text. Exceptions in painting and handlers are logged through CLog rather than raised.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
#region > Usings
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static RenlaNix.TorvoLinSystemColors;
using IpdDataObject;
using CLog = Log.CLog.Log;
#endregion

namespace LoggingManager
{
    public class LogsheetCoverageLine : UserControl
    {
        /// <summary>
        /// Passed as the first argument to every CLog.AddException call in this control.
        /// </summary>
        private int m_LogType = 4;

		#region > ATT

		private List<Asset> m_assets = new List<Asset>();

		private List<IpdDataObject.Log> m_SortedLogs = new List<IpdDataObject.Log>();

        /// <summary>
        /// Unit value mapped to x = 0; it stays zero until Init receives a non-empty list.
        /// </summary>
        private ulong m_BeginIrq;

        /// <summary>
        /// Unit value mapped to x = Width.
        /// </summary>
        private ulong m_EndIrq;

        private string m_Tooltip = "";
        private System.Windows.Forms.Timer m_DisplayToolTips;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTipPM;
		#endregion

		#region > Constructeur

		public LogsheetCoverageLine()
		{
		    InitializeComponent();
		    ChangeColors();
			ChangeLanguage();

		    // Created on components, so Dispose releases it together with the tooltip.
		    m_DisplayToolTips = new System.Windows.Forms.Timer(components);
            m_DisplayToolTips.Interval = 250;
            m_DisplayToolTips.Tick += m_DisplayToolTips_Tick;
		}

		#endregion

		#region public
		public void ChangeLanguage()
		{
		}

		public void ChangeColors()
		{
			try
			{
                TorvoLinSystemColor.InitializeColor(this);
			}
			catch(Exception ex)
			{
				CLog.AddException(m_LogType, ex);
			}

		}

		/// <summary>
		/// Takes the first and last entries as the range ends, so the list is expected in ascending
		/// timecode order. Example: logs at 1000 and 6000 give an offset of 5000/50 = 100 and a
		/// range of 900..6100, leaving margins on both sides. An empty list keeps the previous
		/// range. A single log gives a zero-width range.
		/// </summary>
		public void Init(List<IpdDataObject.Log> _SortedLogs, List<Asset> _ProtectedMedias)
		{
			m_SortedLogs = _SortedLogs;
			m_assets = _ProtectedMedias;
			if (m_SortedLogs.Count > 0)
			{
                m_BeginIrq = m_SortedLogs[0].TimeCodePrimary.Value.Units;
                m_EndIrq = m_SortedLogs[m_SortedLogs.Count - 1].TimeCodePrimary.Value.Units;
                ulong offset = (m_EndIrq - m_BeginIrq) / 50;
                m_BeginIrq -= offset;
                m_EndIrq += offset;
            }
		}
        #endregion


		#region override
		/// <summary>
		/// Paint order sets the layering: the centre line is drawn first, the asset bands go over
		/// it, and the log ticks are drawn on top.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Pen p = null;
			try
			{
				base.OnPaint(e);
				Graphics g = e.Graphics;

				p = new Pen(Color.White);

				g.DrawLine(p, new Point(0,this.Height/2), new Point(this.Width,this.Height/2));

				DrawPMs(g);
				DrawLogs(g,p);
			}
			catch(Exception ex)
			{
				CLog.AddException(m_LogType, ex);
			}
			finally
			{
				if (p!= null)
					p.Dispose();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
		#region Private
		
		/// <summary>
		/// Uses signed arithmetic, so units before m_BeginIrq map to a negative x. Example: a range
		/// of 900..6100 and Width 520 puts unit 3500 at (2600*520)/5200 = 260. A zero-width range
		/// makes the division throw; the error is logged and 0 is returned.
		/// </summary>
		private int ConvertIrqToX(UInt64 _irq)
		{
			int x = 0;
			try
			{
				Int64 irq = Convert.ToInt64(_irq);
				x = Convert.ToInt32((irq-Convert.ToInt64(m_BeginIrq))*this.Width/(Convert.ToInt64(m_EndIrq)-Convert.ToInt64(m_BeginIrq)));
			}
			catch(Exception ex)
			{
				CLog.AddException(m_LogType, ex);
			}
			return x;
		}

		/// <summary>
		/// Inverse of ConvertIrqToX in unsigned arithmetic: x 260 over 900..6100 at Width 520 gives
		/// 900 + 260*5200/520 = 3500. A negative x fails Convert.ToUInt64 and yields 0.
		/// </summary>
		private UInt64 ConvertXToIrq(int _X)
		{
			UInt64 irq = 0;
			try
			{
				irq = m_BeginIrq+Convert.ToUInt64((Convert.ToUInt64(_X)*(m_EndIrq-m_BeginIrq))/Convert.ToUInt64(this.Width));
			}
			catch(Exception ex)
			{
				CLog.AddException(m_LogType, ex);
			}
			return irq;
		}

		private void DrawLogs(Graphics _g, Pen _p)
		{
			try
			{
				if (m_SortedLogs.Count > 0)
				{
					foreach (IpdDataObject.Log l in m_SortedLogs)
					{
						int x = ConvertIrqToX(l.TimeCodePrimary.Value.Units);
						// Leaves a 5-pixel margin above and below each tick.
						_g.DrawLine(_p, new Point(x, 5), new Point(x, this.Height - 5));
					}
				}
			}
			catch(Exception ex)
			{
				CLog.AddException(m_LogType, ex);
			}
		}

		private void DrawPMs(Graphics _g)
		{
			Pen p = null;
			try
			{
				if (m_assets.Count > 0)
				{
					// The alpha of 50 keeps bands translucent, so overlapping assets show darker
					// and the centre line stays visible.
					p = new Pen(Color.FromArgb(50,10,190,10));
					foreach (Asset  pm in m_assets)
					{
						int inPoint = ConvertIrqToX(pm.LimitIn.Value.Units),
							outPoint = ConvertIrqToX(pm.LimitOut.Value.Units);

						using (Brush b = p.Brush) _g.FillRectangle(b, new Rectangle(inPoint, 0, outPoint-inPoint, this.Height));
					}
				}
			}
			catch(Exception ex)
			{
				CLog.AddException(m_LogType, ex);
			}
			finally
			{
				if (p!=null)
					p.Dispose();
			}
		}

		/// <summary>
		/// Bounds are inclusive on both ends. One covering asset shows its trimmed name, ID and
		/// TCIN/TCOUT lines. Several show one name-and-ID line each. None leaves an empty tooltip.
		/// </summary>
		private void CalculateCurrentToolTip(int _x)
		{
		    TimeCode currentTC = new TimeCode();
			try
			{
                UInt64 irq = ConvertXToIrq(_x);
                currentTC.SetUnits(irq);

                //recup des PM contenant la position
                List<Asset> pmToShow = new List<Asset>();
			    foreach (Asset pm in m_assets)
			    {
                    UInt64 tcIn = pm.LimitIn.Value.Units;
                    UInt64 tcOut = pm.LimitOut.Value.Units;
			        if (tcIn <= irq && tcOut >= irq)
			        {
			                pmToShow.Add(pm);
			        }
			    }

                //construction du tooltip
                m_Tooltip = "";
			    if (pmToShow.Count == 1)
			    {
                    String idLsm = pmToShow[0].GetIDLsm().ToString();
			        // Any ID containing "000" is shown as blanks instead.
			        if (idLsm.Contains("000"))
			        {
                        idLsm="       ";
			        }
                    m_Tooltip = pmToShow[0].Name.Value.Trim() + " - " + idLsm + "\r\n" +
                                "TCIN : " + pmToShow[0].TCIn.Value + "\r\n" +
                                "TCOUT : " + pmToShow[0].TCOut.Value;
			    }
			    else if(pmToShow.Count > 1)
			    {
			        m_Tooltip = "";
			        foreach (Asset pm in pmToShow)
			        {
                        String idLsm = pm.GetIDLsm().ToString();
			            if (idLsm.Contains("000"))
			            {
			               idLsm = "       ";
			            }

			            m_Tooltip += pm.Name.Value + " - " + idLsm + "\r\n";
			        }
			        // Removes the CR/LF left after the last line.
			        m_Tooltip = m_Tooltip.TrimEnd("\r\n".ToCharArray());
			    }
                
			}
			catch (Exception ex)
			{
				CLog.AddException(m_LogType, ex);
			}
		}
		#endregion

        private void LogsheetCoverageLine_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Stopping and restarting resets the countdown, so the tooltip is computed only
                // after the cursor rests for one interval.
                if (m_DisplayToolTips.Enabled)
                    m_DisplayToolTips.Stop();
                m_DisplayToolTips.Start();
            }
            catch(Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        private void LogsheetCoverageLine_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                m_DisplayToolTips.Stop();
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        private void LogsheetCoverageLine_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                m_DisplayToolTips.Start();
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        private void m_DisplayToolTips_Tick(object sender, EventArgs e)
        {
            try
            {
                // Reads the live cursor position when the timer fires, not the position from the
                // last mouse event; stopping the timer first gives one calculation per pause.
                int x = PointToClient(Cursor.Position).X;
                m_DisplayToolTips.Stop();
                CalculateCurrentToolTip(x);
                toolTipPM.SetToolTip(this, m_Tooltip);
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipPM = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // LogsheetCoverageLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "LogsheetCoverageLine";
            this.Size = new System.Drawing.Size(365, 20);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LogsheetCoverageLine_MouseMove);
            this.MouseLeave += new System.EventHandler(this.LogsheetCoverageLine_MouseLeave);
            this.MouseEnter += new System.EventHandler(this.LogsheetCoverageLine_MouseEnter);
            this.ResumeLayout(false);
        }
    }
}
