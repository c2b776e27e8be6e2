/*
 * Shows one user-defined field as a two-column row, with the field's name label in the left 40%
 * column and one editor in the right 60% column. Every public constructor chains to the private
 * one, which builds the layout and reads the video format. Each then stores a profile or session
 * field, sets m_Type and calls loadControls. placeControl picks the editor that matches the field
 * type, sizes it and puts it in cell (1,0). Exceptions in the constructors and in placement are
 * logged to CLog, not rethrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IpdDataObject;
using CLog = Log.CLog;

namespace MetadataManager
{
    /// <summary>
    /// Single line field which may be created from user-defined fields (used on Edit/Status/Associate Metadata and Associate Profile pages) - no grids
    /// </summary>
    public class UFRowSimple : UFAbstractRow
    {
        /// <summary>
        /// Designer container; it is disposed only when it has been created.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Label lbName;
        private TableLayoutPanel tbllpMain;

        /// <summary>
        /// Gives the base class the designer label, so shared code can set the field name on it.
        /// </summary>
        public override Label LabelName
        {
            get { return lbName; }
        }

        /// <summary>
        /// Exceptions are logged, so a failure can leave the editor cell empty.
        /// </summary>
        public override void placeControl()
        {
            try
            {
                // Turns off the designer's AutoSize and docks the label to fill its cell, so the
                // text sits vertically centred in the row.
                if (null != LabelName)
                {
                    LabelName.TextAlign = ContentAlignment.MiddleLeft;
                    LabelName.Dock = DockStyle.Fill;
                    LabelName.AutoSize = false;
                }
                // A field type outside these six cases adds no editor, and the row shows only its
                // label.
                switch ((UFTYPE)m_fieldType)
                {
                    case UFTYPE.TEXT:
                        m_defValueText.Location = new Point(0, 3);
                        m_defValueText.Size = new Size(290, 20);
                        // Text input is capped at 64 characters here; memo fields allow 512 below.
                        m_defValueText.MaxLength = 64;
                        tbllpMain.Controls.Add(m_defValueText, 1, 0);
                        break;
                    case UFTYPE.NUMBER:
                        m_defValueNumber.Location = new Point(0, 3);
                        m_defValueNumber.Size = new Size(290, 20);
                        tbllpMain.Controls.Add(m_defValueNumber, 1, 0);
                        break;
                    case UFTYPE.COMBO:
                        // DropDownList lets the user pick only values already in the list; free
                        // text is not accepted.
                        m_defValueCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                        m_defValueCombo.ItemHeight = 12;
                        m_defValueCombo.Location = new Point(0, 3);
                        m_defValueCombo.Size = new Size(290, 20);
                        tbllpMain.Controls.Add(m_defValueCombo, 1, 0);
                        break;
                    case UFTYPE.TC:
                        m_defValueTC.Location = new Point(0, 3);
                        m_defValueTC.Size = new Size(290, 20);
                        tbllpMain.Controls.Add(m_defValueTC, 1, 0);
                        break;
                    case UFTYPE.DATE:
                        m_defValueDate.Location = new Point(0, 3);
                        m_defValueDate.Size = new Size(290, 20);
                        tbllpMain.Controls.Add(m_defValueDate, 1, 0);
                        break;
                    case UFTYPE.MEMO:
                        // The row is 20 high from the designer; adding 40 gives 60, which matches
                        // the memo box height set below.
                        Height += 40;
                        m_defValueMemo.Multiline = true;
                        m_defValueMemo.Location = new Point(0, 3);
                        m_defValueMemo.Size = new Size(290, 60);
                        m_defValueMemo.MaxLength = 512;
                        tbllpMain.Controls.Add(m_defValueMemo, 1, 0);
                        break;
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }

        /// <summary>
        /// Private so that each public constructor runs the layout and video-format setup before
        /// m_ProfUF or m_SessUF is set and loadControls runs.
        /// </summary>
        private UFRowSimple()
        {
            InitializeComponent();
            this.VideoFormat = StatusPollingII.StatusPollingClient.GetSDTIDate().VideoFormat;
        }
        public UFRowSimple(ProfileUFs _profUf) : this()
        {
            try
            {
                m_ProfUF = _profUf;
                m_Type = 2; // 0 - edit, 1 - associate, 2 - display (pofile)
                loadControls();
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }

        public UFRowSimple(ProfileUFs _profUf, bool _displayCurrentValue) : this()
        {
            try
            {
                m_ProfUF = _profUf;
                m_Type = 2; // 0 - edit, 1 - associate, 2 - display (pofile)
                // Set before loadControls, so the flag is already in place while the controls
                // load.
                this.DisplayCurrentValue = _displayCurrentValue;
                loadControls();
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }

        /// <summary>
        /// As above; the "+" button of a combo field (adds a value to the list) shows only when
        /// _showAddButton is set.
        /// </summary>
        public UFRowSimple(ProfileUFs _profUf, bool _displayCurrentValue, bool _showAddButton) : this(_profUf, _displayCurrentValue)
        {
            // Only changes visibility when the base class has created the button.
            if (m_AddValueBtn != null)
                m_AddValueBtn.Visible = _showAddButton;
        }

        /// <summary>
        /// Session variant: it sets m_SessUF instead of m_ProfUF and uses associate mode.
        /// </summary>
        public UFRowSimple(SessionUFs _sessUf) : this()
        {
            try
            {
                m_SessUF = _sessUf;
                m_Type = 1; // 0 - edit, 1 - associate, 2 - display (profile)
                loadControls();
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }

        /// <summary>
        /// Disposes the designer components before handing off to the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Suspends layout on the panel and the control while it adds children, then resumes, so
        /// the layout is computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbName = new System.Windows.Forms.Label();
            this.tbllpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tbllpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(3, 0);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(35, 13);
            this.lbName.TabIndex = 1;
            this.lbName.Text = "Name";
            // 
            // tbllpMain
            // 
            this.tbllpMain.ColumnCount = 2;
            this.tbllpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tbllpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tbllpMain.Controls.Add(this.lbName, 0, 0);
            this.tbllpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbllpMain.Location = new System.Drawing.Point(0, 0);
            this.tbllpMain.Name = "tbllpMain";
            this.tbllpMain.RowCount = 1;
            this.tbllpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbllpMain.Size = new System.Drawing.Size(498, 20);
            this.tbllpMain.TabIndex = 2;
            // 
            // UFRowSimple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbllpMain);
            this.Name = "UFRowSimple";
            this.Size = new System.Drawing.Size(498, 20);
            this.tbllpMain.ResumeLayout(false);
            this.tbllpMain.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }// CLASS END
}// NAMESPACE END
