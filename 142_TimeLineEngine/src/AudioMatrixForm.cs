/*
 * A dialog edits an audio swap/mute matrix, a swap mix duration and two options for applying them
 * between marks. Each constructor fills the AudioMatrix control from one of three places: the
 * static per-track cache, default values, or a raw tag parameter buffer. Each then calls
 * chkApply_CheckedChanged to set which controls are enabled. When the dialog closes with OK,
 * FormClosing checks the duration and writes the matrix back into the cache, and it cancels the
 * close if the duration is invalid. The cache is static, so its values outlive each dialog until
 * ResetParam replaces it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Log;
using IpdDataObject;
using RenlaNix;

namespace TimeLine_Engine
{
    public class AudioMatrixForm : LorviDor.IpdForm
    {
        /// <summary>
        /// Bytes 16 and 17 of a tag parameter buffer hold the swap mix duration, so BuildTagParams
        /// writes matrix bytes only at indexes 0 to 15.
        /// </summary>
        public const int SWAPMIXDURBYTE0 = 16;
        public const int SWAPMIXDURBYTE1 = 17;
        /// <summary>
        /// One cache entry per track: the matrix bytes and the duration that were last accepted for
        /// it.
        /// </summary>
        public class OldValueStruct
        {
            public List<byte> param;
            public int swapMixDuration;
        }

        
        /// <summary>
        /// Set to -1 by the raw-buffer constructor, and then FormClosing stores nothing in the
        /// cache.
        /// </summary>
        int m_Track;
        /// <summary>
        /// Shared by every instance and keyed by track number; FormClosing adds and updates
        /// entries, and the track constructors read them.
        /// </summary>
        static Dictionary<int, OldValueStruct> s_OldValues = new Dictionary<int, OldValueStruct>();

        /// <summary>
        /// These two flags select which transition case disables numDur in chkApply_CheckedChanged.
        /// </summary>
        bool m_TransDefinedAtInOut;
        bool m_TransDefinedAtNL;

        private System.ComponentModel.IContainer components = null;
        private AudioMatrix audioMatrix1;
        private GroupBox groupBox1;
        private LorviDor.IpdButton btnApply;
        private LorviDor.IpdButton btnCancel;
        private Panel panel1;
        private NumericUpDown numDur;
        private Label label2;
        private Label label1;
        private CheckBox chkOvw;
        private CheckBox chkApply;

        public static void ResetParam()
        {
            s_OldValues = new Dictionary<int, OldValueStruct>();
        }

        public static void ResetParam(Dictionary<int, OldValueStruct> _param)
        {
            // The caller's dictionary becomes the cache itself, so later edits show up in both;
            // the constructors treat a null cache as having no entries.
            s_OldValues = _param;
        }

        public byte[] Matrix
        {
            get
            {
                return audioMatrix1.Matrix;
            }
        }

        public bool BetweenMarks
        {
            get
            {
                return chkApply.Checked;
            }
        }

        public bool Overwrite
        {
            get
            {
                return chkOvw.Checked;
            }
        }

        public int SwapMixDuration
        {
            get
            {
                return (int)numDur.Value;
            }
        }

        /// <summary>
        /// Category value passed with every exception this form logs.
        /// </summary>
        int m_LogType = 22;

        public AudioMatrixForm()
        {
            InitializeComponent();
            RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
        }

        /// <summary>
        /// A cached matrix is reused only if its length equals _outputs: a cached 8-byte matrix
        /// opened with _outputs 6 falls back to defaults. A cached duration is restored only for
        /// non-global tags, and with no cache entry the duration is 0.
        /// </summary>
        public AudioMatrixForm(int _track, int _sources, int _outputs, int _offset, bool _global, bool _marksDefined, bool _transDefinedAtInOut, bool _transDefinedAtNL)
        {
            InitializeComponent();
            RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            ChangeLanguage();
            m_Track = _track;
            if (s_OldValues != null && s_OldValues.ContainsKey(_track))
            {
                byte[] matrix = s_OldValues[_track].param.ToArray();
                if (matrix.Length == _outputs)
                {
                    audioMatrix1.Init(matrix, _sources, _outputs, _offset);
                }
                else
                {
                    // default parameter
                    audioMatrix1.Init(_sources, _outputs, _offset);
                }
                if (!_global)
                    numDur.Value = s_OldValues[_track].swapMixDuration;
            }
            else
            {
                audioMatrix1.Init(_sources, _outputs, _offset);
                numDur.Value = 0;
            }
            chkOvw.Checked = false;
            // Hiding the panel hides the duration and both checkboxes, and it also chooses which
            // branch FormClosing takes.
            panel1.Visible = !_global;
            chkApply.Enabled = _marksDefined;
            // chkApply starts checked exactly when marks are defined.
            chkApply.Checked = chkApply.Enabled;
            chkOvw.Enabled = _marksDefined;
            m_TransDefinedAtInOut = _transDefinedAtInOut;
            m_TransDefinedAtNL = _transDefinedAtNL;
        
            // Setting Checked raises CheckedChanged only when the value changes, so the handler is
            // called directly to set the enabled states in every case.
            chkApply_CheckedChanged(chkApply, null);
        }

        /// <summary>
        /// Same as the constructor above, except that one transition flag is used for both the
        /// in/out case and the NL case.
        /// </summary>
        public AudioMatrixForm(int _track, int _sources, int _outputs, int _offset, bool _global, bool _marksDefined, bool _transDefined)
        {
            InitializeComponent();
            RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            ChangeLanguage();
            m_Track = _track;
            if (s_OldValues != null && s_OldValues.ContainsKey(_track))
            {
                byte[] matrix = s_OldValues[_track].param.ToArray();
                if (matrix.Length == _outputs)
                {
                    audioMatrix1.Init(matrix, _sources, _outputs, _offset);
                }
                else
                {
                    // default parameter
                    audioMatrix1.Init(_sources, _outputs, _offset);
                }
                if (!_global)
                    numDur.Value = s_OldValues[_track].swapMixDuration;
            }
            else
            {
                audioMatrix1.Init(_sources, _outputs, _offset);
                numDur.Value = 0;
            }
            chkOvw.Checked = false;
            panel1.Visible = !_global;
            chkApply.Enabled = _marksDefined;
            chkApply.Checked = chkApply.Enabled;
            chkOvw.Enabled = _marksDefined;
            m_TransDefinedAtInOut = _transDefined;
            m_TransDefinedAtNL = _transDefined;
            chkApply_CheckedChanged(chkApply, null);
        }

        /// <summary>
        /// The matrix is read from _outputs bytes of _param starting at _offset: _offset 4 with
        /// _outputs 8 copies bytes 4 to 11. _param must also reach byte 17, or Array.Copy or the
        /// indexing throws.
        /// </summary>
        public AudioMatrixForm(byte[] _param, int _sources, int _outputs, int _offset, bool _global, bool _marksDefined, bool _transDefined)
        {
            InitializeComponent();

            // Set the label language
            RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            ChangeLanguage();

            m_Track = -1;

            byte[] matrix = new byte[_outputs];

            Array.Copy(_param, _offset, matrix, 0, _outputs);

            audioMatrix1.Init(matrix, _sources, _outputs, _offset);

            // The duration stored by BuildTagParams is read back from the same two bytes.
            int dur = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[] {
                _param[SWAPMIXDURBYTE0],
                _param[SWAPMIXDURBYTE1]});

            numDur.Value = dur;

            panel1.Visible = !_global;
            chkOvw.Checked = false;
            chkApply.Enabled = _marksDefined;
            chkApply.Checked = chkApply.Enabled;
            chkOvw.Enabled = _marksDefined;
            m_TransDefinedAtInOut = _transDefined;
            m_TransDefinedAtNL = _transDefined;
            chkApply_CheckedChanged(chkApply, null);
        }

        /// <summary>
        /// For each index i from 0 to 15 the buffer takes Matrix[i - Offset] when i lies in
        /// [Offset, Offset + Length) and 0 otherwise. With Offset 2 and 4 matrix bytes, buf[2..5]
        /// holds the matrix and the rest stay 0, and matrix bytes that would land at 16 or beyond
        /// are dropped. Bytes after 17 keep their zero value from allocation. On an exception it
        /// logs and returns null.
        /// </summary>
        public byte[] BuildTagParams()
        {
            try
            {
                byte[] buf = new byte[(int)TimelineTag.TAG_MAX_PARAM_SIZE];

                int i = 0;

                for (i = 0; i < SWAPMIXDURBYTE0; i++)
                {
                    if (i >= audioMatrix1.Offset && i < audioMatrix1.Offset + audioMatrix1.Matrix.Length)
                    {
                        buf[i] = audioMatrix1.Matrix[i - audioMatrix1.Offset];
                    }
                    else
                    {
                        buf[i] = 0;
                    }
                }

                // The duration is narrowed to 16 bits and placed at the two fixed duration
                // indexes.
                byte[] durB = RenlaNix.CConvert.Converter.UInt16ToByteArray((UInt16)SwapMixDuration);

                buf[SWAPMIXDURBYTE0] = durB[0];
                buf[SWAPMIXDURBYTE1] = durB[1];

                return buf;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

            return null;
        }

        /// <summary>
        /// Apply closes the dialog through its DialogResult of OK, and all saving happens in
        /// FormClosing.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
        }

        private void chkApply_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // A null or non-CheckBox sender counts as unchecked.
                bool chk = sender is CheckBox ? ((CheckBox)sender).Checked : false;

                // Overwrite only makes sense between marks. numDur stays enabled unless a
                // transition exists for the chosen range: between marks with a transition at
                // in/out disables it, and so does not between marks with a transition at NL.
                chkOvw.Enabled = chk;

                // If use between marks
                numDur.Enabled = (chk && !m_TransDefinedAtInOut) || (!chk && !m_TransDefinedAtNL);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Only an OK result is handled here; a cancel closes without touching the cache.
        /// </summary>
        private void AudioMatrixForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (DialogResult == DialogResult.OK)
                {
                    if (panel1.Visible)
                    {
                        // NumericUpDown steps by 1 by default, so odd values can be entered; only
                        // 0, 2, 4 and so on pass.
                        if ( numDur.Value >= 0 && numDur.Value % 2 == 0)
                        {
                            // Raw-buffer dialogs have no track, so nothing is cached for them.
                            if (m_Track != -1)
                            {
                                List<byte> matrix = new List<byte>();

                                for (int i = 0; i < audioMatrix1.Matrix.Length; i++)
                                {
                                    matrix.Add(audioMatrix1.Matrix[i]);
                                }

                                // Creates the entry on first use so the two assignments below have
                                // an object to write into.
                                if (s_OldValues != null && !s_OldValues.ContainsKey(m_Track))
                                    s_OldValues[m_Track] = new OldValueStruct();
                                    
                                s_OldValues[m_Track].param = matrix;
                                s_OldValues[m_Track].swapMixDuration = (int)numDur.Value;
                            }
                        }
                        else
                        {
                            // Setting Cancel keeps the dialog open after the error, and the value
                            // is selected so it can be retyped.
                            e.Cancel = true;
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_INVALIDSWAPDURATION"), JallaDex.JallaDex.RessourceManager.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            numDur.Focus();
                            numDur.Select(0, numDur.Value.ToString().Length);
                        }
                    }
                    // Not on global tag, 
                    else if (m_Track != -1)
                    {
                        // On a global tag the panel is hidden, so the matrix is cached with its
                        // duration forced to 0.
                        List<byte> matrix = new List<byte>();

                        for (int i = 0; i < audioMatrix1.Matrix.Length; i++)
                        {
                            matrix.Add(audioMatrix1.Matrix[i]);
                        }

                        if (!s_OldValues.ContainsKey(m_Track) || s_OldValues[m_Track] == null)
                            s_OldValues[m_Track] = new OldValueStruct();
                        s_OldValues[m_Track].param = matrix;
                        s_OldValues[m_Track].swapMixDuration = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Replaces the designer's text with localized resource strings; the three parameterized
        /// constructors call it after InitializeComponent so it wins, and the parameterless one
        /// does not call it.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                groupBox1.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_AUDIOMATRIXFORM_SWAPMATRIX");
                label2.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_AUDIOMATRIXFORM_EVENVALUE");
                label1.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_AUDIOMATRIXFORM_SWAPDUR");
                chkOvw.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_AUDIOMATRIXFORM_OVWEXISTING");
                chkApply.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_AUDIOMATRIXFORM_APPLYBTW");
                btnApply.Text = JallaDex.JallaDex.RessourceManager.GetString("APPLY");
                this.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_AUDIOMATRIXFORM_SWAPCONF");
                btnCancel.Text = JallaDex.JallaDex.RessourceManager.GetString("CANCEL");
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }    
        }

        /// <summary>
        /// Disposes the designer container along with the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. btnApply and btnCancel carry the OK and Cancel results that FormClosing
        /// reads, and they serve as AcceptButton and CancelButton for Enter and Escape. pnlControls
        /// comes from the base form, and chkApply's CheckedChanged handler is wired here, before
        /// any constructor sets Checked.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            audioMatrix1 = new AudioMatrix();
            panel1 = new Panel();
            numDur = new NumericUpDown();
            label2 = new Label();
            label1 = new Label();
            chkOvw = new CheckBox();
            chkApply = new CheckBox();
            btnApply = new LorviDor.IpdButton();
            btnCancel = new LorviDor.IpdButton();
            pnlControls.SuspendLayout();
            groupBox1.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numDur).BeginInit();
            SuspendLayout();
            // 
            // pnlControls
            // 
            pnlControls.Controls.Add(btnCancel);
            pnlControls.Controls.Add(btnApply);
            pnlControls.Controls.Add(groupBox1);
            pnlControls.Location = new Point(2, 20);
            pnlControls.Size = new Size(359, 388);
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.Controls.Add(audioMatrix1);
            groupBox1.Controls.Add(panel1);
            groupBox1.Location = new Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(340, 332);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Swap / mute matrix";
            // 
            // audioMatrix1
            // 
            audioMatrix1.Dock = DockStyle.Fill;
            audioMatrix1.Location = new Point(3, 16);
            audioMatrix1.Name = "audioMatrix1";
            audioMatrix1.Size = new Size(334, 227);
            audioMatrix1.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.Controls.Add(numDur);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(chkOvw);
            panel1.Controls.Add(chkApply);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(3, 243);
            panel1.Name = "panel1";
            panel1.Size = new Size(334, 86);
            panel1.TabIndex = 1;
            // 
            // numDur
            // 
            numDur.Location = new Point(132, 53);
            numDur.Name = "numDur";
            numDur.Size = new Size(49, 20);
            numDur.TabIndex = 2;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(187, 60);
            label2.Name = "label2";
            label2.Size = new Size(66, 13);
            label2.TabIndex = 1;
            label2.Text = "(even value)";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(33, 60);
            label1.Name = "label1";
            label1.Size = new Size(93, 13);
            label1.TabIndex = 1;
            label1.Text = "Swap mix duration";
            // 
            // chkOvw
            // 
            chkOvw.AutoSize = true;
            chkOvw.Location = new Point(57, 29);
            chkOvw.Name = "chkOvw";
            chkOvw.Size = new Size(165, 17);
            chkOvw.TabIndex = 0;
            chkOvw.Text = "Overwrite existing swap/mute";
            chkOvw.UseVisualStyleBackColor = true;
            // 
            // chkApply
            // 
            chkApply.AutoSize = true;
            chkApply.Location = new Point(36, 6);
            chkApply.Name = "chkApply";
            chkApply.Size = new Size(198, 17);
            chkApply.TabIndex = 0;
            chkApply.Text = "Apply between mark in and mark out";
            chkApply.UseVisualStyleBackColor = true;
            chkApply.CheckedChanged += new EventHandler(chkApply_CheckedChanged);
            // 
            // btnApply
            // 
            btnApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnApply.AutoCheck = false;
            btnApply.AutoPaintButton = true;
            btnApply.BackColor = Color.Transparent;
            btnApply.ButtonColorFrom = Color.White;
            btnApply.ButtonColorTo = Color.Gray;
            btnApply.Checked = false;
            btnApply.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            btnApply.DialogResult = DialogResult.OK;
            btnApply.FontButton = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnApply.ForeColorButton = Color.Black;
            btnApply.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            btnApply.IndexImageChecked = -1;
            btnApply.IndexImageDisable = -1;
            btnApply.IndexImageEnable = -1;
            btnApply.IndexImageMouseHover = -1;
            btnApply.LinkSurroundToAutoCheck = false;
            btnApply.Location = new Point(104, 350);
            btnApply.MyImageList = null;
            btnApply.Name = "btnApply";
            btnApply.NextControlToFocus = null;
            btnApply.PreviousControlToFocus = null;
            btnApply.RadiusButton = 2F;
            btnApply.ResizeSurroundedButton = 4;
            btnApply.ShowFocus = true;
            btnApply.Size = new Size(72, 28);
            btnApply.SpaceSeparator = false;
            btnApply.Surround = false;
            btnApply.SurroundAllow = false;
            btnApply.SurroundColor = Color.Empty;
            btnApply.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            btnApply.TabIndex = 0;
            btnApply.TabStop = false;
            btnApply.Text = "Apply";
            btnApply.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            btnApply.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            btnApply.TextButton = "Apply";
            btnApply.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            btnApply.Click += new EventHandler(btnApply_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnCancel.AutoCheck = false;
            btnCancel.AutoPaintButton = true;
            btnCancel.BackColor = Color.Transparent;
            btnCancel.ButtonColorFrom = Color.White;
            btnCancel.ButtonColorTo = Color.Gray;
            btnCancel.Checked = false;
            btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.FontButton = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnCancel.ForeColorButton = Color.Black;
            btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            btnCancel.IndexImageChecked = -1;
            btnCancel.IndexImageDisable = -1;
            btnCancel.IndexImageEnable = -1;
            btnCancel.IndexImageMouseHover = -1;
            btnCancel.LinkSurroundToAutoCheck = false;
            btnCancel.Location = new Point(182, 350);
            btnCancel.MyImageList = null;
            btnCancel.Name = "btnCancel";
            btnCancel.NextControlToFocus = null;
            btnCancel.PreviousControlToFocus = null;
            btnCancel.RadiusButton = 2F;
            btnCancel.ResizeSurroundedButton = 4;
            btnCancel.ShowFocus = true;
            btnCancel.Size = new Size(72, 28);
            btnCancel.SpaceSeparator = false;
            btnCancel.Surround = false;
            btnCancel.SurroundAllow = false;
            btnCancel.SurroundColor = Color.Empty;
            btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            btnCancel.TabIndex = 0;
            btnCancel.TabStop = false;
            btnCancel.Text = "Cancel";
            btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            btnCancel.TextButton = "Cancel";
            btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // AudioMatrixForm
            // 
            AcceptButton = btnApply;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlDarkDark;
            CancelButton = btnCancel;
            ClientSize = new Size(364, 411);
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AudioMatrixForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Swap / mute configuration";
            FormClosing += new FormClosingEventHandler(AudioMatrixForm_FormClosing);
            pnlControls.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numDur).EndInit();
            ResumeLayout(false);
        }

    }
}
