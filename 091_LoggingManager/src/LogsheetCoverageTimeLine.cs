/*
 * A user control that draws a horizontal time scale spanning a list of logs. Init stores the list
 * and widens its first-to-last timecode span by a small margin on each side. OnPaint draws a
 * baseline and calls DrawTimeLine, which places marks by mapping timecode units to pixels with
 * ConvertIrqToX and reads labels back with ConvertXToIrq. Until Init is given a non-empty list,
 * only the baseline is drawn. Exceptions raised while painting or converting are passed to the log
 * rather than thrown.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IpdDataObject;
using IpdDataGridControl;

namespace LoggingManager
{
    public class LogsheetCoverageTimeLine : System.Windows.Forms.UserControl
    {

        //Type de message pour le CLog
        private int m_LogType = 4;

        /// <summary>
        /// The first entry is read as the earliest log and the last entry as the latest, so callers
        /// are expected to pass the list already sorted by TimeCodePrimary.
        /// </summary>
        System.Collections.Generic.List<IpdDataObject.Log> m_SortedLogs = new System.Collections.Generic.List<IpdDataObject.Log>();

        /// <summary>
        /// These are the span edges in timecode units, padded by Init, that map to pixel 0 and to
        /// the control's Width.
        /// </summary>
        UInt64 m_BeginIrq = 0;
        UInt64 m_EndIrq = 0;

        #region "Constructeurs"
        public LogsheetCoverageTimeLine()
        {
            InitializeComponent();
            ChangeColors();
            ChangeLanguage();
        }
        #endregion

        #region "Langage & Couleurs"
        public void ChangeLanguage()
        {

        }

        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        /// <summary>
        /// An empty list keeps the previous span edges.
        /// </summary>
        public void Init(System.Collections.Generic.List<IpdDataObject.Log> _SortedLogs)
        {
            m_SortedLogs = _SortedLogs;

            if (m_SortedLogs.Count > 0)
            {
                m_BeginIrq = m_SortedLogs[0].TimeCodePrimary.Value.Units;
                m_EndIrq = m_SortedLogs[m_SortedLogs.Count - 1].TimeCodePrimary.Value.Units;

                // For example, first 1000 and last 6000 give a margin of 5000 / 50 = 100, so the
                // span becomes 900 to 6100. With a single log the margin is 0 and both edges are
                // equal.
                UInt64 margin = (m_EndIrq - m_BeginIrq) / 50;
                m_BeginIrq = m_BeginIrq - margin;
                m_EndIrq = m_EndIrq + margin;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Pen p = null;
            Font f = null;
            try
            {
                base.OnPaint(e);
                Graphics g = e.Graphics;

                // The pen and font are created for each paint and released in the finally block,
                // even when drawing throws.
                p = new Pen(Color.White);
                f = new Font("Arial", 8f, System.Drawing.FontStyle.Regular);

                g.DrawLine(p, new Point(0, Height - 8), new Point(Width, Height - 8));
                DrawTimeLine(g, p, f);



            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (p != null)
                {
                    p.Dispose();
                }
                if (f != null)
                {
                    f.Dispose();
                }
            }
        }

        /// <summary>
        /// The offset is multiplied by Width before the division so integer truncation happens only
        /// once. With span 900 to 6100 and Width 365, unit 1000 gives 100 * 365 / 5200 = 7. A zero
        /// span throws, and the method then returns 0.
        /// </summary>
        private int ConvertIrqToX(UInt64 _irq)
        {
            int x = 0;

            try
            {
                Int64 irqA = Convert.ToInt64(_irq);
                x = Convert.ToInt32((irqA - Convert.ToInt64(m_BeginIrq)) * this.Width / (Convert.ToInt64(m_EndIrq) - Convert.ToInt64(m_BeginIrq)));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return x;
        }

        /// <summary>
        /// This is the inverse of ConvertIrqToX, truncated toward the span start. With the same
        /// span, x = 7 gives 900 + 7 * 5200 / 365 = 999.
        /// </summary>
        private ulong ConvertXToIrq(int _X)
        {
            ulong irq = 0;

            try
            {
                irq = m_BeginIrq + Convert.ToUInt64(Convert.ToUInt64(_X) * (m_EndIrq - m_BeginIrq) / Convert.ToUInt64(this.Width));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return irq;
        }

        private void DrawTimeLine(Graphics _g, Pen _p, Font _f)
        {
            int xBegin;
            int xEnd;
            int x;
            string chStr;
            TimeCode tc = new TimeCode();
            try
            {
                if (m_SortedLogs.Count > 0)
                {
                    // Because of the margin, the first and last logs fall inside the control
                    // rather than on its edges.
                    xBegin = ConvertIrqToX(m_SortedLogs[0].TimeCodePrimary.Value.Units);
                    _g.DrawLine(_p, new Point(xBegin, Height - 25), new Point(xBegin, Height - 5));
                    chStr = RenlaNix.CUtilities.CUtil.DateTimeToDateAndTimeString(m_SortedLogs[0].TimeCodePrimary.Value.ToDateTime());
                    _g.DrawString(chStr, _f, System.Drawing.Brushes.White, new Point(2, 1));
                    if (m_SortedLogs.Count > 1)
                    {
                        xEnd = ConvertIrqToX(m_SortedLogs[m_SortedLogs.Count - 1].TimeCodePrimary.Value.Units);
                        _g.DrawLine(_p, new Point(xEnd, Height - 25), new Point(xEnd, Height - 5));
                        chStr = RenlaNix.CUtilities.CUtil.DateTimeToDateAndTimeString(m_SortedLogs[m_SortedLogs.Count - 1].TimeCodePrimary.Value.ToDateTime());
                        // The last log's label is right-aligned by subtracting its measured width
                        // from the right edge.
                        _g.DrawString(chStr, _f, System.Drawing.Brushes.White, new Point(Width - 2 - Convert.ToInt32(_g.MeasureString(chStr, _f).Width), 1));

                        for (int i = 1; i < 6; i++)
                        {
                            // Five interior ticks split the first-to-last distance into sixths.
                            // For example, xBegin 7 and xEnd 358 put the first tick at 7 + 351 / 6
                            // = 65.
                            x = xBegin + (xEnd - xBegin) * i / 6;
                            _g.DrawLine(_p, new Point(x, Height - 12), new Point(x, Height - 5));

                            // Each label is computed from the tick's pixel position, so it shows a
                            // rounded time rather than the time of any particular log.
                            tc.SetUnits(ConvertXToIrq(x));
                            chStr = tc.ToDateTime().Hour.ToString("00") + ":" + tc.ToDateTime().Minute.ToString("00") + ":" + tc.ToDateTime().Second.ToString("00");
                            _g.DrawString(chStr, _f, System.Drawing.Brushes.White, new Point(x - Convert.ToInt32(_g.MeasureString(chStr, _f).Width) / 2, 14));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Libérer les ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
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
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ToolTip toolTipPM;
    }
}
