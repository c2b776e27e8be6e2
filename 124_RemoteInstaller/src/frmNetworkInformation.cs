/*
 * Shows a modal dialog that edits the local machine number, workgroup and workstation description
 * of one configuration object, chosen as the first non-null of RoutageConfig, IPDriveConfig,
 * IPAPIConfig and RemoteInstallerInfos in that order. The caller sets that object, the workgroup
 * list, the numbers already taken and ReadOnly before showing the form. OnLoad copies the object's
 * values into the controls, and btnSave_Click writes them back into the same instance before
 * closing, so edits land directly in the caller's object. The machine number combo is disabled for
 * the three non-routage kinds.
 */
namespace Remote_Installer
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Collections;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using LorviDor;
    using RemoteProtocol;

    public class frmNetworkInformation : System.Windows.Forms.Form
    {
        #region NumUserItem
        /// <summary>
        /// Wraps a machine number so cbNumUser can bind to it: ValueMember "NumUser" makes
        /// SelectedValue the int, and ToString supplies the displayed text.
        /// </summary>
        private class NumUserItem
        {
            #region attributes
            private int m_NumUser;
            #endregion

            #region accessors
            public int NumUser
            {
                get { return m_NumUser; }
            }
            #endregion
            #region constructor
            public NumUserItem(int _NumUser)
            {
                m_NumUser = _NumUser;
            }
            public override string ToString()
            {
                return NumUser.ToString();
            }
            #endregion
        }
        #endregion

        #region attributes

        /// <summary>
        /// Numbers used by other machines. OnLoad calls Contains on it when RoutageConfig is set,
        /// so it must be assigned first, or the load throws and is only logged.
        /// </summary>
        private List<int> m_lNumUserAlreadyToken;
        private string[] m_AllWorkGroups;
        private RoutageConfig m_RoutageConfig;
        private IPDriveConfig m_IPDriveConfig;
        private IpAPIConfig m_IpApiConfig;
        private RemoteInstallerInfos m_RemoteInstallerInfos;
        /// <summary>
        /// When true, the workgroup and number combos are disabled and save skips them; the
        /// description is still written back for the first three config kinds.
        /// </summary>
        private bool m_ReadOnly;
        /// <summary>
        /// Category passed to every exception log call in this form.
        /// </summary>
        private int m_LogType = 55;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cbNumUser;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private IpdButton btnCancel;
        private IpdButton btnSave;
        private System.Windows.Forms.ComboBox cbWorkGroup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbWorkstationDescription;

        #endregion

        #region accessors
        public List<int> lNumUserAlreadyToken
        {
            set { m_lNumUserAlreadyToken = value; }
        }

        public string[] AllWorkGroups
        {
            get { return m_AllWorkGroups; }
            set { m_AllWorkGroups = value; }
        }

        public RoutageConfig RoutageConfig
        {
            get { return m_RoutageConfig; }
            set { m_RoutageConfig = value; }
        }

        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            set { m_ReadOnly = value; }
        }

        public IPDriveConfig IPDriveConfig
        {
            get { return m_IPDriveConfig; }
            set { m_IPDriveConfig = value; }
        }

        public IpAPIConfig IPAPIConfig
        {
            get { return m_IpApiConfig; }
            set { m_IpApiConfig = value; }
        }

        public RemoteInstallerInfos RemoteInstallerInfos
        {
            get { return m_RemoteInstallerInfos; }
            set { m_RemoteInstallerInfos = value; }
        }
        #endregion

        /// <summary>
        /// Creates a new frmNetworkInformation
        /// </summary>
        public frmNetworkInformation()
        {
            try
            {
                InitializeComponent();
            }
            catch (System.Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad (e);

            try
            {
                string wg = "";
                if (m_RoutageConfig != null)
                {
                    // Offers numbers 1 to 255, dropping those already taken but keeping this
                    // machine's own number. Example: NumUser 3 and taken {2, 3, 5} give 1, 3, 4, 6
                    // … 255.
                    System.Collections.ArrayList UserSource = new System.Collections.ArrayList();
                    for (int i=1; i<256; i++)
                    {
                        if (i==m_RoutageConfig.NumUser || !m_lNumUserAlreadyToken.Contains (i))
                            UserSource.Add(new NumUserItem(i));
                    }
                        
                    cbNumUser.DataSource = UserSource;
                    cbNumUser.ValueMember = "NumUser";

                    wg = m_RoutageConfig.WorkGroup;
                    // SelectedValue is matched against each item's int NumUser, so the config
                    // value is cast to int before the lookup.
                    cbNumUser.SelectedValue = (int)m_RoutageConfig.NumUser;
                    cbNumUser.Enabled = !m_ReadOnly;
                    tbWorkstationDescription.Text = m_RoutageConfig.WorkstationDescription;
                }
                else if (m_IPDriveConfig != null)
                {
                    cbNumUser.Enabled = false;

                    wg = m_IPDriveConfig.WorkGroup;
                    tbWorkstationDescription.Text = m_IPDriveConfig.WorkstationDescription;
                }
                else if (m_IpApiConfig != null)
                {
                    cbNumUser.Enabled = false;

                    wg = m_IpApiConfig.WorkGroup;
                    tbWorkstationDescription.Text = m_IpApiConfig.WorkstationDescription;
                }
                else if (m_RemoteInstallerInfos != null)
                {
                    cbNumUser.Enabled = false;

                    wg = m_RemoteInstallerInfos.WorkGroup;
                    // The description box is disabled here because save never writes a description
                    // back for this kind.
                    tbWorkstationDescription.Enabled = false;
                }

                // The workgroup list is filled only when the current workgroup is non-empty. If
                // the workgroup is not in AllWorkGroups, it is shown as the combo text.
                if (wg.Length > 0)
                {
                    int index = -1;
                    int i = -1;
                    // A null AllWorkGroups adds nothing, so the current workgroup falls through to
                    // the combo text.
                    for (int j=0; m_AllWorkGroups != null && j<m_AllWorkGroups.Length; j++)
                    {
                        // Add returns the new item's index; the comparison is exact and
                        // case-sensitive, and with duplicate names the last match is selected.
                        i = cbWorkGroup.Items.Add(m_AllWorkGroups[j]);
                        if (m_AllWorkGroups[j] == wg)
                            index = i;
                    }

                    if (index >= 0)
                        cbWorkGroup.SelectedIndex = index;
                    else
                        cbWorkGroup.Text = wg;
                }
                // Applies even when the workgroup is empty, so a new one can still be typed.
                cbWorkGroup.Enabled = !m_ReadOnly;
            }
            catch(System.Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }
        
        /// <summary>
        /// Writes the description first regardless of ReadOnly, then, if editable, the workgroup
        /// and number. Any failure is logged and the dialog stays open.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_RoutageConfig != null)
                {
                    m_RoutageConfig.WorkstationDescription = tbWorkstationDescription.Text.Trim();
                }
                else if (m_IPDriveConfig != null)
                {
                    m_IPDriveConfig.WorkstationDescription = tbWorkstationDescription.Text.Trim();
                }
                else if (m_IpApiConfig != null)
                {
                    m_IpApiConfig.WorkstationDescription = tbWorkstationDescription.Text.Trim();
                }

                if (!m_ReadOnly)
                {
                    if (m_RoutageConfig != null)
                    {
                        m_RoutageConfig.WorkGroup = cbWorkGroup.Text;
                        // SelectedValue holds a boxed int, so it is unboxed as int before
                        // narrowing to ushort; every listed value, 1 to 255, fits. A null
                        // selection throws here and lands in the catch.
                        m_RoutageConfig.NumUser = (ushort)(int) cbNumUser.SelectedValue;
                        m_RoutageConfig.WorkstationDescription = tbWorkstationDescription.Text.Trim();
                    }
                    else if (m_IPDriveConfig != null)
                    {
                        m_IPDriveConfig.WorkGroup = cbWorkGroup.Text;
                        m_IPDriveConfig.WorkstationDescription = tbWorkstationDescription.Text.Trim();
                    }
                    else if (m_IpApiConfig != null)
                    {
                        m_IpApiConfig.WorkGroup = cbWorkGroup.Text;
                        m_IpApiConfig.WorkstationDescription = tbWorkstationDescription.Text.Trim();
                    }
                    else if (m_RemoteInstallerInfos != null)
                    {
                        m_RemoteInstallerInfos.WorkGroup = cbWorkGroup.Text;
                    }
                }
                this.Close();
            }
            catch(System.Exception exp)
            {
                // btnSave carries DialogResult.OK, which would close the dialog after the click;
                // resetting it to None keeps the form open so the user can correct the input.
                this.DialogResult = DialogResult.None;
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }
        
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch(System.Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Rejects typed text that matches no listed number. Retry cancels validation so focus
        /// stays in the combo; Cancel restores the configuration's current number.
        /// </summary>
        private void cbNumUser_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                int index = cbNumUser.FindStringExact(cbNumUser.Text);

		        if(index == -1)
                {
                    if (MessageBox.Show ("This Local machine number is not valid. Please choose a listed one.",
                        "Local machine number invalid",
                        MessageBoxButtons.RetryCancel, MessageBoxIcon.Information) == DialogResult.Retry)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        cbNumUser.SelectedValue = (int)m_RoutageConfig.NumUser;
                    }
                }
                else if (cbNumUser.SelectedIndex == -1)
                    cbNumUser.SelectedIndex = index;
            }
            catch(System.Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Releases the designer's component container, then the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. Save is the AcceptButton and Cancel the CancelButton, so Enter and Esc
        /// trigger them; workgroup input is capped at 16 characters and the description at 64.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbNumUser = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCancel = new LorviDor.IpdButton();
            this.btnSave = new LorviDor.IpdButton();
            this.cbWorkGroup = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbWorkstationDescription = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cbNumUser
            // 
            this.cbNumUser.FormattingEnabled = true;
            this.cbNumUser.Location = new System.Drawing.Point(163, 33);
            this.cbNumUser.Name = "cbNumUser";
            this.cbNumUser.Size = new System.Drawing.Size(49, 21);
            this.cbNumUser.TabIndex = 6;
            this.cbNumUser.Validating += new System.ComponentModel.CancelEventHandler(this.cbNumUser_Validating);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(30, 66);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Workgroup";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Local machine number";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(254, 156);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(70, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnCancel.TabIndex = 8;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.AutoCheck = false;
            this.btnSave.AutoPaintButton = true;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSave.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSave.Checked = false;
            this.btnSave.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnSave.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnSave.EnabledColorTo = System.Drawing.Color.White;
            this.btnSave.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColorButton = System.Drawing.Color.Black;
            this.btnSave.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnSave.IndexImageChecked = -1;
            this.btnSave.IndexImageDisable = -1;
            this.btnSave.IndexImageEnable = -1;
            this.btnSave.IndexImageMouseHover = -1;
            this.btnSave.LinkSurroundToAutoCheck = false;
            this.btnSave.Location = new System.Drawing.Point(178, 156);
            this.btnSave.MyImageList = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.NextControlToFocus = null;
            this.btnSave.PreviousControlToFocus = null;
            this.btnSave.RadiusButton = 2F;
            this.btnSave.ResizeSurroundedButton = 4;
            this.btnSave.ShowFocus = true;
            this.btnSave.Size = new System.Drawing.Size(70, 20);
            this.btnSave.SpaceSeparator = false;
            this.btnSave.Surround = false;
            this.btnSave.SurroundAllow = false;
            this.btnSave.SurroundColor = System.Drawing.Color.Empty;
            this.btnSave.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnSave.TabIndex = 8;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "Save";
            this.btnSave.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnSave.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnSave.TextButton = "Save";
            this.btnSave.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cbWorkGroup
            // 
            this.cbWorkGroup.FormattingEnabled = true;
            this.cbWorkGroup.Location = new System.Drawing.Point(163, 66);
            this.cbWorkGroup.Name = "cbWorkGroup";
            this.cbWorkGroup.MaxLength = 16;
            this.cbWorkGroup.Size = new System.Drawing.Size(161, 21);
            this.cbWorkGroup.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Workstation description";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbWorkstationDescription
            // 
            this.tbWorkstationDescription.Location = new System.Drawing.Point(33, 113);
            this.tbWorkstationDescription.MaxLength = 64;
            this.tbWorkstationDescription.Name = "tbWorkstationDescription";
            this.tbWorkstationDescription.Size = new System.Drawing.Size(291, 20);
            this.tbWorkstationDescription.TabIndex = 11;
            // 
            // frmNetworkInformation
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(336, 188);
            this.Controls.Add(this.tbWorkstationDescription);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbWorkGroup);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cbNumUser);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNetworkInformation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Network Information";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
