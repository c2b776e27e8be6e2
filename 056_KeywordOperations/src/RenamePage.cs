/*
 * A dialog that renames either one tab of a keyword grid or the grid itself, chosen by which
 * constructor builds it. Each constructor loads localized captions, keeps the grid, fills the text
 * box with the current trimmed name, disables the rename button and presets DialogResult to
 * Cancel. Typing enables the button only for a non-empty trimmed name that differs from the
 * starting one. Clicking it writes the name straight into the tab or grid and sets OK. Focus
 * entering or leaving the text box turns the matrix shortcuts off and back on, and the
 * constructors and handlers log exceptions instead of rethrowing.
 */
#region Using directives

using System;
using System.Text;
using System.Windows.Forms;

using LorviDor;
using RenlaNix;
using static RenlaNix.TorvoLinSystemColors;
using JallaDex;
using CLog = Log.CLog;

#endregion

namespace KeywordOperations
{
	/// <summary>
	/// This page rename the grid or page
	/// </summary>
	public class RenamePage : IpdForm
	{
		#region Private Fields

		/// <summary>
		/// Set only by the grid constructor; it stays null when a tab is renamed.
		/// </summary>
		string m_GridName;			// Grid name
		/// <summary>
		/// Starts as the tab's current name, but buttonrename_Click overwrites it with the entered
		/// name in both modes, so after OK PageName holds the new name even for a grid rename.
		/// </summary>
		string m_PageName;			// Page name

		CKeywordGrid m_KwGrid;		// Keyword Grid
		/// <summary>
		/// Index into m_KwGrid.Tabs, or -1 when the grid itself is renamed.
		/// </summary>
		int m_selectedtab;			// Selected page in te keyword page

        /// <summary>
        /// Log category passed to every CLog call in this form.
        /// </summary>
        int m_LogType = 14;

		#endregion

        #region Private Properties

        private System.ComponentModel.IContainer components;

        private IpdButton buttonrename;
        private Label label2;
        private Label label1;
        private TextBox textBoxPageName;
        private IpdButton buttoncancel;
        #endregion

        /// <summary>
        /// True renames a tab, false renames the grid; the click and TextChanged handlers both
        /// branch on it.
        /// </summary>
        bool isRenamePageForm = true;

		#region Public Properties
		public string GridName
		{
			get
			{
				return m_GridName;
			}
		}
		public string PageName
		{
			get
			{
				return m_PageName;
			}
		}
		public CKeywordGrid KwGrid
		{
			get
			{
				return m_KwGrid;
			}
		}
		public int SelectedTab
		{
			get
			{
				return m_selectedtab;
			}
		}
		#endregion
    
		/// <summary>
		/// Constructor
		/// </summary>
        public RenamePage(CKeywordGrid _KwGrid, int _selectedtab)
        {
            try
            {
                InitializeComponent();

                ChangeColors();

                buttonrename.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_INFOMSG_RENAME");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_INFOMSG_RENAMEPAGECAPTION");
                label2.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_INFOMSG_RENAMEPAGETO");
                buttoncancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                label1.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_INFOMSG_NAME");

                m_KwGrid = _KwGrid;
                m_selectedtab = _selectedtab;
                // Trimmed so that TextChanged, which also trims, sees an unchanged name as equal.
                m_PageName = m_KwGrid.Tabs[_selectedtab].Name.Trim();
                this.textBoxPageName.Text = m_PageName;
                // Selecting the whole name lets the first keystroke replace it.
                this.textBoxPageName.Select(0, m_PageName.Length);

                isRenamePageForm = true;
                buttonrename.Enabled = false;
                // Closing the form any way other than a successful rename reports Cancel.
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public RenamePage(CKeywordGrid _KwGrid)
        {
            try
            {
                InitializeComponent();

                ChangeColors();

                buttonrename.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_INFOMSG_RENAME");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_INFOMSG_RENAMEGRIDCAPTION");
                label2.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_INFOMSG_RENAMEGRIDTO");
                buttoncancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                label1.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_INFOMSG_NAME");

                m_KwGrid = _KwGrid;
                // -1 together with isRenamePageForm false keeps the click handler from indexing
                // Tabs.
                m_selectedtab = -1;
                m_GridName = m_KwGrid.Name.Trim();
                this.textBoxPageName.Text = m_GridName;

                isRenamePageForm = false;
                buttonrename.Enabled = false;
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

		/// <summary>
		/// Test the new name and if correct rename the page
		/// </summary>
		private void buttonrename_Click(object sender, EventArgs e)
		{
			try
			{
                m_PageName = textBoxPageName.Text.Trim();
                // Whitespace-only input trims to empty and returns with no rename and DialogResult
                // unchanged.
                if (m_PageName.Length == 0)
                    return;
                // Changes the name of the tab or the grid.
                if (isRenamePageForm)
                    m_KwGrid.Tabs[m_selectedtab].Name = m_PageName;
                else
                    m_KwGrid.Name = m_PageName;
                // Only reached after the name was written, so the caller can treat OK as
                // "renamed".
                this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}


		/// <summary>
		/// On Key Press : if enter was pressed go the button 'Rename'
		/// </summary>
		private void textBoxPageName_KeyPress(object sender, KeyPressEventArgs e)
		{
            try
            {
                // Enter arrives as '\r'; focus moves only if CanFocus allows it, which rules out a
                // disabled button.
                if (e.KeyChar == '\r')
                    if (buttonrename.CanFocus)
                        buttonrename.Focus();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
		}

		/// <summary>
		/// On Leave: Active Shortcut
		/// </summary>
		private void textBoxPageName_Leave(object sender, EventArgs e)
		{
			try
			{
				// On Leave : Active Shortcut
                StaticMatrixFunction.matrix.ActivateShortcut();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// On Enter : Desactive Shortcut
		/// </summary>
		private void textBoxPageName_Enter(object sender, EventArgs e)
		{
			// Paired with textBoxPageName_Leave, so shortcuts are off only while the text box has
			// focus.
			try
			{
				// On Enter : Desactive Shortcut
                StaticMatrixFunction.matrix.DeactivateShortcut();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		#region Managment
		
		#region Methods

		/// <summary>
		/// Changes colors
		/// </summary>
		public void ChangeColors()
		{
			try
			{
				// Called right after InitializeComponent, so every control already exists when the
				// colors are applied.
				TorvoLinSystemColor.InitializeColor(this);
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		#endregion

		#endregion

		private void textBoxPageName_TextChanged(object sender, EventArgs e)
		{
            try
            {
                string str = textBoxPageName.Text.Trim();
                // Example: the tab is named "Sales"; typing "Sales " trims to "Sales" and keeps
                // the button disabled, while "Sales2" enables it.
                if (str.Length == 0 || 
                    str == m_PageName && isRenamePageForm || 
                    str == m_GridName && !isRenamePageForm)
                    buttonrename.Enabled = false;
                else
                    buttonrename.Enabled = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
		}

        /// <summary>
        /// Releases only the designer container; the grid passed in belongs to the caller and is
        /// not disposed.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonrename = new LorviDor.IpdButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPageName = new System.Windows.Forms.TextBox();
            this.buttoncancel = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.buttoncancel);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Controls.Add(this.textBoxPageName);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.buttonrename);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(417, 105);
            // 
            // buttonrename
            // 
            this.buttonrename.AutoCheck = false;
            this.buttonrename.AutoPaintButton = true;
            this.buttonrename.BackColor = System.Drawing.Color.Transparent;
            this.buttonrename.ButtonColorFrom = System.Drawing.Color.White;
            this.buttonrename.ButtonColorTo = System.Drawing.Color.Gray;
            this.buttonrename.Checked = false;
            this.buttonrename.CheckedState = LorviDor.IpdButton.enumCheckState.Triangle;
            this.buttonrename.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonrename.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonrename.ForeColorButton = System.Drawing.Color.Black;
            this.buttonrename.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
            this.buttonrename.IndexImageChecked = -1;
            this.buttonrename.IndexImageDisable = -1;
            this.buttonrename.IndexImageEnable = -1;
            this.buttonrename.IndexImageMouseHover = -1;
            this.buttonrename.LinkSurroundToAutoCheck = false;
            this.buttonrename.Location = new System.Drawing.Point(284, 76);
            this.buttonrename.MyImageList = null;
            this.buttonrename.Name = "buttonrename";
            this.buttonrename.RadiusButton = 2F;
            this.buttonrename.ResizeSurroundedButton = 4;
            this.buttonrename.ShowFocus = true;
            this.buttonrename.Size = new System.Drawing.Size(60, 20);
            this.buttonrename.SpaceSeparator = false;
            this.buttonrename.Surround = false;
            this.buttonrename.SurroundAllow = false;
            this.buttonrename.SurroundColor = System.Drawing.Color.Empty;
            this.buttonrename.SurroundType = LorviDor.IpdButton.enumSurroundType.Nothing;
            this.buttonrename.TabIndex = 19;
            this.buttonrename.Text = "Rename";
            this.buttonrename.TextAjust = LorviDor.IpdButton.enumTextAjust.All;
            this.buttonrename.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.buttonrename.TextButton = "Rename";
            this.buttonrename.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
            this.buttonrename.Click += new System.EventHandler(this.buttonrename_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(392, 23);
            this.label2.TabIndex = 23;
            this.label2.Text = "Rename page to";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(22, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 23);
            this.label1.TabIndex = 22;
            this.label1.Text = "Name:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxPageName
            // 
            this.textBoxPageName.AccessibleRole = System.Windows.Forms.AccessibleRole.Cursor;
            this.textBoxPageName.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxPageName.Location = new System.Drawing.Point(86, 40);
            this.textBoxPageName.MaxLength = 24;
            this.textBoxPageName.Name = "textBoxPageName";
            this.textBoxPageName.Size = new System.Drawing.Size(280, 20);
            this.textBoxPageName.TabIndex = 17;
            this.textBoxPageName.Enter += new System.EventHandler(this.textBoxPageName_Enter);
            this.textBoxPageName.Leave += new System.EventHandler(this.textBoxPageName_Leave);
            this.textBoxPageName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPageName_KeyPress);
            this.textBoxPageName.TextChanged += new System.EventHandler(this.textBoxPageName_TextChanged);
            // 
            // buttoncancel
            // 
            this.buttoncancel.AutoCheck = false;
            this.buttoncancel.AutoPaintButton = true;
            this.buttoncancel.BackColor = System.Drawing.Color.Transparent;
            this.buttoncancel.ButtonColorFrom = System.Drawing.Color.White;
            this.buttoncancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.buttoncancel.Checked = false;
            this.buttoncancel.CheckedState = LorviDor.IpdButton.enumCheckState.Triangle;
            this.buttoncancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttoncancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttoncancel.ForeColorButton = System.Drawing.Color.Black;
            this.buttoncancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
            this.buttoncancel.IndexImageChecked = -1;
            this.buttoncancel.IndexImageDisable = -1;
            this.buttoncancel.IndexImageEnable = -1;
            this.buttoncancel.IndexImageMouseHover = -1;
            this.buttoncancel.LinkSurroundToAutoCheck = false;
            this.buttoncancel.Location = new System.Drawing.Point(350, 76);
            this.buttoncancel.MyImageList = null;
            this.buttoncancel.Name = "buttoncancel";
            this.buttoncancel.RadiusButton = 2F;
            this.buttoncancel.ResizeSurroundedButton = 4;
            this.buttoncancel.ShowFocus = true;
            this.buttoncancel.Size = new System.Drawing.Size(60, 20);
            this.buttoncancel.SpaceSeparator = false;
            this.buttoncancel.Surround = false;
            this.buttoncancel.SurroundAllow = false;
            this.buttoncancel.SurroundColor = System.Drawing.Color.Empty;
            this.buttoncancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Nothing;
            this.buttoncancel.TabIndex = 24;
            this.buttoncancel.Text = "Cancel";
            this.buttoncancel.TextAjust = LorviDor.IpdButton.enumTextAjust.All;
            this.buttoncancel.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.buttoncancel.TextButton = "Cancel";
            this.buttoncancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
            // 
            // RenamePage
            // 
            this.AcceptButton = this.buttonrename;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttoncancel;
            this.ClientSize = new System.Drawing.Size(422, 128);
            this.Name = "RenamePage";
            this.Text = "RenamePage";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
		
	}
}
