/*
 * Modal dialog that lets the user pick an audio input filter, an audio record filter and a PAL or
 * NTSC video format from caller-supplied filter lists. The constructor fills the two audio combos
 * with the filters' names, and selectCombos can then preselect all three combos from saved
 * settings. Every combo change re-runs the same check that enables Ok only while all three combos
 * show text. The Ok click maps the chosen names back to Filter objects, records the format,
 * exposes them through the read-only properties and closes the form. Exceptions in each step are
 * logged through Log.AddException instead of being rethrown.
 */
namespace VideoPanel
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using JallaDex;
    using LorviDor;
    using DShowNET;
    using Log.CLog;

    public class AJAAudioSelect : IpdForm
    {
        private Filter m_AudioInputFilter;
        private Filter m_AudioRecordFilter;
        private bool m_IsNtsc;
        private ArrayList m_AJAAudioInputFilter;
        private ArrayList m_AJAAudioRecordFilter;
        private IpdButton btnOk;
        private Label label1;
        private Label label2;
        private ComboBox cboVideoFormat;
        private ComboBox cboAudioInputFilter;
        private Label label3;
        private ComboBox cboAudioRecordFilter;
        /// <summary>
        /// Log category passed to every Log.AddException call in this class.
        /// </summary>
        private int m_LogType;
        private Container components;

        /// <summary>
        /// Null until Ok is clicked.
        /// </summary>
        public Filter AudioInputFilter
        {
            get
            {
                return this.m_AudioInputFilter;
            }
        }

        /// <summary>
        /// Assigned by the Ok click, and null when no record filter's name equals the selected
        /// text.
        /// </summary>
        public Filter AudioRecordFilter
        {
            get
            {
                return this.m_AudioRecordFilter;
            }
        }

        /// <summary>
        /// False until Ok is clicked, and then true only if the format combo's text was exactly the
        /// NTSC item.
        /// </summary>
        public bool IsNtsc
        {
            get
            {
                return this.m_IsNtsc;
            }
        }

        /// <summary>
        /// InitializeComponent must run first because ChangeLanguage writes to the controls it
        /// creates. Items are added in list order with Name as the display text, and Ok starts
        /// disabled until the combo handlers enable it.
        /// </summary>
        public AJAAudioSelect(ArrayList _AJAAudioInputFilter, ArrayList _AJAAudioRecordFilter)
        {
            this.m_LogType = 0x22;
            try
            {
                this.InitializeComponent();
                this.ChangeLanguage();
                this.btnOk.Enabled = false;
                this.m_AJAAudioInputFilter = _AJAAudioInputFilter;
                this.m_AJAAudioRecordFilter = _AJAAudioRecordFilter;
                for (int i = 0; i < _AJAAudioInputFilter.Count; i++)
                {
                    this.cboAudioInputFilter.Items.Add(((Filter) _AJAAudioInputFilter[i]).Name);
                }
                for (int i = 0; i < _AJAAudioRecordFilter.Count; i++)
                {
                    this.cboAudioRecordFilter.Items.Add(((Filter) _AJAAudioRecordFilter[i]).Name);
                }
            }
            catch (Exception exception)
            {
                Log.AddException(this.m_LogType, exception);
            }
        }

        /// <summary>
        /// Replaces the English captions set in InitializeComponent with strings looked up by
        /// resource key.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                base.Text = JallaDex.RsxMgr.GetString("VIDEODISPLAY_AJAAUDIOSELECT_CAPTION");
                this.label1.Text = JallaDex.RsxMgr.GetString("VIDEODISPLAY_AJAAUDIOSELECT_AUDIOINPUT");
                this.label2.Text = JallaDex.RsxMgr.GetString("VIDEODISPLAY_AJAAUDIOSELECT_VIDEOFORMAT");
                this.label3.Text = JallaDex.RsxMgr.GetString("VIDEODISPLAY_AJAAUDIOSELECT_AUDIORECORD");
                this.btnOk.Text = JallaDex.RsxMgr.GetString("OK");
            }
            catch (Exception exception)
            {
                Log.AddException(this.m_LogType, exception);
            }
        }

        /// <summary>
        /// base.Dispose sits outside the try, so it still runs if disposing the components throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            catch (Exception exception)
            {
                Log.AddException(this.m_LogType, exception);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while controls are added to pnlControls and positioned, then
        /// resumed. btnOk carries DialogResult.OK, which the click handler cancels when a selection
        /// is missing.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new IpdButton();
            this.cboAudioInputFilter = new ComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.cboVideoFormat = new ComboBox();
            this.label3 = new Label();
            this.cboAudioRecordFilter = new ComboBox();
            this.pnlControls.SuspendLayout();
            base.SuspendLayout();
            this.pnlControls.Controls.Add(this.label3);
            this.pnlControls.Controls.Add(this.cboAudioRecordFilter);
            this.pnlControls.Controls.Add(this.cboVideoFormat);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.cboAudioInputFilter);
            this.pnlControls.Controls.Add(this.btnOk);
            this.pnlControls.Location = new Point(2, 20);
            this.pnlControls.Size = new Size(0x1d8, 0x7b);
            this.btnOk.AutoCheck = false;
            this.btnOk.AutoPaintButton = true;
            this.btnOk.BackColor = Color.Transparent;
            this.btnOk.ButtonColorFrom = Color.White;
            this.btnOk.ButtonColorTo = Color.Gray;
            this.btnOk.Checked = false;
            this.btnOk.CheckedState = IpdButton.enumCheckState.UNCHECKED;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.FontButton = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnOk.ForeColorButton = Color.Black;
            this.btnOk.ImageAlign = IpdButton.enumImageAlign.BOTTOMCENTER;
            this.btnOk.IndexImageChecked = -1;
            this.btnOk.IndexImageDisable = -1;
            this.btnOk.IndexImageEnable = -1;
            this.btnOk.IndexImageMouseHover = -1;
            this.btnOk.LinkSurroundToAutoCheck = false;
            this.btnOk.Location = new Point(0x195, 0x5e);
            this.btnOk.MyImageList = null;
            this.btnOk.Name = "btnOk";
            this.btnOk.RadiusButton = 2f;
            this.btnOk.ResizeSurroundedButton = 4;
            this.btnOk.ShowFocus = true;
            this.btnOk.Size = new Size(60, 20);
            this.btnOk.SpaceSeparator = false;
            this.btnOk.Surround = false;
            this.btnOk.SurroundAllow = false;
            this.btnOk.SurroundColor = Color.Empty;
            this.btnOk.SurroundType = IpdButton.enumSurroundType.WITH_OUT_O;
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.TextAjust = IpdButton.enumTextAjust.LIGHT;
            this.btnOk.TextAlign = IpdButton.enumTextAlign.BOTTOMCENTER;
            this.btnOk.TextButton = "Ok";
            this.btnOk.TextImageRelation = IpdButton.enumTextImageRelation.BESIDE_EACH_OTHER;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.cboAudioInputFilter.Location = new Point(0x71, 0x27);
            this.cboAudioInputFilter.Name = "cboAudioInputFilter";
            this.cboAudioInputFilter.Size = new Size(0x160, 0x15);
            this.cboAudioInputFilter.TabIndex = 2;
            this.cboAudioInputFilter.SelectedIndexChanged += new EventHandler(this.cboAudioFilter_SelectedIndexChanged);
            this.label1.Location = new Point(12, 0x2a);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x5f, 0x18);
            this.label1.TabIndex = 3;
            this.label1.Text = "Audio Input";
            this.label2.Location = new Point(12, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x68, 0x18);
            this.label2.TabIndex = 4;
            this.label2.Text = "Video Format";
            this.cboVideoFormat.Items.AddRange(new object[] { "PAL - 25.00", "NTSC - 29.97" });
            this.cboVideoFormat.Location = new Point(0x71, 12);
            this.cboVideoFormat.Name = "cboVideoFormat";
            this.cboVideoFormat.Size = new Size(0x160, 0x15);
            this.cboVideoFormat.TabIndex = 5;
            this.cboVideoFormat.SelectedIndexChanged += new EventHandler(this.cboVideoFormat_SelectedIndexChanged);
            this.label3.Location = new Point(12, 0x45);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x5f, 0x18);
            this.label3.TabIndex = 7;
            this.label3.Text = "Audio Record";
            this.cboAudioRecordFilter.Location = new Point(0x71, 0x42);
            this.cboAudioRecordFilter.Name = "cboAudioRecordFilter";
            this.cboAudioRecordFilter.Size = new Size(0x160, 0x15);
            this.cboAudioRecordFilter.TabIndex = 6;
            this.cboAudioRecordFilter.SelectedIndexChanged += new EventHandler(this.cboAudioRecordFilter_SelectedIndexChanged);
            this.AutoScaleBaseSize = new Size(5, 13);
            base.ClientSize = new Size(0x1dd, 0x92);
            base.ControlBox = false;
            base.Name = "AJAAudioSelect";
            base.ShowInTaskbar = false;
            this.Text = "AJAAudioSelect";
            base.TopMost = true;
            this.pnlControls.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Ok is enabled from the combos' Text, so text that matches no item can leave
                // SelectedItem null while the button is active.
                if ((this.cboAudioInputFilter.SelectedItem == null) || (this.cboAudioRecordFilter.SelectedItem == null))
                {
                    base.DialogResult = DialogResult.None;
                    return;
                }
                // Reset first so a failed search yields null rather than a filter from an earlier
                // click.
                this.m_AudioInputFilter = null;
                for (int i = 0; i < this.m_AJAAudioInputFilter.Count; i++)
                {
                    // Matching is by display name, so the first filter whose name equals the
                    // selected text wins; duplicate names make later entries unreachable. If
                    // nothing is selected, the click is ignored, leaving the dialog open.
                    if (((Filter) this.m_AJAAudioInputFilter[i]).Name == this.cboAudioInputFilter.SelectedItem.ToString())
                    {
                        this.m_AudioInputFilter = (Filter) this.m_AJAAudioInputFilter[i];
                        break;
                    }
                }
                this.m_AudioRecordFilter = null;
                for (int i = 0; i < this.m_AJAAudioRecordFilter.Count; i++)
                {
                    if (((Filter) this.m_AJAAudioRecordFilter[i]).Name == this.cboAudioRecordFilter.SelectedItem.ToString())
                    {
                        this.m_AudioRecordFilter = (Filter) this.m_AJAAudioRecordFilter[i];
                        break;
                    }
                }
                // Any text other than the exact NTSC item, PAL included, leaves this false.
                this.m_IsNtsc = false;
                if (this.cboVideoFormat.Text == "NTSC - 29.97")
                {
                    this.m_IsNtsc = true;
                }
                base.Close();
            }
            catch (Exception exception)
            {
                Log.AddException(this.m_LogType, exception);
            }
        }

        /// <summary>
        /// The three SelectedIndexChanged handlers apply the same rule. For example, choosing only
        /// a video format leaves both audio combos empty, so Ok stays disabled.
        /// </summary>
        private void cboVideoFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (((this.cboAudioInputFilter.Text != "") && (this.cboAudioRecordFilter.Text != "")) && (this.cboVideoFormat.Text != ""))
                {
                    this.btnOk.Enabled = true;
                }
                else
                {
                    this.btnOk.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                Log.AddException(this.m_LogType, exception);
            }
        }

        private void cboAudioFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (((this.cboAudioInputFilter.Text != "") && (this.cboAudioRecordFilter.Text != "")) && (this.cboVideoFormat.Text != ""))
                {
                    this.btnOk.Enabled = true;
                }
                else
                {
                    this.btnOk.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                Log.AddException(this.m_LogType, exception);
            }
        }

        private void cboAudioRecordFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (((this.cboAudioInputFilter.Text != "") && (this.cboAudioRecordFilter.Text != "")) && (this.cboVideoFormat.Text != ""))
                {
                    this.btnOk.Enabled = true;
                }
                else
                {
                    this.btnOk.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                Log.AddException(this.m_LogType, exception);
            }
        }

        /// <summary>
        /// Call after construction, since it needs the combos already filled. Setting Text selects
        /// an item only when the string matches that item's text, and that selection fires the
        /// handlers that update Ok. A null vdSettings leaves the combos unchanged.
        /// </summary>
        public void selectCombos(VideoDisplaySettings vdSettings)
        {
            try
            {
                if (vdSettings != null)
                {
                    this.cboVideoFormat.Text = vdSettings.VideoFormat;
                    this.cboAudioInputFilter.Text = vdSettings.AudioInput;
                    this.cboAudioRecordFilter.Text = vdSettings.AudioRecord;
                }
            }
            catch (Exception exception)
            {
                Log.AddException(this.m_LogType, exception);
            }
        }
    }
}
