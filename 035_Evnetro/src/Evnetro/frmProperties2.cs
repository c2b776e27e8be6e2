/*
 * Displays a read-only summary of a clip list or playlist and lets the user edit only the comment
 * of the META_DATA_PROD object it was given. The constructor builds the controls, applies colors,
 * sets translated labels, picks the window title from the column, stores the passed strings and
 * then copies them into the text boxes through FillFields. On OK, btnOK_Click trims the comment
 * box into that same META_DATA_PROD instance, sets DialogResult to OK and closes the form. The
 * caller then reads the result through MetaDataProd or its own reference.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using LorviDor;
using Log;
using RenlaNix;
using CIpRemoteDb;
using TorvoLinReturnCode;

namespace Evnetro
{
	/// <summary>
	/// Description résumée de frmProperties.
	/// </summary>
	public class frmProperties2 : LorviDor.IpdForm
	{
		#region propriétés
		/// <summary>
		/// Holds the caller's object by reference, so the comment written in btnOK_Click is visible
		/// to the caller even without reading MetaDataProd.
		/// </summary>
		private META_DATA_PROD m_MetaDataProd;

		/// <summary>
		/// Metadata à renvoyer
		/// </summary>
		public META_DATA_PROD MetaDataProd
		{
			get { return m_MetaDataProd; }
		}

		private string m_Duree;
		private string m_PlayListName;
		private string m_XTNumUser;
		private string m_PlayListNumber;
		#endregion propriétés

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtNom;
		private System.Windows.Forms.Label lblDuree;
		private System.Windows.Forms.TextBox txtCommentaires;
		private LorviDor.IpdButton btnOK;
		private System.Windows.Forms.Label lblNomClip;
		private System.Windows.Forms.GroupBox grpClip;
		private System.Windows.Forms.TextBox txtDuree;
		private System.Windows.Forms.Label lblplaylist;
		private System.Windows.Forms.Label lblUserXT;
		private System.Windows.Forms.TextBox txtUserXT;
		private System.Windows.Forms.TextBox txtPlaylist;
		private System.Windows.Forms.Label lblCommentaires;


		#region log
		/// <summary>
		/// log type of this dll
		/// </summary>
		private int m_LogType = 52;
		#endregion log

		#region Constructeur & Destructeur
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="metadataprod">metadata</param>
		/// <param name="duree">Durée</param>
		/// <param name="playListName">Nom</param>
		/// <param name="xTNumUser">UserXT</param>
		/// <param name="playListNumber">Playlist #</param>
		/// <param name="column">Clip-liste ou playlist</param>
		internal frmProperties2(META_DATA_PROD metadataprod, string duree, string playListName, string xTNumUser, string playListNumber, Columns column)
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
				ChangeLang();

				// This runs after ChangeLang, so the fixed "ClipList" or "PlayList" title replaces
				// the translated title that ChangeLang set.
				if (column == Columns.Media)
				{
					this.Text = "ClipList";
				}
				else
				{
					this.Text = "PlayList";
				}

				// FillFields reads these fields, so they must be assigned before the call below or
				// the boxes would stay empty.
				m_MetaDataProd = metadataprod;
				m_PlayListName = playListName;
				m_XTNumUser = xTNumUser;
				m_PlayListNumber = playListNumber;
				m_Duree = duree;
				FillFields();

				// result
				this.DialogResult = DialogResult.None;
			}
			catch (Exception ex)
			{
				// Any exception during construction is only logged, so the form can still be shown
				// with some fields unfilled.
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
		#endregion Constructeur & Destructeur

		/// <summary>
		/// Traduction des textes
		/// </summary>
		private void ChangeLang()
		{
			try
			{
				this.lblDuree.Text = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_LBLDURATION");
				this.lblNomClip.Text = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_LBLNAME");
				this.Text = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_LBLPLAYLISTPROP");
				this.grpClip.Text = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_LBLPLAYLISTPROP");
				this.lblCommentaires.Text = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_LBLCOMMENT");
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Remplissage des champs
		/// </summary>
		private void FillFields()
		{
			try
			{
				// This assignment runs first, so a null metadata object throws here and leaves
				// every box empty; the exception is only logged.
				txtCommentaires.Text = m_MetaDataProd.Commentaire;
				txtDuree.Text = m_Duree;
				txtNom.Text = m_PlayListName;
				txtPlaylist.Text = m_PlayListNumber;
				txtUserXT.Text = m_XTNumUser;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		#region svcColor
		/// <summary>
		///  Change les couleurs du system suivant la config sauvegardée
		/// </summary>
		public void ChangeColors()
		{
			try
			{
				// Exceptions here are swallowed without being logged, unlike in the other methods
				// of this form.
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch
			{}
		}
		#endregion svcColor

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Trim removes leading and trailing spaces, so a comment made only of spaces is stored
			// as an empty string.
			m_MetaDataProd.Commentaire = txtCommentaires.Text.Trim();

			// btnOK's own DialogResult is None, so the OK result exists only because it is set
			// here before Close.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// txtCommentaires is the only box that is not ReadOnly and has TabIndex 0, so it takes
		/// focus first; its MaxLength limits typing to 256 characters.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.txtNom = new System.Windows.Forms.TextBox();
			this.lblDuree = new System.Windows.Forms.Label();
			this.txtCommentaires = new System.Windows.Forms.TextBox();
			this.btnOK = new LorviDor.IpdButton();
			this.lblNomClip = new System.Windows.Forms.Label();
			this.grpClip = new System.Windows.Forms.GroupBox();
			this.lblCommentaires = new System.Windows.Forms.Label();
			this.lblplaylist = new System.Windows.Forms.Label();
			this.lblUserXT = new System.Windows.Forms.Label();
			this.txtUserXT = new System.Windows.Forms.TextBox();
			this.txtPlaylist = new System.Windows.Forms.TextBox();
			this.txtDuree = new System.Windows.Forms.TextBox();
			this.pnlControls.SuspendLayout();
			this.grpClip.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.grpClip);
			this.pnlControls.Controls.Add(this.btnOK);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(461, 287);
			// 
			// txtNom
			// 
			this.txtNom.Location = new System.Drawing.Point(112, 24);
			this.txtNom.Name = "txtNom";
			this.txtNom.ReadOnly = true;
			this.txtNom.Size = new System.Drawing.Size(320, 20);
			this.txtNom.TabIndex = 1;
			// 
			// lblDuree
			// 
			this.lblDuree.AutoSize = true;
			this.lblDuree.Location = new System.Drawing.Point(40, 56);
			this.lblDuree.Name = "lblDuree";
			this.lblDuree.Size = new System.Drawing.Size(36, 13);
			this.lblDuree.TabIndex = 18;
			this.lblDuree.Text = "Durée";
			// 
			// txtCommentaires
			// 
			this.txtCommentaires.Location = new System.Drawing.Point(112, 168);
			this.txtCommentaires.MaxLength = 256;
			this.txtCommentaires.Multiline = true;
			this.txtCommentaires.Name = "txtCommentaires";
			this.txtCommentaires.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtCommentaires.Size = new System.Drawing.Size(320, 48);
			this.txtCommentaires.TabIndex = 0;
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
			this.btnOK.Location = new System.Drawing.Point(392, 258);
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
			this.btnOK.TabIndex = 10;
			this.btnOK.Text = "OK";
			this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
			this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnOK.TextButton = "OK";
			this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblNomClip
			// 
			this.lblNomClip.AutoSize = true;
			this.lblNomClip.Location = new System.Drawing.Point(40, 24);
			this.lblNomClip.Name = "lblNomClip";
			this.lblNomClip.Size = new System.Drawing.Size(29, 13);
			this.lblNomClip.TabIndex = 11;
			this.lblNomClip.Text = "Nom";
			// 
			// grpClip
			// 
			this.grpClip.Controls.Add(this.lblCommentaires);
			this.grpClip.Controls.Add(this.lblDuree);
			this.grpClip.Controls.Add(this.lblplaylist);
			this.grpClip.Controls.Add(this.lblNomClip);
			this.grpClip.Controls.Add(this.lblUserXT);
			this.grpClip.Controls.Add(this.txtUserXT);
			this.grpClip.Controls.Add(this.txtPlaylist);
			this.grpClip.Controls.Add(this.txtDuree);
			this.grpClip.Controls.Add(this.txtNom);
			this.grpClip.Controls.Add(this.txtCommentaires);
			this.grpClip.Location = new System.Drawing.Point(13, 14);
			this.grpClip.Name = "grpClip";
			this.grpClip.Size = new System.Drawing.Size(440, 234);
			this.grpClip.TabIndex = 21;
			this.grpClip.TabStop = false;
			this.grpClip.Text = "Propriétés de clip-liste";
			// 
			// lblCommentaires
			// 
			this.lblCommentaires.AutoSize = true;
			this.lblCommentaires.Location = new System.Drawing.Point(21, 171);
			this.lblCommentaires.Name = "lblCommentaires";
			this.lblCommentaires.Size = new System.Drawing.Size(68, 13);
			this.lblCommentaires.TabIndex = 23;
			this.lblCommentaires.Text = "Commentaire";
			// 
			// lblplaylist
			// 
			this.lblplaylist.AutoSize = true;
			this.lblplaylist.Location = new System.Drawing.Point(40, 88);
			this.lblplaylist.Name = "lblplaylist";
			this.lblplaylist.Size = new System.Drawing.Size(49, 13);
			this.lblplaylist.TabIndex = 21;
			this.lblplaylist.Text = "Playlist #";
			// 
			// lblUserXT
			// 
			this.lblUserXT.AutoSize = true;
			this.lblUserXT.Location = new System.Drawing.Point(40, 120);
			this.lblUserXT.Name = "lblUserXT";
			this.lblUserXT.Size = new System.Drawing.Size(46, 13);
			this.lblUserXT.TabIndex = 22;
			this.lblUserXT.Text = "User XT";
			// 
			// txtUserXT
			// 
			this.txtUserXT.Location = new System.Drawing.Point(112, 120);
			this.txtUserXT.Name = "txtUserXT";
			this.txtUserXT.ReadOnly = true;
			this.txtUserXT.Size = new System.Drawing.Size(320, 20);
			this.txtUserXT.TabIndex = 20;
			// 
			// txtPlaylist
			// 
			this.txtPlaylist.Location = new System.Drawing.Point(112, 88);
			this.txtPlaylist.Name = "txtPlaylist";
			this.txtPlaylist.ReadOnly = true;
			this.txtPlaylist.Size = new System.Drawing.Size(320, 20);
			this.txtPlaylist.TabIndex = 19;
			// 
			// txtDuree
			// 
			this.txtDuree.Location = new System.Drawing.Point(112, 56);
			this.txtDuree.Name = "txtDuree";
			this.txtDuree.ReadOnly = true;
			this.txtDuree.Size = new System.Drawing.Size(320, 20);
			this.txtDuree.TabIndex = 7;
			// 
			// frmProperties2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(466, 310);
			this.Minimize = true;
			this.Name = "frmProperties2";
			this.Text = "frmProperties2";
			this.pnlControls.ResumeLayout(false);
			this.grpClip.ResumeLayout(false);
			this.grpClip.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
