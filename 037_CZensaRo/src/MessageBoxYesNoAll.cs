/*
 * Shows a modal four-choice dialog (Yes, Yes to all, No, No to all) for a message held in a
 * YesNoAllMessageInfo, and writes the chosen answer back into that same holder as an int code. The
 * constructors build the controls, set the caption and icon, then call InitControls, which fills
 * the text, applies colors and captions, and places the form near the active window through
 * ScreenManager. Show opens the dialog modally unless StaticMatrixFunction.matrix exists but is
 * not initialized. The value ShowDialog returns does not tell the four choices apart, so the
 * choice is read from MessageInfo.DialogResult.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using LorviDor;
using RenlaNix;
using static RenlaNix.TorvoLinSystemColors;
using ScreenManager;

namespace TORVOLINMessageBox
{
	public class MessageBoxYesNoAll : IpdForm
	{
        #region Attributs

        #region Attributs Privates

        // Needed for message box positioning
        [DllImport("user32.dll", ExactSpelling=true, CharSet=CharSet.Auto)]
        public static extern IntPtr GetActiveWindow();

        /// <summary>
        /// Win32 fills the placement only if the length field has first been set to the structure's
        /// byte size.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool GetWindowPlacement(IntPtr hWnd, 
            ref WindowPlacement wndP);

        /// <summary>
        /// Win32 writes a RECT (left, top, right, bottom) into the Rectangle's four ints, so
        /// afterwards Width holds right and Height holds bottom.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling=true, CharSet=CharSet.Auto)]
        public static extern bool GetWindowRect(IntPtr hWnd, ref Rectangle arect);

        /// <summary>
        /// Explicit 4-byte offsets give the same layout as a native RECT.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct Rect
        {
            [FieldOffset(0)] public int left;
            [FieldOffset(4)] public int top;
            [FieldOffset(8)] public int right;
            [FieldOffset(12)] public int bottom;
        }
        
        /// <summary>
        /// Sequential fields in the same order as the native WINDOWPLACEMENT.
        /// </summary>
        private struct WindowPlacement
        {
            public int length;
            public int flags;
            public int showCmd;
            public Point ptMinPosition;
            public Point ptMaxPosition;
            public Rect rcNormalPosition;
        }

        /// <summary>
        /// The holder the caller passes in, kept by reference: the button handlers write the choice
        /// into it, so the caller sees the answer through its own reference.
        /// </summary>
        private YesNoAllMessageInfo m_MessageInfo;

        #endregion

        #region Attributs Protégés

        #endregion

        #region Attributs Publics

        #endregion

        #endregion

        #region Constructeurs

        #endregion

        #region Propriétés

        public YesNoAllMessageInfo MessageInfo
        {
            get
            {
                return m_MessageInfo;
            }
            set
            {
                m_MessageInfo = value;
            }
        }

        #endregion













        #region Méthodes

        #region Méthodes Privées

        #endregion

        #region Méthodes Protégées

        #endregion

        #region Méthodes Publiques

        #endregion

        #endregion

		private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.PictureBox pbIcon;
		private IpdButton btnYes;
		private IpdButton btnYesToAll;
		private IpdButton btnNo;
		private IpdButton btnNoToAll;
		private System.ComponentModel.Container components = null;


		public MessageBoxYesNoAll(YesNoAllMessageInfo _YesNoAllMessageInfo, 
			string _caption, System.Drawing.Image _icon)
		{
			InitializeComponent();
			m_MessageInfo=_YesNoAllMessageInfo;
			this.Text=_caption;

			// A null icon falls back to the system exclamation icon.
			if (_icon == null)
				pbIcon.Image = SystemIcons.Exclamation.ToBitmap();
			else
				pbIcon.Image = _icon;
			InitControls();
		}

		public MessageBoxYesNoAll(YesNoAllMessageInfo _YesNoAllMessageInfo, 
			string _caption)
		{
			InitializeComponent();
			m_MessageInfo=_YesNoAllMessageInfo;
			this.Text=_caption;
			pbIcon.Image = SystemIcons.Exclamation.ToBitmap();
			InitControls();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Reassigns the same English captions that InitializeComponent already set; any error is
		/// ignored.
		/// </summary>
		public void ChangeLanguage()
		{
			try
			{
				btnYes.Text="Yes";
				btnYesToAll.Text="Yes to all";
				btnNoToAll.Text="No to all";
				btnNo.Text="No";
			}
			catch
			{}
		}

		/// <summary>
		/// Applies the shared color scheme to the form; any error is ignored.
		/// </summary>
		public void ChangeColors()
		{
			try
			{
				TorvoLinSystemColor.InitializeColor(this);
			}
			catch
			{}
		}

		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.pbIcon = new System.Windows.Forms.PictureBox();
			this.btnYes = new LorviDor.IpdButton();
			this.btnYesToAll = new LorviDor.IpdButton();
			this.btnNo = new LorviDor.IpdButton();
			this.btnNoToAll = new LorviDor.IpdButton();

			((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
			this.SuspendLayout();

			// 
			// pnlControls
			// 
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(531, 165);
			// 
			// lblMessage
			// 
			this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f,  System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(104, 8);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(424, 120);
			this.lblMessage.TabIndex = 0;
			this.lblMessage.Text = "label1";
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pbIcon
			// 
			this.pbIcon.Location = new System.Drawing.Point(32, 56);
			this.pbIcon.Name = "pbIcon";
			this.pbIcon.Size = new System.Drawing.Size(32, 32);
			this.pbIcon.TabIndex = 6;
			this.pbIcon.TabStop = false;
			// 
			// btnYes
			// 
			this.btnYes.AutoCheck = false;
			this.btnYes.AutoPaintButton = true;
			this.btnYes.BackColor = System.Drawing.Color.Transparent;
			this.btnYes.ButtonColorFrom = System.Drawing.Color.White;
			this.btnYes.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnYes.Checked = false;
			this.btnYes.CheckedState = LorviDor.IpdButton.enumCheckState.StateOff;
			this.btnYes.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnYes.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnYes.ForeColorButton = System.Drawing.Color.Black;
			this.btnYes.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
			this.btnYes.IndexImageChecked = -1;
			this.btnYes.IndexImageDisable = -1;
			this.btnYes.IndexImageEnable = -1;
			this.btnYes.IndexImageMouseHover = -1;
			this.btnYes.LinkSurroundToAutoCheck = false;
			this.btnYes.Location = new System.Drawing.Point(252, 140);
			this.btnYes.MyImageList = null;
			this.btnYes.Name = "btnYes";
			this.btnYes.RadiusButton = 2f;
			this.btnYes.ResizeSurroundedButton = 4;
			this.btnYes.ShowFocus = true;
			this.btnYes.Size = new System.Drawing.Size(60, 20);
			this.btnYes.SpaceSeparator = false;
			this.btnYes.Surround = false;
			this.btnYes.SurroundAllow = false;
			this.btnYes.SurroundColor = System.Drawing.Color.Empty;
			this.btnYes.SurroundType = LorviDor.IpdButton.enumSurroundType.RecFlat;
			this.btnYes.TabIndex = 7;
			this.btnYes.Text = "Yes";
			this.btnYes.TextAjust = LorviDor.IpdButton.enumTextAjust.Tout;
			this.btnYes.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
			this.btnYes.TextButton = "Yes";
			this.btnYes.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
			this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
			// 
			// btnYesToAll
			// 
			this.btnYesToAll.AutoCheck = false;
			this.btnYesToAll.AutoPaintButton = true;
			this.btnYesToAll.BackColor = System.Drawing.Color.Transparent;
			this.btnYesToAll.ButtonColorFrom = System.Drawing.Color.White;
			this.btnYesToAll.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnYesToAll.Checked = false;
			this.btnYesToAll.CheckedState = LorviDor.IpdButton.enumCheckState.StateOff;
			this.btnYesToAll.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnYesToAll.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnYesToAll.ForeColorButton = System.Drawing.Color.Black;
			this.btnYesToAll.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
			this.btnYesToAll.IndexImageChecked = -1;
			this.btnYesToAll.IndexImageDisable = -1;
			this.btnYesToAll.IndexImageEnable = -1;
			this.btnYesToAll.IndexImageMouseHover = -1;
			this.btnYesToAll.LinkSurroundToAutoCheck = false;
			this.btnYesToAll.Location = new System.Drawing.Point(318, 140);
			this.btnYesToAll.MyImageList = null;
			this.btnYesToAll.Name = "btnYesToAll";
			this.btnYesToAll.RadiusButton = 2f;
			this.btnYesToAll.ResizeSurroundedButton = 4;
			this.btnYesToAll.ShowFocus = true;
			this.btnYesToAll.Size = new System.Drawing.Size(60, 20);
			this.btnYesToAll.SpaceSeparator = false;
			this.btnYesToAll.Surround = false;
			this.btnYesToAll.SurroundAllow = false;
			this.btnYesToAll.SurroundColor = System.Drawing.Color.Empty;
			this.btnYesToAll.SurroundType = LorviDor.IpdButton.enumSurroundType.RecFlat;
			this.btnYesToAll.TabIndex = 8;
			this.btnYesToAll.Text = "Yes to all";
			this.btnYesToAll.TextAjust = LorviDor.IpdButton.enumTextAjust.Tout;
			this.btnYesToAll.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
			this.btnYesToAll.TextButton = "Yes to all";
			this.btnYesToAll.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
			this.btnYesToAll.Click += new System.EventHandler(this.btnYesToAll_Click);
			// 
			// btnNo
			// 
			this.btnNo.AutoCheck = false;
			this.btnNo.AutoPaintButton = true;
			this.btnNo.BackColor = System.Drawing.Color.Transparent;
			this.btnNo.ButtonColorFrom = System.Drawing.Color.White;
			this.btnNo.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnNo.Checked = false;
			this.btnNo.CheckedState = LorviDor.IpdButton.enumCheckState.StateOff;
			this.btnNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnNo.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnNo.ForeColorButton = System.Drawing.Color.Black;
			this.btnNo.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
			this.btnNo.IndexImageChecked = -1;
			this.btnNo.IndexImageDisable = -1;
			this.btnNo.IndexImageEnable = -1;
			this.btnNo.IndexImageMouseHover = -1;
			this.btnNo.LinkSurroundToAutoCheck = false;
			this.btnNo.Location = new System.Drawing.Point(384, 140);
			this.btnNo.MyImageList = null;
			this.btnNo.Name = "btnNo";
			this.btnNo.RadiusButton = 2f;
			this.btnNo.ResizeSurroundedButton = 4;
			this.btnNo.ShowFocus = true;
			this.btnNo.Size = new System.Drawing.Size(60, 20);
			this.btnNo.SpaceSeparator = false;
			this.btnNo.Surround = false;
			this.btnNo.SurroundAllow = false;
			this.btnNo.SurroundColor = System.Drawing.Color.Empty;
			this.btnNo.SurroundType = LorviDor.IpdButton.enumSurroundType.RecFlat;
			this.btnNo.TabIndex = 9;
			this.btnNo.Text = "No";
			this.btnNo.TextAjust = LorviDor.IpdButton.enumTextAjust.Tout;
			this.btnNo.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
			this.btnNo.TextButton = "No";
			this.btnNo.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
			this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
			// 
			// btnNoToAll
			// 
			this.btnNoToAll.AutoCheck = false;
			this.btnNoToAll.AutoPaintButton = true;
			this.btnNoToAll.BackColor = System.Drawing.Color.Transparent;
			this.btnNoToAll.ButtonColorFrom = System.Drawing.Color.White;
			this.btnNoToAll.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnNoToAll.Checked = false;
			this.btnNoToAll.CheckedState = LorviDor.IpdButton.enumCheckState.StateOff;
			this.btnNoToAll.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnNoToAll.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnNoToAll.ForeColorButton = System.Drawing.Color.Black;
			this.btnNoToAll.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
			this.btnNoToAll.IndexImageChecked = -1;
			this.btnNoToAll.IndexImageDisable = -1;
			this.btnNoToAll.IndexImageEnable = -1;
			this.btnNoToAll.IndexImageMouseHover = -1;
			this.btnNoToAll.LinkSurroundToAutoCheck = false;
			this.btnNoToAll.Location = new System.Drawing.Point(450, 140);
			this.btnNoToAll.MyImageList = null;
			this.btnNoToAll.Name = "btnNoToAll";
			this.btnNoToAll.RadiusButton = 2f;
			this.btnNoToAll.ResizeSurroundedButton = 4;
			this.btnNoToAll.ShowFocus = true;
			this.btnNoToAll.Size = new System.Drawing.Size(60, 20);
			this.btnNoToAll.SpaceSeparator = false;
			this.btnNoToAll.Surround = false;
			this.btnNoToAll.SurroundAllow = false;
			this.btnNoToAll.SurroundColor = System.Drawing.Color.Empty;
			this.btnNoToAll.SurroundType = LorviDor.IpdButton.enumSurroundType.RecFlat;
			this.btnNoToAll.TabIndex = 10;
			this.btnNoToAll.Text = "No to all";
			this.btnNoToAll.TextAjust = LorviDor.IpdButton.enumTextAjust.Tout;
			this.btnNoToAll.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
			this.btnNoToAll.TextButton = "No to all";
			this.btnNoToAll.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
			this.btnNoToAll.Click += new System.EventHandler(this.btnNoToAll_Click);
			// 
			// MessageBoxYesNoAll
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(536, 188);
			this.Controls.Add(this.btnNoToAll);
			this.Controls.Add(this.btnNo);
			this.Controls.Add(this.btnYesToAll);
			this.Controls.Add(this.btnYes);
			this.Controls.Add(this.pbIcon);
			this.Controls.Add(this.lblMessage);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MessageBoxYesNoAll";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Display - common to all FormMessage classes
		/// </summary>
		public DialogResult Show()
		{
            // With no matrix the dialog is shown normally; a failed ShowDialog is retried once,
            // and a second failure propagates.
            if (StaticMatrixFunction.matrix == null)
            {
                try
                {
                    return ShowDialog();
                }
                catch
                {
                    return ShowDialog();
                }
            }
            else
            {
                if (StaticMatrixFunction.matrix.IsInitialized)
                {
                    try
                    {
                        return ShowDialog();
                    }
                    catch
                    {
                        return ShowDialog();
                    }
                }
                else
                {
                    // Returns Cancel without showing anything, so MessageInfo.DialogResult keeps
                    // its earlier value, None (0) if nothing was set.
                    return DialogResult.Cancel;
                }
            }
		}

		/// <summary>
		/// Everything runs inside one try, so an error such as a null message holder at the text
		/// step skips the remaining steps and leaves StartPosition as CenterParent.
		/// </summary>
		private void InitControls()
		{
			try
			{
				btnYesToAll.Visible=true;
				btnNoToAll.Visible=true;
				lblMessage.Text = m_MessageInfo.Message;
				// No starts with focus, so Enter picks the negative answer.
				ActiveControl = btnNo;
				ChangeColors();
				ChangeLanguage();
                IntPtr hWnd = GetActiveWindow();
                // Manual is required, or the location set by ScreenManager would be overridden at
                // show time.
                StartPosition = FormStartPosition.Manual;
                Rectangle r = new Rectangle(0, 0, 0, 0);
                GetWindowRect(hWnd, ref r);
                System.Drawing.Point UpperLeft = new Point(r.X, r.Y);
                // Converts right/bottom back to a size: for left 100, top 50, right 700, bottom
                // 450, Width holds 700 and Height holds 450, giving 600 x 400.
                System.Drawing.Size size = new Size(r.Width - r.X, r.Height - r.Y);
                ScreenManager.ScreenManager.SetFormLocation(this, UpperLeft, size);
			}
			catch
			{}			
		}

		private void btnYes_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Records the choice in the shared holder before closing; the other three handlers
				// follow the same pattern with their own codes.
				m_MessageInfo.DialogResult=YesNoAllMessageInfo.Yes;
				Close();
			}
			catch
			{}
		}

		private void btnYesToAll_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_MessageInfo.DialogResult=YesNoAllMessageInfo.YesToAll;
				Close();
			}
			catch
			{}
		}

		private void btnNo_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_MessageInfo.DialogResult=YesNoAllMessageInfo.No;
				Close();
			}
			catch
			{}
		}

		private void btnNoToAll_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_MessageInfo.DialogResult=YesNoAllMessageInfo.NoToAll;
				Close();
			}
			catch
			{}
		}
	}


    /// <summary>
    /// Carries the message text into the dialog and the chosen answer back out.
    /// </summary>
    public class YesNoAllMessageInfo
    {
		#region Attributs

		#region Attributs Privés

		// en cas de choix
		public const int None=0;
		/// <summary>
		/// The answer codes stored in DialogResult; None (0) is also the field's default value, so
		/// it reads None until a button is clicked.
		/// </summary>
		public const int Yes=1;
		public const int YesToAll=2;
		public const int No=3;
		public const int NoToAll=4;

		//Texte du message
		private string m_Message="";
		private int m_DialogResult;

		#endregion

		#region Attributs Protégés

		#endregion

		#region Attributs Publics

		#endregion

		#endregion

		#region Constructeurs

		#region Constructeur par défaut

		#endregion

		#region Constructeur de copie

		#endregion

		#region Constructeur paramétré

		/// <summary>
		/// Constructor
		/// </summary>
		public YesNoAllMessageInfo(string _s) 
		{
			try 
			{
				m_Message = _s;
			}
			catch
			{}
		}

		#endregion

		#endregion

		#region Accesseurs

		#region Accesseurs pour attributs Privés

		#endregion

		#region Accesseurs pour attributs Protégés

		#endregion

		#region Accesseurs pour attributs Publics

		public string Message
		{
			set{m_Message=value;}
			get{return m_Message;}
		}

		/// <summary>
		/// An int code, not a System.Windows.Forms.DialogResult; compare it with the constants
		/// above.
		/// </summary>
		public int DialogResult
		{
			set{m_DialogResult=value;}
			get{return m_DialogResult;}

		}

		#endregion

		#endregion

		#region Méthodes

		#region Méthodes Privées

		#endregion

		#region Méthodes Protégées

		#endregion

		#region Méthodes Publiques

		#endregion

		#endregion
	}
}
