using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using General = TorvoLinReturnCode.General;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.SqlClient;
using CIpRemoteDb;
using RenlaNix;
using IpdInterfaces;
using IpdDataObject;
using IpdConnection;
using LorviDor;
using ErrorManager;
using TorvoLinReturnCode;
using CLog = Log.CLog;

#region Learn about Database Structure
//THIS OBJECT ACCESSES TABLE EVNETRO_META_DATA_PROD!
//EXCEPT FOR TWO IMPORTANT COLUMNS: DateArrivee and Job_Src_Stushed_ID
//THOSE COLUMNS ARE AUTO-FILLED BY SQL WHEN CREATED, AND SHOULD REMAIN SO!
//THIS OBJECT RECEIVES EVENTS WITH THE FOLLOWING COMMANDS:
//A)THEY COME FROM XT FACTORY
//1)NewProduction, (IDX:1)
//B)THEY COME FROM VDOS FACTORY
//2)NewClip, (IDX:2)
//3)RemoveClip, (IDX:4)
//4)UpdateClipInfo, (IDX:5)
//5)UpdatePlayInfo, (IDX:6)
//6)AddClipToPlayList, (IDX:7)
//7)RemoveClipFromPlaylist, (IDX:8)
//8)NewPlayList, (IDX:9)
//9)RemovePlayList, (IDX:10)
//10)UpdatePlayInfo, (IDX:11)
//C)THEY COME FROM VDOS FACTORY AND COME FROM A CE (MacDisplay (CleanEdit arg.))
//11)UpdatePlayInfo, (IDX:12)
//D)THEY ARE DISPATCHES BY PRODUCTION CALL AND COME FROM XT FACTORY
//12)UpdateSourceProd, (IDX:13)
//13)UpdateStatusProd, (IDX:14)
//E)THEY HAVE TO DO WITH THE DRAG & DROP ATTACH EVENTS
//14)OnAttachPrisedDropped; (IDX:15)
//15)OnAttachPJListDropped; (IDX:16)
//16)OnAttachDragLeave; (IDX:17)
//F)THEY COME FROM XT FACTORY, FOR THE REMPAL MECHANISM
//17)DeleteProdOnRemPal; (IDX:18)
#endregion

#region Learn about sharing screen space in matrix
//1)There are 3 Evnetro Objects, one per CChildForm per Tab
//2)One CChildForm handles one Tab.
//3)Each Tab has a filter (code knows which filter through its m_StudioID number)
//4)Each Evnetro object, upon reception of events, checks that filter in order to
//display in a dedicated datagridview, which is dock-filled / handles its vertical scrollbar.
#endregion

namespace Evnetro
{
	public partial class Evnetro : UserControl, IChildForm
	{
		#region Operator actions and logic

        private void dataGridView1_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				// These special keystrokes are enabled only by the AllowForSpecialKeyStrokes
				// setting.
				if (!(m_AllowForSpecialKeyStrokes))
				{
					return;
				}


				//SHIFT BACK-END, for each studio
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
				{
					// Shift+Backspace deletes every request row of this studio from the database,
					// then reloads the grid and the buttons.
					if (e.KeyChar == 8) //8 is backspace
					{
						CLog.Log.AddLog(m_LogType, "Table Evnetro_META_DATA_PROD cleared by operator...");
						DeleteEveryRowFromDb(m_StudioID);

						DisplayRequestsFromDB(m_StudioID);
						UpdateEnableStatusForButtons();
					}
				}

				//STUDIO ID DISPLAY FALG
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
				{
					// With Ctrl held, Backspace arrives as character 127. It toggles a label
					// showing this panel's studio ID.
					if (e.KeyChar == 127) //127 is control-backspace
					{
						lblStudioID.Text = string.Format("Studio ID:{0}", m_StudioID);
						lblStudioID.Visible = !lblStudioID.Visible;
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

        ///<summary>
        /// This function deletes a PJ or a Media inside a datagridviewrow if production status is <>Send_CE
        /// </summary>
		private void EraseCell(Columns column, DataGridViewRow row)
		{
			try
			{
				if (column != Columns.Media && column != Columns.PJ)
				{
					return;
				}

				// The tag is read from the row under the mouse, not from the row argument. The row
				// argument is only used to blank the cell.
				Tag tag = (Tag)this.m_RowUnderMouse.Tag;
				if (tag == null)
				{
					return;
				}

				// An attachment may be erased only in these statuses. Any other status, for
				// example one already sent, shows an error naming the current status.
				if (tag.MetaDataProd.Status != Convert.ToInt16(Status.New_Prod) && tag.MetaDataProd.Status != Convert.ToInt16(Status.Wait_for_Begin_Prod) && tag.MetaDataProd.Status != Convert.ToInt16(Status.Wait_for_End_Prod) 
					&& tag.MetaDataProd.Status != Convert.ToInt16(Status.Terminated_By_User) && tag.MetaDataProd.Status != Convert.ToInt16(Status.Waiting_Publication) && tag.MetaDataProd.Status != Convert.ToInt16(Status.CE_PublicationTerminated))
				{
					CErrorManager.ErrorManager.AddError(this.ParentForm, "EVNETRO_ERROR_CANTDELETEMEDIA", new object[] {
						GetStatusString(tag.MetaDataProd.Status)});
					return;
				}

				switch (column)
				{
					case Columns.Media:

						// Clip and Train sources clear the same clip fields, while list and
						// timeline sources clear only the XT user and clip numbers.
						if (tag.m_TypePrise == AttachTypes.Clip)
						{
							tag.m_IDPrise = 0;
							tag.m_TypePrise = AttachTypes.None;
							tag.MetaDataProd.DureeClip = "";
							tag.MetaDataProd.EOM = "";
							tag.MetaDataProd.IDLouth = "";
							tag.MetaDataProd.MarkIn = "";
							tag.MetaDataProd.MarkOut = "";
							tag.MetaDataProd.NomClip = "";
							tag.MetaDataProd.SOM = "";
							UpdateDBWithMediaInfo(tag, 0, m_StudioID);
						}
						else if (tag.m_TypePrise == AttachTypes.ClipList || tag.m_TypePrise == AttachTypes.CleanEditTL)
						{
							tag.m_IDPrise = 0;
							tag.m_TypePrise = AttachTypes.None;
							tag.MetaDataProd.Job_Src_User_Nb = "";
							tag.MetaDataProd.Job_Src_Clip_Nb = "";
							UpdateDBWithPlayListOrClipListInfo(tag, 0, Columns.Media, m_StudioID, false);
						}
						else if (tag.m_TypePrise == AttachTypes.Train)
						{
							tag.m_IDPrise = 0;
							tag.m_TypePrise = AttachTypes.None;
							tag.MetaDataProd.DureeClip = "";
							tag.MetaDataProd.EOM = "";
							tag.MetaDataProd.IDLouth = "";
							tag.MetaDataProd.MarkIn = "";
							tag.MetaDataProd.MarkOut = "";
							tag.MetaDataProd.NomClip = "";
							tag.MetaDataProd.SOM = "";
							UpdateDBWithMediaInfo(tag, 0, m_StudioID);
						}
						else
						{
							throw new ApplicationException("Error. Problem with typePrise in EraseCell. TypePrise#:" + Convert.ToString(tag.m_TypePrise));
						}
						break;

					case Columns.PJ:
						tag.m_IDPJ = 0;
						tag.m_TypePJ = AttachTypes.None;
						tag.m_AsRunLogFile = "";
						UpdateDBWithPlayListOrClipListInfo(tag, 0, Columns.PJ, m_StudioID, false);
						break;

					default:
						throw new ApplicationException("Error in switch EraseCell. Unknows columns type: " + Convert.ToString(column));
				}

				// The job type is recomputed after erasing because it depends on the remaining
				// source and attachment types.
				UpdateJobType(tag);

				// The grid column index equals the Columns enum value.
				row.Cells[Convert.ToInt32(column)].Value = "";
				UpdateEnableStatusForButtons();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		void btnDébutProd_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				// Only one production per studio may run at a time, so the click is ignored while
				// another one is started.
				if (IsSomeProductionStarted(m_StudioID) == true)
				{
					return;
				}


				DataGridViewRow row = new DataGridViewRow();
				GetSelectedRow(ref row);

				string number = "";
				// Rows sharing a production number are handled together. A non-empty number means
				// a train of several rows, which the operator must confirm first.
				List<DataGridViewRow> rows = GetRowsWithSameProductionNumber(row, ref number);
				if (number.Length > 0)
				{
					if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(string.Format(JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_MSGTRAIN"), number), JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_MSGTRAINCAPTION"), MessageBoxButtons.YesNo) == DialogResult.No)
					{
						UpdateEnableStatusForButtons();
						return;
					}
				}

				Tag xTag;
				foreach (DataGridViewRow r in rows)
				{
					xTag = GetTag(r.Index);

					// Only New_Prod rows start a production and Waiting_Publication rows start a
					// publication. Rows in any other state are left unchanged but still
					// recoloured.
					if (xTag.MetaDataProd.Status == Convert.ToInt16(Status.New_Prod))
					{
						AttachStatusAndDisplay(Status.Wait_for_Begin_Prod, r.Index);
						UpdateStatusInDB(Status.Wait_for_Begin_Prod, xTag.MetaDataProd.UniqueID, xTag.UniqueID, m_StudioID);

						xTag.MetaDataProd.Status = Convert.ToInt16(Status.Wait_for_Begin_Prod);
						SEND_UPDATE_PROD_STATUS(xTag);
						StartCounter(xTag);
					}
					else if (xTag.MetaDataProd.Status == Convert.ToInt16(Status.Waiting_Publication))
					{
						AttachStatusAndDisplay(Status.Publication_in_Progress, r.Index);
						UpdateStatusInDB(Status.Publication_in_Progress, xTag.MetaDataProd.UniqueID, xTag.UniqueID, m_StudioID);
						xTag.MetaDataProd.Status = Convert.ToInt16(Status.Publication_in_Progress);
						SEND_NEW_PROD(xTag);
						StartCounter(xTag);
					}

					r.Tag = xTag;
					SetOneRowToItsMatchingColour(r.Index);
					// The 10 ms pause separates the messages sent for each row of the same train.
					System.Threading.Thread.Sleep(10);
				}

				// The timer label starts at one frame so it does not read as stopped.
				lblTimer.Text = "00:00:00:01";
				UpdateEnableStatusForButtons();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		void btnFinProd_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				Tag xTag = GetTag();
				DataGridViewRow row = new DataGridViewRow();
				GetSelectedRow(ref row);

				string number = "";
				List<DataGridViewRow> rows = GetRowsWithSameProductionNumber(row, ref number);

				// This mirrors the start button: Wait_for_Begin_Prod becomes Wait_for_End_Prod,
				// and Publication_in_Progress becomes CE_WaitingPublication. Each matching row's
				// counter is stopped.
				foreach (DataGridViewRow r in rows)
				{
					xTag = GetTag(r.Index);

					if (xTag.MetaDataProd.Status == Convert.ToInt16(Status.Wait_for_Begin_Prod))
					{
						AttachStatusAndDisplay(Status.Wait_for_End_Prod, r.Index);
						UpdateStatusInDB(Status.Wait_for_End_Prod, xTag.MetaDataProd.UniqueID, xTag.UniqueID, m_StudioID);

						xTag.MetaDataProd.Status = Convert.ToInt16(Status.Wait_for_End_Prod);
						SEND_UPDATE_PROD_STATUS(xTag);
						StopCounter(xTag);
						SetOneRowToItsMatchingColour(r.Index);
					}
					else if (xTag.MetaDataProd.Status == Convert.ToInt16(Status.Publication_in_Progress))
					{
						AttachStatusAndDisplay(Status.CE_WaitingPublication, r.Index);
						UpdateStatusInDB(Status.CE_WaitingPublication, xTag.MetaDataProd.UniqueID, xTag.UniqueID, m_StudioID);
						xTag.MetaDataProd.Status = Convert.ToInt16(Status.CE_WaitingPublication);
						SEND_NEW_PROD(xTag);
						StopCounter(xTag);
						SetOneRowToItsMatchingColour(r.Index);
					}
					SetOneRowToItsMatchingColour(r.Index);
					System.Threading.Thread.Sleep(10);
				}

				lblTimer.Text = "00:00:00:00";
				UpdateEnableStatusForButtons();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		void btnEnvoyer_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				Tag xTag = GetTag();

				// A request whose job type is neither 0 nor 10, with a status strictly between
				// Terminated_By_User and Prod_Terminated, cannot be sent or cancelled again, so
				// both buttons are disabled and nothing is written.
				if (Convert.ToInt32(xTag.MetaDataProd.Job_Type) != 0 && Convert.ToInt32(xTag.MetaDataProd.Job_Type) != 10 && xTag.MetaDataProd.Status > Convert.ToInt16(Status.Terminated_By_User) && xTag.MetaDataProd.Status < Convert.ToInt16(Status.Prod_Terminated))
				{
					btnAnnuler.Enabled = false;
					btnEnvoyer.Enabled = false;
					return;
				}

				if (xTag.MetaDataProd == null)
				{
					return;
				}
				DataGridViewRow row = new DataGridViewRow();
				GetSelectedRow(ref row);

				// Null text fields are replaced with empty strings so the CSV generation and the
				// message sent below always receive a string.
				if (xTag.MetaDataProd.NomClip == null)
				{
					xTag.MetaDataProd.NomClip = "";
				}
				if (xTag.MetaDataProd.InfoPieceJointe == null)
				{
					xTag.MetaDataProd.InfoPieceJointe = "";
				}
				if (xTag.MetaDataProd.TLCE == null)
				{
					xTag.MetaDataProd.TLCE = "";
				}

				//there must be a clean PJ file
                META_DATA_PROD xMetaDataProd = xTag.MetaDataProd;

                // GenerateCSV may replace the metadata object. The copy is stored back only when
                // it succeeds, and the grid's attachment cell (5) shows only the file name, not
                // the full path.
                if (GenerateCSV(ref xMetaDataProd, xTag.m_IDPJ, xTag.m_TypePJ, xTag.m_AsRunLogFile))
                {
                    xTag.MetaDataProd = xMetaDataProd;
					dataGridView1.Rows[row.Index].Cells[5].Value = Path.GetFileName(xMetaDataProd.InfoPieceJointe);
				}

				// For a CleanEdit timeline source, the timeline name goes into TLCE. An as-run log
				// source overrides TLCE with the log file path.
				if (xTag.m_TypePrise == AttachTypes.CleanEditTL && xTag.m_IDPrise > 0)
				{
					string pjName = "";
					string timelineName = "";
					META_DATA_PROD xTimelineMetaDataProd = null;
					if (GetTimelineInfo(ref xTimelineMetaDataProd, ref pjName, ref timelineName, xTag.m_IDPrise))
					{
						xTag.MetaDataProd.TLCE = timelineName;
                    }
                }

				if (xTag.m_TypePrise == AttachTypes.AsRunLogFile && xTag.m_AsRunLogFile.Length > 0)
				{
					xTag.MetaDataProd.TLCE = xTag.m_AsRunLogFile;
				}

				//we are able to modify a clip again
				if (xTag.MetaDataProd.UniqueID.Trim().Length > 0)
				{
					// Writing the request's UniqueID into the VarID of the attached playlist or
					// clip links that asset to this request in the asset table.
					if (xTag.m_TypePrise == AttachTypes.ClipList)
					{
						PlaylistItem xPlaylistItem = new PlaylistItem();
						xPlaylistItem.ID.Value = xTag.m_IDPrise;
						xPlaylistItem.VarID.Value = xTag.MetaDataProd.UniqueID;
						xPlaylistItem.UpdateInDB(false);
					}
					else if (xTag.m_TypePrise == AttachTypes.Clip)
					{
						AssetItem xClip = new AssetItem();
						xClip.ID.Value = xTag.m_IDPrise;
						xClip.VarID.Value = xTag.MetaDataProd.UniqueID;
                        xClip.UpdateInDB(false);
					}
				}
				// The grid, the database and the outgoing message all receive Send_CE, in that
				// order, before the buttons and colour are refreshed.
				AttachStatusAndDisplay(Status.Send_CE, row.Index);
				UpdateStatusInDB(Status.Send_CE, xTag.MetaDataProd.UniqueID, xTag.UniqueID, m_StudioID);
                SEND_NEW_PROD(xTag);

				UpdateEnableStatusForButtons();
				SetOneRowToItsMatchingColour(row.Index);
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		void btnAnnuler_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Get the tag...
				Tag xTag = GetTag();

				//determine the row in DGV, in which were done our (multiple) selections
				DataGridViewRow row = new DataGridViewRow();
				GetSelectedRow(ref row);

				//Attach new status and display it...
				AttachStatusAndDisplay(Status.Terminated_By_User, row.Index);
				UpdateStatusInDB(Status.Terminated_By_User, xTag.MetaDataProd.UniqueID, xTag.UniqueID, m_StudioID);
				SEND_UPDATE_PROD_STATUS(xTag);
				UpdateEnableStatusForButtons();
				SetOneRowToItsMatchingColour(row.Index);
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		void btnSauver_Click(object sender, System.EventArgs e)
		{
			try
			{
				Tag xTag = GetTag();
				if (xTag == null)
				{
					return;
				}

				//Control V will quite often be put in that textbox!! BEWARE!!
				xTag.MetaDataProd.Commentaire = txtDescription.Text;
				UpdateCommentaireInDB(xTag, m_StudioID);
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		void txtDescription_Leave(object sender, System.EventArgs e)
		{
			try
			{
				StaticMatrixFunction.matrix.ActivateShortcut();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		//Shortcuts for this UserControl must not interfere with others. So ... desactivate the main shortcut
		void txtDescription_Enter(object sender, System.EventArgs e)
		{
			try
			{
				StaticMatrixFunction.matrix.DeactivateShortcut();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region Event manager and event updates

        void eNewProdChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (((RenlaNix.CEventData)e).intCommande == Convert.ToInt32((byte)EventType.NewProduction) || ((RenlaNix.CEventData)e).intCommande == Convert.ToInt32((byte)EventType.NewPlaylist))
                {
                    if (((RenlaNix.CEventData)e).intCommande == Convert.ToInt32((byte)EventType.NewProduction))
                    {
                        // The parameters arrive as nested object arrays, and the studio ID of a
                        // new production is the first element of the second one. A wrong shape
                        // throws here and is only logged.
                        int id = (int)((object[])((object[])(((RenlaNix.CEventData)e).objParameters))[1])[0];
                        // Only NewProduction carries a studio, so it alone is filtered.
                        // NewPlaylist refreshes every studio's panel, since a playlist may concern
                        // any of them.
                        if (id != m_StudioID)
                        {
                            return;
                        }
                    }

                    // These run through DoInvoke because the event may be raised off the UI
                    // thread. The order matters: reload the rows, then re-select the current row
                    // so the buttons and description follow it, then recolour the freshly built
                    // rows.
                    CCShowDelegate.DelegateDoWithInt delegateDoWithInt = new CCShowDelegate.DelegateDoWithInt(DisplayRequestsFromDB);
                    StaticMatrixFunction.DoInvoke(delegateDoWithInt, m_StudioID);
                    CCShowDelegate.DelegateDo delegateDo = new CCShowDelegate.DelegateDo(PerformClickOnSelectedRow);
                    StaticMatrixFunction.DoInvoke(delegateDo);
                    CCShowDelegate.DelegateDo setRowColoursDelegate = new CCShowDelegate.DelegateDo(SetEveryRowToItsMatchingColour);
                    StaticMatrixFunction.DoInvoke(setRowColoursDelegate);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
		#endregion

		#region Utilities

        ///<summary>
        /// This function attachs the PJ with a Media for in a Xt Mode 
        ///</summary>
		//Xt Jostages do not manage well a source that might be a list, because the production is still
		//called on the Master. So these cancellations of clips from lists, have no actual effects at
		//Jostage level ... so, we cancel its type, completely, and reserve it to another clip one or PJ that is a playlist
		void UpdateJobType(Tag _tag)
		{
			try
			{
				//To determine type of production
				//0:Normal
				//1:Anticipated
				//10: XT (for metadata, etc)
				//20: PostCut
				//30: CE (CleanEdits)

                if (_tag.m_TypePrise == AttachTypes.ClipList && (_tag.m_TypePJ == AttachTypes.PlayList || _tag.m_TypePJ == AttachTypes.CleanEditTL))
                {
                    _tag.MetaDataProd.Job_Type = Convert.ToString((int)JobType.XT);
                }
                else if (_tag.m_TypePrise == AttachTypes.Clip)
                {
                    _tag.MetaDataProd.Job_Type = Convert.ToString((int)JobType.Normal);
                }
                else if (_tag.m_TypePrise == AttachTypes.CleanEditTL)
                {
                    _tag.MetaDataProd.Job_Type = Convert.ToString((int)JobType.CE);
                }
                else
                {
                    _tag.MetaDataProd.Job_Type = Convert.ToString((int)JobType.Undefined);
                }
            }
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

        ///<summary>
        /// This function attach a Clip-PlayList info in row tag 
        /// In addition, n°route-canal of XT are added here.
        ///</summary>
		private bool AttachClipInfoInTag(ref DataGridViewRow row, int pk)
		{
			try
			{
				// GetClipInfo fills a new metadata object, so the row gets a new Tag. The
				// attachment, countdown, bin and source key are copied from the old tag so they
				// are not lost.
				Tag xTag = (Tag)dataGridView1.Rows[row.Index].Tag;
				META_DATA_PROD xMetaDataProd = xTag.MetaDataProd;
				int destUser = 0;
				short destClip = 0;

				bool blOK = GetClipInfo(ref xMetaDataProd, ref destUser, ref destClip, pk);
				if (blOK == false)
				{
					return false;
				}

				//I create a new Tag and then, I attach old values of PJ, source and state
				dataGridView1.Rows[row.Index].Tag = new Tag(xMetaDataProd, xTag.UniqueID, EraseTimer.m_EraseAfterMinutes);
				((Tag)dataGridView1.Rows[row.Index].Tag).m_IDPJ = xTag.m_IDPJ;
				((Tag)dataGridView1.Rows[row.Index].Tag).m_TypePJ = xTag.m_TypePJ;
				//BALISE 5
                ((Tag)dataGridView1.Rows[row.Index].Tag).CountDown = xTag.CountDown;
                ((Tag)dataGridView1.Rows[row.Index].Tag).m_IDBin = xTag.m_IDBin;
				((Tag)dataGridView1.Rows[row.Index].Tag).m_IDPrise = pk;

				// A destClip of 0 marks the clip as a Train on an XT instance. Its XT user number
				// is looked up and stored as the source user.
				if (destClip == 0) //=> old @system CLIP BIN, a XT instance
				{
					((Tag)dataGridView1.Rows[row.Index].Tag).m_TypePrise = AttachTypes.Train;

					byte userNb = 0;
					GetNumUserXT(destUser, out userNb);
					((Tag)dataGridView1.Rows[row.Index].Tag).MetaDataProd.Job_Src_User_Nb = Convert.ToString(userNb);
				}
				else //=> multiple studio, VDOS-NEWS CLIP BIN (=PJ)
				{
					((Tag)dataGridView1.Rows[row.Index].Tag).m_TypePrise = AttachTypes.Clip;
				}
				return true;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
				return false;
			}
		}

        ///<summary>
        /// This function attach a source info in row tag 
        ///</summary>
        private bool AttachPlayerInfoInTag(ref DataGridViewRow row, RenlaNix.CExchangeObject _ddItem)
		{
			try
			{
				((Tag)dataGridView1.Rows[row.Index].Tag).m_PlayerInfo = _ddItem;
				return true;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
				return false;
			}
		}
			
        ///<summary>
        /// This function attach a Timeline info in row tag 
        ///</summary>
        //PRISE FROM VDOS
        private bool AttachTimelineInfoInTag(ref DataGridViewRow row, int pk)
        {
            try
            {
                Tag xTag = (Tag)dataGridView1.Rows[row.Index].Tag;
                META_DATA_PROD xMetaDataProd = xTag.MetaDataProd;
                string _pjName = ""; //mandatory arg.
                string _timelineName = ""; //mandatory arg.

                bool blOK = GetTimelineInfo(ref xMetaDataProd, ref _pjName, ref _timelineName, pk);
                if (blOK == false)
                {
                    return false;
                }

                //I create a new Tag and then, I attach old values of PJ and state
                dataGridView1.Rows[row.Index].Tag = new Tag(xMetaDataProd, xTag.UniqueID, EraseTimer.m_EraseAfterMinutes);
                ((Tag)dataGridView1.Rows[row.Index].Tag).m_IDPJ = xTag.m_IDPJ;
                ((Tag)dataGridView1.Rows[row.Index].Tag).m_TypePJ = xTag.m_TypePJ;
                //BALISE 5
                ((Tag)dataGridView1.Rows[row.Index].Tag).CountDown = xTag.CountDown;
                ((Tag)dataGridView1.Rows[row.Index].Tag).m_IDBin = xTag.m_IDBin;
                ((Tag)dataGridView1.Rows[row.Index].Tag).m_IDPrise = pk;
                ((Tag)dataGridView1.Rows[row.Index].Tag).m_TypePrise = AttachTypes.CleanEditTL;
                return true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        ///<summary>
        /// This function displays a Playlist (in PJ or in a media col. ##) in a datagridview row
        /// Here, numbers of XT (and Vdos-News?) routes and canals are attached to row tag
        ///</summary>
		//We need the destination user for Load method knows it has to find 
		//the clip in another table ... and dest clip for old implementation at XT center
		private bool DisplayPlayListOrClipListAndPutPKInTag(ref DataGridViewRow row, int pk, Columns column)
		{
            bool result = false;
            byte intDestUser = 0;
            short intDestClip = 0;
            string listName = "";
            try
            {
                // For a playlist, the attachment column is cell 5 and stores the key as
                // InfoPieceJointe. The media column is cell 4 and stores the XT user and clip
                // numbers the playlist belongs to.
                if (column == Columns.PJ)
                {
                    if (this.GetPlayListName(ref listName, ref intDestUser, ref intDestClip, pk))
                    {
                        this.dataGridView1.Rows[row.Index].Cells[5].Value = listName;
                        ((Tag)this.dataGridView1.Rows[row.Index].Tag).m_IDPJ = pk;
                        ((Tag)this.dataGridView1.Rows[row.Index].Tag).m_TypePJ = AttachTypes.PlayList;
                        ((Tag)this.dataGridView1.Rows[row.Index].Tag).MetaDataProd.InfoPieceJointe = Convert.ToString(pk);
                        result = true;
                    }
                }
                else if (column == Columns.Media)
                {
                    if (this.GetPlayListName(ref listName, ref intDestUser, ref intDestClip, pk))
                    {
                        this.dataGridView1.Rows[row.Index].Cells[4].Value = listName;
                        ((Tag)this.dataGridView1.Rows[row.Index].Tag).m_IDPrise = pk;
                        ((Tag)this.dataGridView1.Rows[row.Index].Tag).m_TypePrise = AttachTypes.ClipList;
                        ((Tag)this.dataGridView1.Rows[row.Index].Tag).MetaDataProd.Job_Src_User_Nb = Convert.ToString(intDestUser);
                        ((Tag)this.dataGridView1.Rows[row.Index].Tag).MetaDataProd.Job_Src_Clip_Nb = Convert.ToString(intDestClip);
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return result;
        }

        ///<summary>
        /// This function displays a timeline (in PJ or in a media col. ##) in a datagridview row
        ///</summary>
		private bool DisplayTimelineAndPutPKInTag(ref DataGridViewRow row, int pk, Columns column)
		{
			try
			{
				string pjName = "";
				string timelineName = "";
                META_DATA_PROD xMetaDataProd = null;

                // The timeline's name is displayed in both columns. A column other than PJ or
                // Media returns false and changes nothing.
                if (GetTimelineInfo(ref xMetaDataProd, ref pjName, ref timelineName, pk) == false)
				{
					return false;
				}

				if (column == Columns.PJ)
				{
					dataGridView1.Rows[row.Index].Cells[5].Value = pjName;
                    ((Tag)dataGridView1.Rows[row.Index].Tag).m_IDPJ = pk;
					((Tag)dataGridView1.Rows[row.Index].Tag).m_TypePJ = AttachTypes.CleanEditTL;
					((Tag)dataGridView1.Rows[row.Index].Tag).MetaDataProd.InfoPieceJointe = Convert.ToString(pk);
					return true;
				}
				else if (column == Columns.Media)
				{
					dataGridView1.Rows[row.Index].Cells[4].Value = pjName;
					((Tag)dataGridView1.Rows[row.Index].Tag).m_IDPrise = pk;
					((Tag)dataGridView1.Rows[row.Index].Tag).m_TypePrise = AttachTypes.CleanEditTL;
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
				return false;
			}
		}

		//Only for a Playlist of clips, from CONNECTED DB ...
        private bool GetAssetItemInfoFromDB(CExchangeObject ddItem, out bool _isDragItemTrain, out byte _dragItemType, out byte _dragItemMode)
		{
			SqlDataReader reader = null;
			TorvoLinReturnDefinition.TorvoLinCode eCode;
			string sSql = "";
			bool ok = false;
			// These defaults are what the caller gets when there is no row: not a train, type 1
			// (clip), mode 0. The result is false when no item is given, there is no connection or
			// the query fails.
			_isDragItemTrain = false;
			_dragItemMode = 0;
			_dragItemType = 1;
			if (ddItem == null)
			{
				return ok;
			}
			if (IsConnected == false)
			{
				return ok;
			}

			try
			{
				sSql = "SELECT LsmID,Type,Mode FROM AssetItem WHERE ID = @1";
				eCode = m_IpdConnection.pIpRemoteDb.Select(ref reader, sSql, ddItem.PrimaryKey);
				if (!(eCode == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK))
				{
					throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
				}

				// If several rows match, the values of the last row win. An LsmID of 0 means the
				// item is a train.
				while (reader.Read())
				{
					//Determine if is a train and if xtMasterId of train is <> metadata of Matrix because edits of PJ (etc) is allowed only to operator            
					if (!(reader.IsDBNull(0)))
					{
						if (reader.GetInt16(0) == 0)
						{
							_isDragItemTrain = true;
						}
						else
						{
							_isDragItemTrain = false;
						}
					}


					//to find the type : 1 is clip, 2 is playlist
					//mode AV, Audio, Video
					if (!(reader.IsDBNull(1)))
					{
						_dragItemType = reader.GetByte(1);
					}

					if (!(reader.IsDBNull(2)))
					{
						_dragItemMode = reader.GetByte(2);
					}
				}
				ok = true;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
				reader = null;
			}

			return ok;
		}

		//Writes the default ini file, unless one is already there
		private bool CreateIniFileIfNotExists(string filePath)
		{
			try
			{
				// An existing file is never overwritten. False means either the file was already
				// there or writing failed.
				if (File.Exists(filePath))
				{
					return false;
				}

				if (!System.IO.Directory.Exists(filePath))
				{
					// The parent folder of the file is created so the StreamWriter can open the
					// path.
					System.IO.Directory.CreateDirectory(Path.GetDirectoryName(filePath));
				}

				string[] iniLines = new string[]
				{
					"//Evnetro IniFile",
					"//All values are case sensitive. Delete file to retrieve default",
					"//and/or update with new lines",
					"",
					"//List of colours available",
					"//=========================================================================",
					"//AliceBlue AntiqueWhite AppWorkspace Aqua Aquamarine Azure Beige Bisque",
					"//Black BlanchedAlmond Blue BlueViolet Brown BurlyWood CadetBlue",
					"//Chartreuse Chocolate Coral Cornsilk Crimson Cyan DarkBlue DarkCyan DarkGoldenrod",
					"//DarkGray DarkGreen DarkKhaki DarkMagenta DarkOliveGreen DarkOrange DarkOrchid DarkRed",
					"//DarkSalmon DarkSeaGreen DarkSlateBlue DarkSlateGray DarkTurquoise DarkViolet DeepPink",
					"//DeepSkyBlue DimGray DodgerBlue Firebrick FloralWhite ForestGreen Fuchsia Gainsboro",
					"//GhostWhite Gold Goldenrod Gray GrayText Green GreenYellow Honeydew HotPink HotTrack",
					"//IndianRed Indigo Ivory Khaki Lavender LavenderBlush LawnGreen LemonChiffon LightBlue",
					"//LightCoral LightCyan LightGoldenrodYellow LightGray LightGreen LightPink LightSalmon",
					"//LightSeaGreen LightSkyBlue LightSlateGray LightSteelBlue LightYellow Lime LimeGreen Linen",
					"//Magenta Maroon MediumAquamarine MediumBlue MediumOrchid MediumPurple MediumSeaGreen",
					"//MediumSlateBlue MediumSpringGreen MediumTurquoise MediumVioletRed MidnightBlue MintCream",
					"//MistyRose Moccasin NavajoWhite Navy OldLace Olive OliveDrab Orange OrangeRed Orchid",
					"//PaleGoldenrod PaleGreen PaleTurquoise PaleVioletRed PapayaWhip PeachPuff Peru Pink",
					"//Plum PowderBlue Purple Red RosyBrown RoyalBlue SaddleBrown Salmon SandyBrown SeaGreen",
					"//SeaShell Sienna Silver SkyBlue SlateBlue SlateGray Snow SpringGreen SteelBlue Tan Teal",
					"//Thistle Tomato Transparent Turquoise Violet Wheat White WhiteSmoke Yellow YellowGreen",
					"//=========================================================================",
					"",
					"[DataGridView BackGround Colours]",
					"ProductionInProgress=LightBlue",
					"EndOfProduction=LightGreen",
					"ProductionTerminated=Green",
					"PublicationWaiting=LemonChiffon",
					"PublicationInProgress=LemonChiffon",
					"PublicationTerminated=Green",
					"Error=Crimson",
					"Default=White",
					"",
					"[General Parameters]",
					"StopBackUpOfTrainAfterMinutes=1440",
					"GrayLineAfterMinutes=5",
					"DeleteLineAfterMinutes=10",
					"EDLShiftedByOffset=Yes",
					"//TimeCode value must be of the form XX:XX:XX:XX (always 11 chars)",
					"TimeCodeOffsetForEDL=00:01:00:00",
					"//Multilanguage support enabled only if next line is set to \"No\"",
					"GetTextFromIniFile=Yes",
					"AllowForSpecialKeyStrokes=Yes",
					"",
					"[Column Headers]",
					"Column1=Type",
					"Column2=Date d'arrivée",
					"Column3=Acronyme",
					"Column4=Titre de l'émission",
					"Column5=Prise",
					"Column6=Pièce jointe",
					"Column7=Status",
					"Column8=Numéro de production",
					"Column9=ID Unique",
					"Column10=Canal de l'XT",
					"",
					"[Buttons]",
					"StartProduction=Début de production",
					"EndProduction=Fin de production",
					"Send=Envoyer",
					"Cancel=Annuler",
					"Save=Sauver",
					"",
					"[Labels]",
					"Publication=Publication",
					"Description=Description/Note"
				};

				// StreamWriter writes UTF-8 by default, which keeps the accented headers and
				// labels readable.
				using (StreamWriter writer = new StreamWriter(filePath))
				{
					foreach (string line in iniLines)
					{
						writer.WriteLine(line);
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
				return false;
			}
		}
        #endregion
    }
}
