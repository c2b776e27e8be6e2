/*
 * Handles a peer's answers to clip operations sent to SynchroDB. Each handler reads a ticket from
 * the event's parameter array and finds the pending COperationClipLsm whose send ticket matches.
 * It does this under the lock on s_AssetItemsQueryByGroup, then s_LockOperationLists, taken in
 * that order in all four handlers. A NACK marks the matching queued asset item as finished with
 * error, raises the NACK events, may drop the item's group, and normally records the error and
 * removes the operation. An acknowledgement stores the peer's operation number and, on a success
 * result, hands the operation to TreatOperationSucceed. The two decode-error handlers log the
 * failure, record an XT error and remove the operation.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;
using RenlaNix;
using ErrorManager;
using CLog = Log.CLog;
using CIpRemoteDb;
using UserManager;

namespace IPClipManager
{
	public partial class CIPClipManager : MonitoringManager.IMonitorable
	{
        /// <summary>
        /// Expects objParameters[0] to be a CMsgInfo carrying the ticket, and objParameters[1] to
        /// be an object array whose first element is the ushort return code. A cast failure is
        /// caught and logged, and nothing else is changed.
        /// </summary>
        private void Treatment_NACKRespond ( CAVSPEvent _AVSPEvent )
		{
			unsafe
			{
				ushort lsmSyncroDBError = 0;
				// Stays UInt32.MaxValue until the ticket is read; the fallback asset item lookup
				// below is skipped when the ticket has this value.
				uint wTicket = UInt32.MaxValue;
                int posInMemo = -1;
				// Int32.MinValue means no asset item was found; in that case the NACK events carry
				// it unchanged.
				int assetItemID = Int32.MinValue;
				CIPClipManager pIPClipManager = null;

				RenlaNix.CEventData EventData = _AVSPEvent.EventData;

                CIpRemoteDb.CIpRemoteDb pIpRemoteDb = null;
                System.Data.SqlClient.SqlDataReader pSQLDataReader = null;

                bool displayError = false;
                
                try
				{
					wTicket = ((CAVSP.CMsgInfo)((object[])EventData.objParameters) [0]).Ticket;
					lsmSyncroDBError = (ushort)((object[])((object[])EventData.objParameters) [1]) [0];

                    CLog.Log.AddLog(m_LogType, "Receive - NACK CLIP - with Ticket " + wTicket + " and RC 0x" + lsmSyncroDBError.ToString("X"));

					// Both locks are taken in the same order as in the other handlers, so the
					// group list and the operation list are read and changed together.
					lock ( s_AssetItemsQueryByGroup )
					{
						lock ( s_LockOperationLists )
						{
                            // Index into m_OperationClipLsmList of the operation whose send ticket
                            // matches. A negative value means an unknown ticket, and only the log
                            // line above is written.
                            posInMemo = GetOperationClipLsmListElemOnSendTicketNum ( wTicket );
                            if ( posInMemo >= 0 )
							{
                                // For copy or move operations, a DB connection is opened; Status 1
                                // is taken as connected. The target history job is then set to
                                // error and clients are notified. The connection is destroyed in
                                // the finally block, whether or not it connected.
                                if ( ((COperationClipLsm)m_OperationClipLsmList [posInMemo]).IsCopyMoveOperation )
                                {
                                    pIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("Treatment_NACKRespond", m_LogType);
                                    if( pIpRemoteDb.Status == 1 )
                                    {
                                        SetTargetHistoryJobToError( ((COperationClipLsm)m_OperationClipLsmList [posInMemo]) );
                                        m_Connection.pAVSP.IpClientAssetItemNotify.BroadcastCopyMoveUpdated();
                                    }
								    else
								    {
									    CLog.Log.AddError(m_LogType, "Connection to DB failled while treating CopyMoveFailed");
								    }
                                }  
                                CLog.Log.AddLog(m_LogType, "CIPClipManager::Event_NACKRespond - Op Clip Refused by SynchroDB Op Type : " + ((COperationClipLsm)m_OperationClipLsmList [posInMemo]).TypeOp + " IDLsm : " + ((COperationClipLsm)m_OperationClipLsmList [posInMemo]).IDLsmOp + " NumOpClipIP : "
                                    + ((COperationClipLsm)m_OperationClipLsmList [posInMemo]).NumOpDB + " SynchroDB RC : 0x" + System.String.Format("{0:X4} ", lsmSyncroDBError));

								// Removes the first occurrence of the ticket from each
								// fill-and-key ticket group. The break leaves only the inner loop,
								// so every group is still checked.
								for ( int i = 0; i < s_TicketsForFillAndKeyClip.Count; i++ )
								{
									for ( int j = 0; j < s_TicketsForFillAndKeyClip [i] .Count; j++ )
									{
										if ( s_TicketsForFillAndKeyClip [i] [j] == wTicket )
										{
											s_TicketsForFillAndKeyClip [i] .Remove ( wTicket );
											break;
										}
									}
								}
								// Finds the first queued asset item, in the first group holding
								// one, whose ticket matches the operation's send ticket. That item
								// is marked finished and finished-with-error, and its group index
								// and ID are kept for the events and the cleanup below.
								int posInAssetItemByGroup = -1;
								for ( int i = 0; i < s_AssetItemsQueryByGroup.Count; i++ )
								{
									for ( int j = 0; j < s_AssetItemsQueryByGroup [i] .Count; j++ )
									{
										if ( s_AssetItemsQueryByGroup [i] [j] .Ticket.Value == ((COperationClipLsm)m_OperationClipLsmList [posInMemo]).ticketSendOpSynchroDB )
										{
											posInAssetItemByGroup = i;
											( (TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool>) s_AssetItemsQueryByGroup [i] [j] .OpFinished ) .Value = true;
											( (TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool>) s_AssetItemsQueryByGroup [i] [j] .OpFinishedWithError ) .Value = true;
											if ( s_AssetItemsQueryByGroup [i] [j] != null )
											{
												assetItemID = s_AssetItemsQueryByGroup [i] [j] .ID.Value;
											}
											break;
										}
									}
									if ( posInAssetItemByGroup != -1 )
										break;
								}

								// Fallback when no queued item matched: the asset item ID is
								// derived from the source LSM serial number, LSM ID and camera of
								// operations with the same send ticket. The loop does not break,
								// so the last such operation with a source wins.
								if ( ( assetItemID == Int32.MinValue ) && ( wTicket != UInt32.MaxValue ) )
								{
									for ( int i = 0; i < m_OperationClipLsmList.Count; i++ )
									{
										if ( wTicket == ((COperationClipLsm)m_OperationClipLsmList [i]).ticketSendOpSynchroDB )
										{
                                            if (((COperationClipLsm)m_OperationClipLsmList [i]).SourceIDLsm != null)
                                            {
                                                int lsmID = (((COperationClipLsm)m_OperationClipLsmList [i]).SourceIDLsm).LsmID.Value;
                                                int lsmSerialNum = ((COperationClipLsm)m_OperationClipLsmList [i]).SourceIDLsm.LsmSerialNum.Value;
                                                string camera = (((COperationClipLsm)m_OperationClipLsmList [i]).SourceIDLsm).Camera.Value.ToString ();
                                                assetItemID = AssetItem.GetAssetItemID ( lsmSerialNum, lsmID, camera );
                                            }
										}
									}
								}

								{
									// Subscribers get the return code, the operation's
									// NumRequestOperation and the asset item ID, which may still
									// be Int32.MinValue.
									if ( m_EventNACKReceived != null )
										m_EventNACKReceived.Invoke ( this, new RenlaNix.CEventData ( 0, new object [ ] { lsmSyncroDBError,
                                                                                                        ((COperationClipLsm)m_OperationClipLsmList [posInMemo]).NumRequestOperation,
																										assetItemID } ) );
								}
								// The manager instance registered for this ticket gets one
								// multicam NACK per item of the matched group. If no group
								// matched, it gets a single NACK with assetItemID; the sender is
								// always this instance.
								pIPClipManager = GetOperationClipLsmListElemOnSendTicketNumAPI ( wTicket );
								if ( pIPClipManager != null )
								{
									if ( pIPClipManager.m_EventNackMulticamAPI != null )
									{
										if ( posInAssetItemByGroup >= 0 )
										{
											if ( posInAssetItemByGroup < s_AssetItemsQueryByGroup.Count )
											{
												for ( int j = 0; j < s_AssetItemsQueryByGroup [posInAssetItemByGroup] .Count; j++ )
												{
													if ( pIPClipManager.m_EventNackMulticamAPI != null )
														pIPClipManager.m_EventNackMulticamAPI.Invoke ( this, new RenlaNix.CEventData ( 0, new object [ ] { lsmSyncroDBError,
																										s_AssetItemsQueryByGroup [posInAssetItemByGroup] [j] .ID.Value } ) );
												}
											}
										}
										else
										{
											if ( pIPClipManager.m_EventNackMulticamAPI != null )
												pIPClipManager.m_EventNackMulticamAPI.Invoke ( this, new RenlaNix.CEventData ( 0, new object [ ] { lsmSyncroDBError,
																								assetItemID } ) );
										}
									}
								}

								// displayError turns true when any ROOT item of the matched group
								// is not yet finished.
								if ( posInAssetItemByGroup >= 0 && posInAssetItemByGroup < s_AssetItemsQueryByGroup.Count )
								{
									for ( int i = 0; i < s_AssetItemsQueryByGroup [posInAssetItemByGroup] .Count; i++ )
									{
										if ( s_AssetItemsQueryByGroup [posInAssetItemByGroup] [i] .Type.Value == CIPRemoteConstants.AssetItemType.ROOT && 
                                            ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool>)s_AssetItemsQueryByGroup [posInAssetItemByGroup] [i] .OpFinished).Value == false )
										{
                                            displayError = true;
                                            break;
										}		
									}
								}

                                // The group is dropped once all its ROOT items are finished. Even
                                // with unfinished ROOT items it is dropped when the fill-and-key
                                // module's LSM ID mode is EDITOR; otherwise it stays queued.
                                if ( posInAssetItemByGroup > -1 )
                                {
                                    if ( displayError == false )
                                    {
                                        s_AssetItemsQueryByGroup.RemoveAt( posInAssetItemByGroup );
                                    }
                                    else if ( UserManager.CUserManager.UserManager.GetLsmIDModeFromModule( CIPRemoteConstants.VirtualLsmIDModule.IPLINK_FILL_KEY_ID ) == UserManager.CUserManager.LsmIDMode.EDITOR )
                                    {
                                        s_AssetItemsQueryByGroup.RemoveAt( posInAssetItemByGroup );
                                    }
                                }

								// For any return code other than 2613, a synchro error message is
								// added and the operation is removed. With 2613 the operation
								// stays in the list and no error message is added.
								if( lsmSyncroDBError != 2613 )
                                { 
								    AddSynchroErrorMsg ( (COperationClipLsm)m_OperationClipLsmList [posInMemo], lsmSyncroDBError );
								    m_OperationClipLsmList.RemoveAt ( posInMemo );
                                }
							}
						}
					}
				}
				catch ( System.Exception e )
				{
					CLog.Log.AddException(m_LogType, e );
				}
				finally
				{
					// The cleanup has its own try, so a failure while closing or destroying is
					// logged instead of escaping the handler.
					try
					{
                        if( pSQLDataReader != null )
                        {
                            pSQLDataReader.Close();
                            pSQLDataReader = null;
                        }
                        if( pIpRemoteDb != null )
                        {
                            pIpRemoteDb.Destroy();
                            pIpRemoteDb = null;
                        }
                    }
					catch ( System.Exception e )
					{
						CLog.Log.AddException(m_LogType, e );
					}
				}
			}			
		}

		/// <summary>
		/// Only the ticket can be read here, because the return code was not decoded. The operation
		/// gets a Failure XT error with the decoding-problem message and is removed. Group state,
		/// fill-and-key tickets and the NACK events are left untouched.
		/// </summary>
		private void Treatment_NACKRespondError ( CAVSPEvent _AVSPEvent )
		{
			unsafe
			{
				uint wTicket = UInt32.MaxValue;
                int posInMemo = -1;

				RenlaNix.CEventData EventData = _AVSPEvent.EventData;

				// Any exception, including a bad parameter cast, is logged, and the operation list
				// stays as it was.
				try
				{
					wTicket = ((CAVSP.CMsgInfo)((object[])EventData.objParameters) [0]).Ticket;

                    CLog.Log.AddLog(m_LogType, "Receive - NACK CLIP ERROR - with Ticket " + wTicket);

					lock ( s_AssetItemsQueryByGroup )
					{
						lock ( s_LockOperationLists )
						{
                            posInMemo = GetOperationClipLsmListElemOnSendTicketNum ( wTicket );
                            if ( posInMemo >= 0 )
							{
								CLog.Log.AddError ( m_LogType, "CIPClipManager - Event_NACKRespondError - Op Clip Refused by SynchroDB Op Type : " + ((COperationClipLsm)m_OperationClipLsmList [posInMemo]).TypeOp + " IDLsm : " + ((COperationClipLsm)m_OperationClipLsmList [posInMemo]).IDLsmOp + " NumOpClipIP : "
                                    + ((COperationClipLsm)m_OperationClipLsmList [posInMemo]).NumOpDB + " Unknown SynchroDB RC due to decoding error" );

								AddXTErrorMsg ( CIPClipManager.ErrorCircumstance.Failure, ((COperationClipLsm)m_OperationClipLsmList [posInMemo]), ErrorManager.CErrorManager.ErrorManager.GetMessage ( "IPCLIPMANAGER_ERROR_IPDPDECODINGPROBLEM" ) );

								m_OperationClipLsmList.RemoveAt ( posInMemo );
							}
						}
					}
				}
				catch ( System.Exception e )
				{
					CLog.Log.AddException(m_LogType, e );
				}
			}			
		}

		/// <summary>
		/// Acts only when intCommande is 1. objParameters[1] then holds, in order, the DB operation
		/// number, the result byte, the LSM serial number and the virtual LSM ID. The recipient
		/// machine ID comes from the CMsgInfo in objParameters[0].
		/// </summary>
		private void Treatment_IpClientClipRespond ( CAVSPEvent _AVSPEvent )
		{
			unsafe
			{
                IpdDataObject.IpNumOpDB pIpNumOpDB = null;
                byte Result = 0;
                IpdDataObject.LsmSerialNum pLsmSerial = null;
                int VirtualLsmID = -1;
                uint RecipientMachineID = 0;
				uint wTicket = UInt32.MaxValue;
				RenlaNix.CEventData EventData = _AVSPEvent.EventData;
                int posInMemo = -1;
                
                try
				{
                    RecipientMachineID = ((CAVSP.CMsgInfo)((object[])EventData.objParameters) [0]).MachineID;
					wTicket = ((CAVSP.CMsgInfo)((object[])EventData.objParameters) [0]).Ticket;

					// Convert.ToInt32((byte)1) is just 1; any other command value ends the handler
					// after the two header fields are read.
					if ( EventData.intCommande == System.Convert.ToInt32 ( (byte)1 ) )
					{
						pIpNumOpDB = (IpdDataObject.IpNumOpDB) ( (object[] ) ( (object[] ) EventData.objParameters ) [1] ) [0];
						Result = (byte) ( (object[] ) ( (object[] ) EventData.objParameters ) [1] ) [1];	
						pLsmSerial = (IpdDataObject.LsmSerialNum ) ( (object[] ) ( (object[] ) EventData.objParameters ) [1] ) [2];
						VirtualLsmID = (int) ( (object[] ) ( (object[] ) EventData.objParameters ) [1] ) [3];
                        
                        CLog.Log.AddLog(m_LogType, "Receive - ACK CLIP - with Ticket " + wTicket + " and OP " + pIpNumOpDB ) ;

						lock ( s_AssetItemsQueryByGroup )
						{
                            lock( s_LockOperationLists )
                            {
							    posInMemo = GetOperationClipLsmListElemOnSendTicketNum ( wTicket );
							    // NumOpDB is overwritten with the peer's number before the result
							    // is checked, so both an acknowledgement and a success leave the
							    // operation carrying it.
							    if ( posInMemo >= 0 )
							    {
								    ((COperationClipLsm)m_OperationClipLsmList [posInMemo]).NumOpDB = pIpNumOpDB;
								    // Result 1 means success. Any other value is logged as a plain
								    // reception acknowledgement, and the operation stays pending
								    // for a later answer.
								    if ( Result == System.Convert.ToByte ( 1 ) )
								    {
									    //OK the frame is well decoded
                                        CLog.Log.AddLog(m_LogType, "CIPClipManager::Event_IpClientClipRespond - Received AckClip from SynchroDB As Success For Op Type : " + ((COperationClipLsm)m_OperationClipLsmList [posInMemo]).TypeOp + " IDLsm : " + ((COperationClipLsm)m_OperationClipLsmList [posInMemo]).IDLsmOp + " NumOpClipIP : "
                                            + ((COperationClipLsm)m_OperationClipLsmList [posInMemo]).NumOpDB + " IPClipID : " + VirtualLsmID) ;

                                        // posInMemo is passed while both locks are held, so the
                                        // index still points at the same operation inside
                                        // TreatOperationSucceed.
                                        TreatOperationSucceed ( RecipientMachineID, posInMemo, pIpNumOpDB, pLsmSerial, VirtualLsmID );
								    }
								    else
								    {
                                    CLog.Log.AddLog(m_LogType, "CIPClipManager::Event_IpClientClipRespond - Received AckClip from SynchroDB As Reception Acknowledge For Op Type : " + ((COperationClipLsm)m_OperationClipLsmList [posInMemo]).TypeOp + " IDLsm : " + ((COperationClipLsm)m_OperationClipLsmList [posInMemo]).IDLsmOp + " NumOpClipIP : "
                                        + ((COperationClipLsm)m_OperationClipLsmList [posInMemo]).NumOpDB );
								    }
                                }else
                                {
                                    // An acknowledgement for a ticket with no pending operation is
                                    // only logged; nothing is stored.
                                    CLog.Log.AddLog(m_LogType, "CIPClipManager::Event_IpClientClipRespond - Received AckClip from SynchroDB For Unknown Op on IPClipID : " + VirtualLsmID );
                                }
                            }
						}
					}
				}
				catch ( System.Exception e )
				{
					CLog.Log.AddException(m_LogType, e );
				}
			}			
		}

		/// <summary>
		/// Like the NACK decode-error handler, but gated on intCommande being 1: the matched
		/// operation gets a Failure XT error with the decoding-problem message and is removed. Any
		/// other command only produces the log line.
		/// </summary>
		private void Treatment_IpClientClipRespondError ( CAVSPEvent _AVSPEvent )
		{
			unsafe
			{
				uint wTicket = UInt32.MaxValue;

				RenlaNix.CEventData EventData = _AVSPEvent.EventData;
                int posInMemo = -1;
                
                try
				{
					wTicket = ((CAVSP.CMsgInfo)((object[])EventData.objParameters) [0]).Ticket;

					CLog.Log.AddLog(m_LogType, "Receive - ACK CLIP ERROR - with Ticket " + wTicket);

					if ( EventData.intCommande == System.Convert.ToInt32 ( (byte)1 ) )
					{
						lock ( s_AssetItemsQueryByGroup )
						{
                            lock ( s_LockOperationLists )
                            {
							    // A negative index means the ticket has no pending operation, so
							    // the error is neither recorded nor removed.
							    posInMemo = GetOperationClipLsmListElemOnSendTicketNum ( wTicket );
							    if ( posInMemo >= 0 )
							    {
								    CLog.Log.AddError ( m_LogType, "CIPClipManager - Event_IpClientClipRespondError - Error decoding AckClip from SynchroDB Op Type : " + ((COperationClipLsm)m_OperationClipLsmList [posInMemo]).TypeOp + " IDLsm : " + ((COperationClipLsm)m_OperationClipLsmList [posInMemo]).IDLsmOp + " NumOpClipIP : "
                                    + ((COperationClipLsm)m_OperationClipLsmList [posInMemo]).NumOpDB );
								    AddXTErrorMsg ( CIPClipManager.ErrorCircumstance.Failure, ((COperationClipLsm)m_OperationClipLsmList [posInMemo]), ErrorManager.CErrorManager.ErrorManager.GetMessage ( "IPCLIPMANAGER_ERROR_IPDPDECODINGPROBLEM" ) );
								    m_OperationClipLsmList.RemoveAt ( posInMemo ); //Remove the op
							    }
						    }
                        }
					}
				}
				catch ( System.Exception e )
				{
					CLog.Log.AddException(m_LogType, e );
				}
			}			
		}
	}
}
