using System;

namespace IPClipManager
{
	public partial class CIPClipManager: MonitoringManager.IMonitorable
    {
		/// <summary>
		/// Modifie le clip sp&#233;cifi&#233;
		/// </summary>
		/// <param name="_AssetItemsID">Id des AssetItems</param>
		/// <param name="_VideoFormatTc">Transcode vid&#233;o format</param>
		/// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ModifyDateClipWithForm(System.Collections.Generic.List<int> _AssetItemsID,byte _VideoFormatTc)
        {
			IpdDataObject.Clip Clip;
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode vCode = TorvoLinReturnCode.General.Default.NOT_OK;
			IpdDataObject.IDLSMEx IDLsm = new IpdDataObject.IDLSMEx();
		    // Clears the pending event state from the last dialog. If this stays -1 because the
		    // user closes the form without Apply or Cancel, updateClipFormClosed raises nothing.
		    this.m_EventUpdateToRaise = -1;
		    this.m_EventReturnCode = null;
			System.Collections.Generic.List<IpdDataObject.Clip> listClip = new System.Collections.Generic.List<IpdDataObject.Clip>();
			System.Collections.Generic.List<IpdDataObject.IDLSMEx> listIDLsm = new System.Collections.Generic.List<IpdDataObject.IDLSMEx>();
			try
			{
			  for (int idx = 0; idx < _AssetItemsID.Count; idx++)
			  {
			    Clip = new IpdDataObject.Clip();
			    Clip.IPClipID.Value = _AssetItemsID[idx];
			    // The loaded id is compared with the requested one so a load that reports success
			    // for another row is treated as not found; that id is skipped and the loop goes
			    // on.
			    if (Clip.LoadFromDBEx(false) && _AssetItemsID[idx] == Clip.IPClipID.Value)
			    {
			      // Any dialog that is already open is closed before a new one is built. A form
			      // that implements IFrmClipManager is released through Deinit; any other form is
			      // only hidden. m_pfrm then holds just the new dialog.
			      if (m_pfrm != null)
			      {
			        if (m_pfrm is IPClipManager.IFrmClipManager)
			          (m_pfrm as IPClipManager.IFrmClipManager).Deinit();
			        else
			          m_pfrm.Visible = false;
			        m_pfrm = null;
			      }
			      IDLsm = new IpdDataObject.IDLSMEx();
			      IDLsm.Camera.Value = Clip.Camera.Value;
			      IDLsm.LsmID.Value = Clip.LsmID.Value;
			      IDLsm.LsmSerialNum.Value = Clip.LsmSerialNum.Value;
			      // 255 means "use the clip's own format". After the first match, _VideoFormatTc
			      // holds that clip's format, so later clips in the list keep it and do not apply
			      // their own.
			      if (_VideoFormatTc == 255)
			        _VideoFormatTc = Clip.VideoFormat.Value;
			      listClip.Add(Clip);
			      listIDLsm.Add(IDLsm);
			    }
			  }
			  // Only ids that loaded and matched reach this point, so an empty list means none of
			  // the given ids was usable, and no dialog opens.
			  if (listClip.Count > 0)
			  {
			    // The dialog gets two lists in the same order, clip i with IDLSM i, and one shared
			    // video format.
			    m_pfrm = new frmDate(this.m_ParentLink, this, m_Connection.pIpRemoteDb, listIDLsm, listClip, _VideoFormatTc);
			    ScreenManager.ScreenManager.SetFormLocation(m_pfrm, (System.Windows.Forms.Control) m_ParentLink);
			    CIPClipManager.DelegateShow vDelegate = new CIPClipManager.DelegateShow(DoShow);
			    // The dialog is shown through DoBeginInvoke, so this call returns before the user
			    // answers. OK here only means the form was opened. The real result comes later
			    // through the Apply, Cancel and close callbacks.
			    RenlaNix.StaticMatrixFunction.DoBeginInvoke(vDelegate, new object[] { m_pfrm });
			    vCode = TorvoLinReturnCode.General.Default.OK;
			  }
			  else
			    vCode = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CLIP_ID_NOT_FOUND;
			}
			catch(Exception ex)
			{
			  // An exception is logged and not thrown again, so the caller gets NOT_OK, or OK if
			  // the exception came after vCode was set.
			  Log.CLog.Log.AddException(m_LogType, ex);
			}
		    return (vCode);
		}
		
		/// <summary>
		/// Modifie le clip sp&#233;cifi&#233;
		/// </summary>
		/// <param name="_IPClipID">Id du clip</param>
		/// <param name="_VideoFormatTc">Transcode vid&#233;o format</param>
		/// <returns></returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ModifyDateClipWithForm(int _IPClipID, byte _VideoFormatTc)
		{
			IpdDataObject.Clip Clip;
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode vCode = TorvoLinReturnCode.General.Default.NOT_OK;
			IpdDataObject.IDLSMEx IDLsm = new IpdDataObject.IDLSMEx();
		    this.m_EventUpdateToRaise = -1;
		    this.m_EventReturnCode = null;
			try
			{
				// -1 is the value the IDLSM lookup overload passes when no AssetItem was found, so
				// it maps straight to CLIP_ID_NOT_FOUND without touching the database.
				if (_IPClipID != -1)
				{
					Clip = new IpdDataObject.Clip();
					Clip.IPClipID.Value = _IPClipID;
					if (Clip.LoadFromDBEx(false) && _IPClipID == Clip.IPClipID.Value)
					{
						if (m_pfrm != null)
						{
							if (m_pfrm is IPClipManager.IFrmClipManager)
								(m_pfrm as IPClipManager.IFrmClipManager).Deinit();
							else
								m_pfrm.Visible = false;
							m_pfrm = null;
						}

						IDLsm.Camera.Value = Clip.Camera.Value;
						IDLsm.LsmID.Value = Clip.LsmID.Value;
						IDLsm.LsmSerialNum.Value= Clip.LsmSerialNum.Value;
						// Same 255 rule as the list overload: the clip's stored format replaces
						// the marker.
						if (_VideoFormatTc == 255)
							_VideoFormatTc = Clip.VideoFormat.Value;
						m_pfrm	= new frmDate(m_ParentLink,this,m_Connection.pIpRemoteDb, IDLsm, Clip, _VideoFormatTc);
						ScreenManager.ScreenManager.SetFormLocation(m_pfrm, (System.Windows.Forms.Control) m_ParentLink);
						CIPClipManager.DelegateShow vDelegate = new CIPClipManager.DelegateShow(DoShow);
						RenlaNix.StaticMatrixFunction.DoBeginInvoke(vDelegate, new object[] { m_pfrm });
	         vCode	= TorvoLinReturnCode.General.Default.OK;
					}
					else
		    			vCode = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CLIP_ID_NOT_FOUND;
				}
				else
	    			vCode = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CLIP_ID_NOT_FOUND;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
			}
		    return (vCode);
		}
		
		/// <summary>
		/// Modifie le clip dont l'IDLsm est pass&#233; en param&#232;tre
		/// </summary>
		/// <param name="_IDLsmSource">IDLsm du clip &#224; modifier</param>
		/// <param name="_VideoFormatTc">Transcode vid&#233;o format</param>
		/// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ModifyDateClipWithForm(IpdDataObject.IDLSMEx _IDLsmSource, byte _VideoFormatTc)
        {
			System.Data.SqlClient.SqlDataReader Rd = null;
			string Sql;
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode vCode = TorvoLinReturnCode.General.Default.NOT_OK;
			int AssetItemID = -1;
		
			try
			{
				// Looks up one AssetItem by its serial number, LsmID and camera, limited to rows
				// whose Status is 1. If several rows match, only the first one read is used.
				Sql = string.Concat(new string[] { "SELECT AssetItem.ID ", "FROM dbo.AssetItem ", "WHERE AssetItem.LsmSerialNum = @1 ", "AND AssetItem.LsmID = @2 ", "AND AssetItem.Camera = @3 ", "AND AssetItem.Status = @4" });
				// The values are converted to the column types the query expects: Int32 for the
				// serial number, Int16 for LsmID and a string for the camera. A failed Select
				// leaves AssetItemID at -1 and vCode at NOT_OK, and no dialog opens.
				if (m_Connection.pIpRemoteDb.Select(ref Rd, Sql, new object[] { Convert.ToInt32(_IDLsmSource.LsmSerialNum.Value), Convert.ToInt16(_IDLsmSource.LsmID.Value), Convert.ToString(_IDLsmSource.Camera.Value), 1 }) != ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK)))
				{
					AssetItemID = -1;
				}
				else
				{
					if (!Rd.HasRows)
					{
						AssetItemID = -1;
					}
					else
					{
						if (Rd.Read())
							AssetItemID = Rd.GetInt32(0);
						else
							AssetItemID = -1;
					}
					// The reader is closed before the call below, so it is not still open while
					// the next step runs. Setting it to null stops the finally block from closing
					// it a second time.
					if (Rd != null)
					{
						Rd.Close();
						Rd = null;
					}
					// The found id, or -1 when there was no row, is passed to the id-based
					// overload, which decides the return code.
					vCode = this.ModifyDateClipWithForm(AssetItemID, _VideoFormatTc);
				}
			}
			catch(Exception err)
			{
				Log.CLog.Log.AddException(m_LogType,err);
			}
			finally
			{
				try
				{
					if (Rd != null)
					{
						Rd.Close();
						Rd = null;
					}
				}
				catch(Exception err)
				{
					Log.CLog.Log.AddException(m_LogType,err);
				}
			}
			try
			{
				// An error is reported to the user for any result except OK or a user cancel. This
				// also covers the exception path, where vCode is still NOT_OK.
				if(vCode != ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK)) && vCode != ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANCELLED_BY_USER)))
					ErrorManager.CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_EDITCLIPREFUSED", new object[] { vCode.Description });
			}
			catch(Exception err)
			{
				Log.CLog.Log.AddException(m_LogType,err);
			}
			return (vCode);
		}
		
		
		
		/// <summary>
		/// Update le clip apr&#232;s confirmation de l'utilisateur dans le formulaire de modif
		/// </summary>
		/// <param name="_clipToModify">Le clip &#224; modifier</param>
		/// <param name="_tapeID">Identifiant de la bande(usage futur)</param>
        public void updateClipWithFormApply(IpdDataObject.Clip _clipToModify, String _tapeID)
        {
			try
			{
				// The result is only stored here. The matching event is raised later by
				// updateClipFormClosed, once the form has closed.
				TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode vCode = this.updateAssetItem(_clipToModify);
				if (vCode == ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK)))
				{
				  // Marker 1 means the update succeeded, 2 means it failed, and 3 means cancel.
				  // updateClipFormClosed switches on these same values, so they must stay in step.
				  this.m_EventUpdateToRaise = 1;
				  this.m_EventReturnCode = vCode;
				}
				else
				{
				  this.m_EventUpdateToRaise = 2;
				  this.m_EventReturnCode = vCode;
				}
		  }
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
			}
		}
		
		/// <summary>
		/// Note l'annulation dans le formulaire de modif
		/// </summary>
		public void updateClipWithFormCancel()
		{
			try
			{
				this.m_EventUpdateToRaise	= 3;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
			}
		}
		
		/// <summary>
		/// Update le clip apr&#232;s la fermeture du formulaire
		/// </summary>
		public void updateClipFormClosed()
		{
			try
			{
		      // Raises at most one event, chosen by the marker that Apply or Cancel set. A -1
		      // marker, meaning the form closed with neither, matches no case. Success and cancel
		      // pass only the parent link. Failure also passes the stored return code.
		      switch (this.m_EventUpdateToRaise)
		      {
		        case 1:
		          if (CIPClipManager.m_EventUpdateClipApply != null)
		          {
		            CIPClipManager.m_EventUpdateClipApply((object) this, (EventArgs) new RenlaNix.CEventData(0, new object[1]
		            {
		              this.m_ParentLink
		            }));
		            break;
		          }
		          else
		            break;
		        case 2:
		          if (CIPClipManager.m_EventUpdateClipApplyError != null)
		          {
		            CIPClipManager.m_EventUpdateClipApplyError((object) this, (EventArgs) new RenlaNix.CEventData(0, new object[2]
		            {
		              this.m_ParentLink, this.m_EventReturnCode
		            }));
		            break;
		          }
		          else
		            break;
		        case 3:
		          if (CIPClipManager.m_EventUpdateClipCancel != null)
		          {
		            CIPClipManager.m_EventUpdateClipCancel((object) this, (EventArgs) new RenlaNix.CEventData(0, new object[1]
		            {
		              this.m_ParentLink
		            }));
		            break;
		          }
		          else
		            break;
		      }
		      // The dialog reference is dropped on every close path, so the next Open call finds
		      // no form to release.
		      m_pfrm = null;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
			}
		}
		
		/// <summary>
		/// Copie le clip sp&#233;cifi&#233;
		/// </summary>
		/// <param name="_IPClipID">Id du clip &#224; copier</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode copyClipWithForm(int _IPClipID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode vCode = TorvoLinReturnCode.General.Default.NOT_OK;
			System.Data.SqlClient.SqlDataReader Rd = null;
			try
			{
				IpdDataObject.IDLSMEx vIDLsm = new IpdDataObject.IDLSMEx();
				byte vVideoFormat = 0;
				
				string Sql = "SELECT AssetItem.LsmSerialNum, AssetItem.LsmID, AssetItem.Camera, AssetItem.VideoFormat "
				+"FROM AssetItem "
				+"WHERE AssetItem.ID = @1";
				
				// A failed Select is passed back as the return code. If the query succeeds but
				// finds no row, vIDLsm stays at its defaults, vVideoFormat stays 0, and the copy
				// dialog still opens with those values.
				vCode = m_Connection.pIpRemoteDb.Select(ref Rd,Sql,new object[]{_IPClipID});
				if (vCode == ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK)))
				{
					if (Rd.Read())
					{
						vIDLsm.LsmSerialNum.Value = Rd.GetInt32(0);
						vIDLsm.LsmID.Value		  = Rd.GetInt16(1);
						// Only the first character of the Camera column is kept.
						vIDLsm.Camera.Value       = Rd.GetString(2)[0];
						vVideoFormat			  = Rd.GetByte(3);
						// Only the low three bits of the stored VideoFormat are kept. For example,
						// a stored value of 0x0D gives 0x05.
						vVideoFormat		  	 &= 0x07;
					}
					// The reader is closed before the dialog is opened, and set to null so the
					// finally block skips it.
					Rd.Close();
					Rd = null;
					IpdDataObject.LsmSerialNum refLsmSerialNum = new IpdDataObject.LsmSerialNum();
					
					refLsmSerialNum.SerialNum.Value = vIDLsm.LsmSerialNum.Value;
					// The serial-number reference comes from the source clip, the camera index is
					// taken from its camera, and the extended value is 0.
					vCode	= this.copyClipWithForm(vIDLsm,refLsmSerialNum,RenlaNix.CConvert.Converter.GetCameraIndex(vIDLsm.Camera), 0, vVideoFormat);
				}
			}
			catch(Exception err)
			{
				Log.CLog.Log.AddException(m_LogType,err);
			}
			finally
			{
				if (Rd != null)
				{
					try
					{
						Rd.Close();
						Rd = null;
					}
					catch(Exception ex)
					{
						Log.CLog.Log.AddException(m_LogType,ex);
					}
				}
			}
			if (vCode != ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK)) && vCode != ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANCELLED_BY_USER)))
				ErrorManager.CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_COPYCLIPREFUSED", new object[] { vCode.Description });
			return (vCode);
		}
		
		
		
		/// <summary>
		/// Copie le clip sp&#233;cifi&#233;
		/// </summary>
		/// <param name="_IDLsmSource">IDLsm du clip source &#224; copier</param>
		/// <param name="_LsmSerialNumTcRef">transcode de num&#233;ro de s&#233;rie lsm</param>
		/// <param name="_CamTCRef">Transcode de cam&#233;ra</param>
		/// <param name="_ExtendedTc">Transcode &#233;tendu</param>
		/// <param name="_VideoFormatTc">Transcode de videoFormat</param>
		/// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode copyClipWithForm(IpdDataObject.IDLSMEx _IDLsmSource, IpdDataObject.LsmSerialNum _LsmSerialNumTcRef, byte _CamTCRef, byte _ExtendedTc, byte _VideoFormatTc)
        {
			// The destination given to the dialog starts on the source recorder: only the serial
			// number is copied, and the user picks the rest in the form.
			IpdDataObject.IDLSMEx vIDLsmDestBidon = new IpdDataObject.IDLSMEx();
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode vCode = TorvoLinReturnCode.General.Default.NOT_OK;
			try
			{
			  vIDLsmDestBidon.LsmSerialNum.Value = _IDLsmSource.LsmSerialNum.Value;
			  if (m_pfrm != null)
			  {
			    if (m_pfrm is IPClipManager.IFrmClipManager)
			      (m_pfrm as IPClipManager.IFrmClipManager).Deinit();
			    else
			      m_pfrm.Visible = false;
			    m_pfrm = null;
			  }
			  // The copy and move dialogs are placed without a parent control, while the date
			  // dialog is placed next to m_ParentLink. They are opened with DoShowDialog through a
			  // begin-invoke, so this call still returns before the user confirms.
			  m_pfrm = new frmCopyClip(this.m_ParentLink, this, m_Connection.pIpRemoteDb, _IDLsmSource, vIDLsmDestBidon, _LsmSerialNumTcRef, _CamTCRef, _ExtendedTc, _VideoFormatTc);
			  ScreenManager.ScreenManager.SetFormLocation(m_pfrm);
			  RenlaNix.CCShowDelegate.DelegateShowDialog vDelegate = new RenlaNix.CCShowDelegate.DelegateShowDialog(DoShowDialog);
			  RenlaNix.StaticMatrixFunction.DoBeginInvoke(vDelegate, new object[] { m_pfrm });
			  // OK means only that the dialog was queued. The error check below can only fire if
			  // building the form threw an exception.
			  vCode = TorvoLinReturnCode.General.Default.OK;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
			}
			if (vCode != ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK)) && vCode != ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANCELLED_BY_USER)))
				ErrorManager.CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_COPYCLIPREFUSED", new object[] { vCode.Description });
			return (vCode);
		}
		
		
		
		/// <summary>
		/// Copie le clip apr&#232;s confirmation de l'utilisateur dans le formulaire de copie
		/// </summary>
		/// <param name="_IDLsmSource">IDLsm du clip source &#224; copier</param>
		/// <param name="_IDClipToCreate">IDLsm du clip &#224; cr&#233;er</param>
        public void copyClipWithFormApply(IpdDataObject.IDLSMEx _IDLsmSource, IpdDataObject.LsmSerialNum _LsmSerialNumTcRef, byte _CamTCRef, byte _ExtendedTc, byte _videoFormatTc, IpdDataObject.IDLSMEx _IDClipToCreate)
        {
			try
			{
				uint	NumClipDemandesACopier;
				// Unlike the date dialog, the copy result is raised straight away, not when the
				// form closes. 15 is passed as the ForceIDLsm value, and the number of requested
				// copies is not used.
				TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode vCode = this.copyClip(_IDLsmSource, _LsmSerialNumTcRef, _CamTCRef, _ExtendedTc, _videoFormatTc, _IDClipToCreate, (byte)15,true,out NumClipDemandesACopier);
				if (vCode == ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK)))
				{
				  // On success, m gets only the parent link. On failure, n gets the parent link
				  // and the return code. Nothing is raised when no handler is attached.
				  if (CIPClipManager.m_EventCopyClipApply != null)
				    CIPClipManager.m_EventCopyClipApply((object) this, (EventArgs) new RenlaNix.CEventData(0, new object[1]
				    {
				      this.m_ParentLink
				    }));
				}
				else if (CIPClipManager.m_EventCopyClipApplyError != null)
				  CIPClipManager.m_EventCopyClipApplyError((object) this, (EventArgs) new RenlaNix.CEventData(0, new object[2]
				  {
				    this.m_ParentLink, vCode
				  }));
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
			}
		}
		
		/// <summary>
		/// Signale l'annulation dans le formulaire de copie
		/// </summary>
		public void copyClipWithFormCancel()
		{
			try
			{
		      // A cancel is raised straight away through o, with no marker stored.
		      if (CIPClipManager.m_EventCopyClipCancel != null)
		        CIPClipManager.m_EventCopyClipCancel((object) this, (EventArgs) new RenlaNix.CEventData(0, new object[1]
		        {
		          this.m_ParentLink
		        }));
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
			}
		}
		
		/// <summary>
		/// D&#233;place le clip sp&#233;cifi&#233;
		/// </summary>
		/// <param name="_IPClipID">Id du clip &#224; d&#233;placer</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode moveClipWithForm(int _IPClipID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode vCode = TorvoLinReturnCode.General.Default.NOT_OK;
			System.Data.SqlClient.SqlDataReader Rd = null;
			try
			{
				IpdDataObject.IDLSMEx vIDLsm = new IpdDataObject.IDLSMEx();
				
				string Sql = "SELECT AssetItem.LsmSerialNum, AssetItem.LsmID, AssetItem.Camera "
				+"FROM AssetItem "
				+"WHERE AssetItem.ID = @1";
				
				// Same lookup as copyClipWithForm, without the video format. A missing row still
				// opens the move dialog with a default IDLSM.
				vCode = m_Connection.pIpRemoteDb.Select(ref Rd,Sql,new object[]{_IPClipID});
				if (vCode == ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK)))
				{
					if (Rd.Read())
					{
						vIDLsm.LsmSerialNum.Value = Rd.GetInt32(0);
						vIDLsm.LsmID.Value		  = Rd.GetInt16(1);
						vIDLsm.Camera.Value       = Rd.GetString(2)[0];
					}
					Rd.Close();
					Rd = null;
					vCode = this.moveClipWithForm(vIDLsm);
				}
			}
			catch(Exception err)
			{
				Log.CLog.Log.AddException(m_LogType,err);
			}
			finally
			{
				if (Rd != null)
				{
					try
					{
						Rd.Close();
						Rd = null;
					}
					catch(Exception ex)
					{
						Log.CLog.Log.AddException(m_LogType,ex);
					}
				}
			}
			if (vCode != ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK)) && vCode != ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANCELLED_BY_USER)))
				ErrorManager.CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_MOVECLIPREFUSED", new object[] { vCode.Description });
			return (vCode);
		}
		
		/// <summary>
		/// D&#233;place le clip sp&#233;cifi&#233;
		/// </summary>
		/// <param name="_IDLsmSource">IDLsm du clip source &#224; d&#233;placer</param>
		/// <returns>Code retour</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode moveClipWithForm(IpdDataObject.IDLSMEx _IDLsmSource)
        {
			// As with copy, the destination starts with only the source serial number filled in.
			IpdDataObject.IDLSMEx vIDLsmDestBidon = new IpdDataObject.IDLSMEx();
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode vCode = TorvoLinReturnCode.General.Default.NOT_OK;
			try
			{
			  vIDLsmDestBidon.LsmSerialNum.Value = _IDLsmSource.LsmSerialNum.Value;
			  if (m_pfrm != null)
			  {
			    if (m_pfrm is IPClipManager.IFrmClipManager)
			      (m_pfrm as IPClipManager.IFrmClipManager).Deinit();
			    else
			      m_pfrm.Visible = false;
			    m_pfrm = null;
			  }
			  m_pfrm = new frmMoveClip(this.m_ParentLink, this, m_Connection.pIpRemoteDb, _IDLsmSource, vIDLsmDestBidon);
			  ScreenManager.ScreenManager.SetFormLocation(m_pfrm);
			  RenlaNix.CCShowDelegate.DelegateShowDialog vDelegate = new RenlaNix.CCShowDelegate.DelegateShowDialog(DoShowDialog);
			  RenlaNix.StaticMatrixFunction.DoBeginInvoke(vDelegate, new object[] { m_pfrm });
			  vCode = TorvoLinReturnCode.General.Default.OK;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
			}
			if (vCode != ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK)) && vCode != ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANCELLED_BY_USER)))
				ErrorManager.CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_MOVECLIPREFUSED", new object[] { vCode.Description });
			return (vCode);
		}
		
		/// <summary>
		/// D&#233;place le clip apr&#232;s confirmation de l'utilisateur dans le formulaire de d&#233;placement
		/// </summary>
		/// <param name="_IDLsmSource">IDLsm du clip &#224; d&#233;placer</param>
		/// <param name="_IDLsmDest">Nouveau IDLsm</param>
        public void moveClipWithFormApply(IpdDataObject.IDLSMEx _IDLsmSource, IpdDataObject.IDLSMEx _IDLsmDest)
        {
			try
			{
			  // The move is done with ForceIDLsm 0, and its result is raised straight away. p is
			  // raised on success and q on failure.
			  TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode vCode = this.moveClip(_IDLsmSource, _IDLsmDest, (byte) 0, true);
			  if (vCode == ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK)))
			  {
			    if (CIPClipManager.m_EventMoveClipApply != null)
			      CIPClipManager.m_EventMoveClipApply((object) this, (EventArgs) new RenlaNix.CEventData(0, new object[1]
			      {
			        this.m_ParentLink
			      }));
			  }
			  else if (CIPClipManager.m_EventMoveClipApplyError != null)
			    CIPClipManager.m_EventMoveClipApplyError((object) this, (EventArgs) new RenlaNix.CEventData(0, new object[2]
			    {
			      this.m_ParentLink, vCode
			    }));
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
			}
		}
		
		/// <summary>
		/// Signale l'annulation dans le formulaire de d&#233;placement
		/// </summary>
		public void moveClipWithFormCancel()
		{
           try
           {
             // A cancel of the move dialog is raised straight away through r.
             if (CIPClipManager.m_EventMoveClipCancel != null)
               CIPClipManager.m_EventMoveClipCancel((object) this, (EventArgs) new RenlaNix.CEventData(0, new object[1]
               {
                 this.m_ParentLink
               }));
           }
           catch (Exception ex)
           {
             Log.CLog.Log.AddException(m_LogType,ex);
           }
		}
		
		/// <summary>
		/// Met &#224; jour le clip avec les propri&#233;t&#233;s sp&#233;cifi&#233;es,
		/// seulement si l&#39;utilisateur le droit de modifier le clip dans cet lsm et sa galerie associ&#233;e -Num&#233;ro de session diff&#233;rent-
		/// </summary>
		/// <param name="_clipToModify">Information sous forme de clip</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAssetItem(IpdDataObject.Clip _clipToModify)
		{
			// The default update checks user rights and updates all asset items. It does not
			// delete after the update and does not exclude the modified clip.
			return (updateAssetItem(_clipToModify, 0, true, true, true, 0, true, false, false, false));
		}
		
		/// <summary>
		/// Met &#224; jour le clip avec les propri&#233;t&#233;s sp&#233;cifi&#233;es,
		/// seulement si l&#39;utilisateur le droit de modifier le clip dans cet lsm et sa galerie associ&#233;e
		/// </summary>
		/// <param name="_clipToModify">Information sous forme de clip</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAssetItem(bool _DeleteAfterUpdate, IpdDataObject.Clip _clipToModify)
		{
			// The same as the default update, except that the caller chooses whether to delete
			// after updating.
			return (updateAssetItem(_clipToModify, 0, true, true, true, 0, true, _DeleteAfterUpdate, false, false));
		}
		
		/// <summary>
		/// Met &#224; jour le clip avec les propri&#233;t&#233;s sp&#233;cifi&#233;es,
		/// seulement si l&#39;utilisateur le droit de modifier le clip dans cet lsm et sa galerie associ&#233;e
		/// </summary>
		/// <param name="_clipToModify">Information sous forme de clip</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAssetItem(bool _DeleteAfterUpdate, IpdDataObject.Clip _clipToModify, bool _ExcludeClipModified)
		{
			return (updateAssetItem(_clipToModify, 0, true, true, true, 0, true, _DeleteAfterUpdate, _ExcludeClipModified, false));
		}
		
		/// <summary>
		/// Met &#224; jour le clip avec les propri&#233;t&#233;s sp&#233;cifi&#233;es,
		/// seulement si autoris&#233; (V&#233;rification des permissions)
		/// </summary>
		/// <param name="_clipToModify">Information sous forme de clip</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAssetItem(IpdDataObject.Clip _clipToModify, bool _VerifyUserRights)
		{
			// Only the rights check is left to the caller. The other flags match the default
			// update.
			return (updateAssetItem(_clipToModify, 0, true, _VerifyUserRights, true, 0, true, false, false, false));
		}
		
		/// <summary>
		/// Met &#224; jour le clip avec les propri&#233;t&#233;s sp&#233;cifi&#233;es,
		/// seulement si autoris&#233; (V&#233;rification des permissions)
		/// </summary>
		/// <param name="_clipToModify">Information sous forme de clip</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAssetItem(IpdDataObject.Clip _clipToModify, bool _VerifyUserRights, byte _OperationComFrom)
		{
			return (updateAssetItem(_clipToModify, 0, true, _VerifyUserRights, true, _OperationComFrom, true, false, false, false));
		}
		
		/// <summary>
		/// Met &#224; jour le clip avec les propri&#233;t&#233;s sp&#233;cifi&#233;es,
		/// seulement si autoris&#233; (V&#233;rification des permissions)
		/// </summary>
		/// <param name="_clipToModify">Information sous forme de clip</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAssetItem(IpdDataObject.Clip _clipToModify, bool _VerifyUserRights, byte _OperationComFrom, bool _updateClipForAllAssetItems)
		{
			// This overload also lets the caller choose whether the update applies to all asset
			// items.
			return (updateAssetItem(_clipToModify, 0, true, _VerifyUserRights, true, _OperationComFrom, _updateClipForAllAssetItems, false, false, false));
		}
		
		/// <summary>
		/// Met &#224; jour le clip avec les propri&#233;t&#233;s sp&#233;cifi&#233;es,
		/// sans v&#233;rification des permissions (juste en interne)
		/// </summary>
		/// <param name="_clipToModify">Information sous forme de clip</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAssetItemFromSynchro(IpdDataObject.Clip _clipToModify)
		{
			return (updateAssetItemFromSynchro(_clipToModify, false));
		}
		
		/// <summary>
		/// Met &#224; jour le clip avec les propri&#233;t&#233;s sp&#233;cifi&#233;es,
		/// sans v&#233;rification des permissions (juste en interne)
		/// </summary>
		/// <param name="_clipToModify">Information sous forme de clip</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAssetItemFromSynchro(IpdDataObject.Clip _clipToModify, bool _fromImportXML)
		{
			return (updateAssetItemFromSynchro(_clipToModify, _fromImportXML, null));
		}
		
		/// <summary>
		/// Met &#224; jour le clip avec les propri&#233;t&#233;s sp&#233;cifi&#233;es,
		/// sans v&#233;rification des permissions (juste en interne)
		/// </summary>
		/// <param name="_clipToModify">Information sous forme de clip</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAssetItemFromSynchro(IpdDataObject.Clip _clipToModify, bool _fromImportXML, ClipMAJOperation _ClipMajOperation)
		{
			// Synchronisation updates always skip the rights check. The XML import flag is passed
			// twice, once for each of the last two boolean arguments.
			return (updateAssetItem(_clipToModify, 0, true, false, true, 0, true, false, _fromImportXML, _fromImportXML, _ClipMajOperation));
		}
		
		/// <summary>
		/// D&#233;place le clip sp&#233;cifi&#233; d'un lsm &#224; un autre, seulement si autoris&#233;
		/// </summary>
		/// <param name="_IDLsmSource">IDLsm du clip source</param>
		/// <param name="_IDLsmDest">IDLsm du clip dest</param>
		/// <param name="_ForceIDLsm">Forcer & modifier l'idLsm</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode moveClip(IpdDataObject.IDLSMEx _IDLsmSource, IpdDataObject.IDLSMEx _IDLsmDest, byte _ForceIDLsm)
		{
			// The shortcut overloads below all pass true as their extra flag to the full method.
			return moveClip(_IDLsmSource, _IDLsmDest, _ForceIDLsm, true);
		}
		
		/// <summary>
		/// D&#233;place le clip sp&#233;cifi&#233; d'un lsm &#224; un autre, seulement si autoris&#233;
		/// </summary>
		/// <param name="_AssetItemID">ID du clip source</param>
		/// <param name="_IDLsmDest">IDLsm du clip dest</param>
		/// <param name="_ForceIDLsm">Forcer & modifier l'idLsm</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode moveClip(int _AssetItemID, IpdDataObject.IDLSMEx _IDLsmDest, byte _ForceIDLsm)
		{
			return moveClip(_AssetItemID, _IDLsmDest, _ForceIDLsm, true);
		}
		
		/// <summary>
		/// D&#233;place les clips de l'asset sp&#233;cifi&#233; d'un lsm &#224; un autre, seulement si autoris&#233;
		/// </summary>
		/// <param name="_AssetID">ID de l'asset source</param>
		/// <param name="_IDLsmDest">IDLsm du clip dest</param>
		/// <param name="_ForceIDLsm">Forcer & modifier l'idLsm</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode moveAsset(int _AssetID, IpdDataObject.IDLSMEx _IDLsmDest, byte _ForceIDLsm)
		{
			return moveAsset(_AssetID, _IDLsmDest, _ForceIDLsm, true);
		}
		
		/// <summary>
		/// Copie le clip sp&#233;cifi&#233;e &#224; un autre emplacement
		/// </summary>
		/// <param name="_IDLsmSource">IDLsm du clip source &#224; copier</param>
		/// <param name="_LsmSerialNumTcRef">transcode de num&#233;ro de s&#233;rie lsm</param>
		/// <param name="_CamTCRef">Transcode de cam&#233;ra</param>
		/// <param name="_ExtendedTc">Transcode &#233;tendu</param>
		/// <param name="_videoFormatTc">Transcode de videoFormat</param>
		/// <param name="_IDLsmDest">IDLsm destination</param>
		/// <param name="_ForceIDLsm">Forcer & modifier l'idLsm</param>
		/// <returns>Code retour (OK ou NOT_OK uniquement car l'&#233;v&#232;nement du monitoring le r&#233;cup&#232;re si je le cr&#233;e)</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode copyClip(IpdDataObject.IDLSMEx _IDLsmSource, IpdDataObject.LsmSerialNum _LsmSerialNumTcRef, byte _CamTCRef, byte _ExtendedTc, byte _videoFormatTc, IpdDataObject.IDLSMEx _IDLsmDest, byte _ForceIDLsm, out uint _NumRequestCopyClipAsked)
		{
			// This overload passes true as the extra flag before the out count.
			return copyClip(_IDLsmSource, _LsmSerialNumTcRef, _CamTCRef, _ExtendedTc, _videoFormatTc, _IDLsmDest, _ForceIDLsm, true, out _NumRequestCopyClipAsked);
		}

		/// <summary>
		/// Copie le clip sp&#233;cifi&#233;e &#224; un autre emplacement
		/// </summary>
		/// <param name="_AssetItemID">ID du clip source &#224; copier</param>
		/// <param name="_IDLsmDest">IDLsm destination</param>
		/// <param name="_ForceIDLsm">Forcer & modifier l'idLsm</param>
		/// <returns>Code retour (OK ou NOT_OK uniquement car l'&#233;v&#232;nement du monitoring le r&#233;cup&#232;re si je le cr&#233;e)</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode copyClip(int _AssetItemID, IpdDataObject.IDLSMEx _IDLsmDest, byte _ForceIDLsm, out uint _NumRequestCopyClipAsked)
		{
			return copyClip(_AssetItemID, _IDLsmDest, _ForceIDLsm, true, out _NumRequestCopyClipAsked);
		}

		/// <summary>
		/// Copie les clips de l'asset sp&#233;cifi&#233; &#224; un autre emplacement
		/// </summary>
		/// <param name="_AssetID">ID de l'asset source &#224; copier</param>
		/// <param name="_IDLsmDest">IDLsm destination</param>
		/// <param name="_ForceIDLsm">Forcer & modifier l'idLsm</param>
		/// <returns>Code retour (OK ou NOT_OK uniquement car l'&#233;v&#232;nement du monitoring le r&#233;cup&#232;re si je le cr&#233;e)</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode copyAsset(int _AssetID, IpdDataObject.IDLSMEx _IDLsmDest, byte _ForceIDLsm, out uint _NumRequestCopyClipAsked)
		{
			return copyAsset(_AssetID, _IDLsmDest, _ForceIDLsm, true, out _NumRequestCopyClipAsked);
		}

		/// <summary>
		/// Annule le clip sp&#233;cifi&#233;
		/// </summary>
		/// <param name="_clipToCancel">clip &#224; annuler</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode cancelClip(IpdDataObject.Clip _clipToCancel)
		{
			// This shortcut passes true as the second argument.
			return cancelClip(_clipToCancel, true);
		}

		/// <summary>
		/// Supprime le clip sp&#233;cifi&#233;
		/// </summary>
		/// <param name="_AssetItemID">Id du clip &#224; supprimer</param>
		/// <param name="_forceDelete">Forcer la suppression</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode deleteAssetItem(int _AssetItemID, byte _forceDelete)
		{
			return deleteAssetItem(_AssetItemID,_forceDelete,true);
		}
		
		/// <summary>
		/// Supprime les clips de l'asset sp&#233;cifi&#233;
		/// </summary>
		/// <param name="AssetID">Id de l'asset &#224; supprimer</param>
		/// <param name="_forceDelete">Forcer la suppression</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode deleteAsset(int AssetID, byte _forceDelete, SelectedAssetItemsChoice _userChoice)
		{
			return deleteAsset(AssetID,_forceDelete,true, _userChoice);
		}
		
		/// <summary>
		/// Supprime les clips de l'asset sp&#233;cifi&#233;
		/// </summary>
		/// <param name="AssetID">Id de l'asset &#224; supprimer</param>
		/// <param name="_forceDelete">Forcer la suppression</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode deleteAsset(int AssetID, byte _forceDelete, SelectedAssetItemsChoice _userChoice, bool _checkGC, ref System.Collections.Generic.Dictionary<int, uint> _ticketsDico)
		{
			// The caller's dictionary is passed by reference, so the caller sees whatever the full
			// method puts in it. Silent mode is off.
			return deleteAsset(AssetID, _forceDelete, true, _userChoice, false, _checkGC, ref _ticketsDico);
		}
		
		
		/// <summary>
		/// Supprime les clips de l'asset sp&#233;cifi&#233;
		/// </summary>
		/// <param name="AssetID">Id de l'asset &#224; supprimer</param>
		/// <param name="_forceDelete">Forcer la suppression</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode deleteAsset(int AssetID, byte _forceDelete)
		{
			// This shortcut passes false as the third argument, unlike the overloads above that
			// pass true.
			return deleteAsset(AssetID,_forceDelete,false);
		}
		
		/// <summary>
		/// Supprime les clips de l'asset sp&#233;cifi&#233;
		/// </summary>
		/// <param name="AssetID">Id de l'asset &#224; supprimer</param>
		/// <param name="_forceDelete">Forcer la suppression</param>
		/// <param name="_Silent">ne rien afficher dans l'IHM</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode deleteAsset(int AssetID, byte _forceDelete, bool _Silent)
		{
			// A new dictionary is created for each call and no user choice is passed. Whatever
			// tickets the full method adds are not returned to the caller.
			System.Collections.Generic.Dictionary<int, uint> ticketsDico = new System.Collections.Generic.Dictionary<int, uint>();
			return deleteAsset(AssetID, _forceDelete, true, null, _Silent, false, ref ticketsDico);
		}
		
		/// <summary>
		/// Supprime les clips de l'idLSM sp&#233;cifi&#233;
		/// </summary>
		/// <param name="_numLsm">Num&#233;ro de lsm</param>
		/// <param name="_forceDelete">Forcer la suppression</param>
		/// <returns>Code retour</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode deleteAllClip(IpdDataObject.LsmSerialNum _numLsm, byte _forceDelete)
		{
			return deleteAllClip(_numLsm,_forceDelete,true);
		}
    }
}
