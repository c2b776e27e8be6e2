/*
 * Shows a read-only properties dialog for one element (bin, clip, playlist, timeline or event).
 * The constructor runs all the work once: it reads the element's access rows, sends the owner row
 * to the owner labels and the other rows to the published list, then titles the form with the
 * element's name and looks up the owner's parent groups. ChangeLanguage localises the fixed
 * captions but also resets the title, so the constructor saves the title and puts it back
 * afterwards. The OK button only closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace UserManager
{
	/// <summary>
	/// Description résumée de frmProperties.
	/// </summary>
	public class frmProperties : LorviDor.IpdForm
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Category passed to every log call in this form.
		/// </summary>
		private int m_LogType						= 32;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView listViewPublishedGroups;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lLogin;
		private System.Windows.Forms.Label lName;
		private System.Windows.Forms.Label lSurname;
		private System.Windows.Forms.Label lGroups;
		private System.Windows.Forms.Label lOwnerLogin;
		private System.Windows.Forms.Label lOwnerName;
		private System.Windows.Forms.Label lOwnerGroups;
		private System.Windows.Forms.Label lOwnerSurname;
		private LorviDor.IpdButton bOk;

		public frmProperties(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, Elements _Element, int _ElementID)
		{
			SqlDataReader	_DataReader	= null;
			try
			{
				InitializeComponent();

				// When Status is not 1, no query runs and the form keeps its designer texts, with
				// no localisation or colour setup.
				if (_IpRemoteDb.Status == 1)
				{
					string _SQL			= "";
					// -1 means no owner row was read; the check further down uses it to choose
					// between the group lookup and the generic-login fallback.
					int _OwnerID		= -1;
					string _OwnerLogin	= "";
					string _OwnerName	= "";
					string _OwnerSurname= "";
					string _OwnerGroups	= "";

					// Each case joins Users to that element's access table. Bin and BinTree share
					// a query. Asset goes through the first online AssetItem of the asset, since
					// access is stored per item.
					switch(_Element)
					{
						case Elements.Bin:
						case Elements.BinTree:
							_SQL = "SELECT ID,Name,Surname,Login,IsProprio FROM Users,BinAccess WHERE ID = UserID AND BinID = @1";
							break;
						case Elements.Asset_Item:
							_SQL = "SELECT ID,Name,Surname,Login,IsProprio FROM Users,AssetItemAccess WHERE ID = UserID AND AssetItemID = @1";
							break;
						case Elements.Asset:
							_SQL = "SELECT ID,Name,Surname,Login,IsProprio FROM Users,AssetItemAccess WHERE ID = UserID AND AssetItemID = (SELECT TOP 1 ID FROM AssetItem WHERE AssetID = @1 AND Online=1)";
							break;
						case Elements.Playlist:
							_SQL = "SELECT ID,Name,Surname,Login,IsProprio FROM Users,PlayListAccess WHERE ID = UserID AND PlayListItemID = @1";
							break;
						case Elements.TimeLine:
							_SQL = "SELECT ID,Name,Surname,Login,IsProprio FROM Users,TimeLineAccess WHERE ID = UserID AND TimeLineID = @1";
							break;
						case Elements.Event:
							_SQL = "SELECT ID,Name,Surname,Login,IsProprio FROM Users,LogsheetAccess WHERE ID = UserID AND LogsheetID = @1";
							break;
					}

					// _ElementID is bound to the @1 parameter of the chosen query.
					bool _Success = (_IpRemoteDb.Select(ref _DataReader, _SQL, _ElementID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK);
					if (_Success)
					{
						while (_DataReader.Read())
						{
							// Column 4 is IsProprio. If several owner rows come back, each one
							// overwrites the ID and any non-null fields, so the last row wins.
							if (_DataReader.GetBoolean(4))
							{
								_OwnerID = _DataReader.GetInt32(0);
								if (!_DataReader.IsDBNull(1))
								{
									_OwnerName = _DataReader.GetString(1);
								}

								if (!_DataReader.IsDBNull(2))
								{
									_OwnerSurname = _DataReader.GetString(2);
								}

								if (!_DataReader.IsDBNull(3))
								{
									_OwnerLogin = _DataReader.GetString(3);
								}
							}
							else
							{
								// Non-owner rows add only their Name to the list, which the
								// designer sorts ascending. Rows with a null Name are dropped.
								if (!_DataReader.IsDBNull(1))
								{
									ListViewItem _Item = new ListViewItem();
			                        _Item.Text = _DataReader.GetString(1);
			                        listViewPublishedGroups.Items.Add(_Item);
                                }
							}
						}
					}

					// The reader must be closed before _DataReader is reused by the owner-groups
					// query below.
					if (_DataReader != null)
					{
						_DataReader.Close();
						_DataReader = null;
					}

					// The title is only built on success. Otherwise the localised generic caption
					// set by ChangeLanguage stays.
					if (_Success)
					{
						switch(_Element)
						{
							case Elements.Bin:
							case Elements.BinTree:
							{
								this.Text = JallaDex.JallaDex.RsxMgr.GetString("PUBLISH_BINPROPERTIES");
								_SQL = "SELECT Name FROM Bin WHERE ID=@1";
								break;
							}
							case Elements.Asset_Item:
							{
								this.Text = JallaDex.JallaDex.RsxMgr.GetString("PUBLISH_CLIPPROPERTIES");
								_SQL = "SELECT Name FROM Asset WHERE ID=(SELECT AssetID FROM AssetItem WHERE ID=@1)";
								break;
							}
							case Elements.Asset:
							{
								this.Text = JallaDex.JallaDex.RsxMgr.GetString("PUBLISH_CLIPPROPERTIES");
								_SQL = "SELECT Name FROM Asset WHERE ID=@1";
								break;
							}
							case Elements.Playlist:
							{
								this.Text = JallaDex.JallaDex.RsxMgr.GetString("PUBLISH_CLIPLISTPROPERTIES");
								_SQL = "SELECT Name FROM PlaylistItem WHERE ID=@1";
								break;
							}
							case Elements.TimeLine:
							{
								this.Text = JallaDex.JallaDex.RsxMgr.GetString("PUBLISH_TIMELINEPROPERTIES");
								_SQL = "SELECT Name FROM TimeLineItem WHERE ID=@1";
								break;
							}
							case Elements.Event:
							{
								this.Text = JallaDex.JallaDex.RsxMgr.GetString("PUBLISH_EVENTPROPERTIES");
								_SQL = "SELECT Name FROM Logsheet WHERE ID=@1";
								break;
							}
						}

						Object _Object = null;
						// The name is appended only if the scalar is a non-null string. For
						// example, "  News  " gives a title ending in " (News)".
						if ((_IpRemoteDb.Scalar(ref _Object, _SQL, _ElementID)==(TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK) && 
							(_Object != null) && (!(_Object is System.DBNull)) && (_Object is System.String))
						{
							this.Text += " (" + ((string) _Object).Trim() + ")";
						}
					}
				
					if (_OwnerID != -1)
					{
						// Collects the names of every parent of the owner in UserTree.
						_SQL = "SELECT Name FROM Users WHERE ID IN(SELECT ParentID FROM UserTree WHERE ChildID=@1)";
						if (_IpRemoteDb.Select(ref _DataReader, _SQL, _OwnerID)==(TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
						{
							if (_DataReader.HasRows)
							{
								while(_DataReader.Read())
								{
									if (!_DataReader.IsDBNull(0))
									{
										_OwnerGroups += _DataReader.GetString(0) + ", ";
									}
								}

								// Trims the trailing separator, so "A, B, " becomes "A, B". If
								// every name was null, the string is still empty and the guard
								// skips the Remove.
								if (_OwnerGroups.Length >= 2)
								{
									_OwnerGroups = _OwnerGroups.Remove(_OwnerGroups.Length-2, 2);
								}
							}
							else
							{
								// An owner with no parent rows is labelled as standalone.
								_OwnerGroups = "Stand alone user";
							}
						}

						if (_DataReader != null)
						{
							_DataReader.Close();
							_DataReader = null;
						}
					}
					else
					{
						// With no owner row, only the login label gets this fallback, and the
						// groups label stays empty.
						_OwnerLogin = "XT Generic User";
					}

					lOwnerGroups.Text	= _OwnerGroups;
					lOwnerLogin.Text	= _OwnerLogin;
					lOwnerName.Text		= _OwnerName;
					lOwnerSurname.Text	= _OwnerSurname;

					// ChangeLanguage overwrites this.Text, so the element title is kept here and
					// restored when the queries succeeded.
					string _Title = this.Text;
					ChangeLanguage();
					if (_Success)
					{
						this.Text = _Title;
					}
					// Runs last so it applies to the controls after all their texts are set.
					RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
				}
			}
			catch(Exception _e)
			{
				// A failure is logged and the form still opens with whatever was filled in before
				// it.
				Log.CLog.Log.AddException(m_LogType, _e);
			}
			finally
			{
				try
				{
					// The reader is only still set here if an exception skipped one of the closes
					// above.
					if (_DataReader != null)
					{
						Log.CLog.Log.AddError(m_LogType, "frmProperties -- frmProperties -- _DataReader was still opened!! It has been closed.");
						_DataReader.Close();
						_DataReader = null;
					}
				}
				catch(Exception _e)
				{
					Log.CLog.Log.AddException(m_LogType, _e);
				}
			}
		}

		/// <summary>
        /// Change text for every language choosen
        /// </summary>
        private void ChangeLanguage()
        {
            // Called by the constructor after the data labels are filled. It only touches the
            // captions, not the owner values or the list.
            try
            {
				groupBox1.Text					= JallaDex.JallaDex.RsxMgr.GetString("PUBLISH_PUBLISHEDGROUPS");
				groupBox2.Text					= JallaDex.JallaDex.RsxMgr.GetString("PUBLISH_OWNER");
				lGroups.Text					= JallaDex.JallaDex.RsxMgr.GetString("PUBLISH_GROUPS");
				lSurname.Text					= JallaDex.JallaDex.RsxMgr.GetString("PUBLISH_SURNAME");
				lName.Text						= JallaDex.JallaDex.RsxMgr.GetString("PUBLISH_NAME");
				lLogin.Text						= JallaDex.JallaDex.RsxMgr.GetString("PUBLISH_LOGIN");
				bOk.Text						= JallaDex.JallaDex.RsxMgr.GetString("OK");

				// This generic caption replaces any element title. The constructor puts its own
				// title back on success.
				this.Text						= JallaDex.JallaDex.RsxMgr.GetString("PROPERTIES");
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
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
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne pas modifier
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.listViewPublishedGroups = new System.Windows.Forms.ListView();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lGroups = new System.Windows.Forms.Label();
			this.lSurname = new System.Windows.Forms.Label();
			this.lName = new System.Windows.Forms.Label();
			this.lLogin = new System.Windows.Forms.Label();
			this.lOwnerLogin = new System.Windows.Forms.Label();
			this.lOwnerName = new System.Windows.Forms.Label();
			this.lOwnerGroups = new System.Windows.Forms.Label();
			this.lOwnerSurname = new System.Windows.Forms.Label();
			this.bOk = new LorviDor.IpdButton();
			this.pnlControls.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add( this.bOk );
			this.pnlControls.Controls.Add( this.groupBox2 );
			this.pnlControls.Controls.Add( this.groupBox1 );
			this.pnlControls.Location = new System.Drawing.Point( 2, 20 );
			this.pnlControls.Size = new System.Drawing.Size( 412, 347 );
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add( this.listViewPublishedGroups );
			this.groupBox1.Location = new System.Drawing.Point( 12, 16 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size( 392, 144 );
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Published Groups";
			// 
			// listViewPublishedGroups
			// 
			this.listViewPublishedGroups.LabelWrap = false;
			this.listViewPublishedGroups.Location = new System.Drawing.Point( 16, 24 );
			this.listViewPublishedGroups.Name = "listViewPublishedGroups";
			this.listViewPublishedGroups.Size = new System.Drawing.Size( 360, 104 );
			this.listViewPublishedGroups.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewPublishedGroups.TabIndex = 0;
			this.listViewPublishedGroups.UseCompatibleStateImageBehavior = false;
			this.listViewPublishedGroups.View = System.Windows.Forms.View.List;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add( this.lGroups );
			this.groupBox2.Controls.Add( this.lSurname );
			this.groupBox2.Controls.Add( this.lName );
			this.groupBox2.Controls.Add( this.lLogin );
			this.groupBox2.Controls.Add( this.lOwnerLogin );
			this.groupBox2.Controls.Add( this.lOwnerName );
			this.groupBox2.Controls.Add( this.lOwnerGroups );
			this.groupBox2.Controls.Add( this.lOwnerSurname );
			this.groupBox2.Location = new System.Drawing.Point( 12, 168 );
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size( 392, 128 );
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Owner";
			// 
			// lGroups
			// 
			this.lGroups.Location = new System.Drawing.Point( 16, 96 );
			this.lGroups.Name = "lGroups";
			this.lGroups.Size = new System.Drawing.Size( 100, 23 );
			this.lGroups.TabIndex = 3;
			this.lGroups.Text = "Groups :";
			// 
			// lSurname
			// 
			this.lSurname.Location = new System.Drawing.Point( 16, 72 );
			this.lSurname.Name = "lSurname";
			this.lSurname.Size = new System.Drawing.Size( 100, 23 );
			this.lSurname.TabIndex = 2;
			this.lSurname.Text = "Surname :";
			// 
			// lName
			// 
			this.lName.Location = new System.Drawing.Point( 16, 48 );
			this.lName.Name = "lName";
			this.lName.Size = new System.Drawing.Size( 100, 23 );
			this.lName.TabIndex = 1;
			this.lName.Text = "Name :";
			// 
			// lLogin
			// 
			this.lLogin.Location = new System.Drawing.Point( 16, 24 );
			this.lLogin.Name = "lLogin";
			this.lLogin.Size = new System.Drawing.Size( 100, 23 );
			this.lLogin.TabIndex = 0;
			this.lLogin.Text = "Login :";
			// 
			// lOwnerLogin
			// 
			this.lOwnerLogin.Location = new System.Drawing.Point( 128, 24 );
			this.lOwnerLogin.Name = "lOwnerLogin";
			this.lOwnerLogin.Size = new System.Drawing.Size( 248, 23 );
			this.lOwnerLogin.TabIndex = 0;
			// 
			// lOwnerName
			// 
			this.lOwnerName.Location = new System.Drawing.Point( 128, 48 );
			this.lOwnerName.Name = "lOwnerName";
			this.lOwnerName.Size = new System.Drawing.Size( 248, 23 );
			this.lOwnerName.TabIndex = 1;
			// 
			// lOwnerGroups
			// 
			this.lOwnerGroups.Location = new System.Drawing.Point( 128, 96 );
			this.lOwnerGroups.Name = "lOwnerGroups";
			this.lOwnerGroups.Size = new System.Drawing.Size( 248, 23 );
			this.lOwnerGroups.TabIndex = 3;
			// 
			// lOwnerSurname
			// 
			this.lOwnerSurname.Location = new System.Drawing.Point( 128, 72 );
			this.lOwnerSurname.Name = "lOwnerSurname";
			this.lOwnerSurname.Size = new System.Drawing.Size( 248, 23 );
			this.lOwnerSurname.TabIndex = 2;
			// 
			// bOk
			// 
			this.bOk.AutoCheck = false;
			this.bOk.AutoPaintButton = true;
			this.bOk.BackColor = System.Drawing.Color.Transparent;
			this.bOk.ButtonColorFrom = System.Drawing.Color.White;
			this.bOk.ButtonColorTo = System.Drawing.Color.Gray;
			this.bOk.Checked = false;
			this.bOk.CheckedState = LorviDor.IpdButton.enumCheckState.eNotChecked;
			this.bOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bOk.FontButton = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.bOk.ForeColorButton = System.Drawing.Color.Black;
			this.bOk.ImageAlign = LorviDor.IpdButton.enumImageAlign.eTopLeft;
			this.bOk.IndexImageChecked = -1;
			this.bOk.IndexImageDisable = -1;
			this.bOk.IndexImageEnable = -1;
			this.bOk.IndexImageMouseHover = -1;
			this.bOk.LinkSurroundToAutoCheck = false;
			this.bOk.Location = new System.Drawing.Point( 345, 318 );
			this.bOk.MyImageList = null;
			this.bOk.Name = "bOk";
			this.bOk.RadiusButton = 2F;
			this.bOk.ResizeSurroundedButton = 4;
			this.bOk.ShowFocus = true;
			this.bOk.Size = new System.Drawing.Size( 60, 20 );
			this.bOk.SpaceSeparator = false;
			this.bOk.Surround = false;
			this.bOk.SurroundAllow = false;
			this.bOk.SurroundColor = System.Drawing.Color.Empty;
			this.bOk.SurroundType = LorviDor.IpdButton.enumSurroundType.eNoSurround;
			this.bOk.TabIndex = 3;
			this.bOk.Text = "OK";
			this.bOk.TextAjust = LorviDor.IpdButton.enumTextAjust.eNone;
			this.bOk.TextAlign = LorviDor.IpdButton.enumTextAlign.eCenter;
			this.bOk.TextButton = "OK";
			this.bOk.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.eOverlay;
			this.bOk.Click += new System.EventHandler( this.bOk_Click );
			// 
			// frmProperties
			// 
			this.AcceptButton = this.bOk;
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.ClientSize = new System.Drawing.Size( 417, 370 );
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProperties";
			this.Text = "frmProperties";
			this.TopMost = true;
			this.pnlControls.ResumeLayout( false );
			this.groupBox1.ResumeLayout( false );
			this.groupBox2.ResumeLayout( false );
			this.ResumeLayout( false );

		}
		#endregion

		private void bOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// bOk is also the AcceptButton and carries DialogResult.Cancel, so Enter ends the
				// dialog the same way.
				this.Close();
			}
			catch(Exception _e)
			{
				Log.CLog.Log.AddException(m_LogType, _e);
			}
		}
	}
}
