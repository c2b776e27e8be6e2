/*
 * Lets a user move a clip from a source clip ID to a target clip ID typed into a masked box. When
 * the form becomes visible, DoInitControls reads each clip's NumUser from the Storage table by
 * serial number. It fills the read-only source box and prefills the target's user digits. Each
 * target edit re-validates the pattern to enable Move. Move resolves the target serial from the
 * typed user number, checks the ID and camera, writes them into m_ClipTarget, and closes. The
 * Closing handler then reports either apply or cancel to the owning CIPClipManager.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using RenlaNix;
using TorvoLinReturnCode;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;

using ErrorManager;
using ScreenManager;
using BinManager;
using CIpRemoteDb;
using IpdDataObject;
using IPClipManager;
using CLog = Log.CLog;
using JalreDor;

namespace IPClipManager
{
	/// <summary>
	/// Dialog used to move a clip to another clip ID.
	/// </summary>
	[Serializable()]
	public class frmMoveClip : LorviDor.IpdForm
	{
		private CIpRemoteDb.CIpRemoteDb		m_IpRemoteDb;
		private CIPClipManager				m_IPClipManager;

		/// <summary>
		/// Supplied by the caller. The target object is changed in place by btnMove_Click and
		/// handed back on apply.
		/// </summary>
		private IDLSMEx						m_ClipSource;
		private IDLSMEx						m_ClipTarget;

		char[]                              m_aRejectedChar = new char[] {' '};

		/// <summary>
		/// NumUser values read from Storage. The target value is replaced by the two typed digits
		/// when Move is pressed.
		/// </summary>
		byte								m_NumUserSourceClip;
		byte								m_NumUserTargetClip;

		object                              m_ParentLink;

		/// <summary>
		/// Set only after a successful Move. It stays false for Cancel, Escape or closing the
		/// window, so Closing reports a cancel in those cases.
		/// </summary>
		bool								m_ApplyModif;
		/// <summary>
		/// Log category passed to every AddException call. It is set before InitializeComponent so
		/// a failure there is still logged under it.
		/// </summary>
		int									m_LogType;

		private System.Windows.Forms.Panel panelSourceLsmID;
		private System.Windows.Forms.MaskedTextBox txtLsmSourceID;
		private System.Windows.Forms.Label lblLsmID;
		private LorviDor.IpdButton btnCancel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.MaskedTextBox txtLsmTargetID;
		private System.Windows.Forms.Label label1;
		private LorviDor.IpdButton btnMove;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only stores references and sets up the UI. The database lookups happen later, when the
		/// form becomes visible.
		/// </summary>
		public frmMoveClip(object _ParentLink, CIPClipManager _IPClipManager, CIpRemoteDb.CIpRemoteDb _ipRemoteDb, IDLSMEx _IDLsmSource, IDLSMEx _IDLsmTarget)
		{
			try
			{
				m_LogType					= 18;
				InitializeComponent();

				m_ParentLink				= _ParentLink;
				m_IpRemoteDb				= _ipRemoteDb;
				m_IPClipManager				= _IPClipManager;

				m_ClipSource				= _IDLsmSource; 
				m_ClipTarget				= _IDLsmTarget; 

				// Re-centres the form against m_ParentLink whenever its size changes.
				this.Resize					+=new EventHandler(this.frmMoveClip_Resize);

				// Colors and language are applied after InitializeComponent, so they replace the
				// designer's colors and texts.
				ChangeColors();
				ChangeLanguage();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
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
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		/// <summary>
		/// Allow to change the language
		/// </summary>
		public void ChangeLanguage()
		{
			try
			{
				lblLsmID.Text							= JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_SOURCECLIPID");
				label1.Text							= JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_TARGETCLIPID");
				btnMove.Text							= JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_MOVE");
				btnCancel.Text							= JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
				this.Text				= JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_MOVECLIP");
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
		}
		/// <summary>
		/// Change the colors
		/// </summary>
		public void ChangeColors()
		{
			try
			{
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
		}

		private void InitializeComponent()
		{
			this.panelSourceLsmID       = new System.Windows.Forms.Panel();
            this.txtLsmSourceID         = new System.Windows.Forms.MaskedTextBox();
            this.lblLsmID               = new System.Windows.Forms.Label();
            this.btnCancel              = new LorviDor.IpdButton();
            this.panel1                 = new System.Windows.Forms.Panel();
            this.txtLsmTargetID         = new System.Windows.Forms.MaskedTextBox();
            this.label1                 = new System.Windows.Forms.Label();
            this.btnMove                = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.panelSourceLsmID.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.panelSourceLsmID);
            this.pnlControls.Controls.Add(this.btnMove);
            this.pnlControls.Controls.Add(this.panel1);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(237, 128);
            // 
            // panelSourceLsmID
            // 
            this.panelSourceLsmID.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.panelSourceLsmID.Controls.Add(this.txtLsmSourceID);
            this.panelSourceLsmID.Controls.Add(this.lblLsmID);
            this.panelSourceLsmID.Location = new System.Drawing.Point(6, 12);
            this.panelSourceLsmID.Name = "panelSourceLsmID";
            this.panelSourceLsmID.Size = new System.Drawing.Size(104, 56);
            this.panelSourceLsmID.TabIndex = 22;
            // 
            // txtLsmSourceID
            // 
            this.txtLsmSourceID.AccessibleDescription = "MaskedEdit TextBox";
            this.txtLsmSourceID.AccessibleName = "MaskedEditBox";
            this.txtLsmSourceID.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            this.txtLsmSourceID.BackColor = System.Drawing.SystemColors.Control;
            this.txtLsmSourceID.Enabled = false;
            this.txtLsmSourceID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtLsmSourceID.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtLsmSourceID.Location = new System.Drawing.Point(17, 24);
            this.txtLsmSourceID.Mask = "000L/00";
            this.txtLsmSourceID.Name = "txtLsmSourceID";
            this.txtLsmSourceID.ReadOnly = true;
            this.txtLsmSourceID.Size = new System.Drawing.Size(72, 20);
            this.txtLsmSourceID.TabIndex = 0;
            this.txtLsmSourceID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLsmSourceID.Leave += new System.EventHandler(this.txtLsmSourceID_Leave);
            this.txtLsmSourceID.Enter += new System.EventHandler(this.txtLsmSourceID_Enter);
            // 
            // lblLsmID
            // 
            this.lblLsmID.Location = new System.Drawing.Point(3, 8);
            this.lblLsmID.Name = "lblLsmID";
            this.lblLsmID.Size = new System.Drawing.Size(98, 16);
            this.lblLsmID.TabIndex = 19;
            this.lblLsmID.Text = "Source clip ID";
            this.lblLsmID.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.CHECKED_LOW;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.JUST_SURROUND;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.IGNORE_IMG;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(168, 99);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(60, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.CENTER;
            this.btnCancel.TabIndex = 24;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.NORMAL;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.GRAPHIC_CENTER;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ONLY_TEXT;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.panel1.Controls.Add(this.txtLsmTargetID);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(126, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(104, 56);
            this.panel1.TabIndex = 25;
            // 
            // txtLsmTargetID
            // 
            this.txtLsmTargetID.AccessibleDescription = "MaskedEdit TextBox";
            this.txtLsmTargetID.AccessibleName = "MaskedEditBox";
            this.txtLsmTargetID.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            this.txtLsmTargetID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtLsmTargetID.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtLsmTargetID.Location = new System.Drawing.Point(15, 24);
            this.txtLsmTargetID.Mask = "000L/00";
            this.txtLsmTargetID.Name = "txtLsmTargetID";
            this.txtLsmTargetID.Size = new System.Drawing.Size(72, 20);
            this.txtLsmTargetID.TabIndex = 1;
            this.txtLsmTargetID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLsmTargetID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLsmTargetID_KeyDown);
            this.txtLsmTargetID.Leave += new System.EventHandler(this.txtLsmTargetID_Leave);
            this.txtLsmTargetID.Enter += new System.EventHandler(this.txtLsmTargetID_Enter);
            this.txtLsmTargetID.TextChanged += new System.EventHandler(this.txtLsmTargetID_TextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 16);
            this.label1.TabIndex = 19;
            this.label1.Text = "Target clip ID";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnMove
            // 
            this.btnMove.AutoCheck = false;
            this.btnMove.AutoPaintButton = true;
            this.btnMove.BackColor = System.Drawing.Color.Transparent;
            this.btnMove.ButtonColorFrom = System.Drawing.Color.White;
            this.btnMove.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnMove.Checked = false;
            this.btnMove.CheckedState = LorviDor.IpdButton.enumCheckState.CHECKED_LOW;
            this.btnMove.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMove.DisplayMode = LorviDor.IpdButton.DisplayModes.JUST_SURROUND;
            this.btnMove.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnMove.EnabledColorTo = System.Drawing.Color.White;
            this.btnMove.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnMove.ForeColorButton = System.Drawing.Color.Black;
            this.btnMove.ImageAlign = LorviDor.IpdButton.enumImageAlign.IGNORE_IMG;
            this.btnMove.IndexImageChecked = -1;
            this.btnMove.IndexImageDisable = -1;
            this.btnMove.IndexImageEnable = -1;
            this.btnMove.IndexImageMouseHover = -1;
            this.btnMove.LinkSurroundToAutoCheck = false;
            this.btnMove.Location = new System.Drawing.Point(102, 99);
            this.btnMove.MyImageList = null;
            this.btnMove.Name = "btnMove";
            this.btnMove.NextControlToFocus = null;
            this.btnMove.PreviousControlToFocus = null;
            this.btnMove.RadiusButton = 2F;
            this.btnMove.ResizeSurroundedButton = 4;
            this.btnMove.ShowFocus = true;
            this.btnMove.Size = new System.Drawing.Size(60, 20);
            this.btnMove.SpaceSeparator = false;
            this.btnMove.Surround = false;
            this.btnMove.SurroundAllow = false;
            this.btnMove.SurroundColor = System.Drawing.Color.Empty;
            this.btnMove.SurroundType = LorviDor.IpdButton.enumSurroundType.CENTER;
            this.btnMove.TabIndex = 23;
            this.btnMove.TabStop = false;
            this.btnMove.Text = "Move";
            this.btnMove.TextAjust = LorviDor.IpdButton.enumTextAjust.NORMAL;
            this.btnMove.TextAlign = LorviDor.IpdButton.enumTextAlign.GRAPHIC_CENTER;
            this.btnMove.TextButton = "Move";
            this.btnMove.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ONLY_TEXT;
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            // 
            // frmMoveClip
            // 
            this.AcceptButton = this.btnMove;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CanBeMinimized = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(242, 151);
            this.MaximizeBox = false;
            this.Minimize = true;
            this.MinimizeBox = false;
            this.Name = "frmMoveClip";
            this.Text = "Move Clip";
            this.VisibleChanged += new System.EventHandler(this.frmMoveClip_VisibleChanged);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMoveClip_Closing);
            this.pnlControls.ResumeLayout(false);
            this.panelSourceLsmID.ResumeLayout(false);
            this.panelSourceLsmID.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Returns OK, BAD_PARAM (null clip or source LsmID 0) or LSM_ID_NOT_FOUND (failed query or
		/// no row). The target is examined only when the source succeeded.
		/// </summary>
		public TorvoLinReturnDefinition.TorvoLinCode DoInitControls()
		{		
			SqlDataReader						SqlReader = null;
			TorvoLinReturnDefinition.TorvoLinCode		ReturnCode = TorvoLinReturnCode.General.Default.OK;

			string								SqlQuery = "";
			bool								Result = true;

			try
			{
				#region Check the source clip and get numUser
				if(m_ClipSource != null)
				{
					SqlQuery = "SELECT Storage.NumUser FROM dbo.Storage WHERE Storage.SerialNumber = @1";
					// The serial number is bound to the @1 parameter. A non-OK return leaves the
					// reader unusable, so only Result is cleared.
					if(m_IpRemoteDb.Select(ref SqlReader, SqlQuery, m_ClipSource.LsmSerialNum.Value) != TorvoLinReturnCode.General.Default.OK)
					{
						Result = false;
					}
					else if(!SqlReader.HasRows)
					{
						Result = false;
						SqlReader.Close();
					}
					else
					{
						if(SqlReader.Read())
						{
							m_NumUserSourceClip		= SqlReader.GetByte(0);
						}
						else
						{
							Result = false;
						}
						SqlReader.Close();
					}
					if(Result)
					{
						// Example: LsmID 42, camera 'B', NumUser 3 gives "042B03". The mask
						// "000L/00" then shows it as "042B/03".
						if (m_ClipSource.LsmID.Value != 0)
							txtLsmSourceID.Text	= String.Format("{0:D3}",m_ClipSource.LsmID.Value) +
							m_ClipSource.Camera.Value.ToString() +
							String.Format("{0:D2}",m_NumUserSourceClip);
						else
							ReturnCode = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.BAD_PARAM;
					}
					else
					{
						ReturnCode = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.LSM_ID_NOT_FOUND;
					}
				}
				else
				{
					ReturnCode = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.BAD_PARAM;
				}
				#endregion

				if(ReturnCode == TorvoLinReturnCode.General.Default.OK)
				{
					#region Check the target clip and get numUser
					if(m_ClipTarget != null)
					{
						SqlQuery = "SELECT Storage.NumUser FROM dbo.Storage WHERE Storage.SerialNumber = @1";
						if(m_IpRemoteDb.Select(ref SqlReader, SqlQuery, m_ClipTarget.LsmSerialNum.Value) != TorvoLinReturnCode.General.Default.OK)
						{
							Result = false;
						}
						else if(!SqlReader.HasRows)
						{
							Result = false;
							SqlReader.Close();
						}
						else
						{
							if(SqlReader.Read())
							{
								m_NumUserTargetClip		= SqlReader.GetByte(0);
							}
							else
							{
								Result = false;
							}
							SqlReader.Close();
						}
						if(Result)
						{
							// Example: NumUser 7 gives "    /07". The spaces leave the three ID
							// digits and the camera letter blank for the user to type.
							txtLsmTargetID.Text	= "    /" + String.Format("{0:D2}",m_NumUserTargetClip);
							// Setting Text has just fired TextChanged, which disabled Move because
							// the ID positions are blank. Re-enabling it allows a move by user
							// number alone, which btnMove_Click handles in its else branch.
							btnMove.Enabled = true;
							ActiveControl = txtLsmTargetID;
							ReturnCode = TorvoLinReturnCode.General.Default.OK;
						}
						else
						{
							ReturnCode = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.LSM_ID_NOT_FOUND;
						}
					}
					else
					{
						ReturnCode = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.BAD_PARAM;
					}
					#endregion
				}
			}
			catch(Exception ex)
			{
				// Any exception is logged, shown to the user and reported as LSM_ID_NOT_FOUND.
				CLog.Log.AddException(m_LogType,ex);
				CErrorManager.ErrorManager.AddError(null,"IPCLIPMANAGER_ERROR_MOVEINTERNALERROR");
				ReturnCode = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.LSM_ID_NOT_FOUND;
			}
			finally
			{
				// Closes a reader left open by an exception. Errors from Close are swallowed so
				// the finally block cannot throw.
				try
				{
					if(SqlReader != null)
					{
						SqlReader.Close();
						SqlReader = null;
					}
				}
				catch{}
			}
			return(ReturnCode);
		}

		/// <summary>
		/// Checks the positions of the masked text: 0-2 are digits, 3 is a camera letter from 'A'
		/// to GetCameraMaximum(), 4 is the '/' literal, and 5-6 are digits. Example: "042b/03" is
		/// upper-cased to 'B' at position 3 and passes if 'B' is within range. Text shorter than
		/// seven characters throws and yields false.
		/// </summary>
		private bool isLsmIDValid()
		{
			try
			{
				char		tampon = Char.ToUpper(txtLsmTargetID.Text[3]);
							
				if(Char.IsDigit(txtLsmTargetID.Text[0]) &&
					Char.IsDigit(txtLsmTargetID.Text[1]) &&
					Char.IsDigit(txtLsmTargetID.Text[2]) &&
					Char.IsDigit(txtLsmTargetID.Text[5]) &&
					Char.IsDigit(txtLsmTargetID.Text[6]) &&
					Char.IsLetter(tampon) &&
					tampon >= 'A' &&
					tampon <= CUtilities.GetCameraMaximum())
					return(true);
				return(false);
				
			}
			catch(Exception)
			{
				return(false);
			}
		}


		/// <summary>
		/// Keeps Move enabled only while the full ID pattern is valid.
		/// </summary>
		private void txtLsmTargetID_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(isLsmIDValid())
					btnMove.Enabled = true;
				else
					btnMove.Enabled = false;

			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
		}

		private void btnMove_Click(object sender, System.EventArgs e)
		{
			bool							fError = false;
			ArrayList						arrRes = new ArrayList();
			string							tamponStr;
			int								iRes = 0;

			try
			{
				//Camera Number
				tamponStr							= txtLsmTargetID.Text.Substring(5,2);
				// The two characters after the slash are the target user number.
				m_NumUserTargetClip					= Convert.ToByte(tamponStr);
				// Finds the serial number for that user number on the same physical network as the
				// source clip. A result of zero or less means no such user, so the form stays open
				// with focus on the target box.
				iRes = (int)SdtiNetworkClient.Instance.GetSerialNumByNumMulticam(m_NumUserTargetClip, SdtiNetworkClient.Instance.GetPhysicalNetwork(Convert.ToUInt32(m_ClipSource.LsmSerialNum.Value)));
				if(iRes<=0)
				{
					CErrorManager.ErrorManager.AddError(null,"IPCLIPMANAGER_ERROR_MOVEINCORRECTLSMUSERNB",
						m_NumUserTargetClip.ToString());
					ActiveControl = txtLsmTargetID;
					fError = true;
				}
				if(!fError)
				{
					// Written before the ID checks below. Each early return keeps the form open,
					// and the next Move overwrites these fields.
					m_ClipTarget.LsmSerialNum.Value		= iRes;
					if(isLsmIDValid())
					{
						//LSM-ID
						tamponStr							= txtLsmTargetID.Text.Substring(0,3);
						m_ClipTarget.LsmID.Value			= Convert.ToInt16(tamponStr);
						// Three digits convert to 0-999, so this rejects 000 to 009.
						if(m_ClipTarget.LsmID.Value < 10 || m_ClipTarget.LsmID.Value > 999)
						{
							CErrorManager.ErrorManager.AddError(null,"IPCLIPMANAGER_ERROR_MOVEINCORRECTLSMID",
								m_ClipTarget.LsmID.Value.ToString());
							ActiveControl = txtLsmTargetID;
							return;
						}
						//Camera
						m_ClipTarget.Camera.Value			= Char.ToUpper(txtLsmTargetID.Text[3]);
						if(m_ClipTarget.Camera.Value < 'A'
							|| m_ClipTarget.Camera.Value > CUtilities.GetCameraMaximum())
						{
							CErrorManager.ErrorManager.AddError(null,"IPCLIPMANAGER_ERROR_MOVEINCORRECTCAMERA",
								m_ClipTarget.Camera.Value);
							ActiveControl = txtLsmTargetID;
							return;
						}
						// A target identical to the source in serial, LsmID and camera is refused.
						if(m_ClipTarget.LsmSerialNum.Value == m_ClipSource.LsmSerialNum.Value
							&& m_ClipTarget.LsmID.Value == m_ClipSource.LsmID.Value
							&& m_ClipTarget.Camera.Value == m_ClipSource.Camera.Value)
						{
							CErrorManager.ErrorManager.AddError(null,"IPCLIPMANAGER_ERROR_MOVEINCORRECTTARGETID");
							ActiveControl = txtLsmTargetID;
							return;
						}
					}
					else
					{
						// With no valid ID typed, the target carries only the serial number, plus
						// LsmID 0 and a blank camera.
						m_ClipTarget.LsmID.Value			= 0;
						m_ClipTarget.Camera.Value			= ' ';
					}

					// The flag must be set before Close, because the Closing handler reads it to
					// choose apply over cancel.
					m_ApplyModif = true;
					this.Close();
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
				CErrorManager.ErrorManager.AddError(null,"IPCLIPMANAGER_ERROR_MOVEINTERNALERROR");
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Enter triggers Move only while it is enabled. Otherwise the key goes to normal
		/// processing.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
		{
			try
			{
				if(keyData == Keys.Enter && btnMove.Enabled == true)
				{
					btnMove.PerformClick();
					return(true);
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
			return(base.ProcessCmdKey (ref msg, keyData));
		}

		/// <summary>
		/// Runs on every close and never cancels it. It reports exactly one of apply (with both
		/// clips) or cancel to the manager.
		/// </summary>
		private void frmMoveClip_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(m_ApplyModif == true)
			{
				m_IPClipManager.moveClipWithFormApply(m_ClipSource,m_ClipTarget);
			}
			else
				m_IPClipManager.moveClipWithFormCancel();
		}

		private void frmMoveClip_Resize(object sender, System.EventArgs e)
		{
			try
			{
				Location = ScreenManager.ScreenManager.GetFormLocation(this,this.Size,m_ParentLink);
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
		}

		/// <summary>
		/// Re-runs the database lookups each time the form is shown, so a reused dialog is
		/// refreshed. The return code is ignored.
		/// </summary>
		private void frmMoveClip_VisibleChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (Visible)
				{
					DoInitControls();
					Location = ScreenManager.ScreenManager.GetFormLocation(this,this.Size,m_ParentLink);
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
		}

		private void txtLsmSourceID_Leave(object sender, System.EventArgs e)
		{
			try
			{
				StaticMatrixFunction.Function.FindIMatrix(this).ActivateShortcut();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
		}
		
		/// <summary>
		/// BeginInvoke delays placing the caret at the start until focus handling has finished. The
		/// matrix shortcuts are disabled while the box has focus and restored on Leave.
		/// </summary>
		private void txtLsmSourceID_Enter(object sender, System.EventArgs e)
		{
			try
			{
				BeginInvoke(new CCShowDelegate.DelegateDo(ActivateLsmSourceID));
				StaticMatrixFunction.Function.FindIMatrix(this).DeactivateShortcut();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
		}
		public void ActivateLsmSourceID()
		{
			try
			{
				txtLsmSourceID.Select(0,0);
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
		}

		private void txtLsmTargetID_Leave(object sender, System.EventArgs e)
		{
			try
			{
				StaticMatrixFunction.Function.FindIMatrix(this).ActivateShortcut();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
		}
		
		private void txtLsmTargetID_Enter(object sender, System.EventArgs e)
		{
			try
			{
				BeginInvoke(new CCShowDelegate.DelegateDo(ActivateLsmTargetID));
				StaticMatrixFunction.Function.FindIMatrix(this).DeactivateShortcut();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
		}
		public void ActivateLsmTargetID()
		{
			try
			{
				txtLsmTargetID.Select(0,0);
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
		}

		/// <summary>
		/// At caret position 1, NumPad0 is swallowed. At position 3 (the camera letter), any key
		/// code above Keys.F is swallowed, so digits and A-F pass but G-Z are blocked.
		/// </summary>
		private void txtLsmTargetID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(txtLsmTargetID.SelectionStart == 1 && e.KeyCode == Keys.NumPad0)
					e.SuppressKeyPress = true;
				else if(txtLsmTargetID.SelectionStart == 3 && e.KeyCode > Keys.F)
					e.SuppressKeyPress = true;
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
		}


		/// <summary>
		/// If the form was hidden, setting Visible fires VisibleChanged, which already runs
		/// DoInitControls and positions the form. The calls here then repeat both.
		/// </summary>
		public void Init()
		{
			try
			{
				this.Visible = true;
				DoInitControls();
				Location = ScreenManager.ScreenManager.GetFormLocation(this,this.Size,m_ParentLink);
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
		}

		/// <summary>
		/// Hides the form without closing it, so Closing and its manager callback do not run.
		/// </summary>
		public void Deinit()
		{
			try
			{
				this.Visible = false;
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
		}
	}
}
