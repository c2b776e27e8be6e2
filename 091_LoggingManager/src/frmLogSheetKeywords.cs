/*
 * A dialog for choosing the keywords of a log sheet. The left list fills in pages from the Keyword
 * table through the global command queue. The right list holds the chosen keywords and starts from
 * a copy of the caller's list. Add, remove, clear and double-click move items between the lists,
 * and each search box jumps to the first prefix match. When the form closes after OK, SaveControls
 * rebuilds m_kwList from the right list and eClose hands that list to subscribers. Dispose raises
 * the shared abort flag, which stops further pages from being fetched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using static RenlaNix.TorvoLinSystemColors;
using CommandQueuing;
using JallaDex;
using IpdDataObject;
using LorviDor;

namespace LoggingManager
{
	/// <summary>
	/// Summary description for frmLogSheetKeywords.
	/// </summary>
	public class frmLogSheetKeywords : IpdForm
	{
		#region private members
		/// <summary>
		/// Working list: the constructor replaces it with a copy of the caller's list, SaveControls
		/// rebuilds it from the right list box, and Dispose sets it to null.
		/// </summary>
		private List<Keyword>	m_kwList = new List<Keyword>();
		/// <summary>
		/// Set by the OK click and read by Closing. It is cleared again when saving reports an
		/// error, so that close does not raise eClose.
		/// </summary>
		private bool	m_OkClicked = false;
		/// <summary>
		/// When false, InitControls disables every editing control and OK, and the selection
		/// handlers never re-enable Add or Remove.
		/// </summary>
		private bool	m_allowChange;

		#endregion

		/// <summary>
		/// Returns the live list rather than a copy; after Dispose it is null.
		/// </summary>
		public List<Keyword> KeywordList
		{
			get
			{
				return m_kwList;
			}
		}

		private IpdButton btnCancel;
		private IpdButton btnOK;
		private System.Windows.Forms.Label lblWizardHelp;
		private System.Windows.Forms.ListBox lbAllKeywords;
		private System.Windows.Forms.Label lblAllKeywords;
		private System.Windows.Forms.Label lblSearchAllKeywords;
		private System.Windows.Forms.TextBox txtSearchAllKeywords;
		private System.Windows.Forms.Label lblLogSheetKeywords;
		private System.Windows.Forms.ListBox lbLogSheetKeywords;
		private System.Windows.Forms.TextBox txtSearchLogSheetKeywords;
		private System.Windows.Forms.Label lblSearchLogSheetKeywords;
		private IpdButton btnAdd;
		private IpdButton btnRemove;
		private IpdButton btnClear;

		/// <summary>
		/// Passed as the category to every exception log call, to the database helper and to every
		/// queued command.
		/// </summary>
		private int m_LogType = 29;

		/// <summary>
		/// Passed by ref to each SelectFromDB call and checked before each further page is queued;
		/// Dispose sets Interupt on it.
		/// </summary>
		private DataObjectBase.AbortObject m_AbortObject = new DataObjectBase.AbortObject();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Raised at most once per close, from Closing, with m_kwList as the argument.
		/// </summary>
		public event CloseEventHandler eClose;

		/// <summary>
		/// Uses the same name as Form.Closed, so code that subscribes through this type gets the
		/// keyword-list signature instead of EventHandler.
		/// </summary>
		public event CloseEventHandler Closed
		{
			add
			{
				try
				{
					// A handler already in the invocation list is not added a second time.
					if (eClose == null || Array.IndexOf(eClose.GetInvocationList(), value) < 0)
					{
						this.eClose += value;
					}
				}
				catch (Exception exp)
				{
					Log.CLog.Log.AddException(m_LogType, exp);
				}
			}
			remove
			{
				try
				{
					this.eClose -= value;
				}
				catch (Exception exp)
				{
					Log.CLog.Log.AddException(m_LogType, exp);
				}
			}
		}

		public frmLogSheetKeywords(List<Keyword> _keywordList, bool _allowChange)
		{
			try
			{
				InitializeComponent();

				m_allowChange = _allowChange;
				// GetRange copies the list, so edits made here never reach the caller's list. A
				// null argument throws here, and the exception is logged, so ChangeLanguage and
				// ChangeColors are skipped.
				m_kwList = _keywordList.GetRange(0, _keywordList.Count);

				lbLogSheetKeywords.HorizontalScrollbar = true;
				lbAllKeywords.HorizontalScrollbar = true;

				ChangeLanguage();
				ChangeColors();
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				try
				{
					// Tells any paging chain still queued to stop fetching keywords for this form.
					m_AbortObject.Interupt = true;
					m_kwList = null;
				}
				catch (Exception exp)
				{
					Log.CLog.Log.AddException(m_LogType, exp);
				}

				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}

		#region custom methods
		/// <summary>
		/// Overwrites every designer caption with the resource string for the current language;
		/// both search labels share one key.
		/// </summary>
		public void ChangeLanguage()
		{
			try
			{
				btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
				btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
				lblWizardHelp.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_LOGSH_KWDEFINITION");
				lblAllKeywords.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_KWLIST");
				lblSearchAllKeywords.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_SEARCHKW");
				lblLogSheetKeywords.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_KWSELECTION");
				lblSearchLogSheetKeywords.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_SEARCHKW");
				btnAdd.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_ADD");
				btnRemove.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_REMOVE");
				btnClear.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_CLEARSELECTION");
				this.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_LOGSHKW");
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}
		public void ChangeColors()
		{
			try
			{
				TorvoLinSystemColor.InitializeColor(this);
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new LorviDor.IpdButton();
			this.btnOK = new LorviDor.IpdButton();
			this.lblWizardHelp = new System.Windows.Forms.Label();
			this.lbAllKeywords = new System.Windows.Forms.ListBox();
			this.lblAllKeywords = new System.Windows.Forms.Label();
			this.lblSearchAllKeywords = new System.Windows.Forms.Label();
			this.txtSearchAllKeywords = new System.Windows.Forms.TextBox();
			this.lblLogSheetKeywords = new System.Windows.Forms.Label();
			this.lbLogSheetKeywords = new System.Windows.Forms.ListBox();
			this.txtSearchLogSheetKeywords = new System.Windows.Forms.TextBox();
			this.lblSearchLogSheetKeywords = new System.Windows.Forms.Label();
			this.btnAdd = new LorviDor.IpdButton();
			this.btnRemove = new LorviDor.IpdButton();
			this.btnClear = new LorviDor.IpdButton();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.btnClear);
			this.pnlControls.Controls.Add(this.btnRemove);
			this.pnlControls.Controls.Add(this.btnAdd);
			this.pnlControls.Controls.Add(this.txtSearchLogSheetKeywords);
			this.pnlControls.Controls.Add(this.txtSearchAllKeywords);
			this.pnlControls.Controls.Add(this.lblSearchLogSheetKeywords);
			this.pnlControls.Controls.Add(this.lblLogSheetKeywords);
			this.pnlControls.Controls.Add(this.lbLogSheetKeywords);
			this.pnlControls.Controls.Add(this.lblSearchAllKeywords);
			this.pnlControls.Controls.Add(this.lblAllKeywords);
			this.pnlControls.Controls.Add(this.lbAllKeywords);
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.btnOK);
			this.pnlControls.Controls.Add(this.lblWizardHelp);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(397, 381);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoCheck = false;
			this.btnCancel.AutoPaintButton = true;
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCancel.Checked = false;
			this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Radio;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
			this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnCancel.IndexImageChecked = -1;
			this.btnCancel.IndexImageDisable = -1;
			this.btnCancel.IndexImageEnable = -1;
			this.btnCancel.IndexImageMouseHover = -1;
			this.btnCancel.LinkSurroundToAutoCheck = false;
			this.btnCancel.Location = new System.Drawing.Point(330, 352);
			this.btnCancel.MyImageList = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RadiusButton = 2F;
			this.btnCancel.ResizeSurroundedButton = 4;
			this.btnCancel.ShowFocus = true;
			this.btnCancel.Size = new System.Drawing.Size(60, 20);
			this.btnCancel.SpaceSeparator = false;
			this.btnCancel.Surround = false;
			this.btnCancel.SurroundAllow = false;
			this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
			this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Oval;
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.ResizeIfOverflow;
			this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnCancel.TextButton = "Cancel";
			this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			// 
			// btnOK
			// 
			this.btnOK.AutoCheck = false;
			this.btnOK.AutoPaintButton = true;
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
			this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnOK.Checked = false;
			this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.Radio;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnOK.ForeColorButton = System.Drawing.Color.Black;
			this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnOK.IndexImageChecked = -1;
			this.btnOK.IndexImageDisable = -1;
			this.btnOK.IndexImageEnable = -1;
			this.btnOK.IndexImageMouseHover = -1;
			this.btnOK.LinkSurroundToAutoCheck = false;
			this.btnOK.Location = new System.Drawing.Point(264, 352);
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
			this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Oval;
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "OK";
			this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.ResizeIfOverflow;
			this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnOK.TextButton = "OK";
			this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblWizardHelp
			// 
			this.lblWizardHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblWizardHelp.Location = new System.Drawing.Point(16, 16);
			this.lblWizardHelp.Name = "lblWizardHelp";
			this.lblWizardHelp.Size = new System.Drawing.Size(368, 32);
			this.lblWizardHelp.TabIndex = 23;
			this.lblWizardHelp.Text = "Log sheet keywords definition";
			this.lblWizardHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbAllKeywords
			// 
			this.lbAllKeywords.Location = new System.Drawing.Point(16, 128);
			this.lbAllKeywords.Name = "lbAllKeywords";
			this.lbAllKeywords.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbAllKeywords.Size = new System.Drawing.Size(120, 160);
			this.lbAllKeywords.Sorted = true;
			this.lbAllKeywords.TabIndex = 1;
			this.lbAllKeywords.DoubleClick += new System.EventHandler(this.lbAllKeywords_DoubleClick);
			this.lbAllKeywords.SelectedIndexChanged += new System.EventHandler(this.lbAllKeywords_SelectedIndexChanged);
			// 
			// lblAllKeywords
			// 
			this.lblAllKeywords.Location = new System.Drawing.Point(16, 112);
			this.lblAllKeywords.Name = "lblAllKeywords";
			this.lblAllKeywords.Size = new System.Drawing.Size(120, 16);
			this.lblAllKeywords.TabIndex = 25;
			this.lblAllKeywords.Text = "Keyword List";
			this.lblAllKeywords.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSearchAllKeywords
			// 
			this.lblSearchAllKeywords.Location = new System.Drawing.Point(16, 64);
			this.lblSearchAllKeywords.Name = "lblSearchAllKeywords";
			this.lblSearchAllKeywords.Size = new System.Drawing.Size(120, 16);
			this.lblSearchAllKeywords.TabIndex = 26;
			this.lblSearchAllKeywords.Text = "Search for keyword:";
			this.lblSearchAllKeywords.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSearchAllKeywords
			// 
			this.txtSearchAllKeywords.Location = new System.Drawing.Point(16, 80);
			this.txtSearchAllKeywords.MaxLength = 24;
			this.txtSearchAllKeywords.Name = "txtSearchAllKeywords";
			this.txtSearchAllKeywords.Size = new System.Drawing.Size(120, 20);
			this.txtSearchAllKeywords.TabIndex = 0;
			this.txtSearchAllKeywords.Enter += new System.EventHandler(this.txtSearchAllKeywords_Enter);
			this.txtSearchAllKeywords.Leave += new System.EventHandler(this.txtSearchAllKeywords_Leave);
			this.txtSearchAllKeywords.TextChanged += new System.EventHandler(this.txtSearchAllKeywords_TextChanged);
			// 
			// lblLogSheetKeywords
			// 
			this.lblLogSheetKeywords.Location = new System.Drawing.Point(232, 112);
			this.lblLogSheetKeywords.Name = "lblLogSheetKeywords";
			this.lblLogSheetKeywords.Size = new System.Drawing.Size(120, 16);
			this.lblLogSheetKeywords.TabIndex = 29;
			this.lblLogSheetKeywords.Text = "Keyword Selection";
			this.lblLogSheetKeywords.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbLogSheetKeywords
			// 
			this.lbLogSheetKeywords.Location = new System.Drawing.Point(232, 128);
			this.lbLogSheetKeywords.Name = "lbLogSheetKeywords";
			this.lbLogSheetKeywords.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbLogSheetKeywords.Size = new System.Drawing.Size(120, 160);
			this.lbLogSheetKeywords.TabIndex = 5;
			this.lbLogSheetKeywords.DoubleClick += new System.EventHandler(this.lbLogSheetKeywords_DoubleClick);
			this.lbLogSheetKeywords.SelectedIndexChanged += new System.EventHandler(this.lbLogSheetKeywords_SelectedIndexChanged);
			this.lbLogSheetKeywords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbLogSheetKeywords_KeyDown);
			// 
			// txtSearchLogSheetKeywords
			// 
			this.txtSearchLogSheetKeywords.Location = new System.Drawing.Point(232, 80);
			this.txtSearchLogSheetKeywords.MaxLength = 24;
			this.txtSearchLogSheetKeywords.Name = "txtSearchLogSheetKeywords";
			this.txtSearchLogSheetKeywords.Size = new System.Drawing.Size(120, 20);
			this.txtSearchLogSheetKeywords.TabIndex = 4;
			this.txtSearchLogSheetKeywords.TextChanged += new System.EventHandler(this.txtSearchLogSheetKeywords_TextChanged);
			// 
			// lblSearchLogSheetKeywords
			// 
			this.lblSearchLogSheetKeywords.Location = new System.Drawing.Point(232, 64);
			this.lblSearchLogSheetKeywords.Name = "lblSearchLogSheetKeywords";
			this.lblSearchLogSheetKeywords.Size = new System.Drawing.Size(120, 16);
			this.lblSearchLogSheetKeywords.TabIndex = 30;
			this.lblSearchLogSheetKeywords.Text = "Search for keyword:";
			this.lblSearchLogSheetKeywords.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnAdd
			// 
			this.btnAdd.AutoCheck = false;
			this.btnAdd.AutoPaintButton = true;
			this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
			this.btnAdd.ButtonColorFrom = System.Drawing.Color.White;
			this.btnAdd.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnAdd.Checked = false;
			this.btnAdd.CheckedState = LorviDor.IpdButton.enumCheckState.Radio;
			this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnAdd.Enabled = false;
			this.btnAdd.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAdd.ForeColorButton = System.Drawing.Color.Black;
			this.btnAdd.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnAdd.IndexImageChecked = -1;
			this.btnAdd.IndexImageDisable = -1;
			this.btnAdd.IndexImageEnable = -1;
			this.btnAdd.IndexImageMouseHover = -1;
			this.btnAdd.LinkSurroundToAutoCheck = false;
			this.btnAdd.Location = new System.Drawing.Point(152, 168);
			this.btnAdd.MyImageList = null;
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.RadiusButton = 2F;
			this.btnAdd.ResizeSurroundedButton = 4;
			this.btnAdd.ShowFocus = true;
			this.btnAdd.Size = new System.Drawing.Size(60, 20);
			this.btnAdd.SpaceSeparator = false;
			this.btnAdd.Surround = false;
			this.btnAdd.SurroundAllow = false;
			this.btnAdd.SurroundColor = System.Drawing.Color.Empty;
			this.btnAdd.SurroundType = LorviDor.IpdButton.enumSurroundType.Oval;
			this.btnAdd.TabIndex = 2;
			this.btnAdd.Text = "Add";
			this.btnAdd.TextAjust = LorviDor.IpdButton.enumTextAjust.ResizeIfOverflow;
			this.btnAdd.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnAdd.TextButton = "Add";
			this.btnAdd.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.AutoCheck = false;
			this.btnRemove.AutoPaintButton = true;
			this.btnRemove.BackColor = System.Drawing.SystemColors.Control;
			this.btnRemove.ButtonColorFrom = System.Drawing.Color.White;
			this.btnRemove.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnRemove.Checked = false;
			this.btnRemove.CheckedState = LorviDor.IpdButton.enumCheckState.Radio;
			this.btnRemove.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnRemove.Enabled = false;
			this.btnRemove.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnRemove.ForeColorButton = System.Drawing.Color.Black;
			this.btnRemove.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnRemove.IndexImageChecked = -1;
			this.btnRemove.IndexImageDisable = -1;
			this.btnRemove.IndexImageEnable = -1;
			this.btnRemove.IndexImageMouseHover = -1;
			this.btnRemove.LinkSurroundToAutoCheck = false;
			this.btnRemove.Location = new System.Drawing.Point(152, 208);
			this.btnRemove.MyImageList = null;
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.RadiusButton = 2F;
			this.btnRemove.ResizeSurroundedButton = 4;
			this.btnRemove.ShowFocus = true;
			this.btnRemove.Size = new System.Drawing.Size(60, 20);
			this.btnRemove.SpaceSeparator = false;
			this.btnRemove.Surround = false;
			this.btnRemove.SurroundAllow = false;
			this.btnRemove.SurroundColor = System.Drawing.Color.Empty;
			this.btnRemove.SurroundType = LorviDor.IpdButton.enumSurroundType.Oval;
			this.btnRemove.TabIndex = 3;
			this.btnRemove.Text = "Remove";
			this.btnRemove.TextAjust = LorviDor.IpdButton.enumTextAjust.ResizeIfOverflow;
			this.btnRemove.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnRemove.TextButton = "Remove";
			this.btnRemove.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnClear
			// 
			this.btnClear.AutoCheck = false;
			this.btnClear.AutoPaintButton = true;
			this.btnClear.BackColor = System.Drawing.SystemColors.Control;
			this.btnClear.ButtonColorFrom = System.Drawing.Color.White;
			this.btnClear.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnClear.Checked = false;
			this.btnClear.CheckedState = LorviDor.IpdButton.enumCheckState.Radio;
			this.btnClear.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnClear.Enabled = false;
			this.btnClear.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnClear.ForeColorButton = System.Drawing.Color.Black;
			this.btnClear.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnClear.IndexImageChecked = -1;
			this.btnClear.IndexImageDisable = -1;
			this.btnClear.IndexImageEnable = -1;
			this.btnClear.IndexImageMouseHover = -1;
			this.btnClear.LinkSurroundToAutoCheck = false;
			this.btnClear.Location = new System.Drawing.Point(232, 304);
			this.btnClear.MyImageList = null;
			this.btnClear.Name = "btnClear";
			this.btnClear.RadiusButton = 2F;
			this.btnClear.ResizeSurroundedButton = 4;
			this.btnClear.ShowFocus = true;
			this.btnClear.Size = new System.Drawing.Size(120, 20);
			this.btnClear.SpaceSeparator = false;
			this.btnClear.Surround = false;
			this.btnClear.SurroundAllow = false;
			this.btnClear.SurroundColor = System.Drawing.Color.Empty;
			this.btnClear.SurroundType = LorviDor.IpdButton.enumSurroundType.Oval;
			this.btnClear.TabIndex = 6;
			this.btnClear.Text = "Clear Selection";
			this.btnClear.TextAjust = LorviDor.IpdButton.enumTextAjust.ResizeIfOverflow;
			this.btnClear.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnClear.TextButton = "Clear Selection";
			this.btnClear.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// frmLogSheetKeywords
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(402, 404);
			this.Name = "frmLogSheetKeywords";
			this.Text = "Log sheet keywords";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmLogSheetKeywords_Closing);
			this.Load += new System.EventHandler(this.frmLogSheetKeywords_Load);
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region event Handlers

		/// <summary>
		/// Only records the click; the save and the eClose notification happen in Closing.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_OkClicked = true;
			}
			catch(Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}

		private void frmLogSheetKeywords_Load(object sender, System.EventArgs e)
		{
			try
			{
				InitControls();
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}

		private void frmLogSheetKeywords_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Saving is skipped when the session is closing. In that case m_kwList still holds
				// the unchanged copy, and eClose is raised with it if OK was clicked.
				if (m_OkClicked && !this.IsSessionClosing)
				{
					String errInfo = "";
					String err = SaveControls(out errInfo);
					
					if (err != null)
					{
						ErrorManager.CErrorManager.ErrorManager.AddError(this, err, new object[] { errInfo });
						// A non-null result from SaveControls is a message key shown with errInfo.
						// The close is cancelled and the flag is cleared so the dialog stays open.
						e.Cancel = true;
						m_OkClicked = false;
					}
				}
				if (m_OkClicked && eClose!=null)
				{
					eClose(m_kwList);
				}
			}
			catch(Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}
		#endregion
		#region Controls Methods
		/// <summary>
		/// Called from Load, so the form handle exists before the queued refresh calls Invoke. In
		/// edit mode Add and Remove are enabled even with nothing selected. AcceptButton moves to
		/// btnAdd so that Enter adds the selection instead of confirming.
		/// </summary>
		private void InitControls()
		{
			try
			{
				InitKeywordLists();
				if (!m_allowChange)
				{
					btnClear.Enabled = false;
					lbAllKeywords.Enabled = false;
					btnAdd.Enabled = false;
					btnRemove.Enabled = false;
					lbLogSheetKeywords.Enabled = false;
					btnOK.Enabled = false;
				}
				else
				{
					btnClear.Enabled = true;
					lbAllKeywords.Enabled = true;
					btnAdd.Enabled = true;
					btnRemove.Enabled = true;
					lbLogSheetKeywords.Enabled = true;
				}
				AcceptButton = btnAdd;
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}

		/// <summary>
		/// Runs on the command-queue thread. Only an int result from the count query is accepted;
		/// any other value, a failed call or an exception leaves 0. In edit mode a positive count
		/// enables Clear, marshalled to the UI thread when needed.
		/// </summary>
		public int GetNumberOfKeywords()
		{
			CIpRemoteDb.CIpRemoteDb	db = null;
			object numberOfKeywords = null;
			int res = 0;

			try
			{
				db = new CIpRemoteDb.CIpRemoteDb("GetNumberOfKeywords", m_LogType);

				if (db.Scalar(ref numberOfKeywords, "Select Count(0) FROM Keyword", new object[0]) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
				{
					if (numberOfKeywords != null && numberOfKeywords != System.DBNull.Value && numberOfKeywords is int)
					{
						res = (int)numberOfKeywords;
					}
				}

				if (res > 0 && m_allowChange)
				{
					if (this.InvokeRequired)
					{
						this.Invoke(new RenlaNix.CCShowDelegate.DelegateDo(delegate() { btnClear.Enabled = true; }));
					}
					else
					{
						btnClear.Enabled = true;
					}
				}

				return res;
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
			finally
			{
				try
				{
					if (db != null)
					{
						db.Destroy();
						db = null;
					}
				}
				catch (Exception exp)
				{
					Log.CLog.Log.AddException(m_LogType, exp);
				}
			}
			return res;
		}

		/// <summary>
		/// The refresh only runs later on the queue, while the right list is filled at once from
		/// m_kwList without a duplicate check.
		/// </summary>
		private void InitKeywordLists()
		{
			try
			{
				CommandQueue.GlobalInstance.Enqueue(new Command("RefreshKeywordList",
					m_LogType,
					delegate() { DoRefreshKeywordList(); },
					new Command.CallbackDelegate(DoRefreshKeywordListCallBack)));
				foreach (Keyword kw in m_kwList)
				{
					AddItemInKeywordList(kw, false);
				}
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}

		}
		/// <summary>
		/// Fetches the total count first, then the first 100 keywords in Value order, and adds them
		/// on the UI thread. It then queues the next page with that total as the stop limit. If the
		/// total is 0, the follow-up does nothing.
		/// </summary>
		public void DoRefreshKeywordList()
		{
				int numberOfKeywords = 0;
				int increment = 100;
			try
			{
				numberOfKeywords = GetNumberOfKeywords();
				Keyword keyword = new Keyword();
				List<Keyword> tmpList = new List<Keyword>();
				keyword.SelectFromDB("SELECT TOP " + increment + " * FROM Keyword order by Value Asc", new object[0], false, out tmpList, ref m_AbortObject);

				this.Invoke(new RenlaNix.CCShowDelegate.DelegateDo(delegate() {AddKeywordsInList(tmpList);}));
				CommandQueue.GlobalInstance.Enqueue(new Command("DoRefreshKeywordListSuite",
					m_LogType,
					delegate() { DoRefreshKeywordListSuite(numberOfKeywords); },
					new Command.CallbackDelegate(DoRefreshKeywordListCallBack)));

			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}
		/// <summary>
		/// EndUpdate is repeated in the catch so an exception part-way through does not leave the
		/// list box frozen.
		/// </summary>
		private void AddKeywordsInList(List<Keyword> _keywords)
		{
			try
			{
				lbAllKeywords.BeginUpdate();
				foreach (Keyword keyword in _keywords)
				{
					lbAllKeywords.Items.Add(new KeywordListBoxItem(keyword));
				}
				lbAllKeywords.EndUpdate();
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
				try
				{
					lbAllKeywords.EndUpdate();
				}
				catch (Exception exp2)
				{
					Log.CLog.Log.AddException(m_LogType, exp2);
				}
			}
		}

		/// <summary>
		/// Keyset paging. Each call fetches up to 300 keywords whose Value is greater than the last
		/// item's text, then requeues itself. For example, with 1000 keywords the first page gives
		/// 100 items and three more calls give 300 each; when the fourth call ends there are 1000
		/// items, so the count check fails on the next call. Paging also stops on an empty page or
		/// when the abort flag is set.
		/// </summary>
		public void DoRefreshKeywordListSuite(int _NumberOfKeywords)
		{
			try
			{
				int increment = 300;
				Keyword keyword = new Keyword();
				List<Keyword> tmpList = new List<Keyword>();
				if (lbAllKeywords.Items.Count < _NumberOfKeywords && m_AbortObject.Interupt == false)
				{
					keyword.SelectFromDB("SELECT TOP " + increment + " * FROM Keyword WHERE Value>@1 order by Value Asc", new object[1] { lbAllKeywords.Items[lbAllKeywords.Items.Count - 1].ToString() }, false, out tmpList, ref m_AbortObject);

					// Skips the UI update if the form handle is gone, since Invoke needs a handle.
					if (IsHandleCreated)
					{
						this.Invoke(new RenlaNix.CCShowDelegate.DelegateDo(delegate() { AddKeywordsInList(tmpList); }));
					}
					if (tmpList.Count != 0 && m_AbortObject.Interupt == false)
					{
						CommandQueue.GlobalInstance.Enqueue(new Command("DoRefreshKeywordListSuite",
							m_LogType,
							delegate() { DoRefreshKeywordListSuite(_NumberOfKeywords); },
							new Command.CallbackDelegate(DoRefreshKeywordListCallBack)));
					}
				}
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}

		}

		/// <summary>
		/// Empty; it only fills the callback slot of each queued Command.
		/// </summary>
		private void DoRefreshKeywordListCallBack(Command _Command)
		{
		}

		/// <summary>
		/// Wraps a keyword for a list box. ToString supplies the displayed text, which the sorted
		/// left list orders by and which paging uses as its cursor.
		/// </summary>
		private class KeywordListBoxItem
		{
			public Keyword m_Keyword;
			public KeywordListBoxItem(Keyword _keyword)
			{
				m_Keyword = _keyword;
			}
			public override string ToString()
			{
				return m_Keyword.Value.Value;
			}
		}

		/// <summary>
		/// Matches by ID with a linear scan; returns false for a null or empty list and on any
		/// exception.
		/// </summary>
		private bool IsKeywordForLogSheet(Keyword _kw)
		{
			bool res = false;

			try
			{
				if (m_kwList != null && m_kwList.Count > 0)
				{
					for (int i = 0, n = m_kwList.Count; i < n; i++)
					{
						Keyword tmp = m_kwList[i];
						if (tmp.ID.Value == _kw.ID.Value)
						{
							res = true;
							break;
						}
					}
				}
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
			return res;
		}
		/// <summary>
		/// Rebuilds m_kwList in the right list's display order. Null means success; Closing treats
		/// any other value as an error key with _errInfo as its argument.
		/// </summary>
		private string SaveControls(out string _errInfo)
		{
			string err = null;
			_errInfo = "";

			try
			{
				m_kwList.Clear();
				for (int i = 0, n = lbLogSheetKeywords.Items.Count; i < n; i++)
				{
					m_kwList.Add(((KeywordListBoxItem)lbLogSheetKeywords.Items[i]).m_Keyword);
				}
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}

			return err;
		}
		#endregion
		#region Events on controls
		private void txtSearchAllKeywords_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				SearchFirstKeyword(lbAllKeywords, txtSearchAllKeywords.Text);
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}
		private void txtSearchAllKeywords_Enter(object sender, System.EventArgs e)
		{
			try
			{
				txtSearchAllKeywords.SelectAll();
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}
		private void txtSearchAllKeywords_Leave(object sender, System.EventArgs e)
		{
		}

		private void txtSearchLogSheetKeywords_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				SearchFirstKeyword(lbLogSheetKeywords, txtSearchLogSheetKeywords.Text);
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}

		/// <summary>
		/// Case-insensitive prefix search; for example, "ab" matches "Abc" but not "A". On the
		/// first match it clears the selection, scrolls that item to the top, selects it and
		/// returns true. Empty text or no match leaves the selection untouched and returns false.
		/// </summary>
		private bool SearchFirstKeyword(ListBox _lst, string _val)
		{
			try
			{
				int i, n;
				int j;

				j = _val.Length;
				if (j > 0)
				{
					n = _lst.Items.Count;
					for (i = 0; i < n; i++)
					{
						Keyword keyword = ((KeywordListBoxItem)_lst.Items[i]).m_Keyword;
						string val = keyword.Value.Value;

						if (j <= val.Length)
						{
							val = val.Substring(0, j);

							if (val.ToUpper() == _val.ToUpper())
							{
								_lst.ClearSelected();
								_lst.TopIndex = i;
								_lst.SelectedIndex = i;
								return true;
							}
						}
					}
				}
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}

			return false;
		}

		private void lbAllKeywords_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				DoAdd();
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				DoAdd();
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}

		/// <summary>
		/// Adds each selected left item unless its ID is already present. It then re-applies the
		/// right search text so that list's selection follows it, and enables Clear only when the
		/// right list is non-empty in edit mode.
		/// </summary>
		private void DoAdd()
		{
			try
			{
				int i, n;
				Keyword keyword;

				n = lbAllKeywords.SelectedIndices.Count;
				for (i = 0; i < n; i++)
				{
					keyword = ((KeywordListBoxItem)lbAllKeywords.SelectedItems[i]).m_Keyword;
					AddItemInKeywordList(keyword, true);
				}
				SearchFirstKeyword(lbLogSheetKeywords, txtSearchLogSheetKeywords.Text);

				if (lbLogSheetKeywords.Items.Count > 0 && m_allowChange)
				{
					btnClear.Enabled = true;
				}
				else
				{
					btnClear.Enabled = false;
				}
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}

		/// <summary>
		/// Duplicates are detected by ID, not by text. Passing false skips the scan, as the initial
		/// fill does.
		/// </summary>
		private void AddItemInKeywordList(Keyword _kw, bool _checkExist)
		{
			try
			{
				bool exist = false;
				if (_checkExist == true)
				{
					int i, n;
					Keyword keyword;
					n = lbLogSheetKeywords.Items.Count;
					for (i = 0; i < n; i++)
					{
						keyword = ((KeywordListBoxItem)lbLogSheetKeywords.Items[i]).m_Keyword;

						if (keyword.ID.Value == _kw.ID.Value)
						{
							exist = true;
							break;
						}
					}
				}
				if (exist == false)
				{
					lbLogSheetKeywords.Items.Add(new KeywordListBoxItem(_kw));
				}
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}

		private void lbLogSheetKeywords_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				DoRemove();
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}


		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			try
			{
				DoRemove();
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}
		/// <summary>
		/// Removes from the highest selected index down so that lower indices stay valid; j ends as
		/// the lowest removed index. The item that moved into that index is selected, or the
		/// previous one if it was last. For example, with 5 items and only index 4 selected, j=4
		/// and 4 items remain, so index 3 is selected. Removing everything gives j=-1, which clears
		/// the selection.
		/// </summary>
		private void DoRemove()
		{
			try
			{
				int i, n, j;

				n = lbLogSheetKeywords.SelectedIndices.Count;
				j = -1;
				for (i = n - 1; i >= 0; i--)
				{
					j = lbLogSheetKeywords.SelectedIndices[i];
					lbLogSheetKeywords.Items.RemoveAt(lbLogSheetKeywords.SelectedIndices[i]);
				}
				if (n > 0 && j >= 0)
				{
					if (j > lbLogSheetKeywords.Items.Count - 1)
						j--;

					lbLogSheetKeywords.SelectedIndex = j;
				}

				if (lbLogSheetKeywords.Items.Count > 0 && m_allowChange)
				{
					btnClear.Enabled = true;
				}
				else
				{
					btnClear.Enabled = false;
				}
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}
		private void lbLogSheetKeywords_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Delete)
				{
					DoRemove();
				}
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}

		private void btnClear_Click(object sender, System.EventArgs e)
		{
			try
			{
				DoClear();
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}

		/// <summary>
		/// Clear and Remove are disabled because the list is now empty; Add keeps its state.
		/// </summary>
		private void DoClear()
		{
			try
			{
				lbLogSheetKeywords.Items.Clear();
				btnClear.Enabled = false;
				btnRemove.Enabled = false;
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}

		/// <summary>
		/// An empty selection always disables Add, but a selection enables it only in edit mode.
		/// </summary>
		private void lbAllKeywords_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (lbAllKeywords.SelectedIndices == null || lbAllKeywords.SelectedIndices.Count == 0)
				{
					btnAdd.Enabled = false;
				}
				else
				{
					if (m_allowChange)
					{
						btnAdd.Enabled = true;
					}
				}
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}

		/// <summary>
		/// Mirrors the left-list rule for Remove.
		/// </summary>
		private void lbLogSheetKeywords_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (lbLogSheetKeywords.SelectedIndices == null || lbLogSheetKeywords.SelectedIndices.Count == 0)
				{
					btnRemove.Enabled = false;
				}
				else
				{
					if (m_allowChange)
					{
						btnRemove.Enabled = true;
					}
				}
			}
			catch (Exception exp)
			{
				Log.CLog.Log.AddException(m_LogType, exp);
			}
		}
		#endregion

		/// <summary>
		/// Signature for eClose; it receives the saved keyword list.
		/// </summary>
		public delegate void CloseEventHandler(List<Keyword> _keywordList);
	}
}
