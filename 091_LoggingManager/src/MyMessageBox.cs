/*
 * Shows a modal-style dialog with a message, a caption and up to four buttons, each text looked up
 * by resource key from a MyMessageBoxDefinition. The constructor fills the form from the
 * definition, shows only the buttons that have a key, and makes the first shown button the
 * default. A button click stores which button was pressed in _result and closes the form, and
 * callers read that value through GetResult afterwards. MyMessageBoxDefinition holds the keys and
 * the substitution strings, and its constructor starts every one of them as an empty string.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LorviDor;
using CLog = Log.CLog;
using JallaDex;

namespace LoggingManager
{
	/// <summary>
	/// Summary description for MyMessageBox.
	/// </summary>
	public class MyMessageBox : LorviDor.IpdForm
	{
		#region CONSTANTS

		public enum Result {
			Res1,
			Res2,
			Res3,
			Res4
		}

		#endregion

		#region MEMBER VARIABLES
		/// <summary>
		/// Log category passed to CLog when color initialization fails in ChangeColors.
		/// </summary>
		private int m_LogType = 29;
		private System.Windows.Forms.Label lInfo;
		private LorviDor.IpdButton btn1;
		private LorviDor.IpdButton btn2;
		private LorviDor.IpdButton btn3;
		private LorviDor.IpdButton btn4;
		/// <summary>
		/// Holds its default Res1, the enum's first member, until a button handler sets it.
		/// </summary>
		private Result _result;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region CONSTRUCTORS

		public MyMessageBox(MyMessageBoxDefinition _definition) {
			InitializeComponent();
			if (_definition != null)
			{
				// Token replaced only when the looked-up text contains it and the matching
				// ...String value is non-empty. For example, a resource "Delete %1?" with
				// MessageString "Log A" gives "Delete Log A?".
				string sChaineRemplacee = "%1";
				string sStr = "";
				IpdButton iDefAccept = null;
				// init app.Message
				if (_definition.MessageID.Length>0)
				{
					// This block runs only for a non-empty key. Otherwise the label keeps its
					// designer text "label1".
					sStr = JallaDex.JallaDex.RsxMgr.GetString(_definition.MessageID);
					if ((sStr.Length>0) && (sStr.IndexOf(sChaineRemplacee)>=0) && (_definition.MessageString.Length>0))
					{
						sStr = sStr.Replace(sChaineRemplacee, _definition.MessageString);
					}
					lInfo.Text = sStr;
				}
				// init app.Caption
				if (_definition.CaptionID.Length>0)
				{
					sStr = JallaDex.JallaDex.RsxMgr.GetString(_definition.CaptionID);
					if ((sStr.Length>0) && (sStr.IndexOf(sChaineRemplacee)>=0) && (_definition.CaptionString.Length>0))
					{
						sStr = sStr.Replace(sChaineRemplacee, _definition.CaptionString);
					}
					this.Text = sStr;
				}
				// init bouton1
				if (_definition.Button1ID.Length>0)
				{
					// Buttons start disabled and hidden in InitializeComponent. Each is turned on
					// only here, so a definition with one key shows one button.
					this.btn1.Enabled = true;
					this.btn1.Visible = true;
					sStr = JallaDex.JallaDex.RsxMgr.GetString(_definition.Button1ID);
					if ((sStr.Length>0) && (sStr.IndexOf(sChaineRemplacee)>=0) && (_definition.Button1String.Length>0))
					{
						sStr = sStr.Replace(sChaineRemplacee, _definition.Button1String);
					}
					this.btn1.Text = sStr;
					// The default-button candidates are checked in order 1 to 4, so only the first
					// shown button is kept.
					if (iDefAccept==null)
						iDefAccept = this.btn1;
				}
				// init bouton2
				if (_definition.Button2ID.Length>0)
				{
					this.btn2.Enabled = true;
					this.btn2.Visible = true;
					sStr = JallaDex.JallaDex.RsxMgr.GetString(_definition.Button2ID);
					if ((sStr.Length>0) && (sStr.IndexOf(sChaineRemplacee)>=0) && (_definition.Button2String.Length>0))
					{
						sStr = sStr.Replace(sChaineRemplacee, _definition.Button2String);
					}
					this.btn2.Text = sStr;
					if (iDefAccept==null)
						iDefAccept = this.btn2;
				}
				// init bouton3
				if (_definition.Button3ID.Length>0)
				{
					this.btn3.Enabled = true;
					this.btn3.Visible = true;
					sStr = JallaDex.JallaDex.RsxMgr.GetString(_definition.Button3ID);
					if ((sStr.Length>0) && (sStr.IndexOf(sChaineRemplacee)>=0) && (_definition.Button3String.Length>0))
					{
						sStr = sStr.Replace(sChaineRemplacee, _definition.Button3String);
					}
					this.btn3.Text = sStr;
					if (iDefAccept==null)
						iDefAccept = this.btn3;
				}
				// init bouton4
				if (_definition.Button4ID.Length > 0)
				{
					this.btn4.Enabled = true;
					this.btn4.Visible = true;
					sStr = JallaDex.JallaDex.RsxMgr.GetString(_definition.Button4ID);
					if ((sStr.Length > 0) && (sStr.IndexOf(sChaineRemplacee) >= 0) && (_definition.Button4String.Length > 0))
					{
						sStr = sStr.Replace(sChaineRemplacee, _definition.Button4String);
					}
					this.btn4.Text = sStr;
					if (iDefAccept == null)
						iDefAccept = this.btn4;
				}
				// initialize default button.
				if (iDefAccept!=null)
				{
					// Enter triggers this button. With DialogResult OK, a ShowDialog call returns
					// OK when it is used.
					this.AcceptButton= iDefAccept;
					iDefAccept.DialogResult= DialogResult.OK;
				}

				// Both calls run only with a non-null definition, and ChangeLanguage has an empty
				// body.
				ChangeColors();
				ChangeLanguage();
			}
			// Initialisation des couleurs
			try
			{
				// This also runs when the definition is null, and any exception is swallowed,
				// whereas ChangeColors logs it.
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor( this );
			}
			catch
			{

			}
		}

		public void ChangeLanguage( ){
		}

		public void ChangeColors()
		{
			try
			{
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor( this );
			}
			catch (System.Exception exc)
			{
				// Log.
				CLog.Log.AddException(m_LogType, exc);
			}
		}

		#endregion

		#region METHODES

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// All four buttons share a row at y=78, each 98 wide, at x 24, 144, 264 and 385. Each
		/// starts disabled, hidden and with DialogResult None.
		/// </summary>
		private void InitializeComponent() {
			this.lInfo = new System.Windows.Forms.Label();
			this.btn1 = new LorviDor.IpdButton();
			this.btn2 = new LorviDor.IpdButton();
			this.btn3 = new LorviDor.IpdButton();
			this.btn4 = new LorviDor.IpdButton();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.btn4);
			this.pnlControls.Controls.Add(this.btn3);
			this.pnlControls.Controls.Add(this.btn2);
			this.pnlControls.Controls.Add(this.btn1);
			this.pnlControls.Controls.Add(this.lInfo);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(515, 111);
			// 
			// lInfo
			// 
			this.lInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lInfo.Location = new System.Drawing.Point(12, 16);
			this.lInfo.Name = "lInfo";
			this.lInfo.Size = new System.Drawing.Size(496, 56);
			this.lInfo.TabIndex = 0;
			this.lInfo.Text = "label1";
			this.lInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn1
			// 
			this.btn1.AutoCheck = false;
			this.btn1.AutoPaintButton = true;
			this.btn1.BackColor = System.Drawing.Color.Transparent;
			this.btn1.ButtonColorFrom = System.Drawing.Color.White;
			this.btn1.ButtonColorTo = System.Drawing.Color.Gray;
			this.btn1.Checked = false;
			this.btn1.CheckedState = LorviDor.IpdButton.enumCheckState.eCoched;
			this.btn1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn1.Enabled = false;
			this.btn1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn1.ForeColorButton = System.Drawing.Color.Black;
			this.btn1.ImageAlign = LorviDor.IpdButton.enumImageAlign.eMiddleCenter;
			this.btn1.IndexImageChecked = -1;
			this.btn1.IndexImageDisable = -1;
			this.btn1.IndexImageEnable = -1;
			this.btn1.IndexImageMouseHover = -1;
			this.btn1.LinkSurroundToAutoCheck = false;
			this.btn1.Location = new System.Drawing.Point(24, 78);
			this.btn1.MyImageList = null;
			this.btn1.Name = "btn1";
			this.btn1.RadiusButton = 2F;
			this.btn1.ResizeSurroundedButton = 4;
			this.btn1.ShowFocus = true;
			this.btn1.Size = new System.Drawing.Size(98, 20);
			this.btn1.SpaceSeparator = false;
			this.btn1.Surround = false;
			this.btn1.SurroundAllow = false;
			this.btn1.SurroundColor = System.Drawing.Color.Empty;
			this.btn1.SurroundType = LorviDor.IpdButton.enumSurroundType.eRectangle;
			this.btn1.TabIndex = 1;
			this.btn1.Text = "button1";
			this.btn1.TextAjust = LorviDor.IpdButton.enumTextAjust.eGeneralCenterCenter;
			this.btn1.TextAlign = LorviDor.IpdButton.enumTextAlign.eMiddleCenter;
			this.btn1.TextButton = "button1";
			this.btn1.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.eOverlay;
			this.btn1.Visible = false;
			this.btn1.Click += new System.EventHandler(this.btn1_Click);
			// 
			// btn2
			// 
			this.btn2.AutoCheck = false;
			this.btn2.AutoPaintButton = true;
			this.btn2.BackColor = System.Drawing.Color.Transparent;
			this.btn2.ButtonColorFrom = System.Drawing.Color.White;
			this.btn2.ButtonColorTo = System.Drawing.Color.Gray;
			this.btn2.Checked = false;
			this.btn2.CheckedState = LorviDor.IpdButton.enumCheckState.eCoched;
			this.btn2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn2.Enabled = false;
			this.btn2.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn2.ForeColorButton = System.Drawing.Color.Black;
			this.btn2.ImageAlign = LorviDor.IpdButton.enumImageAlign.eMiddleCenter;
			this.btn2.IndexImageChecked = -1;
			this.btn2.IndexImageDisable = -1;
			this.btn2.IndexImageEnable = -1;
			this.btn2.IndexImageMouseHover = -1;
			this.btn2.LinkSurroundToAutoCheck = false;
			this.btn2.Location = new System.Drawing.Point(144, 78);
			this.btn2.MyImageList = null;
			this.btn2.Name = "btn2";
			this.btn2.RadiusButton = 2F;
			this.btn2.ResizeSurroundedButton = 4;
			this.btn2.ShowFocus = true;
			this.btn2.Size = new System.Drawing.Size(98, 20);
			this.btn2.SpaceSeparator = false;
			this.btn2.Surround = false;
			this.btn2.SurroundAllow = false;
			this.btn2.SurroundColor = System.Drawing.Color.Empty;
			this.btn2.SurroundType = LorviDor.IpdButton.enumSurroundType.eRectangle;
			this.btn2.TabIndex = 2;
			this.btn2.Text = "button2";
			this.btn2.TextAjust = LorviDor.IpdButton.enumTextAjust.eGeneralCenterCenter;
			this.btn2.TextAlign = LorviDor.IpdButton.enumTextAlign.eMiddleCenter;
			this.btn2.TextButton = "button2";
			this.btn2.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.eOverlay;
			this.btn2.Visible = false;
			this.btn2.Click += new System.EventHandler(this.btn2_Click);
			// 
			// btn3
			// 
			this.btn3.AutoCheck = false;
			this.btn3.AutoPaintButton = true;
			this.btn3.BackColor = System.Drawing.Color.Transparent;
			this.btn3.ButtonColorFrom = System.Drawing.Color.White;
			this.btn3.ButtonColorTo = System.Drawing.Color.Gray;
			this.btn3.Checked = false;
			this.btn3.CheckedState = LorviDor.IpdButton.enumCheckState.eCoched;
			this.btn3.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn3.Enabled = false;
			this.btn3.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn3.ForeColorButton = System.Drawing.Color.Black;
			this.btn3.ImageAlign = LorviDor.IpdButton.enumImageAlign.eMiddleCenter;
			this.btn3.IndexImageChecked = -1;
			this.btn3.IndexImageDisable = -1;
			this.btn3.IndexImageEnable = -1;
			this.btn3.IndexImageMouseHover = -1;
			this.btn3.LinkSurroundToAutoCheck = false;
			this.btn3.Location = new System.Drawing.Point(264, 78);
			this.btn3.MyImageList = null;
			this.btn3.Name = "btn3";
			this.btn3.RadiusButton = 2F;
			this.btn3.ResizeSurroundedButton = 4;
			this.btn3.ShowFocus = true;
			this.btn3.Size = new System.Drawing.Size(98, 20);
			this.btn3.SpaceSeparator = false;
			this.btn3.Surround = false;
			this.btn3.SurroundAllow = false;
			this.btn3.SurroundColor = System.Drawing.Color.Empty;
			this.btn3.SurroundType = LorviDor.IpdButton.enumSurroundType.eRectangle;
			this.btn3.TabIndex = 3;
			this.btn3.Text = "button3";
			this.btn3.TextAjust = LorviDor.IpdButton.enumTextAjust.eGeneralCenterCenter;
			this.btn3.TextAlign = LorviDor.IpdButton.enumTextAlign.eMiddleCenter;
			this.btn3.TextButton = "button3";
			this.btn3.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.eOverlay;
			this.btn3.Visible = false;
			this.btn3.Click += new System.EventHandler(this.btn3_Click);
			// 
			// btn4
			// 
			this.btn4.AutoCheck = false;
			this.btn4.AutoPaintButton = true;
			this.btn4.BackColor = System.Drawing.Color.Transparent;
			this.btn4.ButtonColorFrom = System.Drawing.Color.White;
			this.btn4.ButtonColorTo = System.Drawing.Color.Gray;
			this.btn4.Checked = false;
			this.btn4.CheckedState = LorviDor.IpdButton.enumCheckState.eCoched;
			this.btn4.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn4.Enabled = false;
			this.btn4.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn4.ForeColorButton = System.Drawing.Color.Black;
			this.btn4.ImageAlign = LorviDor.IpdButton.enumImageAlign.eMiddleCenter;
			this.btn4.IndexImageChecked = -1;
			this.btn4.IndexImageDisable = -1;
			this.btn4.IndexImageEnable = -1;
			this.btn4.IndexImageMouseHover = -1;
			this.btn4.LinkSurroundToAutoCheck = false;
			this.btn4.Location = new System.Drawing.Point(385, 78);
			this.btn4.MyImageList = null;
			this.btn4.Name = "btn4";
			this.btn4.RadiusButton = 2F;
			this.btn4.ResizeSurroundedButton = 4;
			this.btn4.ShowFocus = true;
			this.btn4.Size = new System.Drawing.Size(98, 20);
			this.btn4.SpaceSeparator = false;
			this.btn4.Surround = false;
			this.btn4.SurroundAllow = false;
			this.btn4.SurroundColor = System.Drawing.Color.Empty;
			this.btn4.SurroundType = LorviDor.IpdButton.enumSurroundType.eRectangle;
			this.btn4.TabIndex = 4;
			this.btn4.Text = "button4";
			this.btn4.TextAjust = LorviDor.IpdButton.enumTextAjust.eGeneralCenterCenter;
			this.btn4.TextAlign = LorviDor.IpdButton.enumTextAlign.eMiddleCenter;
			this.btn4.TextButton = "button4";
			this.btn4.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.eOverlay;
			this.btn4.Visible = false;
			this.btn4.Click += new System.EventHandler(this.btn4_Click);
			// 
			// MyMessageBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(520, 134);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MyMessageBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MyMessageBox";
			this.TopMost = true;
			this.pnlControls.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void btn1_Click(object sender, EventArgs e)
		{
			// The choice is set before Close, so GetResult reports it once the dialog has closed.
			_result = Result.Res1;
			this.Close();
		}

		private void btn2_Click(object sender, EventArgs e)
		{
			_result = Result.Res2;
			this.Close();
		}

		private void btn3_Click(object sender, EventArgs e)
		{
			_result = Result.Res3;
			this.Close();
		}
		private void btn4_Click(object sender, EventArgs e)
		{
			_result = Result.Res4;
			this.Close();
		}

		/// <summary>
		/// If the form closed without a button click, this returns Res1.
		/// </summary>
		public Result GetResult() {
			return _result;
		}

		#endregion
	}

	#region CLASSE MyMessageBoxDefinition
	/// <summary>
	/// Resource keys for the caption, the message and four buttons, each paired with text that
	/// replaces %1 in the looked-up string. An empty key leaves that element at its designer state.
	/// </summary>
	public class MyMessageBoxDefinition
	{

		#region MEMBER VARIABLES
		private string m_CaptionID;
		private string m_MessageID;
		private string m_Button1ID;
		private string m_Button2ID;
		private string m_Button3ID;
		private string m_Button4ID;
		private string m_CaptionString;
		private string m_MessageString;
		private string m_Button1String;
		private string m_Button2String;
		private string m_Button3String;
		private string m_Button4String;
		#endregion

		#region PROPERTIES
		public string CaptionID
		{
			get
			{
				return m_CaptionID;
			}
			set
			{
				m_CaptionID= value;
			}
		}
		public string MessageID
		{
			get
			{
				return m_MessageID;
			}
			set
			{
				m_MessageID= value;
			}
		}
		public string Button1ID
		{
			get
			{
				return m_Button1ID;
			}
			set
			{
				m_Button1ID= value;
			}
		}
		public string Button2ID
		{
			get
			{
				return m_Button2ID;
			}
			set
			{
				m_Button2ID= value;
			}
		}
		public string Button3ID
		{
			get
			{
				return m_Button3ID;
			}
			set
			{
				m_Button3ID= value;
			}
		}
		public string Button4ID
		{
			get
			{
				return m_Button4ID;
			}
			set
			{
				m_Button4ID = value;
			}
		}
		public string CaptionString
		{
			get
			{
				return m_CaptionString;
			}
			set
			{
				m_CaptionString= value;
			}
		}
		public string MessageString
		{
			get
			{
				return m_MessageString;
			}
			set
			{
				m_MessageString= value;
			}
		}
		public string Button1String
		{
			get
			{
				return m_Button1String;
			}
			set
			{
				m_Button1String= value;
			}
		}
		public string Button2String
		{
			get
			{
				return m_Button2String;
			}
			set
			{
				m_Button2String= value;
			}
		}
		public string Button3String
		{
			get
			{
				return m_Button3String;
			}
			set
			{
				m_Button3String= value;
			}
		}
		public string Button4String
		{
			get
			{
				return m_Button4String;
			}
			set
			{
				m_Button4String = value;
			}
		}
		#endregion

		#region CONSTRUCTORS
		/// <summary>
		/// A new definition has no null strings, so MyMessageBox's Length checks do not fail on an
		/// unused key.
		/// </summary>
		public MyMessageBoxDefinition()
		{
			try
			{
				this.Reset();
			}
			catch
			{}
		}
		#endregion
		
		#region METHODS
		/// <summary>
		/// All twelve fields are set to empty strings, which MyMessageBox treats as "not used".
		/// </summary>
		public void Reset()
		{
			try
			{
				CaptionID= "";
				MessageID= "";
				Button1ID= "";
				Button2ID= "";
				Button3ID= "";
				Button4ID = "";
				CaptionString= "";
				MessageString= "";
				Button1String= "";
				Button2String= "";
				Button3String= "";
				Button4String= "";
			}
			catch
			{}
		}
		#endregion
	}

	#endregion

}
