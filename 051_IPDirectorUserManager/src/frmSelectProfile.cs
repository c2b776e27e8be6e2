/*
 * Dialog that lets the user pick one profile from a drop-down list, either to edit or select it or
 * to delete it, depending on the TypeName passed to the constructor. The constructor sets the
 * window and button captions for that mode. The Load handler then fills the combo box and enables
 * the confirm button only when at least one entry was added. For EditProfile and DeleteProfile the
 * entries come from a Users query on the remote database; for the two setting modes they come from
 * Configuration.UserSetting. The confirm handler asks for confirmation in both delete modes, and
 * only DeteteSettingProfile performs a deletion inside this form; afterwards the caller reads
 * DialogResult, ProfileID and ProfileName.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using LorviDor;
using CIpRemoteDb;
using Log;
using UserManager;

namespace IP_Director_User_Manager
{
	public class frmSelectProfile :  IpdForm
	{
        /// <summary>
        /// Selects which list the dialog fills and what the confirm button does: the first two
        /// modes read profile rows of the Users table, the last two read setting profiles through
        /// Configuration.UserSetting.
        /// </summary>
        public enum TypeName
        {
            EditProfile = 0,
            DeleteProfile = 1,
            SelectSettingProfile = 2,
            DeteteSettingProfile = 3
        }

		#region Member declaration
        /// <summary>
        /// Log type passed to every log call of this form.
        /// </summary>
        private int m_LogType = 32;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbProfile;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.Button bok;
        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;
        /// <summary>
        /// Fixed by the constructor and read by both the Load and confirm handlers, which throw for
        /// any value outside the four named ones.
        /// </summary>
        private TypeName m_Operation;

        /// <summary>
        /// Pairs a profile ID with its name for the combo box; ToString returns the name so the
        /// list shows names, while ProfileID can still recover the ID from the selected item.
        /// </summary>
        private class ProfileItem
        {
            private int m_ID;
            private string m_Name;

            public ProfileItem ( int _ID , string _Name )
            {
                m_ID = _ID;
                m_Name = _Name;
            }

            public int ID
            {
                get { return m_ID; }
            }

            public string Name
            {
                get { return m_Name; }
            }

            public override string ToString()
            {
                return m_Name;
            }
        }

		#endregion
		
		#region Constructor/Destructor


        /// <summary>
        /// ChangeLanguage runs first and sets a generic caption, which the switch then overwrites
        /// with the caption for the chosen mode. Any exception, including the one thrown for an
        /// unknown mode, is only logged, so the form is still created with whatever captions were
        /// set before it.
        /// </summary>
        public frmSelectProfile(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, TypeName _operation)
            : base()
        {
            try
            {
                m_IpRemoteDb = _IpRemoteDb;
                InitializeComponent();
                ChangeLanguage();
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

                m_Operation = _operation;
                switch (m_Operation)
                {
                    case TypeName.EditProfile:
                        this.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SELECTPROFILE_CHOOSEEDIT");
                        bok.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SELECTPROFILE_SELECT");
                        break;
                    case TypeName.DeleteProfile:
                        this.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SELECTPROFILE_CHOOSEDELETE");
                        bok.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SELECTPROFILE_DELETE");
                        break;
                    case TypeName.SelectSettingProfile:
                        this.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SELECTPROFILE_CHOOSEEDIT");
                        bok.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SELECTPROFILE_SELECT");
                        break;
                    case TypeName.DeteteSettingProfile:
                        this.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SELECTPROFILE_CHOOSEDELETE");
                        bok.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SELECTPROFILE_DELETE");
                        break;
                    default:
                        throw new ApplicationException("There is sthg rotten in kingdom Denmark");
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
		}

        /// <summary>
        /// Returns -1 when nothing is selected, for example when the list stayed empty, so callers
        /// must check for -1 before using the value.
        /// </summary>
        public int ProfileID
        {
            get
            {
                try
                {
                    if (cbProfile.SelectedItem != null)
                    {
                        return ((ProfileItem)cbProfile.SelectedItem).ID;
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                return -1;
            }
        }

        /// <summary>
        /// Returns an empty string when nothing is selected, matching the -1 case of ProfileID.
        /// </summary>
        public string ProfileName
        {
            get
            {
                try
                {
                    if (cbProfile.SelectedItem != null)
                    {
                        return ((ProfileItem)cbProfile.SelectedItem).Name;
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                return "";
            }
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Change the language
		/// </summary>
		private void ChangeLanguage()
		{
            try
            {
                label1.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SELECTPROFILE_PROFILE");
                bCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_NAME_BTNCANCEL");
                // Default caption only; the constructor replaces it as soon as this method
                // returns.
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SELECTPROFILE_FORMNAME");
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cbProfile = new System.Windows.Forms.ComboBox();
			this.bCancel = new System.Windows.Forms.Button();
			this.bok = new System.Windows.Forms.Button();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(bok);
			this.pnlControls.Controls.Add(bCancel);
			this.pnlControls.Controls.Add(cbProfile);
			this.pnlControls.Controls.Add(label1);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(427, 134);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(36, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Profile :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbProfile
			// 
            this.cbProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProfile.Location = new System.Drawing.Point(156, 32);
			this.cbProfile.Name = "cbProfile";
			this.cbProfile.Size = new System.Drawing.Size(240, 21);
			this.cbProfile.TabIndex = 1;
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bCancel.Location = new System.Drawing.Point(243, 88);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 3;
			this.bCancel.Text = "Cancel";
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// bok
			// 
			this.bok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bok.Location = new System.Drawing.Point(115, 88);
			this.bok.Name = "bok";
			this.bok.Size = new System.Drawing.Size(75, 23);
			this.bok.TabIndex = 4;
			this.bok.Click += new System.EventHandler(this.bok_Click);
			// 
			// frmSelectProfile
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(432, 157);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectProfile";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmSelectProfile";
			this.Load += new System.EventHandler(this.frmSelectProfile_Load);
			this.pnlControls.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void bCancel_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// In both delete modes a Yes/No box asks for confirmation, with No as the default and %1
		/// in the message replaced by the selected name; answering No leaves the dialog open. The
		/// cast of SelectedItem relies on an item being selected, which holds because Load enables
		/// this button only after adding entries and selecting index 0.
		/// </summary>
		private void bok_Click(object sender, System.EventArgs e)
		{
            try
            {
                switch ( m_Operation )
                {
                    case TypeName.DeleteProfile:
                        if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SELECTPROFILE_MSGDELETEPROFILE").Replace("%1", ((ProfileItem)cbProfile.SelectedItem).Name), JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SELECTPROFILE_CAPTIONDEL"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                        break;
                    case TypeName.DeteteSettingProfile:
                        if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SELECTPROFILE_MSGDELETEPROFILE").Replace("%1", ((ProfileItem)cbProfile.SelectedItem).Name), JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SELECTPROFILE_CAPTIONDELPRO"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            // In this mode the deletion happens here, and its outcome becomes the
                            // dialog result.
                            if (DeleteProfile())
                            {
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                // Abort tells the caller that the user confirmed but the delete
                                // did not succeed.
                                this.DialogResult = DialogResult.Abort;
                            }
                            this.Close();
                        }
                        break;
                    case TypeName.EditProfile:
                    case TypeName.SelectSettingProfile:
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        break;
                    default:
                        // The result is set before throwing; the exception is then logged by the
                        // catch below and the form is not closed.
                        this.DialogResult = DialogResult.Abort;
                        throw new ApplicationException("missing case in bok_Click");

                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
		}

        /// <summary>
        /// Builds a UserSetting for the current user and deletes the selected profile by ProfileID.
        /// A false result is turned into an exception, so both a refusal and any thrown error end
        /// in the same log entry and a false return.
        /// </summary>
        private bool DeleteProfile()
        {
            try
            {
                Configuration.UserSetting UserSetting = new Configuration.UserSetting(m_IpRemoteDb, UserManager.CUserManager.UserManager.UserID);
                if (UserSetting.DeleteProfileFromDB(ProfileID) == false)
                {
                    throw new ApplicationException(String.Format("Cannot delete profile {0} from DB", ProfileID));
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

		/// <summary>
		/// Runs when the form loads, after the constructor, so m_Operation is already set. The
		/// confirm button starts disabled and is enabled only when at least one profile is added,
		/// with the first one selected.
		/// </summary>
		private void frmSelectProfile_Load(object sender, System.EventArgs e)
		{
            SqlDataReader _DataReader = null;
			try
			{
                if (( m_Operation == TypeName.DeleteProfile ) || ( m_Operation == TypeName.EditProfile ))
                {
                    bok.Enabled = false;

                    // If the database is not connected or the query does not return OK, the list
                    // stays empty and the button stays disabled, with no message to the user.
                    if (m_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        // @1 receives the profile user type passed as the next argument; ORDER BY
                        // Name keeps the list alphabetical.
                        string query = "SELECT ID, Name from Users WHERE Type = @1 ORDER BY Name";
                        if (m_IpRemoteDb.Select(ref _DataReader, query, (byte)RenlaNix.CIPRemoteConstants.UserType.Profil) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            if (_DataReader.HasRows)
                            {
                                bok.Enabled = true;
                                while (_DataReader.Read())
                                {
                                    // Column 0 is ID and column 1 is Name, matching the order in
                                    // the SELECT.
                                    ProfileItem profile = new ProfileItem(_DataReader.GetInt32(0), _DataReader.GetString(1));
                                    cbProfile.Items.Add(profile);

                                }
                                cbProfile.SelectedIndex = 0;
                            }

                            // Closing and nulling the reader here means the check after the catch
                            // only finds it open when an exception stopped the read part-way.
                            _DataReader.Close();
                            _DataReader = null;
                        }
                    }
                }
                else if ((m_Operation == TypeName.SelectSettingProfile) || (m_Operation == TypeName.DeteteSettingProfile))
                {
                    bok.Enabled = false;
                    Configuration.UserSetting UserSetting = new Configuration.UserSetting(m_IpRemoteDb, UserManager.CUserManager.UserManager.UserID);

                    System.Collections.ArrayList listOfProfileName = UserSetting.GetEveryProfileName();
                    foreach (string profileName in listOfProfileName)
                    {
                        // Each name is looked up again to get its ID, so there is one GetProfileID
                        // call per listed profile.
                        ProfileItem profile = new ProfileItem(UserSetting.GetProfileID(profileName), profileName);
                        cbProfile.Items.Add(profile);
                    }
                    if (cbProfile.Items.Count > 0)
                    {
                        bok.Enabled = true;
                        cbProfile.SelectedIndex = 0;
                    }
                }
                else
                {
                    throw new ApplicationException("Unknown type of operation in load event");
                }

			}
			catch (System.Exception ex)
			{
                Log.CLog.Log.AddException(m_LogType, ex);
			}
			// Reached on every path; a non-null reader here means an exception occurred between
			// Select and Close, so it is logged and closed.
			if( _DataReader != null )
			{
                Log.CLog.Log.AddError(m_LogType, "frmSelectProfile --- Load --- _DataReader was still opened!! It has been closed.");
				_DataReader.Close();
				_DataReader = null;
			}
		}
	}
}
