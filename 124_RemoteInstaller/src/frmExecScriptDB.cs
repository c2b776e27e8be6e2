/*
 * Runs a chosen SQL script file against one database from a modal dialog. Load opens a SQL Server
 * connection from the assigned DataBase and shows its server, name and version, and picking an
 * existing .sql file enables Execute. Pressing Execute starts a close with OK, which FormClosing
 * turns into a confirmation; it then cancels the close and starts two threads, doExecute sending
 * the script batch by batch over the shared connection while ThreadUpdateProgressBar cycles the
 * bar. doExecute hands its outcome to EndProcess through BeginInvoke, which stops the bar, shows
 * any server messages gathered by conn_InfoMessage and the result, then closes the form or leaves
 * it for the Close button.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LorviDor;
using System.Data.SqlClient;
using System.Threading;
using System.IO;
using static RenlaNix.CPing;
using RemoteProtocol;
using static RenlaNix.CCShowDelegate;
using static RenlaNix.CUtilities;

namespace Remote_Installer
{
	public class frmExecScriptDB : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel pInformation;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lVersion;
		private System.Windows.Forms.Label lDatabase;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lServer;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private LorviDor.IpdButton bCancel;
		private LorviDor.IpdButton bExecute;

		/// <summary>
		/// Must be set through the DataBase property before the form loads, because Load reads its
		/// server, name and credentials with no null check.
		/// </summary>
		private DataBase m_DataBase = null;
		public DataBase DataBase
		{
			set { m_DataBase = value; }
		}

		/// <summary>
		/// Sits at the same position as pInformation and stays hidden until FormClosing swaps the
		/// two panels at the start of a run.
		/// </summary>
		private System.Windows.Forms.Panel pProgress;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.TextBox tbReturnInfo;

		/// <summary>
		/// Opened once in Load and used for the version query and, from the worker thread, for
		/// every script batch; it is closed only when a close actually goes through.
		/// </summary>
		private System.Data.SqlClient.SqlConnection m_Connection = null;

		private System.Data.SqlClient.SqlCommand m_Command = null;

		/// <summary>
		/// Category passed to every Log.CLog.Log.AddException call in this form.
		/// </summary>
		private int m_LogType = 55;
		private System.Threading.Thread m_ThreadUpdatePb = null;
		private string m_DbVersion = "";
		/// <summary>
		/// Written by doExecute on failure and shown by EndProcess in the error box.
		/// </summary>
		private string m_ErrorMsg = "";
		/// <summary>
		/// Collects server info messages; doExecute resets it, and EndProcess uses its emptiness to
		/// choose between closing at once and showing the text.
		/// </summary>
		private string m_PrintMsg = "";
		private System.Threading.Thread m_ThreadDoingClean = null;
		private System.Windows.Forms.GroupBox groupBox2;
		private LorviDor.IpdButton bBrowse;
		private System.Windows.Forms.TextBox tbScript;
		private System.IO.FileInfo m_ScriptFile = null;
		private LorviDor.IpdButton bClose;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmExecScriptDB()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
			}
			catch(Exception exc)
			{
				// Designer failures are logged and not rethrown, so construction itself does not
				// fail.
				Log.CLog.Log.AddException(m_LogType,exc);
			}
		}

		#region Form Event
		/// <summary>
		/// Event used to load the form
		/// </summary>
		private void frmExecScriptDB_Load(object sender, System.EventArgs e)
		{
			try
			{
				lVersion.Text = "N/A";

				lServer.Text = m_DataBase.Server;
				lDatabase.Text = m_DataBase.DataBaseName;
				// Uses SQL Server authentication with the user name and password held by
				// m_DataBase.
				m_Connection = new System.Data.SqlClient.SqlConnection("Server=" + m_DataBase.Server + ";Database=" + m_DataBase.DataBaseName + ";User ID=" + m_DataBase.UserName + ";Password=" + m_DataBase.Password);
				m_Connection.Open();
				// Subscribed before any command runs, so messages from the version query and from
				// every batch reach m_PrintMsg.
				m_Connection.InfoMessage += new System.Data.SqlClient.SqlInfoMessageEventHandler (conn_InfoMessage);

				if(m_Connection != null && m_Connection.State == ConnectionState.Open)
				{
					object result = null;
					m_Command = new System.Data.SqlClient.SqlCommand("SELECT dbo.TorbetorFct_GetVersionDB()",m_Connection);

					result = m_Command.ExecuteScalar();
					if(result != null && result != System.DBNull.Value && result is string)
					{
						// Keeps the second space-separated word, so "X 2.1 Y" gives "2.1". A
						// result with no space throws here; the exception is logged, lVersion
						// stays "N/A" and the remaining steps are skipped.
						m_DbVersion = ((string)result).Split(' ')[1];
					}
				}

				lVersion.Text = m_DbVersion;

				// Execute stays off until tbScript_TextChanged finds an existing file.
				bExecute.Enabled = false;
			}
			catch(Exception exc)
			{
				Log.CLog.Log.AddException(m_LogType,exc);
			}
		}
		private void frmExecScriptDB_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				// bExecute carries DialogResult.OK and is the AcceptButton, so pressing it or
				// Enter arrives here as a close request with OK.
				if(this.DialogResult == DialogResult.OK)
				{
					// Button2 makes No the default, so a stray Enter does not start the script.
					if(TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,"Are you really sure you want to execute the script ?","Warning",System.Windows.Forms.MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
					{
						e.Cancel = true;
						return;
					}

					// Read on the UI thread; the worker uses only m_ScriptFile, never the text
					// box.
					m_ScriptFile = new FileInfo(tbScript.Text.Trim());

					// 10240 is the maximum stack size, in bytes, given to the worker thread.
					m_ThreadDoingClean = new Thread(new ThreadStart(doExecute),10240);
					m_ThreadDoingClean.Start();

					m_ThreadUpdatePb = new Thread(new ThreadStart (ThreadUpdateProgressBar),10240);
					m_ThreadUpdatePb.Start();

					pInformation.Visible = false;
					pProgress.Visible = true;
					tbReturnInfo.Visible = false;
					this.bClose.Visible = false;

					// Keeps the dialog open during the run. Because the close is cancelled, the
					// finally block below leaves the connection open for the worker, and
					// EndProcess later resets DialogResult and closes the form.
					e.Cancel = true;

				}
				else if(m_ThreadUpdatePb != null && m_ThreadUpdatePb.IsAlive)
				{
					// A close asked while the script runs (the window's close box) keeps the form open: the
					// progress thread lives until EndProcess, which closes the form once the worker is done.
					e.Cancel = true;
				}
			}
			catch(Exception exc)
			{
				Log.CLog.Log.AddException(m_LogType,exc);
			}
			finally
			{
				if(!e.Cancel)
				{
					if(m_Connection != null)
					{
						m_Connection.Close();
						m_Connection = null;
					}
				}
			}
		}


		#endregion

		#region Thread

		/// <summary>
		/// Thread used to execute the script
		/// </summary>
		private void doExecute()
		{
			// Each line is handled one way: a line holding only GO ends a batch, other text is
			// stripped of comments and appended, and empty or "--" lines go to
			// DBScriptUtils.SearchForSpecialString. Each return path posts EndProcess to the UI
			// thread.
			SqlDataReader result = null;
			string Sql = "";

			string lineTrim = "";
			m_ErrorMsg = "";
			m_PrintMsg = "";
			try
			{
				if(m_ScriptFile.Exists)
				{
					 StreamReader streamRead=m_ScriptFile.OpenText();

					try
					{
						while (!streamRead.EndOfStream)
						{
							lineTrim = streamRead.ReadLine().Trim();
							// Only a line holding GO alone splits batches; "GO 5" or "GO -- x"
							// fall through and are appended as SQL text.
							if(lineTrim.ToUpper().Trim() == "GO")
							{
								// Consecutive GO lines, or a GO before any text, send nothing.
								if(Sql != null && Sql.Trim() != string.Empty)
								{
									Sql = DBScriptUtils.ReplaceMediaDBNameByRealDbName(Sql,m_DataBase.DataBaseName);
									m_Command = new System.Data.SqlClient.SqlCommand(Sql,m_Connection);
									// CommandTimeout is in seconds, so a batch may run for about
									// 57 days before ADO.NET stops waiting.
									m_Command.CommandTimeout = 5000000;

									m_Command.ExecuteNonQuery();
									m_Command.Dispose();
									Sql = "";
								}
							}
							else if(lineTrim != "" && lineTrim.StartsWith("--") == false)
							{
								// Strips a trailing "--" comment unless it may sit inside a string
								// literal: the line is cut at the first "--" outside every quote pair,
								// so "SELECT 'a--b' -- note" keeps 'a--b' and "SELECT 'a--b'" is
								// kept whole.
								if(lineTrim.Contains("--"))
								{
									if(lineTrim.Contains("'"))
									{
										int posComment = lineTrim.IndexOf("--");
										int posQuote = lineTrim.IndexOf("'");

										if(posQuote < posComment)
										{
											int posOutside = frmUpgradeDB.IndexOfCommentOutsideQuotes(lineTrim);

											// -1 means every "--" lies inside quotes, so the line
											// is kept whole.
											if(posOutside != -1)
											{
												lineTrim = lineTrim.Substring(0,posOutside);
											}
										}
										else
										{
											// When the first quote comes after the first "--",
											// that "--" cannot be inside a literal, so the line is
											// cut there: "x -- it's" becomes "x ".
											lineTrim = lineTrim.Substring(0,lineTrim.IndexOf("--"));
										}
									}
									else
									{
										lineTrim = lineTrim.Substring(0,lineTrim.IndexOf("--"));
									}
								}
								// The space keeps words on adjacent lines apart: "SELECT a" then
								// "FROM t" give "SELECT a FROM t ".
								Sql += lineTrim;
								Sql += " ";
							}
							else
							{
								// Pour chaque chaine spécial, faire les modifs necessaires en fonction
								// Cette opération renvoi false si la chaine spéciale est reconnue mais qu'une 
								// Ereur est survenue
								if(!DBScriptUtils.SearchForSpecialString(this,lineTrim,m_DataBase))
								{
									// A recognised special line that fails stops the run before
									// any later batch, including the text still pending in Sql.
									this.BeginInvoke(new DelegateDoWithBool(this.EndProcess),new object[]{false});
									return;
								}
							}
						}
						streamRead.Close();
					}
					finally
					{
						if(streamRead != null)
							streamRead.Dispose();
					}

					// Text after the last GO, or a script with no GO at all, runs as one final
					// batch.
					if(Sql != "")
					{
						Sql = DBScriptUtils.ReplaceMediaDBNameByRealDbName(Sql,m_DataBase.DataBaseName);
						m_Command = new System.Data.SqlClient.SqlCommand(Sql,m_Connection);
						m_Command.CommandTimeout = 5000000;
						m_Command.ExecuteNonQuery();
					}

					this.BeginInvoke(new DelegateDoWithBool (this.EndProcess), new object[]{true});
					return;
				}
				else
				{
					m_ErrorMsg = "Clean script not found";
					this.BeginInvoke(new DelegateDoWithBool (this.EndProcess), new object[]{false});
					return;
				}
			}
			catch(Exception exc)
			{
				// The full exception text, stack trace included, is what EndProcess shows. Batches
				// sent before the failure have already run, since no transaction is opened here.
				m_ErrorMsg = exc.ToString();
				Log.CLog.Log.AddException(m_LogType,exc);
			}
			finally
			{
				if(result != null)
				{
					result.Close();
					result = null;
				}
			}
			this.BeginInvoke(new DelegateDoWithBool (this.EndProcess), new object[]{false});
		}

		#endregion

		/// <summary>
		/// Event catch when the method print is called by the database
		/// </summary>
		private void conn_InfoMessage(object sender, System.Data.SqlClient.SqlInfoMessageEventArgs e) 
		{
			try
			{
				// Each message ends with CRLF so tbReturnInfo shows one per line.
				m_PrintMsg += e.Message + "\r\n";
			}
			catch(Exception exc)
			{
				Log.CLog.Log.AddException(m_LogType,exc);
			}
		}

		#region Method
		/// <summary>
		/// Method ended at the end of the execution of Thread "DoExecute"
		/// </summary>
		private void EndProcess(bool _Success)
		{
			try
			{
				// Runs on the UI thread. The progress thread is stopped and joined before the UI
				// changes, so it queues no further ticks.
				CUtil.StopThread(m_ThreadUpdatePb);

				m_ThreadUpdatePb.Join();

				// With no server messages the form is hidden, shows the result box, then closes.
				// Otherwise the messages stay on screen, with bClose as the way out.
				if(m_PrintMsg == "")
				{
					this.Visible = false;
				}
				else
				{
					progressBar1.Visible = false;
					tbReturnInfo.Visible = true;
					tbReturnInfo.Text = m_PrintMsg;
					this.bClose.Visible = true;
				}
				if(_Success)
				{
					TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,"Script Successfully Executed","Execute database script",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
				}
				else
				{
					TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,"Failed to execute the script : \r\n" + m_ErrorMsg,"Execute database script",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}

				// Reset so the later Close, from here or from bClose, takes FormClosing's non-OK
				// path instead of asking to run the script again.
				this.DialogResult = DialogResult.None;

				if(m_PrintMsg == "")
				{
					this.Close();
				}
			}
			catch(Exception exc)
			{
				Log.CLog.Log.AddException(m_LogType,exc);
			}
		}

		/// <summary>
		/// Used to update the progress bar
		/// </summary>
		private void DoUpdateProgressBar()
		{
			try
			{
				// The designer leaves the bar at its default range of 0 to 100, so it fills over
				// about ten seconds at one tick per 100 ms, then restarts empty.
				if(progressBar1.Value == 100)
				{
					progressBar1.Value = 0;
				}
				else
				{
					progressBar1.Value += 1;
				}
				
				Application.DoEvents();
			}
			catch(Exception exc)
			{
				Log.CLog.Log.AddException(m_LogType,exc);
			}
		}

		/// <summary>
		/// Thread used to update the progress bar
		/// </summary>
		private void ThreadUpdateProgressBar()
		{
			try
			{
				// Only an exception ends this loop: a ThreadAbortException is swallowed and any
				// other is logged.
				while(true)
				{
					// BeginInvoke queues the update on the UI thread without waiting, so this
					// thread never blocks on the form.
					this.BeginInvoke(new DelegateDo (this.DoUpdateProgressBar));
                    System.Threading.Thread.Sleep(100);
				}
			}
			catch(ThreadAbortException)
			{}
			catch(Exception exc)
			{
				Log.CLog.Log.AddException(m_LogType,exc);
			}
			
		}



		#endregion

		#region Ihm Event
		private void bClose_Click(object sender, System.EventArgs e)
		{
			try
			{
				// bClose only becomes visible after EndProcess has reset DialogResult, so this
				// close passes FormClosing and releases the connection.
				this.Close();
			}
			catch(Exception exc)
			{
				Log.CLog.Log.AddException(m_LogType,exc);
			}
		}
		private void tbScript_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Enables Execute only for a non-blank path that Ping.FileExist reports as
				// existing, re-checked on every edit.
				if(tbScript.Text.Trim() != "" && Ping.FileExist(tbScript.Text.Trim()))
				{
					bExecute.Enabled = true;
				}
				else
				{
					bExecute.Enabled = false;
				}
			}
			catch(Exception exc)
			{
				Log.CLog.Log.AddException(m_LogType,exc);
			}
		}

		private void bBrowse_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.OpenFileDialog ofdSelectedFile = new OpenFileDialog();

				// Si l'emplacement du répertoire du script n'est pas renseignée on le recherche
				if(ofdSelectedFile.InitialDirectory == "")
				{
					// A new dialog starts with an empty InitialDirectory, so browsing always opens
					// in RemoteProtocol.Paths.ScriptDir.
					ofdSelectedFile.InitialDirectory = RemoteProtocol.Paths.ScriptDir.FullName; 
				}

				ofdSelectedFile.Filter = "SQL Script (*.sql)|*.sql";
				ofdSelectedFile.Multiselect = false;
				if(ofdSelectedFile.ShowDialog() == DialogResult.OK)
				{
					// A chosen file that Ping.FileExist rejects leaves tbScript unchanged.
					if(Ping.FileExist(ofdSelectedFile.FileName))
					{
						tbScript.Text = ofdSelectedFile.FileName;
					}
				}
			}
			catch(Exception exc)
			{
				Log.CLog.Log.AddException(m_LogType,exc);
			}
		}
		#endregion

		#region Windows Form Designer generated code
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExecScriptDB));
			this.pInformation = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.bBrowse = new LorviDor.IpdButton();
			this.tbScript = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lVersion = new System.Windows.Forms.Label();
			this.lDatabase = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lServer = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.bCancel = new LorviDor.IpdButton();
			this.bExecute = new LorviDor.IpdButton();
			this.label1 = new System.Windows.Forms.Label();
			this.pProgress = new System.Windows.Forms.Panel();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.bClose = new LorviDor.IpdButton();
			this.tbReturnInfo = new System.Windows.Forms.TextBox();
			this.pInformation.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.pProgress.SuspendLayout();
			this.SuspendLayout();
			// 
			// pInformation
			// 
			this.pInformation.BackColor = System.Drawing.SystemColors.Control;
			this.pInformation.Controls.Add(this.groupBox2);
			this.pInformation.Controls.Add(this.groupBox1);
			this.pInformation.Controls.Add(this.bCancel);
			this.pInformation.Controls.Add(this.bExecute);
			this.pInformation.Location = new System.Drawing.Point(87, 65);
			this.pInformation.Name = "pInformation";
			this.pInformation.Size = new System.Drawing.Size(528, 425);
			this.pInformation.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.bBrowse);
			this.groupBox2.Controls.Add(this.tbScript);
			this.groupBox2.Location = new System.Drawing.Point(90, 203);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(354, 119);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Script";
			// 
			// bBrowse
			// 
			this.bBrowse.AutoCheck = false;
			this.bBrowse.AutoPaintButton = true;
			this.bBrowse.BackColor = System.Drawing.Color.Transparent;
			this.bBrowse.ButtonColorFrom = System.Drawing.Color.White;
			this.bBrowse.ButtonColorTo = System.Drawing.Color.Gray;
			this.bBrowse.Checked = false;
			this.bBrowse.CheckedState = LorviDor.IpdButton.enumCheckState.NONE;
			this.bBrowse.DialogResult = System.Windows.Forms.DialogResult.None;
			this.bBrowse.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bBrowse.ForeColorButton = System.Drawing.Color.Black;
			this.bBrowse.ImageAlign = LorviDor.IpdButton.enumImageAlign.CENTER;
			this.bBrowse.IndexImageChecked = -1;
			this.bBrowse.IndexImageDisable = -1;
			this.bBrowse.IndexImageEnable = -1;
			this.bBrowse.IndexImageMouseHover = -1;
			this.bBrowse.LinkSurroundToAutoCheck = false;
			this.bBrowse.Location = new System.Drawing.Point(283, 48);
			this.bBrowse.MyImageList = null;
			this.bBrowse.Name = "bBrowse";
			this.bBrowse.RadiusButton = 2F;
			this.bBrowse.ResizeSurroundedButton = 4;
			this.bBrowse.ShowFocus = true;
			this.bBrowse.Size = new System.Drawing.Size(29, 23);
			this.bBrowse.SpaceSeparator = false;
			this.bBrowse.Surround = false;
			this.bBrowse.SurroundAllow = false;
			this.bBrowse.SurroundColor = System.Drawing.Color.Empty;
			this.bBrowse.SurroundType = LorviDor.IpdButton.enumSurroundType.ROUNDED;
			this.bBrowse.TabIndex = 1;
			this.bBrowse.Text = "...";
			this.bBrowse.TextAjust = LorviDor.IpdButton.enumTextAjust.ADAPTATIVE;
			this.bBrowse.TextAlign = LorviDor.IpdButton.enumTextAlign.CENTER;
			this.bBrowse.TextButton = "...";
			this.bBrowse.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TEXT_BESIDE_IMAGE;
			this.bBrowse.Click += new System.EventHandler(this.bBrowse_Click);
			// 
			// tbScript
			// 
			this.tbScript.Location = new System.Drawing.Point(43, 48);
			this.tbScript.Name = "tbScript";
			this.tbScript.Size = new System.Drawing.Size(234, 20);
			this.tbScript.TabIndex = 0;
			this.tbScript.TextChanged += new System.EventHandler(this.tbScript_TextChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lVersion);
			this.groupBox1.Controls.Add(this.lDatabase);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.lServer);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(90, 68);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(354, 90);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Database Information";
			// 
			// lVersion
			// 
			this.lVersion.AutoSize = true;
			this.lVersion.Location = new System.Drawing.Point(119, 66);
			this.lVersion.Name = "lVersion";
			this.lVersion.Size = new System.Drawing.Size(0, 13);
			this.lVersion.TabIndex = 0;
			// 
			// lDatabase
			// 
			this.lDatabase.AutoSize = true;
			this.lDatabase.Location = new System.Drawing.Point(119, 41);
			this.lDatabase.Name = "lDatabase";
			this.lDatabase.Size = new System.Drawing.Size(0, 13);
			this.lDatabase.TabIndex = 0;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(38, 66);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Version :";
			// 
			// lServer
			// 
			this.lServer.AutoSize = true;
			this.lServer.Location = new System.Drawing.Point(119, 16);
			this.lServer.Name = "lServer";
			this.lServer.Size = new System.Drawing.Size(0, 13);
			this.lServer.TabIndex = 0;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(38, 41);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(59, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Database :";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(38, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Server :";
			// 
			// bCancel
			// 
			this.bCancel.AutoCheck = false;
			this.bCancel.AutoPaintButton = true;
			this.bCancel.BackColor = System.Drawing.Color.Transparent;
			this.bCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.bCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.bCancel.Checked = false;
			this.bCancel.CheckedState = LorviDor.IpdButton.enumCheckState.NONE;
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bCancel.ForeColorButton = System.Drawing.Color.Black;
			this.bCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.CENTER;
			this.bCancel.IndexImageChecked = -1;
			this.bCancel.IndexImageDisable = -1;
			this.bCancel.IndexImageEnable = -1;
			this.bCancel.IndexImageMouseHover = -1;
			this.bCancel.LinkSurroundToAutoCheck = false;
			this.bCancel.Location = new System.Drawing.Point(290, 375);
			this.bCancel.MyImageList = null;
			this.bCancel.Name = "bCancel";
			this.bCancel.RadiusButton = 2F;
			this.bCancel.ResizeSurroundedButton = 4;
			this.bCancel.ShowFocus = true;
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.SpaceSeparator = false;
			this.bCancel.Surround = false;
			this.bCancel.SurroundAllow = false;
			this.bCancel.SurroundColor = System.Drawing.Color.Empty;
			this.bCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.ROUNDED;
			this.bCancel.TabIndex = 1;
			this.bCancel.Text = "Cancel";
			this.bCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.ADAPTATIVE;
			this.bCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.CENTER;
			this.bCancel.TextButton = "Cancel";
			this.bCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TEXT_BESIDE_IMAGE;
			// 
			// bExecute
			// 
			this.bExecute.AutoCheck = false;
			this.bExecute.AutoPaintButton = true;
			this.bExecute.BackColor = System.Drawing.Color.Transparent;
			this.bExecute.ButtonColorFrom = System.Drawing.Color.White;
			this.bExecute.ButtonColorTo = System.Drawing.Color.Gray;
			this.bExecute.Checked = false;
			this.bExecute.CheckedState = LorviDor.IpdButton.enumCheckState.NONE;
			this.bExecute.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bExecute.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bExecute.ForeColorButton = System.Drawing.Color.Black;
			this.bExecute.ImageAlign = LorviDor.IpdButton.enumImageAlign.CENTER;
			this.bExecute.IndexImageChecked = -1;
			this.bExecute.IndexImageDisable = -1;
			this.bExecute.IndexImageEnable = -1;
			this.bExecute.IndexImageMouseHover = -1;
			this.bExecute.LinkSurroundToAutoCheck = false;
			this.bExecute.Location = new System.Drawing.Point(163, 375);
			this.bExecute.MyImageList = null;
			this.bExecute.Name = "bExecute";
			this.bExecute.RadiusButton = 2F;
			this.bExecute.ResizeSurroundedButton = 4;
			this.bExecute.ShowFocus = true;
			this.bExecute.Size = new System.Drawing.Size(75, 23);
			this.bExecute.SpaceSeparator = false;
			this.bExecute.Surround = false;
			this.bExecute.SurroundAllow = false;
			this.bExecute.SurroundColor = System.Drawing.Color.Empty;
			this.bExecute.SurroundType = LorviDor.IpdButton.enumSurroundType.ROUNDED;
			this.bExecute.TabIndex = 0;
			this.bExecute.Text = "Execute";
			this.bExecute.TextAjust = LorviDor.IpdButton.enumTextAjust.ADAPTATIVE;
			this.bExecute.TextAlign = LorviDor.IpdButton.enumTextAlign.CENTER;
			this.bExecute.TextButton = "Execute";
			this.bExecute.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TEXT_BESIDE_IMAGE;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
			this.label1.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.label1.Location = new System.Drawing.Point(20, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(662, 23);
			this.label1.TabIndex = 4;
			this.label1.Text = "Execute Script";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pProgress
			// 
			this.pProgress.BackColor = System.Drawing.SystemColors.Control;
			this.pProgress.Controls.Add(this.progressBar1);
			this.pProgress.Controls.Add(this.bClose);
			this.pProgress.Controls.Add(this.tbReturnInfo);
			this.pProgress.Location = new System.Drawing.Point(87, 65);
			this.pProgress.Name = "pProgress";
			this.pProgress.Size = new System.Drawing.Size(528, 428);
			this.pProgress.TabIndex = 3;
			this.pProgress.Visible = false;
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(117, 203);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(294, 23);
			this.progressBar1.TabIndex = 0;
			// 
			// bClose
			// 
			this.bClose.AutoCheck = false;
			this.bClose.AutoPaintButton = true;
			this.bClose.BackColor = System.Drawing.Color.Transparent;
			this.bClose.ButtonColorFrom = System.Drawing.Color.White;
			this.bClose.ButtonColorTo = System.Drawing.Color.Gray;
			this.bClose.Checked = false;
			this.bClose.CheckedState = LorviDor.IpdButton.enumCheckState.NONE;
			this.bClose.DialogResult = System.Windows.Forms.DialogResult.None;
			this.bClose.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bClose.ForeColorButton = System.Drawing.Color.Black;
			this.bClose.ImageAlign = LorviDor.IpdButton.enumImageAlign.CENTER;
			this.bClose.IndexImageChecked = -1;
			this.bClose.IndexImageDisable = -1;
			this.bClose.IndexImageEnable = -1;
			this.bClose.IndexImageMouseHover = -1;
			this.bClose.LinkSurroundToAutoCheck = false;
			this.bClose.Location = new System.Drawing.Point(443, 388);
			this.bClose.MyImageList = null;
			this.bClose.Name = "bClose";
			this.bClose.RadiusButton = 2F;
			this.bClose.ResizeSurroundedButton = 4;
			this.bClose.ShowFocus = true;
			this.bClose.Size = new System.Drawing.Size(70, 20);
			this.bClose.SpaceSeparator = false;
			this.bClose.Surround = false;
			this.bClose.SurroundAllow = false;
			this.bClose.SurroundColor = System.Drawing.Color.Empty;
			this.bClose.SurroundType = LorviDor.IpdButton.enumSurroundType.ROUNDED;
			this.bClose.TabIndex = 2;
			this.bClose.Text = "Close";
			this.bClose.TextAjust = LorviDor.IpdButton.enumTextAjust.ADAPTATIVE;
			this.bClose.TextAlign = LorviDor.IpdButton.enumTextAlign.CENTER;
			this.bClose.TextButton = "Close";
			this.bClose.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TEXT_BESIDE_IMAGE;
			this.bClose.Click += new System.EventHandler(this.bClose_Click);
			// 
			// tbReturnInfo
			// 
			this.tbReturnInfo.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbReturnInfo.Location = new System.Drawing.Point(29, 23);
			this.tbReturnInfo.Multiline = true;
			this.tbReturnInfo.Name = "tbReturnInfo";
			this.tbReturnInfo.ReadOnly = true;
			this.tbReturnInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbReturnInfo.Size = new System.Drawing.Size(470, 330);
			this.tbReturnInfo.TabIndex = 1;
			this.tbReturnInfo.WordWrap = false;
			// 
			// frmExecScriptDB
			// 
			this.AcceptButton = this.bExecute;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(612, 485);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pProgress);
			this.Controls.Add(this.pInformation);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmExecScriptDB";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Execute Script";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmExecScriptDB_FormClosing);
			this.Load += new System.EventHandler(this.frmExecScriptDB_Load);
			this.pInformation.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.pProgress.ResumeLayout(false);
			this.pProgress.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
