/*
 * Defines the status-code families, job and attach types, row colouring and the erase countdown
 * used by the Evnetro grid control, plus a dialog that shows one clip's production metadata.
 * Status codes are plain ints grouped by tens per workflow family. GetColourFromStatus turns such
 * a code into a row colour, and EraseTimer counts down finished rows through the Tag object stored
 * on each DataGridViewRow. frmProperties fills read-only boxes from a META_DATA_PROD, lets the
 * user edit only the comment, and writes the trimmed comment back into that same object on OK.
 * Most helpers catch and log exceptions instead of rethrowing them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Text;
using System.Windows.Forms;

using CAVSP;
using RenlaNix;
using ComponentManager;
using JallaDex;
using ErrorManager;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using IpdConnection;
using PlayerControler;
using UserManager;
using IpdDataObject;
using LorviDor;

namespace Evnetro
{
	public partial class Evnetro : System.Windows.Forms.UserControl, IpdInterfaces.IChildForm
	{
		/// <summary>
		/// Log category number passed with every exception logged by this class and by EraseTimer;
		/// Colours keeps its own copy of the same value.
		/// </summary>
		private static int m_LogType = 52;

		#region Classe Erreurs

		public enum Error
		{
			ACK=1
		}

		#endregion Classe Erreurs

		#region Classe Statut
		/// <summary>
		/// Several names share one value, for example ClipOnly, Normal and ClipNoAttachment are all
		/// 0, so casting an int back to this enum and calling ToString may return any one of the
		/// names that share that value.
		/// </summary>
		public enum JobType
		{
			UnKnown = -1,
			ClipAndPlayListOrTimeline = 0,
			ClipOnly = 0,
			ClipListAndPlaylistOrTimeline = 10,
			Edit = 30,
			// spellings of the sequencer job types used by the attach code
			Undefined = UnKnown, None = UnKnown,
			Normal = ClipOnly, ClipNoAttachment = ClipOnly, ClipPlusAttachment = ClipAndPlayListOrTimeline,
			XT = ClipListAndPlaylistOrTimeline, PlayListPlusAttachment = ClipListAndPlaylistOrTimeline,
			CE = Edit, TLCE = Edit
		}

		/// <summary>Event commands received through IpClientEvnetroNotify (IDX numbers of the list in Evnetro.AttachInfoInTags.cs).</summary>
		private enum EventType : byte
		{
			NewProduction = 1,
			NewPlaylist = 9
		}

		/// <summary>The grid rows come sorted by arrival date (ORDER BY StartedOn).</summary>
		private const int DEFAULT_SORTED_COLUMN = (int)Columns.ArrivalDate;

		/// <summary>
		/// Colour names are strings resolved by ColorConverter on each call, and the fields are
		/// public static and writable, so assigning a new name changes the colour of every row
		/// painted afterwards.
		/// </summary>
		public class Colours
		{
			private static int m_LogType = 52;

            public static string ProductionEnCours = "LightBlue";
            public static string FinDeProduction = "LightGreen";
            public static string ProductionTerminée = "Green";
            public static string PublicationEnAttente = "LemonChiffon";
            /// <summary>
            /// Same colour as PublicationEnAttente, so a requested publication and a confirmed one
            /// look identical in the grid.
            /// </summary>
            public static string PublicationEnCours = "LemonChiffon";
            public static string PublicationTerminée = "Green";
            public static string Erreur = "Crimson";
            public static string Default = "White";
            public static string ProductionEnAttente = "LightGray";
            public static string VaBientôtêtreEffacée = "Gray";
            /// <summary>
            /// Converts a known colour name or a colour string that ColorConverter accepts; any
            /// conversion failure is logged and White is returned, so callers always get a usable
            /// Color.
            /// </summary>
            public static Color GetColorObject(string col)
            {
                try
                {
                    ColorConverter colconv = new ColorConverter();
                    Color UsedColor = (Color)colconv.ConvertFromString(col);
                    return UsedColor;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                    return Color.White;
                }

            }

            /// <summary>
            /// Example: status 44 (ENREGISTREMENT.Terminé) with putOldRowsInGray true gives "Gray",
            /// and with false gives "Green"; status 50 (ENRPOSTPROD.Demandé) outside a selected
            /// group gives "White".
            /// </summary>
            public static Color GetColourFromStatus(int status, bool memberOfASelectedGroup, bool putOldRowsInGray)
            {
                try
                {
                    string myCol;
                    // Only ENREGISTREMENT codes 40–49 and ENRPOSTPROD codes 50–59 have cases;
                    // codes from every other family, and the borne values, fall to the default
                    // White.
                    switch (status)
                    {
						case (int)Status.ENRPOSTPROD.Demandé		:
						    	    // A requested row is shown as waiting (LightGray) only when it
						    	    // belongs to the selected group; otherwise it keeps the
						    	    // default colour.
						    	    if (memberOfASelectedGroup)
                                    {
                                        myCol = ProductionEnAttente;
                                    }
                                    else
                                    {
                                        myCol = Default;
                                    }
						   		    break;
						case (int)Status.ENRPOSTPROD.DébutDeProduction		:
						   		    myCol = ProductionEnCours;
                    				break;
						case (int)Status.ENRPOSTPROD.FinDeProduction		:
						   		    myCol = FinDeProduction;
                         		    break;
						case (int)Status.ENRPOSTPROD.Terminé		:
						   		    // putOldRowsInGray lets a finished row fade to Gray instead of
						   		    // Green, matching the Gray state returned by
						   		    // EraseTimer.CountDown.
						   		    if (putOldRowsInGray)
                                    {
                                        myCol = VaBientôtêtreEffacée;
                                    }
                                    else
                                    {
                                        myCol = ProductionTerminée;
                                    }
                         		    break;
						case (int)Status.ENRPOSTPROD.Erreur		:
						   		    myCol = Erreur;
                     				break;
						// Cancelled rows share the Crimson used for errors.
						case (int)Status.ENRPOSTPROD.Annulé		:
						   		    myCol = Erreur;
                     				break;
                        case (int)Status.ENRPOSTPROD.EnCours:
                                    myCol = ProductionEnCours;
						   		    break;

						case (int)Status.ENREGISTREMENT.Demandé		:
						    	    if (memberOfASelectedGroup)
                                    {
                                        myCol = ProductionEnAttente;
                                    }
                                    else
                                    {
                                        myCol = Default;
                                    }
						   		    break;
						case (int)Status.ENREGISTREMENT.DébutDeProduction		:
						   		    myCol = ProductionEnCours;
                    				break;
						case (int)Status.ENREGISTREMENT.FinDeProduction		:
						   		    myCol = FinDeProduction;
                         		    break;
						case (int)Status.ENREGISTREMENT.Terminé		:
						   		    if (putOldRowsInGray)
                                    {
                                        myCol = VaBientôtêtreEffacée;
                                    }
                                    else
                                    {
                                        myCol = ProductionTerminée;
                                    }
                         		    break;
						case (int)Status.ENREGISTREMENT.DemandeDePublication		:
						   		    myCol = PublicationEnAttente;
                         		    break;
						case (int)Status.ENREGISTREMENT.ConfirmationDePublication		:
						   		    myCol = PublicationEnCours;
                         		    break;
						case (int)Status.ENREGISTREMENT.Erreur		:
						   		    myCol = Erreur;
                     				break;
						case (int)Status.ENREGISTREMENT.Annulé		:
						   		    myCol = Erreur;
                     				break;
                        case (int)Status.ENREGISTREMENT.EnCours:
                                    myCol = ProductionEnCours;
                                    break;

					 default:
                                    myCol = Default;
                    				break;
                    }


                    // Resolving the name after the switch means an unknown colour name in a field
                    // is caught and logged once here, yielding White.
                    return GetColorObject(myCol);
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                    return Color.White;
                }
            }
		}

		/// <summary>
		/// TrainEdit is an alias of Train, both 2.
		/// </summary>
		public enum AttachTypes
		{
			None = 0,
			Clip = 1,
			Train = 2,
			TrainEdit = Train,
			ClipList = 3,

			PlayList = 4,
			CleanEditTL = 5,
			AsRunLogFile = 6
		}

		/// <summary>
		/// Each family takes a block of ten codes: base +0 Demandé, +1 EnCours, +4 Terminé, +8
		/// Annulé, +9 Erreur.
		/// </summary>
		public static class Status
		{
			public enum DEPLACEMENT
			{ Demandé = 120, EnCours = 121, Terminé = 124, Annulé = 128, Erreur = 129 }
			/// <summary>
			/// borneinf and bornesup sit one below the first code and one above the last,
			/// bracketing 40–49 for this family.
			/// </summary>
			public enum ENREGISTREMENT
			{ borneinf = 39, Demandé = 40, EnCours = 41, DébutDeProduction 
                  = 42, FinDeProduction = 43, Terminé = 44, DemandeDePublication 
                  = 45, ConfirmationDePublication = 46,
                  Annulé = 48, Erreur = 49, bornesup = 50 
            }
            public enum ENRPOSTPROD
            { borneinf = 49, Demandé = 50, EnCours = 51, DébutDeProduction 
                  = 52, FinDeProduction = 53, Terminé = 54,
                  Annulé = 58, Erreur = 59, bornesup = 60
            }
            /// <summary>
            /// INGEST and PUBLICATION use the same 59–70 range, and ENRPOSTPROD.bornesup is also
            /// 60, so a raw int in that range does not identify its family on its own.
            /// </summary>
            public enum INGEST
            {
                borneinf = 59,
                Demandé = 60, Ack = 61, NAck = 69,
                bornesup = 70
            }
            public enum PUBLICATION
            {
                borneinf = 59,
                Demandé = 60, EnCours = 61, Terminé = 64, Annulé = 68, Erreur = 69,
                bornesup = 70
            }
            public enum FABRICATION
			{ Demandé = 20, EnCours = 21, Terminé = 24, Annulé = 28, Erreur = 29 }

            public enum GICO
			{ Demandé = 10, EnCours = 11, Terminé = 14, Annulé = 18, Erreur = 19 }
            public enum GRAPHIQUE
			{ Demandé = 100, EnCours = 101, Terminé = 104, Annulé = 108, Erreur = 109 }
            public enum ILLUSTRATION
			{ Demandé = 90, EnCours = 91, Terminé = 94, Annulé = 98, Erreur = 99 }
            public enum MIXAGE
			{ Demandé = 80, EnCours = 81, Terminé = 84, Annulé = 88, Erreur = 89 }
            public enum MONTAGESUJET
			{ Demandé = 70, EnCours = 71, Terminé = 74, Annulé = 78, Erreur = 79 }
            public enum POSTPROD
			{ Demandé = 110, EnCours = 111, Terminé = 114, Annulé = 118, Erreur = 119 }

            // Production workflow names used by the operator buttons, as codes of the families above.
            public const int NoStatus = 0;
            /// <summary>
            /// Worked values: New_Prod 40, Send_CE 41, Wait_for_Begin_Prod 42, Wait_for_End_Prod
            /// 43, Waiting_Publication 45, Publication_in_Progress 46, Terminated_By_User 48.
            /// </summary>
            public const int New_Prod = (int)ENREGISTREMENT.Demandé;
            public const int Send_CE = (int)ENREGISTREMENT.EnCours;
            public const int Wait_for_Begin_Prod = (int)ENREGISTREMENT.DébutDeProduction;
            public const int Wait_for_End_Prod = (int)ENREGISTREMENT.FinDeProduction;
            public const int Waiting_Publication = (int)ENREGISTREMENT.DemandeDePublication;
            public const int Publication_in_Progress = (int)ENREGISTREMENT.ConfirmationDePublication;
            public const int Terminated_By_User = (int)ENREGISTREMENT.Annulé;
            /// <summary>
            /// Prod_Terminated is 54 from the ENRPOSTPROD family, while CE_WaitingPublication and
            /// CE_PublicationTerminated are 60 and 64 from PUBLICATION.
            /// </summary>
            public const int Prod_Terminated = (int)ENRPOSTPROD.Terminé;
            public const int CE_WaitingPublication = (int)PUBLICATION.Demandé;
            public const int CE_PublicationTerminated = (int)PUBLICATION.Terminé;
		}

		/// <summary>
		/// Status and job-type codes of the production exchange, named as the newsroom side
		/// names them: "virtual" is the record family, "archive" the train back-up family.
		/// </summary>
		private static class TorvoLinStatusCode
		{
			public static class Status
			{
				public static class Default
				{
					/// <summary>
					/// These constants only rename codes already defined in Status and JobType, so
					/// changing a value there changes it here too; STARTEDTRAIN, for example, is
					/// 51.
					/// </summary>
					public const int AIRWAITED = (int)Evnetro.Status.ENREGISTREMENT.Demandé;
					public const int STARTEDVIRTUAL = (int)Evnetro.Status.ENREGISTREMENT.DébutDeProduction;
					public const int WAITINGVIRTUAL = (int)Evnetro.Status.ENREGISTREMENT.DemandeDePublication;
					public const int ARCHIVE = (int)Evnetro.Status.ENRPOSTPROD.Demandé;
					public const int STARTEDTRAIN = (int)Evnetro.Status.ENRPOSTPROD.EnCours;
					public const int STARTEDARCHIVE = (int)Evnetro.Status.ENRPOSTPROD.DébutDeProduction;
					public const int WAITINGARCHIVE = (int)Evnetro.Status.ENRPOSTPROD.FinDeProduction;
				}
			}
			public static class JobType
			{
				public const int ID_SingleClip = (int)Evnetro.JobType.ClipOnly;
				public const int ID_Playlist = (int)Evnetro.JobType.ClipListAndPlaylistOrTimeline;
				public const int ID_TrainList = (int)Evnetro.JobType.Edit;
			}
		}

		#endregion Classe Statut
        #region Classe Timeout

        /// <summary>
        /// Classe de récupération des lignes des clips finis ou des trains finis après la minute (EraseAfterMinutes)
        /// </summary>
        private static class EraseTimer
        {
            /// <summary>
            /// Counts are in calls to CountDown; the minute unit holds only if the caller ticks
            /// once a minute.
            /// </summary>
            public static int m_EraseAfterMinutes = 10;//minutes
            public static int m_GrayLineAfterMinutes = 5;//minutes
            public static int m_StopBackUpOfTrainAfterMinutes = 1440;//minutes // 24 Heures par défaut 

            public enum Status
            {
                NotInitialized = 0,
                Running = 1,
                Gray = 2,
                Fire = 3

            }
            /// <summary>
            /// Restarts a row's countdown at m_EraseAfterMinutes; a row whose Tag is not a Tag
            /// object makes the cast fail, which is logged and leaves the row unchanged.
            /// </summary>
            public static void ReInit(DataGridViewRow row)
            {
                try
                {
                    Tag tsttag = (Tag)row.Tag;
                    tsttag.CountDown = m_EraseAfterMinutes;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
            /// <summary>
            /// Returns Running for a null row or null Tag and for any row not in a Terminé state;
            /// only finished rows lose one count per call.
            /// </summary>
            public static Status CountDown(DataGridViewRow row)
            {
                if (row == null)
                {
                    return Status.Running;
                }
                if (row.Tag == null)
                {
                    return Status.Running;
                }
				// The Terminé codes checked are 44, 54, 124, 24, 14, 104, 94, 84, 74, 114 and 64,
				// one per family.
				if (((Tag)row.Tag).MetaDataProd.Status != (int)Evnetro.Status.ENREGISTREMENT.Terminé &&
					((Tag)row.Tag).MetaDataProd.Status != (int)Evnetro.Status.ENRPOSTPROD.Terminé &&
						((Tag)row.Tag).MetaDataProd.Status != (int)Evnetro.Status.DEPLACEMENT.Terminé &&
						 ((Tag)row.Tag).MetaDataProd.Status != (int)Evnetro.Status.FABRICATION.Terminé &&
						  ((Tag)row.Tag).MetaDataProd.Status != (int)Evnetro.Status.GICO.Terminé &&
						   ((Tag)row.Tag).MetaDataProd.Status != (int)Evnetro.Status.GRAPHIQUE.Terminé &&
						    ((Tag)row.Tag).MetaDataProd.Status != (int)Evnetro.Status.ILLUSTRATION.Terminé &&
						     ((Tag)row.Tag).MetaDataProd.Status != (int)Evnetro.Status.MIXAGE.Terminé &&
						      ((Tag)row.Tag).MetaDataProd.Status != (int)Evnetro.Status.MONTAGESUJET.Terminé &&
						       ((Tag)row.Tag).MetaDataProd.Status != (int)Evnetro.Status.POSTPROD.Terminé &&
						        ((Tag)row.Tag).MetaDataProd.Status != (int)Evnetro.Status.PUBLICATION.Terminé)
                {
                    return Status.Running;
                }
                ((Tag)row.Tag).CountDown--;
                // Worked example with the defaults: ReInit sets 10; the fifth call leaves 5, which
                // is below 6 and returns Gray; the tenth call leaves 0 and returns Fire.
                if (((Tag)row.Tag).CountDown < 1)
                {
                    return Status.Fire;
                }
                else if (((Tag)row.Tag).CountDown < (m_GrayLineAfterMinutes + 1))
                {
                    return Status.Gray;
                }
                return Status.Running;
            }
        }

        #endregion Classe Timeout
	}

    /// <summary>
    /// Modal dialog showing one clip's or train's metadata, where only the comment box is editable.
    /// </summary>
    public class frmProperties : IpdForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblNomClip;
		private System.Windows.Forms.Label lblIDLouth;
		private System.Windows.Forms.Label lblCodeBin;
		private System.Windows.Forms.Label lblDureeClip;
		private System.Windows.Forms.Label lblMarkOut;
		private System.Windows.Forms.Label lblMarkIn;
		private System.Windows.Forms.Label lblEOM;
		private System.Windows.Forms.Label lblSOM;
		private System.Windows.Forms.Label lblIDMat;
		private System.Windows.Forms.Label lblCommentaires;
		private System.Windows.Forms.GroupBox grpClip;
		private System.Windows.Forms.TextBox txtCommentaires;
		private System.Windows.Forms.TextBox txtNomClip;
		private System.Windows.Forms.TextBox txtIDLouth;
		private System.Windows.Forms.TextBox txtIDMat;
		private System.Windows.Forms.TextBox txtSOM;
		private System.Windows.Forms.TextBox txtCodeBin;
		private System.Windows.Forms.TextBox txtDureeClip;
		private System.Windows.Forms.TextBox txtMarkOut;
		private System.Windows.Forms.TextBox txtEOM;
		private System.Windows.Forms.TextBox txtMarkIn;
		private IpdButton btnOK;
		private int m_LogType = 52;
		/// <summary>
		/// Holds the object passed by the caller; btnOK_Click writes the comment into it, and the
		/// caller reads it back through MetaDataProd.
		/// </summary>
		private META_DATA_PROD m_MetaDataProd;

		public META_DATA_PROD MetaDataProd
		{
			get	{ return m_MetaDataProd; }
		}
		
		/// <summary>
		/// InitializeComponent must run first because ChangeColors, ChangeTheLanguage and
		/// FillFields all touch its controls; the metadata is stored before FillFields reads it.
		/// Any exception is logged and the dialog is still built, possibly with empty boxes.
		/// </summary>
		public frmProperties(META_DATA_PROD metadataprod, bool isATrain)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				ChangeColors();
				ChangeTheLanguage();
				if (isATrain)
				{
					Text = "Train";
				}
				else
				{
					Text = JallaDex.JallaDex.RsxMgr.GetString ("EVNETRO_LBLCLIPPROP");//"Propriétés du Clip";
				}
				m_MetaDataProd = metadataprod;
				FillFields();
				// Starts at None so that only the OK button sets a positive result.
				this.DialogResult = DialogResult.None;
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}
			/// <summary>
			/// Only the name, material ID, duration, BIN code and comment labels and the group box
			/// are localised; the Louth ID, SOM, EOM and mark labels keep their designer text.
			/// </summary>
			private void ChangeTheLanguage()
			{
				try
				{
					var RessourceManag = JallaDex.JallaDex.RsxMgr;
					lblCodeBin.Text			= RessourceManag.GetString ("EVNETRO_LBLCODEBIN");
					lblDureeClip.Text		= RessourceManag.GetString ("EVNETRO_LBLCLIPDUR");
					lblCommentaires.Text		= RessourceManag.GetString ("EVNETRO_LBLCOMMENT");
					lblIDMat.Text			= RessourceManag.GetString ("EVNETRO_LBLIDMAT");
					grpClip.Text			= RessourceManag.GetString ("EVNETRO_LBLCLIPPROP");
					lblNomClip.Text			= RessourceManag.GetString ("EVNETRO_LBLCLIPNAME");
				}
				catch(Exception e)
				{
					Log.CLog.Log.AddException(m_LogType, e);
				}
			}
			private void FillFields()
			{
				try
				{
					// Code_BIN is the only field tested for null before use because it is
					// converted with ToString; the other fields are strings assigned directly.
					if(m_MetaDataProd.Code_BIN != null)
					{
						txtCodeBin.Text = m_MetaDataProd.Code_BIN.ToString();
					}
					txtCommentaires.Text = m_MetaDataProd.Commentaire;
					txtDureeClip.Text = m_MetaDataProd.DureeClip;
					txtEOM.Text = m_MetaDataProd.EOM;
					txtIDLouth.Text = m_MetaDataProd.IDLouth;
					txtIDMat.Text = m_MetaDataProd.IDMateriel;
					txtMarkIn.Text = m_MetaDataProd.MarkIn;
					txtMarkOut.Text = m_MetaDataProd.MarkOut;
					txtNomClip.Text = m_MetaDataProd.NomClip ;
					txtSOM.Text = m_MetaDataProd.SOM;
				}
				catch(Exception e)
				{
					Log.CLog.Log.AddException(m_LogType, e);
				}
			}
		/// <summary>
		/// Applies the shared colour scheme to this form; any failure is ignored silently and
		/// leaves the designer colours.
		/// </summary>
		public void ChangeColors()
		{
			try
			{
				TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch
			{}
		}

		/// <summary>
		/// Only the trimmed comment is copied back; every other field is shown read-only and never
		/// written.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			m_MetaDataProd.Commentaire = txtCommentaires.Text.Trim();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only on an explicit Dispose, not during
			// finalisation.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
			#region Initialisation du composant GxD
			/// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{
				this.lblNomClip = new System.Windows.Forms.Label();
				this.lblIDLouth = new System.Windows.Forms.Label();
				this.lblCodeBin = new System.Windows.Forms.Label();
				this.lblDureeClip = new System.Windows.Forms.Label();
				this.lblMarkOut = new System.Windows.Forms.Label();
				this.lblMarkIn = new System.Windows.Forms.Label();
				this.lblEOM = new System.Windows.Forms.Label();
				this.lblSOM = new System.Windows.Forms.Label();
				this.lblIDMat = new System.Windows.Forms.Label();
				this.lblCommentaires = new System.Windows.Forms.Label();
				this.grpClip = new System.Windows.Forms.GroupBox();
				this.txtIDLouth = new System.Windows.Forms.TextBox();
				this.txtIDMat = new System.Windows.Forms.TextBox();
				this.txtSOM = new System.Windows.Forms.TextBox();
				this.txtCodeBin = new System.Windows.Forms.TextBox();
				this.txtDureeClip = new System.Windows.Forms.TextBox();
				this.txtMarkOut = new System.Windows.Forms.TextBox();
				this.txtEOM = new System.Windows.Forms.TextBox();
				this.txtMarkIn = new System.Windows.Forms.TextBox();
				this.txtNomClip = new System.Windows.Forms.TextBox();
				this.txtCommentaires = new System.Windows.Forms.TextBox();
				this.btnOK = new LorviDor.IpdButton();
				this.pnlControls.SuspendLayout();
				this.grpClip.SuspendLayout();
				this.SuspendLayout();
				// 
				// pnlControls
				// 
				this.pnlControls.Controls.Add(this.btnOK);
				this.pnlControls.Controls.Add(this.lblCommentaires);
				this.pnlControls.Controls.Add(this.lblIDMat);
				this.pnlControls.Controls.Add(this.lblSOM);
				this.pnlControls.Controls.Add(this.lblEOM);
				this.pnlControls.Controls.Add(this.lblMarkIn);
				this.pnlControls.Controls.Add(this.lblMarkOut);
				this.pnlControls.Controls.Add(this.lblDureeClip);
				this.pnlControls.Controls.Add(this.lblCodeBin);
				this.pnlControls.Controls.Add(this.lblIDLouth);
				this.pnlControls.Controls.Add(this.lblNomClip);
				this.pnlControls.Controls.Add(this.grpClip);
				this.pnlControls.Location = new System.Drawing.Point(2, 20);
				this.pnlControls.Size = new System.Drawing.Size(461, 350);
				// 
				// lblNomClip
				// 
				this.lblNomClip.AutoSize = true;
				this.lblNomClip.Location = new System.Drawing.Point(40, 40);
				this.lblNomClip.Name = "lblNomClip";
				this.lblNomClip.Size = new System.Drawing.Size(63, 13);
				this.lblNomClip.TabIndex = 0;
				this.lblNomClip.Text = "Nom du clip";
				// 
				// lblIDLouth
				// 
				this.lblIDLouth.AutoSize = true;
				this.lblIDLouth.Location = new System.Drawing.Point(40, 64);
				this.lblIDLouth.Name = "lblIDLouth";
				this.lblIDLouth.Size = new System.Drawing.Size(48, 13);
				this.lblIDLouth.TabIndex = 1;
				this.lblIDLouth.Text = "ID Louth";
				// 
				// lblCodeBin
				// 
				this.lblCodeBin.AutoSize = true;
				this.lblCodeBin.Location = new System.Drawing.Point(40, 232);
				this.lblCodeBin.Name = "lblCodeBin";
				this.lblCodeBin.Size = new System.Drawing.Size(53, 13);
				this.lblCodeBin.TabIndex = 2;
				this.lblCodeBin.Text = "Code BIN";
				// 
				// lblDureeClip
				// 
				this.lblDureeClip.AutoSize = true;
				this.lblDureeClip.Location = new System.Drawing.Point(40, 208);
				this.lblDureeClip.Name = "lblDureeClip";
				this.lblDureeClip.Size = new System.Drawing.Size(71, 13);
				this.lblDureeClip.TabIndex = 3;
				this.lblDureeClip.Text = "Durée du Clip";
				// 
				// lblMarkOut
				// 
				this.lblMarkOut.AutoSize = true;
				this.lblMarkOut.Location = new System.Drawing.Point(40, 184);
				this.lblMarkOut.Name = "lblMarkOut";
				this.lblMarkOut.Size = new System.Drawing.Size(51, 13);
				this.lblMarkOut.TabIndex = 4;
				this.lblMarkOut.Text = "Mark Out";
				// 
				// lblMarkIn
				// 
				this.lblMarkIn.AutoSize = true;
				this.lblMarkIn.Location = new System.Drawing.Point(40, 160);
				this.lblMarkIn.Name = "lblMarkIn";
				this.lblMarkIn.Size = new System.Drawing.Size(43, 13);
				this.lblMarkIn.TabIndex = 5;
				this.lblMarkIn.Text = "Mark In";
				// 
				// lblEOM
				// 
				this.lblEOM.AutoSize = true;
				this.lblEOM.Location = new System.Drawing.Point(40, 136);
				this.lblEOM.Name = "lblEOM";
				this.lblEOM.Size = new System.Drawing.Size(31, 13);
				this.lblEOM.TabIndex = 6;
				this.lblEOM.Text = "EOM";
				// 
				// lblSOM
				// 
				this.lblSOM.AutoSize = true;
				this.lblSOM.Location = new System.Drawing.Point(40, 112);
				this.lblSOM.Name = "lblSOM";
				this.lblSOM.Size = new System.Drawing.Size(31, 13);
				this.lblSOM.TabIndex = 7;
				this.lblSOM.Text = "SOM";
				// 
				// lblIDMat
				// 
				this.lblIDMat.AutoSize = true;
				this.lblIDMat.Location = new System.Drawing.Point(40, 88);
				this.lblIDMat.Name = "lblIDMat";
				this.lblIDMat.Size = new System.Drawing.Size(58, 13);
				this.lblIDMat.TabIndex = 8;
				this.lblIDMat.Text = "ID Matériel";
				// 
				// lblCommentaires
				// 
				this.lblCommentaires.AutoSize = true;
				this.lblCommentaires.Location = new System.Drawing.Point(40, 256);
				this.lblCommentaires.Name = "lblCommentaires";
				this.lblCommentaires.Size = new System.Drawing.Size(68, 13);
				this.lblCommentaires.TabIndex = 9;
				this.lblCommentaires.Text = "Commentaire";
				// 
				// grpClip
				// 
				this.grpClip.Controls.Add(this.txtIDLouth);
				this.grpClip.Controls.Add(this.txtIDMat);
				this.grpClip.Controls.Add(this.txtSOM);
				this.grpClip.Controls.Add(this.txtCodeBin);
				this.grpClip.Controls.Add(this.txtDureeClip);
				this.grpClip.Controls.Add(this.txtMarkOut);
				this.grpClip.Controls.Add(this.txtEOM);
				this.grpClip.Controls.Add(this.txtMarkIn);
				this.grpClip.Controls.Add(this.txtNomClip);
				this.grpClip.Controls.Add(this.txtCommentaires);
				this.grpClip.Location = new System.Drawing.Point(16, 16);
				this.grpClip.Name = "grpClip";
				this.grpClip.Size = new System.Drawing.Size(440, 296);
				this.grpClip.TabIndex = 10;
				this.grpClip.TabStop = false;
				this.grpClip.Text = "Propriétés du Clip";
				// 
				// txtIDLouth
				// 
				this.txtIDLouth.Location = new System.Drawing.Point(112, 48);
				this.txtIDLouth.Name = "txtIDLouth";
				this.txtIDLouth.ReadOnly = true;
				this.txtIDLouth.Size = new System.Drawing.Size(320, 20);
				this.txtIDLouth.TabIndex = 9;
				// 
				// txtIDMat
				// 
				this.txtIDMat.Location = new System.Drawing.Point(112, 72);
				this.txtIDMat.Name = "txtIDMat";
				this.txtIDMat.ReadOnly = true;
				this.txtIDMat.Size = new System.Drawing.Size(320, 20);
				this.txtIDMat.TabIndex = 8;
				// 
				// txtSOM
				// 
				this.txtSOM.Location = new System.Drawing.Point(112, 96);
				this.txtSOM.Name = "txtSOM";
				this.txtSOM.ReadOnly = true;
				this.txtSOM.Size = new System.Drawing.Size(320, 20);
				this.txtSOM.TabIndex = 7;
				// 
				// txtCodeBin
				// 
				this.txtCodeBin.Location = new System.Drawing.Point(112, 216);
				this.txtCodeBin.Name = "txtCodeBin";
				this.txtCodeBin.ReadOnly = true;
				this.txtCodeBin.Size = new System.Drawing.Size(320, 20);
				this.txtCodeBin.TabIndex = 6;
				// 
				// txtDureeClip
				// 
				this.txtDureeClip.Location = new System.Drawing.Point(112, 192);
				this.txtDureeClip.Name = "txtDureeClip";
				this.txtDureeClip.ReadOnly = true;
				this.txtDureeClip.Size = new System.Drawing.Size(320, 20);
				this.txtDureeClip.TabIndex = 5;
				// 
				// txtMarkOut
				// 
				this.txtMarkOut.Location = new System.Drawing.Point(112, 168);
				this.txtMarkOut.Name = "txtMarkOut";
				this.txtMarkOut.ReadOnly = true;
				this.txtMarkOut.Size = new System.Drawing.Size(320, 20);
				this.txtMarkOut.TabIndex = 4;
				// 
				// txtEOM
				// 
				this.txtEOM.Location = new System.Drawing.Point(112, 120);
				this.txtEOM.Name = "txtEOM";
				this.txtEOM.ReadOnly = true;
				this.txtEOM.Size = new System.Drawing.Size(320, 20);
				this.txtEOM.TabIndex = 3;
				// 
				// txtMarkIn
				// 
				this.txtMarkIn.Location = new System.Drawing.Point(112, 144);
				this.txtMarkIn.Name = "txtMarkIn";
				this.txtMarkIn.ReadOnly = true;
				this.txtMarkIn.Size = new System.Drawing.Size(320, 20);
				this.txtMarkIn.TabIndex = 2;
				// 
				// txtNomClip
				// 
				this.txtNomClip.Location = new System.Drawing.Point(112, 24);
				this.txtNomClip.Name = "txtNomClip";
				this.txtNomClip.ReadOnly = true;
				this.txtNomClip.Size = new System.Drawing.Size(320, 20);
				this.txtNomClip.TabIndex = 1;
				// 
				// txtCommentaires
				// 
				this.txtCommentaires.Location = new System.Drawing.Point(112, 240);
				this.txtCommentaires.MaxLength = 256;
				this.txtCommentaires.Multiline = true;
				this.txtCommentaires.Name = "txtCommentaires";
				this.txtCommentaires.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
				this.txtCommentaires.Size = new System.Drawing.Size(320, 48);
				this.txtCommentaires.TabIndex = 0;
				// 
				// btnOK
				// 
				this.btnOK.AutoCheck = false;
				this.btnOK.AutoPaintButton = true;
				this.btnOK.BackColor = System.Drawing.Color.Transparent;
				this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
				this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
				this.btnOK.Checked = false;
				this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.NotCheckable;
				this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
				this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.btnOK.ForeColorButton = System.Drawing.Color.Black;
				this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
				this.btnOK.IndexImageChecked = -1;
				this.btnOK.IndexImageDisable = -1;
				this.btnOK.IndexImageEnable = -1;
				this.btnOK.IndexImageMouseHover = -1;
				this.btnOK.LinkSurroundToAutoCheck = false;
				this.btnOK.Location = new System.Drawing.Point(392, 321);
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
				this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.AllwaysVisible;
				this.btnOK.TabIndex = 10;
				this.btnOK.Text = "OK";
				this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.Enabled;
				this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
				this.btnOK.TextButton = "OK";
				this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
				this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
				// 
				// frmProperties
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; 
				this.ClientSize = new System.Drawing.Size(466, 373);
				this.Minimize = true;
				this.Name = "frmProperties";
				this.Text = "Propriétés du Clip";
				this.pnlControls.ResumeLayout(false);
				this.pnlControls.PerformLayout();
				this.grpClip.ResumeLayout(false);
				this.grpClip.PerformLayout();
				this.ResumeLayout(false);

			}
			#endregion
        #endregion
	}
}
