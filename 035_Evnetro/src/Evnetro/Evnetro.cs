/*
 * A Windows Forms user control that lists a studio's production requests in a grid and trades XML
 * messages with a scheduler through folders read from the database. The constructor applies
 * colours and localized texts. InitEvnetro recreates the ini file, resolves the studio ID, fills
 * and colours the grid, reads the folder paths and registers the notification handler. Sleep and
 * WakeUp drop and rebuild two database connections and detach or attach that handler. Static Send_
 * methods serialize messages into a given output folder, and the Get... helpers run single queries
 * through m_IpdConnection to fill META_DATA_PROD fields or ref parameters.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using CAVSP;

using RenlaNix;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;

using Log.CLog;
using CLog = Log.CLog;
using CIpRemoteDb;

using IpdConnection;
using IpdDataObject;

using LorviDor;
using JallaDex;

using ComponentManager;
using static RenlaNix.CCShowDelegate;
using static UserManager.CUserManager;
using static ErrorManager.CErrorManager;
using static DragDropManager.CDragDropManager;

using static RenlaNix.TorvoLinSystemColors;


namespace Evnetro
{
	public partial class Evnetro : System.Windows.Forms.UserControl, IpdInterfaces.IChildForm
	{
		#region IpdInterfaces.IChildForm
		/// <summary>
		/// Main connection. IsConnected and every Get... query use it. Close and Sleep dispose it
		/// and set it to null, and WakeUp creates it again.
		/// </summary>
		private IpdConnection.IpdConnection m_IpdConnection;
		/// <summary>
		/// Second connection, created and disposed in step with m_IpdConnection. In this code only
		/// IsAlternateConnected reads it.
		/// </summary>
		private IpdConnection.IpdConnection m_AlternateIpdConnection;

		/// <summary>
		/// Set by InitEvnetro through GetSeparator, only after the folder paths have been read.
		/// </summary>
		private string m_Separator;
		private bool m_EDLWithOffset		=true;
		private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode  m_TimeCodeOffsetForEDL;
		private bool m_TextFromIniFile		=true;

		private bool m_AllowForSpecialKeyStrokes = true;

		/// <summary>
		/// Colours for the four action buttons. InitEvnetro copies each one into both
		/// ButtonColorFrom and ButtonColorTo, so both ends of a button's colour pair match.
		/// </summary>
		private System.Drawing.Color colorbtndebutprod = IpdColors.Green;
		private System.Drawing.Color colorbtnfinprod = IpdColors.Red;
		private System.Drawing.Color colorbtnpublier = IpdColors.Green;
		private System.Drawing.Color colorbtnAnnuler = IpdColors.Red;

		/// <summary>
		/// Filled by InitFoldersFromDB. If m_IP_IN is still empty afterwards, InitEvnetro reports
		/// that the scheduler is not running. The SEND_ methods write their XML into m_IP_OUT.
		/// </summary>
		private string m_IP_IN = "";
		private string m_IP_OUT ="";
		private string m_ARCHIVE="";
		private string m_ARCHIVE_ERROR="";
		private string m_IP_MON_IN="";
		private string m_IP_MON_OUT="";

		/// <summary>
		/// Row, column and column kind under the context menu when it opened. InitEvnetro resets
		/// them to -1 and Columns.Unknown, which stand for no position.
		/// </summary>
		private int m_RowIndexMenuOpening;
		private int m_ColIndexMenuOpening;
		private Columns m_ColumnMenuOpening;
		
		private IpdDataObject.LayOutForm m_LayOutForm;
		
		private int m_PURGE_IN_DAYS;

		/// <summary>
		/// -1 means the studio is not yet known. GetOurStudioID fills it by ref in InitEvnetro, and
		/// Sleep sets it back to -1.
		/// </summary>
		private int m_StudioID =-1;
		private string m_LastDirectory ="";
        /// <summary>
        /// Set by Activate, DeActivate and Leave, and read and written through IsActivated.
        /// </summary>
        private bool m_IsActivated;

		private System.Windows.Forms.DataGridViewRow m_RowUnderMouse;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView dataGridView1;
		private LorviDor.IpdButton btnDébutProd;
		private LorviDor.IpdButton btnFinProd;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem Supprimer;
		private LorviDor.IpdButton btnAnnuler;
		private LorviDor.IpdButton btnEnvoyer;
		private System.Windows.Forms.Label lblPublication;
		private System.Windows.Forms.Panel panelGrid;
		private System.Windows.Forms.Panel panelDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private LorviDor.IpdButton btnSauver;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Panel panelSup;
		private System.Windows.Forms.Label lblTimer;
		private System.Windows.Forms.Timer tmrCounter;
		private System.Windows.Forms.Timer tmrErase;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem Propriétés;
		private System.Windows.Forms.Label lblStudioID;
		private System.Windows.Forms.ToolStripMenuItem ViewEdits;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem AssociateAsRunLog;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
		private System.Windows.Forms.DataGridViewTextBoxColumn NumProd;
		private System.Windows.Forms.DataGridViewTextBoxColumn UniqueID;
		private System.Windows.Forms.DataGridViewTextBoxColumn XTChannel;
		#region Public
		#region Properties
		public bool IsActivated
		{
			get
			{
				return m_IsActivated;
			}
			set
			{
				m_IsActivated = value;
			}
		}
		/// <summary>
		/// Returns false while the connection is null, as it is after Close or Sleep. The Get...
		/// helpers check this first and return false instead of querying.
		/// </summary>
		public bool IsConnected
		{
			get
			{
				bool IsConnected =false;

				if(m_IpdConnection!=null)
				{
					IsConnected = m_IpdConnection.IsConnectedToDatabase;
				}

				return IsConnected;
			}
		}
		/// <summary>
		/// Same rule as IsConnected, applied to the alternate connection.
		/// </summary>
		public bool IsAlternateConnected
		{
			get
			{
				bool IsConnected =false;

				if(m_AlternateIpdConnection!=null)
				{
					IsConnected = m_AlternateIpdConnection.IsConnectedToDatabase;
				}

				return IsConnected;
			}
		}
        /// <summary>
        /// This control has no player controller, so the getter returns null.
        /// </summary>
        public PlayerControler.CPlayerControler PlayerControler
        {
            get
            {
                return null;
            }
        }
		# endregion
		#region Methods
        /// <summary>
        /// Shortcuts are accepted but have no effect here.
        /// </summary>
        public void DoShortcut(Shortcut.CShortcutList.CONST shcut)
        {
        }
		/// <summary>
		/// Activate, DeActivate and Leave only change m_IsActivated. Leave ignores the control that
		/// is gaining focus.
		/// </summary>
		public void Activate()
		{
			try
			{
                m_IsActivated = true;
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		public void DeActivate()
		{
			try
			{
                m_IsActivated = false;
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		public void Leave(Control _newFocus)
		{
			try
			{
				m_IsActivated = false;
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		/// <summary>
		/// Disposes both connections and sets them to null, so IsConnected becomes false and WakeUp
		/// will build new ones. Unlike Sleep, it leaves the notification handler attached.
		/// </summary>
		public void Close()
		{
			try
			{
				if(m_IpdConnection!=null)
				{
					m_IpdConnection.Dispose();
					m_IpdConnection = null;
				}

				if(m_AlternateIpdConnection!=null)
				{
					m_AlternateIpdConnection.Dispose();
					m_AlternateIpdConnection = null;
				}
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
        
        /// <summary>
        /// Intentionally empty. Connections are created in WakeUp instead.
        /// </summary>
        public void AutoConnect()
		{
		}

		public void SettingsUpdated()
		{
		}
        #endregion
		#endregion
		#endregion
		#region IpdInterfaces.IBaseForm
		#region Methods
		/// <summary>
		/// Builds a new layout that carries only its Type value and keeps no grid or window state.
		/// It returns null if building the layout throws.
		/// </summary>
		LayOutForm IpdInterfaces.IChildForm.GetLayout()
		{
			try
			{
				LayOutForm _layOutForm = new LayOutForm();
				_layOutForm.Type.Value = 4;

				return _layOutForm;
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return null;
			}
		}
        /// <summary>
        /// The layout passed in is ignored, so nothing saved by GetLayout is restored.
        /// </summary>
        void IpdInterfaces.IChildForm.InitLayout(LayOutForm _layOutForm)
		{
		}
		/// <summary>
		/// Detaches the handler before disposing the connections, so eNewProdChanged is no longer
		/// called for this control once it sleeps. Resetting m_StudioID makes the next init resolve
		/// the studio again.
		/// </summary>
		void IpdInterfaces.IChildForm.Sleep()
		{
			try
			{
				// A new delegate built from the same method and target compares equal to the
				// registered one, so this removes the handler added earlier.
				IpClientEvnetroNotify.Event_DataReceived -= new EventHandler(eNewProdChanged);

				CloseEditWindow();

				if(m_IpdConnection!=null)
				{
					m_IpdConnection.Dispose();
					m_IpdConnection = null;
				}

				if(m_AlternateIpdConnection!=null)
				{
					m_AlternateIpdConnection.Dispose();
					m_AlternateIpdConnection = null;
				}

				// Resetting the studio to -1 makes the next InitEvnetro look up the studio ID
				// again instead of reusing the old one.
				m_StudioID = -1;
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		/// <summary>
		/// Each connection is created only when it is null. A live connection is kept, and one
		/// dropped by Close or Sleep is replaced.
		/// </summary>
		void IpdInterfaces.IChildForm.WakeUp()
		{
			try
			{
				if(m_IpdConnection==null)
				{
					m_IpdConnection = new IpdConnection.IpdConnection(m_LogType);
				}

				if(m_AlternateIpdConnection==null)
				{
					m_AlternateIpdConnection = new IpdConnection.IpdConnection(m_LogType);
				}
			
				// The grid is refreshed through DoInvoke with the studio ID kept from before
				// Sleep. Right after Sleep that ID is -1, until InitEvnetro looks it up again
				// below.
				DelegateDoWithInt _dstruct = new DelegateDoWithInt(DisplayRequestsFromDB);
				StaticMatrixFunction.DoInvoke(_dstruct, m_StudioID);

				// The row click and recolouring are queued through DoInvoke after the refresh, in
				// the same order InitEvnetro uses.
				StaticMatrixFunction.DoInvoke(new DelegateDo(PerformClickOnSelectedRow));

				StaticMatrixFunction.DoInvoke(new DelegateDo(SetEveryRowToItsMatchingColour));

				// Attached here, then InitEvnetro removes one registration and adds one, which
				// leaves a single registration. If InitEvnetro returns early because no studio is
				// found, the registration from this line still stays.
				IpClientEvnetroNotify.Event_DataReceived += new EventHandler(eNewProdChanged);

				InitEvnetro();
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		#endregion
		#endregion		
		#region Public
		#region Constructors
		/// <summary>
		/// Colours are applied before texts. Any failure is logged, so the control is still built
		/// even if it is only partly set up.
		/// </summary>
		public Evnetro()
		{
			try
			{
				// Requis pour la prise en charge du Concepteur Windows Forms
				InitializeComponent();
			
				//Changement de couleur
				ChangeColors();
				ChangeLanguage();
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Steps run in a fixed order: button colours, ini file, menu position reset, studio
		/// lookup, grid fill, colouring, row click, button disabling, folders and separator,
		/// handler registration, then button status. If no studio is found, everything from the
		/// grid fill onwards is skipped.
		/// </summary>
		public void InitEvnetro()
		{
			try
			{
				btnDébutProd.ButtonColorFrom = this.colorbtndebutprod;
				btnDébutProd.ButtonColorTo = this.colorbtndebutprod;
				btnFinProd.ButtonColorFrom = this.colorbtnfinprod;
				btnFinProd.ButtonColorTo = this.colorbtnfinprod;
				btnEnvoyer.ButtonColorFrom = this.colorbtnpublier;
				btnEnvoyer.ButtonColorTo = this.colorbtnpublier;
				btnAnnuler.ButtonColorFrom = this.colorbtnAnnuler;
				btnAnnuler.ButtonColorTo = this.colorbtnAnnuler;

				// The shared ini file is removed on each start. Settings are read from the
				// separate EvnetroIni.ini instead, as noted below.
				string strFileName = ".\\Evnetro\\Evnetro.ini";
				if (File.Exists (strFileName))
				{
					File.Delete(strFileName);
				}

				// Evnetro écris dans un fichier Ini et non dans un fichier à partager 
				// Car non threadé apparement
				string strCfgName = ".\\Evnetro\\EvnetroIni.ini";

				// The file is created first so that ReadIniFile always finds a file to read.
				CreateIniFileIfNotExists(strCfgName);
				ReadIniFile(strCfgName);

				this.m_RowIndexMenuOpening = -1;
				this.m_ColIndexMenuOpening = -1;
				this.m_ColumnMenuOpening = Columns.Unknown;

				// Remplissage des jobs ayant des demandes de production
				if (!GetOurStudioID(ref m_StudioID,m_IpdConnection))
				{
					CLog.Log.AddError(m_LogType, "An evnetro Job must be created and active prior to using this interface --- No Evnetro job running for this studio");
					return;
				}
				DisplayRequestsFromDB(m_StudioID);

				SetEveryRowToItsMatchingColour();

				PerformClickOnSelectedRow();

				// Both start disabled. UpdateEnableStatusForButtons runs at the end, once the
				// folders and handler are in place.
				this.btnAnnuler.Enabled = false;
				this.btnFinProd.Enabled = false;

				// A failure while reading the folders or the separator is logged here and does not
				// stop the handler registration or the button update that follow.
				try
				{
					InitFoldersFromDB(m_StudioID);

					// if dirs are empty strings, it is believed that ipscheduler is not running
					if (m_IP_IN == "")
					{
						ErrorManager.CErrorManager.ErrorManager.AddError(null, "EVNETRO_ERROR_IPSCHEDULERNOTRUNNING");
					}
					 
					// The separator is read after the folders, even when m_IP_IN came back empty.
					m_Separator = GetSeparator();
				}
				catch(Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				// This handler is also attached in WakeUp, and only Sleep detaches it. Any earlier
				// attach is removed first, so the handler stays registered once.
				CAVSP.IpClientEvnetroNotify.Event_DataReceived -= new EventHandler(eNewProdChanged);
				CAVSP.IpClientEvnetroNotify.Event_DataReceived += new EventHandler(eNewProdChanged);

				UpdateEnableStatusForButtons();

				// Each init replaces the stored layout with a new, empty one.
				m_LayOutForm = new LayOutForm();
			}
			catch(Exception ce)
			{
				CLog.Log.AddException(m_LogType, ce);
			}
		}
		//Changement des couleurs
		public void ChangeColors()
		{
			try
			{
			
				TorvoLinSystemColor.ControlsInit(this.Controls, true);
				foreach (Control ctrl in this.Controls)
				{
					//Changement de couleur du IpdButton
					if(ctrl is IpdButton)
					{
						ctrl.ForeColor=Color.Black;
					}
					else if(ctrl is DataGridView)
					{
						((DataGridView)ctrl).ForeColor=Color.Black;
					}
				}
			}
			catch
			{}
		}
		
		/// <summary>
		/// Each text is looked up by resource key. An exception stops the remaining assignments and
		/// is logged, so some labels can stay untranslated.
		/// </summary>
		public void ChangeLanguage()
		{
			try
			{				
				this.btnDébutProd.Text 	= JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_BUTSTART");
				this.btnAnnuler.Text 	= JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_BUTCANCEL");
				this.btnEnvoyer.Text 	= JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_BUTSEND");
				this.btnFinProd.Text 	= JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_BUTEND");
				this.btnSauver.Text 	= JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_BUTSAVE");

				this.Column1.HeaderText	= JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_COLTYPE");
				this.Column2.HeaderText	= JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_COLARRDATE");
				this.Column3.HeaderText	= JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_COLACRO");
				this.Column4.HeaderText	= JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_COLTITLE");
				this.Column5.HeaderText	= JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_COLMEDIA");
				this.Column6.HeaderText	= JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_COLATTACH");
				this.Column7.HeaderText	= JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_COLSTATUS");
				this.NumProd.HeaderText	= JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_COLNUMPROD");
				this.UniqueID.HeaderText	= JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_COLUNIQUEID");
				this.XTChannel.HeaderText	= JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_COLXTCHANNEL");
				
				this.Supprimer.Text		= JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_MENUDEL");
				this.Propriétés.Text	= JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_MENUPROP");
				this.ViewEdits.Text		= JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_MENUVIEWEDIT");
				this.AssociateAsRunLog.Text		= JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_MENUASSOC_ASRUNLOG");
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		
		
		/// <summary>
		/// Marking Value and Status as Specified makes the XML serializer write those optional
		/// fields. The file name is built by PutDateBeforeFileName from "ACK.XML" and the received
		/// file's name without its folder. Failures are only logged, and the caller gets no result.
		/// </summary>
		public static void Send_ACK(int value, string numProd, string uniqueID, int status, string rcvdFileName, string ipOUT)
		{
			try
			{
				ACK _ack = new ACK();
				_ack.Value = value;
				_ack.ValueSpecified = true;
				_ack.Numero_Production = numProd;
				_ack.UniqueID = uniqueID;
				_ack.Status = status;
				_ack.StatusSpecified = true;
			
				string ackXmlFileName = Path.Combine(ipOUT,(XML_SERIAL.PutDateBeforeFileName("ACK.XML", Path.GetFileName(rcvdFileName))));
				XML_SERIAL.Serialize(ackXmlFileName, _ack);


			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		/// <summary>
		/// A null pop is replaced by an empty message before the status and bin ID are set. For
		/// example, iDBin 42 is written as the string "42". The output keeps the received file's
		/// name, placed in ipOUT.
		/// </summary>
		public static void Send_POPULATE_BIN(POPULATE_BIN pop, int status, int iDBin,string rcvdFileName, string ipOUT)
		{
			try
			{
				if(pop==null)
				{
					pop = new POPULATE_BIN();
				}

				pop.Status = status;
				pop.StatusSpecified = true;
				pop.IDBin = Convert.ToString(iDBin);

				string popXmlFileName = Path.Combine(ipOUT,Path.GetFileName(rcvdFileName));
				XML_SERIAL.Serialize(popXmlFileName, pop);
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		/// <summary>
		/// Writes the live bit back under the received file's name in ipOUT. A null input is
		/// replaced by an empty LIVE_BIT, and nothing is changed on it otherwise.
		/// </summary>
		public static void Send_LIVE_BIT(LIVE_BIT liveBit, string rcvdFileName, string ipOUT)
		{
			try
			{
				if(liveBit==null)
				{
					liveBit = new LIVE_BIT();					
				}

				string liveBitXmlFileName = Path.Combine(ipOUT,Path.GetFileName(rcvdFileName));
				XML_SERIAL.Serialize(liveBitXmlFileName, liveBit);

			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Only the multiples of ten from 0 to 100 produce a file. For example, 40 writes
		/// RemainDiskSpace 40, while 37 or 105 write nothing and raise no error.
		/// </summary>
		public static void Send_INFO_SYS(int remainingSpace, string ipOUT)
		{
			try
			{
				switch(remainingSpace)
				{
					case 0:
					case 10:
					case 20:
					case 30:
					case 40:
					case 50:
					case 60:
					case 70:
					case 80:
					case 90:
					case 100:
					{
						INFO_SYS infoSys = new INFO_SYS();				
						infoSys.RemainDiskSpace = remainingSpace;
						infoSys.RemainDiskSpaceSpecified = true;;

						string liveBitXmlFileName = Path.Combine(ipOUT,(XML_SERIAL.PutDateBeforeFileName("INFO_SYS.XML")));
						XML_SERIAL.Serialize(liveBitXmlFileName, infoSys);

						break;
					}
					default:
					{
						break;
					}
				}

			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Copies the status, production number and unique ID from the tag's metadata, with
		/// InProgress 0 and an empty Unc. The file goes to m_IP_OUT, so InitFoldersFromDB must have
		/// run first. If m_IP_OUT is "", Path.Combine returns just the file name.
		/// </summary>
		private void SEND_UPDATE_PROD_STATUS(Tag tag)
		{
			try
			{
				string fileName = "UPDATE_PROD_STATUS.XML";
				UPDATE_PROD_STATUS updateProdStatus = new UPDATE_PROD_STATUS();
				updateProdStatus.New_Status = tag.MetaDataProd.Status;
				updateProdStatus.New_StatusSpecified = true;
				updateProdStatus.InProgress = 0;
				updateProdStatus.InProgressSpecified = true;
				updateProdStatus.Unc = "";
				updateProdStatus.Numero_Production = tag.MetaDataProd.Numero_Production;
				updateProdStatus.UniqueID = tag.MetaDataProd.UniqueID;
				string metaDataProdXmlFileName = Path.Combine(m_IP_OUT,XML_SERIAL.PutDateBeforeFileName(fileName));
				XML_SERIAL.Serialize(metaDataProdXmlFileName, updateProdStatus);
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Serializes the tag's own META_DATA_PROD object, not a copy, so the StatusSpecified flag
		/// set here stays set on the tag's metadata.
		/// </summary>
		private void SEND_NEW_PROD(Tag tag)
		{
			try
			{
				string fileName = "NEW_PROD.XML";
				META_DATA_PROD metaDataProd = tag.MetaDataProd;
				metaDataProd.StatusSpecified = true;
				string metaDataProdXmlFileName = Path.Combine(m_IP_OUT,XML_SERIAL.PutDateBeforeFileName(fileName));
				XML_SERIAL.Serialize(metaDataProdXmlFileName, metaDataProd);
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Returns false without querying when metadataprod is null or there is no connection. A
		/// failed query throws with the debug text, which is logged, and the method returns false.
		/// </summary>
		private bool GetCodeBin(ref META_DATA_PROD metadataprod, int iDBin)
		{
			SqlDataReader dataReader = null;

			if(metadataprod==null)
			{
				return false;
			}

			if(!IsConnected)
			{
				return false;
			}

			try
			{
				TorvoLinCode returnCode;
			
				string _query;
			
				_query = "SELECT Name FROM Bin WHERE ID = @1";
				returnCode = m_IpdConnection.pIpRemoteDb.Select(ref dataReader, _query, iDBin);
			
				if(returnCode != TorvoLinReturnCode.General.Default.OK)
				{
					throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
				}
			
				// Each row overwrites Code_BIN, so the last row wins. With no row, Code_BIN keeps
				// its earlier value and the method still returns true.
				while (dataReader.Read())
				{
					if (!dataReader.IsDBNull(0))
					{
						metadataprod.Code_BIN = ((SqlString)dataReader.GetSqlValue(0)).ToString().Trim();
					}
					else
					{
						metadataprod.Code_BIN = "";
					}
				}
				// The reader is closed on success and set to null, so the finally block does not
				// close it a second time.
				if (dataReader != null)
				{
					dataReader.Close();dataReader = null;
				}

				return true;
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				try{
					if (dataReader != null)
					{
						dataReader.Close();dataReader = null;
					}
				}
				catch
				{
				}
			}

			return false;
		}
		
		/// <summary>
		/// playListName must be non-null on entry and pk at least 1. The inner join means a
		/// playlist item with no matching Storage serial number returns no row.
		/// </summary>
		private bool GetPlayListName(ref string playListName, ref byte numUser, ref short playListNumber, int pk)
		{
			SqlDataReader dataReader = null;

			if(playListName==null)
			{
				return false;
			}

			if ( pk < 1 )
			{
				return false;
			}

			if(!IsConnected)
			{
				return false;
			}

			try
			{
				TorvoLinCode returnCode;
			
				string _query;
			
				_query = "SELECT PlaylistItem.Name, Storage.NumUser, PlaylistItem.LsmPlaylistNum FROM PlaylistItem INNER JOIN Storage ON Storage.SerialNumber = PlaylistItem.LsmSerialNum WHERE (PlaylistItem.ID = @1)";
				returnCode = m_IpdConnection.pIpRemoteDb.Select(ref dataReader, _query, pk);
			
				if(returnCode != TorvoLinReturnCode.General.Default.OK)
				{
					throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
				}
			
				// For each row, a NULL name becomes the pk as text, and a NULL user number or
				// playlist number becomes 0.
				while (dataReader.Read())
				{
					if (!dataReader.IsDBNull(0))
					{
						playListName = ((SqlString)dataReader.GetSqlValue(0)).ToString().Trim();
					}
					else
					{
						playListName = Convert.ToString(pk);
					}
					if (!dataReader.IsDBNull(1))
					{
						numUser = ((SqlByte)dataReader.GetSqlValue(1)).Value;
					}
					else
					{
						numUser = 0;
					}
					if (!dataReader.IsDBNull(2))
					{
						playListNumber = ((SqlInt16)dataReader.GetSqlValue(2)).Value;
					}
					else
					{
						playListNumber = 0;
					}
				}
				// Applies only when no row was read and the caller passed in "". For example, pk
				// 12 gives "Clip-List ID: 12". A NULL name has already become "12" and is left as
				// it is.
				if( playListName == "")
				{
					playListName = "Clip-List ID: "+ Convert.ToString(pk);
				}
				if (dataReader != null)
				{
					dataReader.Close();dataReader = null;
				}
				return true;
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				// Unlike the other helpers, this one returns false directly from the catch block
				// instead of falling through to a final return.
				return false;
			}
			finally
			{
				if (dataReader != null)
				{
					dataReader.Close();dataReader = null;
				}
			}
		}

		/// <summary>
		/// Output fields are cleared, and Job_Src_Cam set to "?", before the connection check, so a
		/// false return still leaves cleared values. The columns are read by position, so any
		/// change to the SELECT list must be matched in the index reads below.
		/// </summary>
		private bool GetClipInfo(ref META_DATA_PROD metadataprod, ref int lsmSerialNum, ref short lsmID,  int PK)
		{
			SqlDataReader dataReader = null;
			TorvoLinCode returnCode;
			string _query;
			byte videoFormat = 0;

			if(metadataprod==null)
			{
				return false;
			}

			metadataprod.DureeClip = "";
			metadataprod.EOM = "";
			metadataprod.IDLouth = "";
			metadataprod.IDMateriel = "";
			metadataprod.MarkIn = "";
			metadataprod.MarkOut = "";
			metadataprod.NomClip = "";
			metadataprod.SOM = "";
			lsmSerialNum = 0;
			lsmID = 0;
			metadataprod.Job_Src_Cam = "?";

			if(!IsConnected)
			{
				return false;
			}

			try
			{

				_query = "SELECT AssetItem.VideoFormat, ClipLouthID, ClipMaterialID, LimitIn, LimitOut, TCIn, TCOut, TCDuration, AssetItem.Name, LsmSerialNum, LsmID, Camera FROM Asset JOIN AssetItem ON Asset.ID = AssetItem.AssetID WHERE AssetItem.ID = @1";
				returnCode = m_IpdConnection.pIpRemoteDb.Select(ref dataReader, _query, PK);
			
				if( returnCode != TorvoLinReturnCode.General.Default.OK)
				{
					throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
				}
			
				TimeCode tc = null;

				while (dataReader.Read())
				{
					// The video format is read first because every TimeCode below is built from
					// it. A NULL format falls back to 9.
					if (!dataReader.IsDBNull(0))
					{
						videoFormat = ((SqlByte)dataReader.GetSqlValue(0)).Value;
					}
					else
					{
						videoFormat = 9;
					}

					if (!dataReader.IsDBNull(1))
					{
						metadataprod.IDLouth = ((SqlString)dataReader.GetSqlValue(1)).ToString().Trim();
					}
					else
					{
						metadataprod.IDLouth = "";
					}
					if (!dataReader.IsDBNull(2))
					{
						metadataprod.IDMateriel = ((SqlString)dataReader.GetSqlValue(2)).ToString().Trim();
					}
					else
					{
						metadataprod.IDMateriel = "";
					}
					if (!dataReader.IsDBNull(3))
					{
						// Columns 3 to 6 are 64-bit values converted with FromDB. The duration in
						// column 7 is a 32-bit value loaded with SetIRQ instead.
						tc = new TimeCode(videoFormat);
						long limitIn = dataReader.GetInt64(3);
						tc.FromDB((ulong)limitIn);
						metadataprod.SOM = tc.ToString();
					}
					else
					{
						metadataprod.SOM = "";
					}
					if (!dataReader.IsDBNull(4))
					{
						tc = new TimeCode(videoFormat);
						long limitOut = dataReader.GetInt64(4);
						tc.FromDB((ulong)limitOut);
						metadataprod.EOM = tc.ToString();
					}
					else
					{
						metadataprod.EOM = "";
					}
					if (!dataReader.IsDBNull(5))
					{
						tc = new TimeCode(videoFormat);
						long tcIn = dataReader.GetInt64(5);
						tc.FromDB((ulong)tcIn);
						metadataprod.MarkIn = tc.ToString();
					}
					else
					{
						metadataprod.MarkIn = "";
					}
					if (!dataReader.IsDBNull(6))
					{
						tc = new TimeCode(videoFormat);
						long tcOut = dataReader.GetInt64(6);
						tc.FromDB((ulong)tcOut);
						metadataprod.MarkOut = tc.ToString();
					}
					else
					{
						metadataprod.MarkOut = "";
					}
					if (!dataReader.IsDBNull(7))
					{
						int durationClip = ((SqlInt32)dataReader.GetSqlValue(7)).Value;
						tc = new TimeCode(videoFormat);
						tc.SetIRQ((uint)durationClip);
						metadataprod.DureeClip = tc.ToString();
					}
					else
					{
						metadataprod.DureeClip = "";
					}


					if (!dataReader.IsDBNull(8))
					{
						metadataprod.NomClip = ((SqlString)dataReader.GetSqlValue(8)).ToString().Trim();
					}
					else
					{
						metadataprod.NomClip = "";
					}
					// When these columns are NULL, the serial number and ID keep the 0 set at the
					// start.
					if (!dataReader.IsDBNull(9))
					{
						lsmSerialNum = ((SqlInt32)dataReader.GetSqlValue(9)).Value;			
					}
					if (!dataReader.IsDBNull(10))
					{
						lsmID = ((SqlInt16)dataReader.GetSqlValue(10)).Value;			
					}
					if (!dataReader.IsDBNull(11))
					{
						metadataprod.Job_Src_Cam = ((SqlString)dataReader.GetSqlValue(11)).ToString().Trim();
					}
					else
					{
						metadataprod.Job_Src_Cam = "?";
					}
				}
				if (dataReader != null)
				{
					dataReader.Close();dataReader = null;
				}

				return true;
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				try{
					if (dataReader != null)
					{
						dataReader.Close();dataReader = null;
					}
				}
				catch
				{
				}
			}

			return false;
		}
		/// <summary>
		/// Unlike GetClipInfo, this accepts a null metadataprod and then only fills the ref
		/// strings. The outputs are cleared first, so a false return leaves them empty.
		/// </summary>
		private bool GetTimelineInfo(ref META_DATA_PROD metadataprod, ref string _editName, ref string _plstFile, int PK)
		{
			SqlDataReader dataReader = null;

			_editName = "";
			_plstFile = "";

			if(metadataprod!=null)
			{
				metadataprod.DureeClip = "";
				metadataprod.EOM = "";
				metadataprod.IDLouth = "";
				metadataprod.IDMateriel = "";
				metadataprod.MarkIn = "";
				metadataprod.MarkOut = "";
				metadataprod.NomClip = "";
				metadataprod.SOM = "";
				metadataprod.Job_Src_Cam = "?";
			}

			if(!IsConnected)
			{
				return false;
			}

			try
			{
				TorvoLinCode returnCode;
				string _query;

				_query = "SELECT Name, PlstFile FROM CleanEditTimeline WHERE ID = @1";
				returnCode = m_IpdConnection.pIpRemoteDb.Select(ref dataReader, _query, PK);
			
				if( returnCode != TorvoLinReturnCode.General.Default.OK)
				{
					throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
				}
			

				// Only the first row is read. NomClip takes the edit name, which is "" if that
				// column was NULL.
				if (dataReader.Read())
				{
					if (!dataReader.IsDBNull(0))
					{
						_editName = dataReader.GetString(0).Trim();
					}
					if (!dataReader.IsDBNull(1))
					{
						_plstFile = dataReader.GetString(1).Trim();
					}
					if(metadataprod!=null)
					{
						metadataprod.NomClip = _editName;
					}
				}
				
				if (dataReader != null)
				{
					dataReader.Close();dataReader = null;
				}

				return true;
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				try{
					if (dataReader != null)
					{
						dataReader.Close();dataReader = null;
					}
				}
				catch
				{
				}
			}

			return false;
		}
		/// <summary>
		/// m_IP_IN is filled from the LOWERBOUND characteristic, and the others from
		/// characteristics named after them. The lookups run in order, so if one throws, the
		/// folders after it keep their previous values. The monitoring folders are not set here.
		/// </summary>
		public void InitFoldersFromDB(int studioID)
		{
			try
			{
				GetJobCaract(studioID, JobCaract.LOWERBOUND, ref m_IP_IN);
				GetJobCaract(studioID, JobCaract.IPOUT, ref m_IP_OUT);
				GetJobCaract(studioID, JobCaract.ARCHIVE, ref m_ARCHIVE);
				GetJobCaract(studioID, JobCaract.ARCHIVEERROR, ref m_ARCHIVE_ERROR);
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

		}
		#endregion
		#endregion
	}
}
