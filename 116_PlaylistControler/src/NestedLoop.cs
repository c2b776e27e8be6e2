/*
 * A warning dialog shown when a playlist with partial loops is about to be inserted into another
 * loop. OK inserts it without those loops and Cancel aborts. A third button, hidden unless several
 * playlists are selected, also returns OK and sets YesToAll, which the caller can read afterwards.
 * Captions come from the resource manager, and on load a short-lived thread hands a focus request
 * to StaticMatrixFunction.DoBeginInvoke so the OK button gets focus again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using JallaDex;
using System.Threading;

using CLog = Log.CLog;
using LorviDor;
using RenlaNix;
using static RenlaNix.TorvoLinSystemColors;


namespace PlaylistControler
{
	/// <summary>
	/// Summary pour NestedLoop.
	/// </summary>
	public class NestedLoop : LorviDor.IpdForm
	{
		#region IpdUserControl Generated code
		private System.ComponentModel.IContainer components;
		#endregion

        #region Form controls
        private System.Windows.Forms.Label label1;
		private LorviDor.IpdButton btnCancel;
		private LorviDor.IpdButton btnOK;
        private LorviDor.IpdButton btnOkToAll;
        #endregion

        private int m_LogType = 38;

        /// <summary>
        /// Within this class it is set only by the to-all click, so after a plain OK or Cancel it
        /// reads false.
        /// </summary>
        private bool yesToAll;

        public bool YesToAll
        {
            get { return yesToAll; }
            set { yesToAll = value; }
        }
        #region Constructor / Destructor
        public NestedLoop(bool _multiselect)
        {
			InitializeComponent();
            // With a single playlist the to-all button is hidden, so YesToAll cannot become true
            // through a click.
            if ( !_multiselect )
            {
                btnOkToAll.Visible = false;
            }
            ChangeColors();
            ChangeLanguage( );
			// The form is not yet shown at this point, and the Load handler asks for the same
			// focus again later.
			btnOK.Focus();

        }
        #endregion

        #region Changing colors

        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColor.InitializeColor( this );
            }
            catch ( Exception e )
            {
                CLog.Log.AddException( m_LogType, e );
            }
        } 

        #endregion
        #region Changing language
        public void ChangeLanguage()
        {
            try
            {
                this.label1.Text = JallaDex.JallaDex.RsxMgr.GetString( "PLAYLIST_NESTED_LOOP_HELP" );
                btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString( "NOT_OK" );
                btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString( "PLAYLIST_NESTED_LOOP_INSERT_WITHOUT" );
                btnOkToAll.Text = JallaDex.JallaDex.RsxMgr.GetString( "PLAYLIST_NESTED_LOOP_INSERT_WITHOUT_ALL" );
                this.Text = JallaDex.JallaDex.RsxMgr.GetString( "PLAYLIST_NESTED_LOOP_WARNING_CAPTION" );
            }
            catch ( Exception e )
            {
                CLog.Log.AddException( m_LogType, e );
            }

        }
        #endregion
        #region User event handlers
        private void NestedLoop_Load(object sender, EventArgs e)
        {
            // The thread is created with a maximum stack size of 1024 bytes. Its only work is
            // passing I_SelectPlaylistName to DoBeginInvoke, so the focus call does not run
            // directly inside Load.
            Thread thread = new Thread(new ThreadStart(thSelectPlaylistName), 1024);
            thread.Start();
        }

        private void thSelectPlaylistName()
        {
            try
            {	
                // An empty argument array matches the parameterless DelegateVoidVoid.
                StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(I_SelectPlaylistName), new object[0]);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }
        /// <summary>
        /// Public and parameterless so it fits DelegateVoidVoid. A focus failure is logged through
        /// CLog rather than thrown.
        /// </summary>
        public void I_SelectPlaylistName()
        {
            try
            {
                btnOK.Focus();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }
        #endregion

        #region User event handlers
        private delegate void DelegateVoidVoid();
        #endregion
        #region Form Code
        private void btnOkToAll_Click( object sender, EventArgs e )
        {
            // The button also carries DialogResult.OK, so the caller sees OK together with
            // YesToAll set to true.
            yesToAll = true;
        }
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new LorviDor.IpdButton();
            this.btnOK = new LorviDor.IpdButton();
            this.btnOkToAll = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add( this.btnOkToAll );
            this.pnlControls.Controls.Add( this.btnCancel );
            this.pnlControls.Controls.Add( this.btnOK );
            this.pnlControls.Controls.Add( this.label1 );
            this.pnlControls.Location = new System.Drawing.Point( 2, 20 );
            this.pnlControls.Size = new System.Drawing.Size( 506, 158 );
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.label1.Location = new System.Drawing.Point( 53, 29 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 407, 45 );
            this.label1.TabIndex = 0;
            this.label1.Text = "Your playlist includes partial loops and cannot be inserted in another loop \r\nbeca" +
                "use nested loops are not supported. \r\nWould you like to insert your playlist anyw" +
                "ay, but without partial loops?";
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
            this.btnCancel.Location = new System.Drawing.Point( 421, 113 );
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
            this.btnCancel.TabIndex = 8;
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
            this.btnOK.Location = new System.Drawing.Point( 275, 113 );
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = null;
            this.btnOK.PreviousControlToFocus = null;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size( 130, 20 );
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.OutsideButton;
            this.btnOK.TabIndex = 7;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "Insert without loops";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.MakeEllipsisIfTooLong;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "Insert without loops";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.potentiallyOverlap;
            // 
            // btnOkToAll
            // 
            this.btnOkToAll.AutoCheck = false;
            this.btnOkToAll.AutoPaintButton = true;
            this.btnOkToAll.BackColor = System.Drawing.Color.Transparent;
            this.btnOkToAll.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOkToAll.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOkToAll.Checked = false;
            this.btnOkToAll.CheckedState = LorviDor.IpdButton.enumCheckState.b_None;
            this.btnOkToAll.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOkToAll.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnOkToAll.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOkToAll.EnabledColorTo = System.Drawing.Color.White;
            this.btnOkToAll.FontButton = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.btnOkToAll.ForeColorButton = System.Drawing.Color.Black;
            this.btnOkToAll.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnOkToAll.IndexImageChecked = -1;
            this.btnOkToAll.IndexImageDisable = -1;
            this.btnOkToAll.IndexImageEnable = -1;
            this.btnOkToAll.IndexImageMouseHover = -1;
            this.btnOkToAll.LinkSurroundToAutoCheck = false;
            this.btnOkToAll.Location = new System.Drawing.Point( 28, 113 );
            this.btnOkToAll.MyImageList = null;
            this.btnOkToAll.Name = "btnOkToAll";
            this.btnOkToAll.NextControlToFocus = null;
            this.btnOkToAll.PreviousControlToFocus = null;
            this.btnOkToAll.RadiusButton = 2F;
            this.btnOkToAll.ResizeSurroundedButton = 4;
            this.btnOkToAll.ShowFocus = true;
            this.btnOkToAll.Size = new System.Drawing.Size( 232, 20 );
            this.btnOkToAll.SpaceSeparator = false;
            this.btnOkToAll.Surround = false;
            this.btnOkToAll.SurroundAllow = false;
            this.btnOkToAll.SurroundColor = System.Drawing.Color.Empty;
            this.btnOkToAll.SurroundType = LorviDor.IpdButton.enumSurroundType.OutsideButton;
            this.btnOkToAll.TabIndex = 9;
            this.btnOkToAll.TabStop = false;
            this.btnOkToAll.Text = "Insert without loops for all selected playlists";
            this.btnOkToAll.TextAjust = LorviDor.IpdButton.enumTextAjust.MakeEllipsisIfTooLong;
            this.btnOkToAll.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOkToAll.TextButton = "Insert without loops for all selected playlists";
            this.btnOkToAll.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.potentiallyOverlap;
            this.btnOkToAll.Click += new System.EventHandler( this.btnOkToAll_Click );
            // 
            // NestedLoop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 511, 181 );
            this.Name = "NestedLoop";
            this.Text = "Warning - Insert playlist with partial loops";
            this.Load += new System.EventHandler( this.NestedLoop_Load );
            this.pnlControls.ResumeLayout( false );
            this.pnlControls.PerformLayout();
            this.ResumeLayout( false );

		}
		#endregion
        #endregion
    }
}
