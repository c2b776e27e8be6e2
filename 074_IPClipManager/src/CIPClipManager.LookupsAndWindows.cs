using System;
using System.Collections;
using System.Collections.Generic;
#if ENABLE_FRS
#endif
using System.Text;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;
using IpdConnection;
using IpdDataObject;
using RenlaNix;
using XFileManager;
using ZaltaRel;
using CIpRemoteDb;
using UserManager;

namespace IPClipManager
{
	public partial class CIPClipManager : MonitoringManager.IMonitorable
	{
		#region[member]
		
		private int GetLimitOutFromClip(int _SerialNum, short _LsmID, string _Camera)
		{
			try
			{
				Object pResult = null;
				
				if(m_Connection.pIpRemoteDb.Scalar(ref pResult,
					                                   "SELECT TOP 1 LimitOut FROM AssetItem JOIN Asset ON AssetItem.AssetID = Asset.ID WHERE AssetItem.LsmSerialNum = @1 AND AssetItem.LsmID = @2 AND AssetItem.Camera = @3",
					                                   _SerialNum,
					                                   _LsmID,
					                                   _Camera) == TorvoLinReturnCode.General.Default.OK)
				{
					if(pResult != null && pResult != DBNull.Value)
					{
						return Convert.ToInt32(pResult);
					}
				}
				return -1;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
				
				return -1;
			}
		}
		
		private string GetTrainName(IDLSMEx _clipID)
		{
			try
			{
				string sName = "<" + JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_TRAINNAME") + ">";
				string sOk = sName;
				SqlDataReader DataReader = null;
				
				try
				{
					if(_clipID != null && _clipID.LsmID.Value == 0 && _clipID.LsmSerialNum.Value > 0)
					{
						#region AssetItem
						if(m_Connection.pIpRemoteDb.Status == (Int32)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
						{
							string sQuery = "SELECT Name FROM AssetItem WHERE LsmSerialNum=@1 AND Camera=@2 and LsmID=0";
							
							if(m_Connection.pIpRemoteDb.Select(ref DataReader, sQuery, _clipID.LsmSerialNum.Value, _clipID.Camera.Value) == TorvoLinReturnCode.General.Default.OK)
							{
								if(DataReader.Read() == true)
								{
									string sResult = DataReader.GetString(0);
									
									sResult = sResult.Trim();
									
									if(sResult.Length > 0)
									{
										sOk = sResult;
									}
								}
								
								DataReader.Close();
								DataReader = null;
							}
							else
							{
								Log.CLog.Log.AddLog(m_LogType, "Remote_USB GetTrainName: (IpRemoteDb.FreeSelect() != TorvoLinReturnCode.General.Default.OK) - "+sQuery);
							}
						}
						else
						{
							Log.CLog.Log.AddLog(m_LogType, "Remote_USB GetTrainName: (IpRemoteDb.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) - ");
						}
						#endregion
						
						if(sOk == sName && m_Connection.pIpRemoteDb.Status == (Int32)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
						{
							string sQuery;
							
							sQuery  = "SELECT SourceItem.Name FROM AssetItem, MediaItem, SourceItem ";
							sQuery += "WHERE AssetItem.MediaItemID = MediaItem.ID AND MediaItem.SourceItemID = SourceItem.ID AND ";
							sQuery += "SourceItem.Active=1 AND ";
							sQuery += "SourceItem.LsmSerialNum=@1";
							sQuery += " AND AssetItem.Camera=@2";
							
							if(m_Connection.pIpRemoteDb.Select(ref DataReader, sQuery, _clipID.LsmSerialNum.Value, _clipID.Camera.Value) == TorvoLinReturnCode.General.Default.OK)
							{
								if(DataReader.Read() == true)
								{
									string sResult = DataReader.GetString(0);
									
									sResult = sResult.Trim();
									
									if(sResult.Length > 0)
									{
										sOk = sResult;
									}
								}
								else
								{
									sOk = "";
								}
								DataReader.Close();
								DataReader = null;
							}
							else
							{
								Log.CLog.Log.AddLog(m_LogType, "Remote_USB GetTrainName2: (IpRemoteDb.FreeSelect() != TorvoLinReturnCode.General.Default.OK) - "+sQuery);
							}
						}
						else
						{
							Log.CLog.Log.AddLog(m_LogType, "Remote_USB GetTrainName2: (IpRemoteDb.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) - ");
						}
					}
					else
					{
						Log.CLog.Log.AddLog(m_LogType, "Remote_USB GetTrainName: (_clipID!=null && _clipID.LsmID==0 && _clipID.LsmSerialNum>0) = FALSE - ");
					}
				}
				catch(Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
				finally
				{
					try
					{
						if(DataReader != null)
						{
							Log.CLog.Log.AddError(m_LogType, "Remote_USB - GetTrainName -  - _DataReader still opened!!");
							DataReader.Close();
							DataReader = null;
						}
					}
					catch
					{
					}
				}
				
				// nominal
				return sOk;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			
			return "";
		}
		
		public IDLSMEx[] GetRecorderSynchronized(IDLSMEx _IDLsmSource)
		{
			Boolean bOnlyOId = false;
			SqlDataReader DataReader = null;
			try
			{
				if(m_Connection.pIpRemoteDb.Status == Convert.ToInt32(CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED))
				{
					byte bMSListID = CUtilities.GetCameraID(_IDLsmSource.Camera.Value);
					int iLsmSerialNum = _IDLsmSource.LsmSerialNum.Value;
					
					if(m_Connection.pIpRemoteDb.Select(ref DataReader, "SELECT SourceItem.Num, Storage.SerialNumber FROM SourceItem, Source, Storage Where "+
						                                   "SourceID=Source.ID AND SourceItem.LsmSerialNum = Storage.SerialNumber  "+
						                                   "AND MSListID = (SELECT MSListID FROM SourceItem, Source WHERE SourceID=Source.ID AND Num = @1 AND LsmSerialNum = @2) AND MSListID IS NOT NULL  "+
						                                   "AND Storage.AccessOnlyViaSDTI != 1 AND Storage.State != @3 AND " +
						                                   UserManager.CUserManager.UserManager.SourceItemClause,
						                                   bMSListID, iLsmSerialNum, Convert.ToByte(RenlaNix.CIPRemoteConstants.StorageState.STATE_STOP)) == TorvoLinReturnCode.General.Default.OK)
					{
						if(DataReader.HasRows == true)
						{
							ArrayList aList = new ArrayList();
							
							aList.Add(_IDLsmSource);
							
							while(DataReader.Read() == true)
							{
								byte bCameraID = DataReader.GetByte(0);
								char cCameraName = RenlaNix.CUtilities.GetCameraName(bCameraID);
								int iLsmSerialN = DataReader.GetInt32(1);
								
								if(_IDLsmSource.LsmSerialNum.Value != iLsmSerialN || _IDLsmSource.Camera.Value != cCameraName)
								{
									IDLSMEx pNewIDLsm = new IDLSMEx();
									pNewIDLsm.Camera.Value = cCameraName;
									pNewIDLsm.LsmSerialNum.Value = iLsmSerialN;
									pNewIDLsm.LsmID.Value = 0;
									
									aList.Add(pNewIDLsm);
								}
							}
							return (IDLSMEx[])aList.ToArray(_IDLsmSource.GetType());
						}
						else
						{
							bOnlyOId = true;
						}
					}
					else
					{
						bOnlyOId = true;
					}
				}
				
				if(DataReader != null)
				{
					DataReader.Close();
					DataReader = null;
				}
				
				if(bOnlyOId == true)
				{
					IDLSMEx[] pRecoO = {_IDLsmSource};
					
					return pRecoO;
				}
				
				return null;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
				
				// Juste au cas ou!
				IDLSMEx[] pRecoO = {_IDLsmSource};
				return pRecoO;
			}
			finally
			{
				try
				{
					if(DataReader != null)
					{
						DataReader.Close();
						DataReader = null;
					}
				}
				catch
				{
				}
			}
		}
		#endregion
		
		#region[ public ]
		
		public static void CloseOpenedWindow()
		{
			try
			{
				if(m_pfrm != null && m_pfrm.Visible == true)
				{
					if(m_pfrm is IFrmClipManager)
					{
						(m_pfrm as IFrmClipManager).Deinit();
					}
					else
					{
						m_pfrm.Visible = false;
					}
					
					m_pfrm = null;
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		public List<MoveCopyClipData> GetCopyMoveClipLists()
		{
			try
			{
				List<MoveCopyClipData> MoveCopyClipDataList = new List<MoveCopyClipData>();
				int i = 0;
				MoveCopyClipData CopyMoveClipData = null;
				
				//
				// Collect LSM clips 
				//
				for(i = 0; i < OperationClipLsmList.Count; i++)
				{
					COperationClipLsm l_Op = (COperationClipLsm)OperationClipLsmList[i];
					RenlaNix.CIPRemoteConstants.CopyMoveClipType eCopyMoveClipData = 0;
					switch(l_Op.TypeOp)
					{
							//
							// To Create
							//
						case RenlaNix.CIPRemoteConstants.OPERATION_CREATE :
							if(l_Op.MakeForCopy)
							{
								eCopyMoveClipData = RenlaNix.CIPRemoteConstants.CopyMoveClipType.STANDARD_COPY;
							}
							break;
							//
							// To Move
							//
						case RenlaNix.CIPRemoteConstants.OPERATION_MOVE :
							eCopyMoveClipData = RenlaNix.CIPRemoteConstants.CopyMoveClipType.STANDARD_MOVE;
							break;
					}
					
					if(eCopyMoveClipData != 0)
					{
						CopyMoveClipData = new MoveCopyClipData();
						
						CopyMoveClipData.OperationType = eCopyMoveClipData;
						
						CopyMoveClipData.ClipSource.LsmID.Value = l_Op.IDLsmOp.LsmID.Value;
						CopyMoveClipData.ClipSource.Camera.Value = l_Op.IDLsmOp.Camera.Value;
						int _LsmSerialNumber = l_Op.IDLsmOp.LsmSerialNum.Value;
						byte _LsmNumUser = 0;
						string sCopyClipTitle = "";
						Service_GetLsmNumUser(_LsmSerialNumber, out _LsmNumUser);
						
						CopyMoveClipData.NumUserSourceClip = _LsmNumUser;
						Service_GetClipName(_LsmSerialNumber, CopyMoveClipData.ClipSource, out sCopyClipTitle);
						CopyMoveClipData.ClipName = sCopyClipTitle.Trim();
						
						CopyMoveClipData.ClipTarget.LsmID.Value = Convert.ToInt16(l_Op.clipToCreate.LsmID.Value);
						CopyMoveClipData.ClipTarget.Camera.Value = Convert.ToChar(l_Op.clipToCreate.Camera.Value);
						_LsmSerialNumber = Convert.ToInt32(l_Op.clipToCreate.LsmSerialNum.Value);
						_LsmNumUser = 0;
						Service_GetLsmNumUser(_LsmSerialNumber, out _LsmNumUser);
						CopyMoveClipData.NumUserTargetClip = _LsmNumUser;
						
						MoveCopyClipDataList.Add(CopyMoveClipData);
						
					}
				}
				
				// resultat
				return MoveCopyClipDataList;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			
			return null;
		}
		
		public void showDebugForm()
		{
			try
			{
				frmIPClipManagerStatus frm = new frmIPClipManagerStatus(this);
				frm.Show();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		public void DoShow(IFrmClipManager _Control)
		{
			try
			{
				_Control.Init();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		public void DoShowDialog(Form _Form)
		{
			try
			{
				_Form.Visible = true;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		public void DoShowDialogWithParent(Form _Form, Form _FormParent)
		{
			try
			{
				_Form.Visible = true;
			}
			catch
			{
			}
		}
		
		private string GetCommandString(RenlaNix.CEventData pData)
		{
			try
			{
				if(pData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.PlayMonitorCommand.CMD_ASSET_ITEM_CREATED_V1))
				{
					return "CMD_ASSETITEM_CREATED_V1";
				}
				else if(pData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.PlayMonitorCommand.CMD_ASSET_ITEM_UPDATED_V1))
				{
					return "CMD_ASSETITEM_UPDATED_V1";
				}
				else if(pData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.PlayMonitorCommand.CMD_ASSET_ITEM_MOVED_V1))
				{
					return "CMD_ASSETITEM_MOVED_V1";
				}
				else if(pData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.PlayMonitorCommand.CMD_ASSET_ITEM_DELETED_V1))
				{
					return "CMD_ASSETITEM_DELETED_V1";
				}
				else if(pData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.PlayMonitorCommand.CMD_ASSET_ITEM_DELETED_ALL_V1))
				{
					return "CMD_ASSETITEM_DELETED_ALL_V1";
				}
				else if(pData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.PlayMonitorCommand.CMD_ASSET_ITEM_UPDATED_ALL_V1))
				{
					return "CMD_ASSETITEM_UPDATED_ALL_V1";
				}
				else if(pData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.PlayMonitorCommand.CMD_ASSET_ITEM_CREATION_FAILURE_V1))
				{
					return "CMD_ASSETITEM_CREATION_FAILURE_V1";
				}
				else if(pData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.PlayMonitorCommand.CMD_ASSET_ITEM_UPDATED_FAILURE_V1))
				{
					return "CMD_ASSETITEM_UPDATED_FAILURE_V1";
				}
				else if(pData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.PlayMonitorCommand.CMD_ASSET_ITEM_MOVED_FAILURE_V1))
				{
					return "CMD_ASSETITEM_MOVED_FAILURE_V1";
				}
				else if(pData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.PlayMonitorCommand.CMD_ASSET_ITEM_DELETION_FAILURE_V1))
				{
					return "CMD_ASSETITEM_DELETION_FAILURE_V1";
				}
				else if(pData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.PlayMonitorCommand.CMD_ASSET_ITEM_DELETED_ALL_FAILURE_V1))
				{
					return "CMD_ASSETITEM_DELETED_ALL_FAILURE_V1";
				}
				else if(pData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.PlayMonitorCommand.CMD_ASSET_ITEM_UPDATED_ALL_FAILURE_V1))
				{
					return "CMD_ASSETITEM_UPDATED_ALL_FAILURE_V1";
				}
				else if(pData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.PlayMonitorCommand.CMD_ASSET_UPDATED_V1))
				{
					return "CMD_ASSET_UPDATED_V1";
				}
				else
				{
					return "COMMAND_" + pData.intCommande;
				}
			}
			catch
			{
				return "";
			}
		}
		
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Service_GetLsmNumUser(int _LsmSerialNumber, out byte _LsmNumUser)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retVal = TorvoLinReturnCode.General.Default.OK;
			_LsmNumUser = 0;
			try
			{
				_LsmNumUser = IpdDataObject.Storage.GetNumUserFromSerialNum(_LsmSerialNumber);
				
				retVal = TorvoLinReturnCode.General.Default.OK;
				return retVal;
			}
			catch(Exception exc)
			{
				Log.CLog.Log.AddException(m_LogType, exc);
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Service_GetClipName(int _LsmSerialNumber, IDLSMEx _Clip, out string _ClipName)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retVal = TorvoLinReturnCode.General.Default.OK;
			
			Object pScalar = null;
			
			_ClipName = "";
			
			CIpRemoteDb.CIpRemoteDb pIpRemoteDb = null;
			SqlDataReader DataReader = null;
			try
			{
				pIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("Service_GetClipName", m_LogType);
				lock(pIpRemoteDb)
				{
					retVal = pIpRemoteDb.Scalar(ref pScalar,
					                            "SELECT Name FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3",
					                            _LsmSerialNumber, _Clip.LsmID.Value, _Clip.Camera.Value);
					if(retVal == TorvoLinReturnCode.General.Default.OK)
					{
						if(pScalar != null && pScalar != System.DBNull.Value)
						{
							_ClipName = Convert.ToString(pScalar);
						}
						else
						{
							retVal = TorvoLinReturnCode.General.Default.NOT_OK;
						}
					}
				}
				return retVal;
			}
			catch(Exception exc)
			{
				Log.CLog.Log.AddException(m_LogType, exc);
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
			finally
			{
				try
				{
					if(DataReader != null)
					{
						DataReader.Close();
						DataReader = null;
					}
					if(pIpRemoteDb != null)
					{
						pIpRemoteDb.Destroy();
						pIpRemoteDb = null;
					}
				}
				catch(Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}
		
		#region ASYNC EVENT MANAGEMENT
		private void s_AVSPEventQueue_EventEnqueue(object sender, EventArgs e)
		{
			try
			{
				if(s_ManualResetDequeueAVSPEvent != null)
				{
					s_ManualResetDequeueAVSPEvent.Set();
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion
		
		public void LoadAssetItemsFromOneAssetItem(int _AssetItemID, Boolean _GetSynchronizedAssetItems, out int firstAssetPosition, out Boolean _IsSynchro)
		{
			int iAssetID = -1;
			
			_IsSynchro = false;
			firstAssetPosition = -1;
			
			try
			{
				iAssetID = GetAssetIDFromAssetItemID(_AssetItemID);
				
				LoadAssetItemsFromOneAsset(iAssetID, _GetSynchronizedAssetItems, out firstAssetPosition, out _IsSynchro);

			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		public void LoadAssetItemsFromOneAsset(int _AssetID, Boolean _GetSynchronizedAssetItems, out int firstAssetPosition, out Boolean _IsSynchro)
		{
			this.LoadAssetItemsFromOneAsset(_AssetID, _GetSynchronizedAssetItems, RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.DefaultAll, out firstAssetPosition, out _IsSynchro);
		}
		#endregion
	}
}
