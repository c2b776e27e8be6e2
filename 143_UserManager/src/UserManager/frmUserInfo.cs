using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace UserManager
{
	/// <summary>
	/// Read-only window showing the information of a user.
	/// </summary>
	public class frmUserInfo : LorviDor.IpdForm
	{
		private IP_Director_User_Manager.ucUserInfo ucUserInfo1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private CIpRemoteDb.CIpRemoteDb	m_IpRemoteDb;
	
		/// <summary>
		/// Delegates with an empty options string, so both constructors share one initialisation
		/// path.
		/// </summary>
		public frmUserInfo(int _userID) : this( _userID, string.Empty ) {}

        private int m_LogType = Log.CLog.ClassId.MelvotroUser;
		/// <summary>
		/// constructor.
		/// </summary>
		public frmUserInfo(int _userID, string _options)
		{
			// Any failure here is logged rather than thrown, so the window is still created when
			// the database or the control cannot be set up.
			try
			{
                m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("UserInfo", m_LogType);
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

                // Must follow InitializeComponent, because it replaces the designer caption with
                // the localised one.
                ChangeLanguage();
		
				// Passing db in.
				ucUserInfo1.Init( (CIpRemoteDb.CIpRemoteDb) m_IpRemoteDb, _userID, _options );
				ucUserInfo1.Action			= IP_Director_User_Manager.Operation.ViewUser;
				ucUserInfo1.ReadOnly		= true;
				ucUserInfo1.Load( _userID );
			}
			catch ( Exception e) 
			{
                Log.CLog.Log.AddException(m_LogType, e);
			}
		}

        /// <summary>
        /// Change the language of the tool
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                Text		= JallaDex.JallaDex.RsxMgr.GetString( "IPDUSERMANAGER_USERINFO_USERINFO" );
                Invalidate();
            }
            catch ( Exception e) 
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.ucUserInfo1 = new IP_Director_User_Manager.ucUserInfo();
			this.SuspendLayout();
			// 
			// ucUserInfo1
			// 
			this.ucUserInfo1.Action = IP_Director_User_Manager.Operation.ViewUser;
			this.ucUserInfo1.Location = new System.Drawing.Point(0, -80);
			this.ucUserInfo1.Name = "ucUserInfo1";
			this.ucUserInfo1.Size = new System.Drawing.Size(1280, 704);
			this.ucUserInfo1.TabIndex = 0;
			// 
			// frmUserInfo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1272, 624);
			this.Controls.Add(this.ucUserInfo1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUserInfo";
			this.ShowInTaskbar = false;
			this.Text = "User Information";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmUserInfo_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmUserInfo_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// The database object created in the constructor is released when the window
				// closes, not in Dispose.
				m_IpRemoteDb.Destroy();
			}
			catch ( Exception ex ) 
			{
                Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

	}
}
