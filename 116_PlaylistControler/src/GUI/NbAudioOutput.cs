/*
 * A dialog that asks how many audio channels to output. The constructor turns the current count
 * into a drop-down index, and NbOutput turns the chosen index back into a count, with "All"
 * standing for -1. OK and Cancel close the dialog through the DialogResult values set in
 * InitializeComponent, and the caller reads NbOutput afterwards.
 */
using System;
using System.Windows.Forms;
using JallaDex;
using CLog = Log.CLog;


namespace PlaylistControler.GUI
{
    public class NbAudioOutput : LorviDor.IpdForm
    {
        #region IpdUserControl Generated code
        private System.ComponentModel.IContainer components;
        #endregion

        #region Form controls
        private System.Windows.Forms.ComboBox cbNbAudio;
        private System.Windows.Forms.Label label1;
        private LorviDor.IpdButton btnCancel;
        private LorviDor.IpdButton btnOK;
        #endregion

        /// <summary>
        /// Log category passed to CLog with each caught exception.
        /// </summary>
        static int m_LogType = 38;
        public short NbOutput
        {
            get
            {
                // Index order follows the items added in the constructor: 0 ("All") gives -1, 1
                // gives 2, 2 gives 4, and any other index, in practice 3, gives 8.
                if (cbNbAudio.SelectedIndex == 0)
                    return -1;
                else if (cbNbAudio.SelectedIndex == 1)
                    return 2;
                else if (cbNbAudio.SelectedIndex == 2)
                    return 4;
                else
                    return 8;
            }
        }

        #region Constructor / Destructor
        public NbAudioOutput( short _audioOutput )
        {
            // The controls exist only after InitializeComponent, so it must run before colours,
            // the label text or the items are touched.
            InitializeComponent();

            ChangeColors( );
            label1.Text = JallaDex.JallaDex.RsxMgr.GetString( "PLAYLIST_OUTPUT_AUDIO" );

            cbNbAudio.Items.Add( "All" );
            cbNbAudio.Items.Add( "2" );
            cbNbAudio.Items.Add( "4" );
            cbNbAudio.Items.Add( "8" );

            // Values other than 2, 4 or 8, such as -1 or 6, select "All". So 6 comes back from
            // NbOutput as -1, while 4 goes to index 2 and back to 4.
            if (_audioOutput == 2)
                cbNbAudio.SelectedIndex = 1;
            else if (_audioOutput == 4)
                cbNbAudio.SelectedIndex = 2;
            else if (_audioOutput == 8)
                cbNbAudio.SelectedIndex = 3;
            else
                cbNbAudio.SelectedIndex = 0;
            
        }
        #endregion

        #region Changing colors

        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor( this );
            }
            catch (Exception e)
            {
                // Colour setup failures are logged and swallowed, so construction still finishes.
                CLog.Log.AddException( m_LogType, e );
            }
        }


      
        #endregion

        #region Form Code
        protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbNbAudio = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new LorviDor.IpdButton();
            this.btnOK = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add( this.btnCancel );
            this.pnlControls.Controls.Add( this.btnOK );
            this.pnlControls.Controls.Add( this.label1 );
            this.pnlControls.Controls.Add( this.cbNbAudio );
            this.pnlControls.Location = new System.Drawing.Point( 2, 20 );
            this.pnlControls.Size = new System.Drawing.Size( 357, 96 );
            // 
            // cbNbAudio
            // 
            this.cbNbAudio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNbAudio.FormattingEnabled = true;
            this.cbNbAudio.Location = new System.Drawing.Point( 213, 24 );
            this.cbNbAudio.Name = "cbNbAudio";
            this.cbNbAudio.Size = new System.Drawing.Size( 121, 21 );
            this.cbNbAudio.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.label1.Location = new System.Drawing.Point( 8, 24 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 202, 15 );
            this.label1.TabIndex = 1;
            this.label1.Text = "Number of audio channels to output";
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.b_None;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point( 279, 63 );
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size( 60, 20 );
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.OutsideButton;
            this.btnCancel.TabIndex = 7;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.MakeEllipsisIfTooLong;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.potentiallyOverlap;
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.b_None;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOK.EnabledColorTo = System.Drawing.Color.White;
            this.btnOK.FontButton = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point( 213, 63 );
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = null;
            this.btnOK.PreviousControlToFocus = null;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size( 60, 20 );
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.OutsideButton;
            this.btnOK.TabIndex = 6;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "Ok";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.MakeEllipsisIfTooLong;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "Ok";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.potentiallyOverlap;
            // 
            // NbAudioOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 362, 119 );
            this.Name = "NbAudioOutput";
            this.Text = "NbAudioOutput";
            this.pnlControls.ResumeLayout( false );
            this.pnlControls.PerformLayout();
            this.ResumeLayout( false );

        }
        #endregion
    }
}
