/*
 * Displays the properties of one CleanEditTimeline row, selected by its ID, in read-only boxes.
 * The constructor builds the controls, applies colors and translated labels, and then calls
 * FillFields. FillFields locks the connection's remote database object, selects the row and copies
 * its name, description, creation date, class and playlist file into the boxes. It also turns the
 * stored duration into a timecode string using the row's video format. OK only sets DialogResult
 * and closes, and nothing is written back to the database.
 */
using General = TorvoLinReturnCode.General;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using LorviDor;
using Log;
using RenlaNix;
using CIpRemoteDb;
using IpdDataObject;
using TorvoLinReturnCode;

namespace Evnetro
{
	/// <summary>
	/// Description résumée de frmPropertiesTL.
	/// </summary>
	public class frmPropertiesTL : LorviDor.IpdForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpTL;
		private System.Windows.Forms.Label lblComment;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Label lblDuration;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblClass;
		private System.Windows.Forms.TextBox txtClass;
		private System.Windows.Forms.TextBox txtDuration;
		private System.Windows.Forms.TextBox txtDate;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtComment;
		private LorviDor.IpdButton btnOK;
		private System.Windows.Forms.Label lblPlstFile;
		private System.Windows.Forms.TextBox txtPlstFile;

		#region log
		/// <summary>
		/// log type of this dll
		/// </summary>
		private int m_LogType = 52;
		#endregion log

		#region constructeur/destructeur
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="_ID"></param>
		/// <param name="_IpdConnection"></param>
		internal frmPropertiesTL(int _ID, IpdConnection.IpdConnection _IpdConnection)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				//init color
				ChangeColors();

				//language
				ChangeLanguage();

				FillFields(_ID, _IpdConnection);

				// result
				this.DialogResult = DialogResult.None;
			}
			catch(Exception ex)
			{
				// Any exception during construction is only logged, so the dialog may open with
				// empty fields.
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// restore all resources used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion constructeur/destructeur
		
		/// <summary>
		/// chargement des couleurs du systeme
		/// </summary>
		public void ChangeColors()
		{
			try
			{
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Traduction
		/// </summary>
		private void ChangeLanguage()
		{
			try
			{
				// The title is a fixed "Edit" and is not translated; the group box and the labels
				// come from resources.
				this.Text = "Edit";
				this.grpTL.Text = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_CETL_PROPERTIES");
				this.lblName.Text = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_CETL_COL_NAME");
				this.lblComment.Text = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_CETL_COL_COMMENT");
				this.lblDate.Text = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_CETL_COL_DATE");
				this.lblDuration.Text = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_CETL_COL_DURATION"); 
				this.lblClass.Text = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_CETL_COL_CLASS");
				this.lblPlstFile.Text = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_CETL_PLAYLIST_FILE");
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void FillFields(int _ID, IpdConnection.IpdConnection _IpdConnection)
		{
			try
			{
				// Nothing is loaded when the ID is zero or negative or when the connection or its
				// remote database is null; the boxes stay empty and nothing is logged.
				if(_ID > 0 && _IpdConnection != null && _IpdConnection.pIpRemoteDb != null)
				{
					// Other code that locks the same remote database object waits until this query
					// and its reader are finished.
					lock(_IpdConnection.pIpRemoteDb)
					{
						SqlDataReader pMySqlDataReader = null;
						try
						{
							string commande = "SELECT ID, Name, Description, CreationDate, VideoFormat, Duration, Class, PlstFile ";
							commande += "FROM CleanEditTimeline where ID = @1";
							// The query's single parameter @1 is bound to _ID, and the reader
							// comes back through the ref argument.
							TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = _IpdConnection.pIpRemoteDb.Select(ref pMySqlDataReader, commande, _ID);
							
							// Any return code other than OK skips reading; the cleanup block below
							// still closes the reader if one was returned.
							if (ret == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
							{
								// Only the first row is read; if no row matches the ID, every box
								// stays empty.
								if(pMySqlDataReader.Read())
								{
									// Readers
									Byte VideoFormat = 1;
									// When the columns are NULL the defaults are video format 1
									// and duration 0, and both still go into the timecode
									// conversion below.
									int Duration = 0;

									// Name
									if(!pMySqlDataReader.IsDBNull(1)) txtName.Text = pMySqlDataReader.GetString(1).Trim();
									// Sub
									if(!pMySqlDataReader.IsDBNull(2)) txtComment.Text = pMySqlDataReader.GetString(2).Trim();
									// CreationDate
									if(!pMySqlDataReader.IsDBNull(3)) txtDate.Text = RenlaNix.CUtilities.CUtil.DateTimeToDateAndTimeString(pMySqlDataReader.GetDateTime(3));
									// VideoFormat
									if(!pMySqlDataReader.IsDBNull(4)) VideoFormat = pMySqlDataReader.GetByte(4);
									// Duration
									if(!pMySqlDataReader.IsDBNull(5)) Duration = pMySqlDataReader.GetInt32(5);
									// Class
									if(!pMySqlDataReader.IsDBNull(6)) txtClass.Text = pMySqlDataReader.GetString(6).Trim();
									// PlstName
									if(!pMySqlDataReader.IsDBNull(7)) txtPlstFile.Text = pMySqlDataReader.GetString(7).Trim();

									// Durée
									try
									{
										// The timecode is built for the row's video format and
										// then given the duration count, so the same count can
										// give different text for different formats.
										TimeCode pTimeCode = new TimeCode(VideoFormat);
										pTimeCode.SetIRQ((uint)Duration);
										txtDuration.Text = pTimeCode.ToString();
									}
										catch
										{
											// A failed conversion shows "error" in the duration
											// box only, and the other fields are kept.
											txtDuration.Text = "error";
										}
								}					

								// Fermeture du reader
								pMySqlDataReader.Close();
								// Setting the reader to null here stops the cleanup block below
								// from closing it a second time.
								pMySqlDataReader = null;
							}
						}
						catch(Exception f)
						{
							// The exception is logged, and execution goes on to the cleanup block,
							// which closes a reader left open by a failed read.
							Log.CLog.Log.AddException(m_LogType, f);
						}

						// Dans le cas d'un probleme, fermer le reader eventuel
						if(pMySqlDataReader != null)
						{
							pMySqlDataReader.Close();
							pMySqlDataReader = null;
						}
					}
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Nothing is saved here, because every box on this form is read-only.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblDate = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.txtDuration = new System.Windows.Forms.TextBox();
			this.txtDate = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblDuration = new System.Windows.Forms.Label();
			this.grpTL = new System.Windows.Forms.GroupBox();
			this.lblPlstFile = new System.Windows.Forms.Label();
			this.txtPlstFile = new System.Windows.Forms.TextBox();
			this.lblComment = new System.Windows.Forms.Label();
			this.lblClass = new System.Windows.Forms.Label();
			this.txtClass = new System.Windows.Forms.TextBox();
			this.txtComment = new System.Windows.Forms.TextBox();
			this.btnOK = new LorviDor.IpdButton();
			this.pnlControls.SuspendLayout();
			this.grpTL.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.grpTL);
			this.pnlControls.Controls.Add(this.btnOK);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(474, 333);
			// 
			// lblDate
			// 
			this.lblDate.Location = new System.Drawing.Point(12, 56);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(97, 13);
			this.lblDate.TabIndex = 18;
			this.lblDate.Text = "Date";
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(12, 24);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(94, 13);
			this.lblName.TabIndex = 11;
			this.lblName.Text = "Nom";
			// 
			// txtDuration
			// 
			this.txtDuration.Location = new System.Drawing.Point(112, 88);
			this.txtDuration.Name = "txtDuration";
			this.txtDuration.ReadOnly = true;
			this.txtDuration.Size = new System.Drawing.Size(320, 20);
			this.txtDuration.TabIndex = 19;
			// 
			// txtDate
			// 
			this.txtDate.Location = new System.Drawing.Point(112, 56);
			this.txtDate.Name = "txtDate";
			this.txtDate.ReadOnly = true;
			this.txtDate.Size = new System.Drawing.Size(320, 20);
			this.txtDate.TabIndex = 7;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(112, 24);
			this.txtName.Name = "txtName";
			this.txtName.ReadOnly = true;
			this.txtName.Size = new System.Drawing.Size(320, 20);
			this.txtName.TabIndex = 1;
			// 
			// lblDuration
			// 
			this.lblDuration.Location = new System.Drawing.Point(12, 88);
			this.lblDuration.Name = "lblDuration";
			this.lblDuration.Size = new System.Drawing.Size(94, 13);
			this.lblDuration.TabIndex = 21;
			this.lblDuration.Text = "Durée";
			// 
			// grpTL
			// 
			this.grpTL.Controls.Add(this.lblPlstFile);
			this.grpTL.Controls.Add(this.txtPlstFile);
			this.grpTL.Controls.Add(this.lblComment);
			this.grpTL.Controls.Add(this.lblDate);
			this.grpTL.Controls.Add(this.lblDuration);
			this.grpTL.Controls.Add(this.lblName);
			this.grpTL.Controls.Add(this.lblClass);
			this.grpTL.Controls.Add(this.txtClass);
			this.grpTL.Controls.Add(this.txtDuration);
			this.grpTL.Controls.Add(this.txtDate);
			this.grpTL.Controls.Add(this.txtName);
			this.grpTL.Controls.Add(this.txtComment);
			this.grpTL.Location = new System.Drawing.Point(19, 16);
			this.grpTL.Name = "grpTL";
			this.grpTL.Size = new System.Drawing.Size(440, 261);
			this.grpTL.TabIndex = 23;
			this.grpTL.TabStop = false;
			this.grpTL.Text = "Propriétés de l\'Edit";
			// 
			// lblPlstFile
			// 
			this.lblPlstFile.Location = new System.Drawing.Point(12, 155);
			this.lblPlstFile.Name = "lblPlstFile";
			this.lblPlstFile.Size = new System.Drawing.Size(94, 13);
			this.lblPlstFile.TabIndex = 25;
			this.lblPlstFile.Text = "Plst File";
			// 
			// txtPlstFile
			// 
			this.txtPlstFile.Location = new System.Drawing.Point(111, 155);
			this.txtPlstFile.Name = "txtPlstFile";
			this.txtPlstFile.ReadOnly = true;
			this.txtPlstFile.Size = new System.Drawing.Size(320, 20);
			this.txtPlstFile.TabIndex = 24;
			// 
			// lblComment
			// 
			this.lblComment.Location = new System.Drawing.Point(12, 193);
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(94, 13);
			this.lblComment.TabIndex = 23;
			this.lblComment.Text = "Commentaire";
			// 
			// lblClass
			// 
			this.lblClass.Location = new System.Drawing.Point(12, 120);
			this.lblClass.Name = "lblClass";
			this.lblClass.Size = new System.Drawing.Size(94, 13);
			this.lblClass.TabIndex = 22;
			this.lblClass.Text = "Class";
			// 
			// txtClass
			// 
			this.txtClass.Location = new System.Drawing.Point(112, 120);
			this.txtClass.MaxLength = 256;
			this.txtClass.Multiline = true;
			this.txtClass.Name = "txtClass";
			this.txtClass.ReadOnly = true;
			this.txtClass.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtClass.Size = new System.Drawing.Size(320, 20);
			this.txtClass.TabIndex = 20;
			// 
			// txtComment
			// 
			this.txtComment.Location = new System.Drawing.Point(111, 190);
			this.txtComment.MaxLength = 256;
			this.txtComment.Multiline = true;
			this.txtComment.Name = "txtComment";
			this.txtComment.ReadOnly = true;
			this.txtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtComment.Size = new System.Drawing.Size(320, 48);
			this.txtComment.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.AutoCheck = false;
			this.btnOK.AutoPaintButton = true;
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
			this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnOK.Checked = false;
			this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.VisibleValueToOne;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnOK.ForeColorButton = System.Drawing.Color.Black;
			this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnOK.IndexImageChecked = -1;
			this.btnOK.IndexImageDisable = -1;
			this.btnOK.IndexImageEnable = -1;
			this.btnOK.IndexImageMouseHover = -1;
			this.btnOK.LinkSurroundToAutoCheck = false;
			this.btnOK.Location = new System.Drawing.Point(405, 304);
			this.btnOK.MyImageList = null;
			this.btnOK.Name = "btnOK";
			this.btnOK.RadiusButton = 2F;
			this.btnOK.ResizeSurroundedButton = 4;
			this.btnOK.ShowFocus = true;
			this.btnOK.Size = new System.Drawing.Size(60, 20);
			this.btnOK.SpaceSeparator = false;
			this.btnOK.Surround = false;
			this.btnOK.SurroundAllow = false;
			this.btnOK.SurroundColor = System.Drawing.Color.Empty;
			this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.All;
			this.btnOK.TabIndex = 22;
			this.btnOK.Text = "OK";
			this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
			this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnOK.TextButton = "OK";
			this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// frmPropertiesTL
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(479, 356);
			this.Minimize = true;
			this.Name = "frmPropertiesTL";
			this.Text = "frmPropertiesTL";
			this.pnlControls.ResumeLayout(false);
			this.grpTL.ResumeLayout(false);
			this.grpTL.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
