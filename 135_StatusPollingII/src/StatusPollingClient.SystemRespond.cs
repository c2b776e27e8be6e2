/*
 * Processes system responses from the IP remote client: the event is a CEventData whose
 * objParameters array holds a CMsgInfo first and, for every handled command, a payload array whose
 * first item is the sending machine ID. The code branches on intCommande. On the master poller,
 * timecode messages update per-machine LTC state in s_XtInfoPolling and rotate s_ManagedMachine so
 * that its head is the LTC source. They also check every serial-linked machine's LTC, broadcast
 * the result every 20 messages and save an offset every 100. Other instances copy the LTC from
 * s_LTCMachineID and learn the bad-LTC state from command 14. The remaining commands store
 * capacity and license info, compare per-channel director state and raise change events, or record
 * keep-alives.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CAVSP;
using IpdDataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TimeCodeGlobalInfo = IpdDataObject.TimeCodeGlobalInfo;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using CIpRemoteCom;

using RenlaNix;
using static RenlaNix.CIPRemoteConstants;

using MonitoringManager;
using ErrorManager;
using CLog = Log.CLog;

namespace StatusPollingII
{
	public partial class StatusPollingClient : IMonitorable
	{
		/// <summary>
		/// Handles one response event; every branch reads and writes the shared static polling
		/// state, so the order of incoming messages decides the outcome.
		/// </summary>
		private void IpClientSystemRespond(EventArgs e)
		{
			// The cast sits outside the try, so an argument that is not a CEventData throws to the
			// caller instead of being logged.
			CEventData oEventData = (CEventData)e;
			try
			{
				CMsgInfo objInfo = ((CMsgInfo)((Object[])oEventData.objParameters)[0]);
				UInt32 machineID = objInfo.MachineID;
				ushort applicationID = objInfo.ApplicationID;
				bool bHasTimeStamp = objInfo.HasTimeStamp;
				DateTime? timeStamp = objInfo.TimeStamp;
				UInt64 ticket = objInfo.Ticket;

				// un resent le de l'info de TCIn (à toutes les secondes)
				// il faut récupérer en premier position la même valeur et voir après la validité du TC en input ?
				if (oEventData.intCommande == Convert.ToInt32((byte)3))
				{
					// Payload layout for command 3: item 0 is the sender's machine ID, item 1 its
					// TimeCode. An ID missing from s_XtInfoPolling throws KeyNotFoundException,
					// which the catch logs, and the message is dropped.
					UInt32 machineIDsender = (UInt32)((Object[])((Object[])oEventData.objParameters)[1])[0];
					TimeCode localLTC = (TimeCode)((Object[])((Object[])oEventData.objParameters)[1])[1];

					if (s_MasterStatusPoolingActiated == true)
					{
						// principe de détection d'Xt qu'il faut sauvegarder son LTC (Ca sert aussi à lui "lier" l'entrée)
						if (s_XtInfoPolling[machineIDsender].LTC == localLTC)
						{
							// The counter is capped at 11, so the later "> 10" tests mean that
							// more than ten messages in a row brought the same LTC, and the
							// counter can never overflow.
							if (s_XtInfoPolling[machineIDsender].CounterMasterTCInDoesNotChanged < 11)
								s_XtInfoPolling[machineIDsender].CounterMasterTCInDoesNotChanged++;
						}
						else
						{
							s_XtInfoPolling[machineIDsender].CounterMasterTCInDoesNotChanged = 0;
						}

						// The time of receipt drives the 15-second freshness checks below, and the
						// stored value is a clone of the incoming timecode.
						s_XtInfoPolling[machineIDsender].lastReceivedLTC = DateTime.Now;
						s_XtInfoPolling[machineIDsender].LTC = (TimeCode)localLTC.Clone();

						// si le controleur est activé
						if (s_ManagedMachine.Count > 0)
						{
							// premier passge dans l'ordonnanceur c'est "la premiere entrée" qui s'exprime
							if (s_XtInfoPolling.ContainsKey(s_ManagedMachine[0]))
							{
								// Switches the source when the head machine has not been the
								// sender for 5 seconds or its LTC has stopped moving. Example: the
								// head's last message came 6 s ago, so the switch happens even if
								// its counter is 0.
								if (s_LastRespondGetMasterTCIn < DateTime.Now.AddSeconds(-5) || s_XtInfoPolling[s_ManagedMachine[0]].CounterMasterTCInDoesNotChanged > 10)
								{
									// miser à jour : on efface les machine ID = 0
									for (int i = 0; i < s_ManagedMachine.Count; i++)
									{
										// The i-- makes the loop check again the element that
										// moved into slot i. Example: [0, 0, 7] becomes [7] and
										// not [0, 7].
										if (s_ManagedMachine[i] == 0)
										{
											s_ManagedMachine.RemoveAt(i);
											i--;
										}
									}
									// on bascule d'input
									UInt32 machineId = s_ManagedMachine[0];
									s_ManagedMachine.RemoveAt(0);
									s_ManagedMachine.Add(machineId);

									// on remet a jour le counter, lors du prochain resent on aura la valeur de cet Xt
									s_LastRespondGetMasterTCIn = DateTime.Now;
									s_XtInfoPolling[machineIDsender].CounterMasterTCInDoesNotChanged = 0;
								}
							}

							// s_LTCMachineID follows the list head on every message, even when no
							// switch took place.
							s_LTCMachineID = s_ManagedMachine[0];
							// Only messages from the current head update the shared LTC, the
							// computed value and the network check.
							if (machineIDsender == s_ManagedMachine[0])
							{
								s_LastRespondGetMasterTCIn = DateTime.Now;
								s_LTC = (TimeCode)localLTC.Clone();

								s_LTCCalculcated.SetValue(new TimeCodeGlobalInfo((TimeCode)localLTC.Clone(), TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.TC_PRIMAIRE_TC_1), true);

								// Becomes true as soon as one fresh serial-linked machine fails a
								// check. The checks then stop, and the grouping below finds the
								// odd machines.
								Boolean badLTCNetwork = false;

								// le temps sur un réseau de plusieurs machines ne peut pas excéder +/- 5 minutes et doit avoir le même framerate
								foreach (KeyValuePair<UInt32, XtInfoPollingClient> kvpDataXT in s_XtInfoPolling)
								{
									if (IsMachineWithSerialLink(kvpDataXT.Key))
									{
										// Machines silent for 15 seconds or more are left out, so
										// a machine that has gone away cannot mark the network as
										// bad.
										if ((DateTime.Now - kvpDataXT.Value.lastReceivedLTC).TotalSeconds < 15)
										{
											// Rejects a null LTC, a frozen LTC (more than ten
											// unchanged messages), or a date of 1 January 1970.
											if (kvpDataXT.Value.LTC.IsNull == true || kvpDataXT.Value.CounterMasterTCInDoesNotChanged > 10
												|| (kvpDataXT.Value.LTC.Day == 1 && kvpDataXT.Value.LTC.Month == 1 && kvpDataXT.Value.LTC.Year == 1970))
											{
												badLTCNetwork = true;
												break;
											}
											// Every fresh machine must share the source's video
											// format.
											if (kvpDataXT.Value.LTC.VideoFormat != s_LTC.VideoFormat)
											{
												badLTCNetwork = true;
												break;
											}
											// Fails when the duration GetTimeSpanDuration reports
											// between the two timecodes is above 5 minutes, so a
											// 4-minute gap passes and a 6-minute gap fails.
											if (TimeCode.GetTimeSpanDuration(kvpDataXT.Value.LTC, s_LTC).TotalMinutes > 5.0)
											{
												badLTCNetwork = true;
												break;
											}
										}
									}
								}

								// recherche des XT qui seront mauvais
								List<String> badMachineList = new List<String>();
								if (badLTCNetwork)
								{
									// Machines are grouped by timecode: each joins the first
									// existing group whose key is within 5 minutes of its LTC,
									// otherwise it starts a new group keyed by its own LTC. Stale
									// machines are never added to an existing group, but they
									// still start a group of their own (or share the one keyed by
									// their exact timecode). Which group a machine
									// joins depends on dictionary enumeration order.
									Dictionary<TimeCode, List<UInt32>> possibleTimecodeSources = new Dictionary<TimeCode, List<UInt32>>();

									foreach (KeyValuePair<UInt32, XtInfoPollingClient> kvpDataXT in s_XtInfoPolling)
									{
										if (IsMachineWithSerialLink(kvpDataXT.Key))
										{
											// on regarde les machines qui ont le timecode d'un de la liste...
											Boolean valueAdded = false;
											foreach (KeyValuePair<TimeCode, List<UInt32>> kvpDataTCSourceList in possibleTimecodeSources)
											{
												if ((DateTime.Now - kvpDataXT.Value.lastReceivedLTC).TotalSeconds < 15)
												{
													if (TimeCode.GetTimeSpanDuration(kvpDataXT.Value.LTC, kvpDataTCSourceList.Key).TotalMinutes <= 5.0)
													{
														possibleTimecodeSources[kvpDataTCSourceList.Key].Add(kvpDataXT.Key);
														valueAdded = true;
														break;
													}
												}
											}
											if (valueAdded == false)
											{
												if (!possibleTimecodeSources.ContainsKey(kvpDataXT.Value.LTC))
													possibleTimecodeSources.Add(kvpDataXT.Value.LTC, new List<uint>());
												possibleTimecodeSources[kvpDataXT.Value.LTC].Add(kvpDataXT.Key);
											}

										}
									}

									// on recherche le timecode qui est dispo le moins de fois
									TimeCode bestTimeCodeSrc = TimeCode.Empty;
									// Picks the group with the fewest machines. Because the test
									// is strict, ties keep the first group met. Example: groups of
									// 3 and 1 machines, so the single machine is the one reported.
									int maxCount = int.MaxValue;
									foreach (KeyValuePair<TimeCode, List<UInt32>> kvpDataTCSourceList in possibleTimecodeSources)
									{
										if (kvpDataTCSourceList.Value.Count < maxCount)
										{
											bestTimeCodeSrc = kvpDataTCSourceList.Key;
											maxCount = kvpDataTCSourceList.Value.Count;
										}
									}
									if (possibleTimecodeSources.ContainsKey(bestTimeCodeSrc))
									{
										// The smallest group's machine IDs are passed along with
										// badMachineList for GetNetworkFromXTSerialNums to fill.
										// The list stays empty when the network is fine.
										GetNetworkFromXTSerialNums(possibleTimecodeSources[bestTimeCodeSrc], badMachineList);
									}


								}
								// This shared flag is the master's own result; non-master
								// instances set it from command 14.
								s_BadLTCOnNetwork = badLTCNetwork;


								// Broadcasts the source ID, the flag and the bad list only when
								// the counter is a multiple of 20 before it is incremented, for
								// example at 0, 20 and 40.
								if (s_CounterReceiveTcInFromMaster % 20 == 0)
								{
									s_AVSP.IpClientGetDataNotify.BroadCastLTC(machineIDsender, badLTCNetwork, badMachineList.ToArray());
								}
								s_CounterReceiveTcInFromMaster++;

								// Tested after the increment, so the offset is written at counts
								// 100, 200 and so on, using a clone of the current LTC.
								if (s_CounterReceiveTcInFromMaster % 100 == 0)
								{
									UpdateOffsetInDB((TimeCode)s_LTC.Clone());
								}

							}
						}

						// Counts every timecode message the master handles, from any sender.
						s_CounterReceiveTcIn++;

					}
					else /* pas d'évaluation des TC ou autre calcul */
					{
						// Without master polling, only the machine named by the latest command 14
						// message updates the shared LTC.
						if (machineIDsender == s_LTCMachineID)
						{
							s_LastRespondGetMasterTCIn = DateTime.Now;
							s_LTC = (TimeCode)localLTC.Clone();

							s_LTCCalculcated.SetValue(new TimeCodeGlobalInfo((TimeCode)localLTC.Clone(), TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.TC_PRIMAIRE_TC_1), true);

							s_CounterReceiveTcIn++;
						}
					}

				}
				// capacité du système...
				else if (oEventData.intCommande == Convert.ToInt32((byte)5))
				{
					UInt32 machineIDsender = (UInt32)((Object[])((Object[])oEventData.objParameters)[1])[0];
					MulticamCapacity localMultiCap = (MulticamCapacity)((Object[])((Object[])oEventData.objParameters)[1])[1];

					// Stores the sender's capacity as is; an unknown sender ends in the catch.
					s_XtInfoPolling[machineIDsender].MulticamCapacity = localMultiCap;

					s_CounterReceiveCapacity++;
				}
				// Infos du Director (savoir quel client change sur quelle voie pour avoir le total des clients et faire des alarmes)
				else if (oEventData.intCommande == Convert.ToInt32((byte)7))
				{
					UInt32 machineIDsender = (UInt32)((Object[])((Object[])oEventData.objParameters)[1])[0];
					IPDirectorZalneVels testValues = (IPDirectorZalneVels)((Object[])((Object[])oEventData.objParameters)[1])[1];

					// Bit i of the mask selects channel i, and the mask is built from the two
					// FieldSelector bytes in swapped order. Since the mask is 16 bits wide,
					// channels with index 16 or higher are never selected.
					for (int i = 0; i < s_XtInfoPolling[machineIDsender].IPDirectorZalneVels.IPDirecorZalneVelList.Length; i++)
					{
						UInt16 channelMask = RenlaNix.CConvert.Converter.ByteArrayToUInt16(new Byte[] { testValues.FieldSelector[1], testValues.FieldSelector[0] });
						if ((channelMask & (1 << i)) != 0)
						{
							// The old value is read before ForceValue overwrites it, so each test
							// below compares the old state with the new one.
							IPDirectorZalneVel previousValues = ((DataPrimitif<IPDirectorZalneVel>)s_XtInfoPolling[machineIDsender].IPDirectorZalneVels.IPDirecorZalneVelList[i]).Value;
							((DataPrimitif<IPDirectorZalneVel>)s_XtInfoPolling[machineIDsender].IPDirectorZalneVels.IPDirecorZalneVelList[i]).ForceValue = ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value;

							// test toutes les valeurs du voies
							if (previousValues.LockUserID.Value != ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.LockUserID.Value)
							{
								// Each change event carries the channel index, the old value, the
								// new value and the sender ID.
								RaiseEvent_ipDirectorZalneVelChanged_LockUserID(new CEventData(0, new Object[] { i, previousValues.LockUserID.Value, ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.LockUserID.Value, machineIDsender }));
							}
							if (previousValues.NumUser.Value != ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.NumUser.Value)
							{
								RaiseEvent_ipDirectorZalneVelChanged_NumUser(new CEventData(0, new Object[] { i, previousValues.NumUser.Value, ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.NumUser.Value, machineIDsender }));
							}

							// A default train counts as changed when its LsmID, Camera or
							// LsmSerialNum differs.
							if ((((IDLSM)((DataPrimitif<IDLSMEx>)previousValues.DefaultTrain).Value).LsmID.Value != ((IDLSM)((DataPrimitif<IDLSMEx>)((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.DefaultTrain).Value).LsmID.Value)
								|| (((IDLSM)((DataPrimitif<IDLSMEx>)previousValues.DefaultTrain).Value).Camera.Value != ((IDLSM)((DataPrimitif<IDLSMEx>)((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.DefaultTrain).Value).Camera.Value)
								|| (((DataPrimitif<IDLSMEx>)previousValues.DefaultTrain).Value.LsmSerialNum.Value != ((DataPrimitif<IDLSMEx>)((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.DefaultTrain).Value.LsmSerialNum.Value))
							{
								RaiseEvent_ipDirectorZalneVelChanged_DefaultTrain(new CEventData(0, new Object[] { i, ((DataPrimitif<IDLSMEx>)previousValues.DefaultTrain).Value, ((DataPrimitif<IDLSMEx>)((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.DefaultTrain).Value, machineIDsender }));
							}

							// The return train uses the same three-field test.
							if ((((IDLSM)((DataPrimitif<IDLSMEx>)previousValues.ReturnTrain).Value).LsmID.Value != ((IDLSM)((DataPrimitif<IDLSMEx>)((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.ReturnTrain).Value).LsmID.Value)
								|| (((IDLSM)((DataPrimitif<IDLSMEx>)previousValues.ReturnTrain).Value).Camera.Value != ((IDLSM)((DataPrimitif<IDLSMEx>)((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.ReturnTrain).Value).Camera.Value)
								|| (((DataPrimitif<IDLSMEx>)previousValues.ReturnTrain).Value.LsmSerialNum.Value != ((DataPrimitif<IDLSMEx>)((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.ReturnTrain).Value.LsmSerialNum.Value))
							{
								RaiseEvent_ipDirectorZalneVelChanged_ReturnTrain(new CEventData(0, new Object[] { i, ((DataPrimitif<IDLSMEx>)previousValues.ReturnTrain).Value, ((DataPrimitif<IDLSMEx>)((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.ReturnTrain).Value, machineIDsender }));
							}

							if (previousValues.ReturnTC.Value != ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.ReturnTC.Value)
							{
								RaiseEvent_ipDirectorZalneVelChanged_ReturnTC(new CEventData(0, new Object[] { i, previousValues.ReturnTC.Value, ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.ReturnTC.Value, machineIDsender }));
							}
							if (previousValues.Lock.Value != ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.Lock.Value)
							{
								RaiseEvent_ipDirectorZalneVelChanged_Lock(new CEventData(0, new Object[] { i, previousValues.Lock.Value, ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.Lock.Value, machineIDsender }));
							}
							if (previousValues.OnAir.Value != ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.OnAir.Value)
							{
								RaiseEvent_ipDirectorZalneVelChanged_OnAir(new CEventData(0, new Object[] { i, previousValues.OnAir.Value, ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.OnAir.Value, machineIDsender }));
							}
							if (previousValues.IsPGM.Value != ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.IsPGM.Value)
							{
								RaiseEvent_ipDirectorZalneVelChanged_IsPGM(new CEventData(0, new Object[] { i, previousValues.IsPGM.Value, ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.IsPGM.Value, machineIDsender }));
							}
							if (previousValues.IsPRV.Value != ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.IsPRV.Value)
							{
								RaiseEvent_ipDirectorZalneVelChanged_IsPRV(new CEventData(0, new Object[] { i, previousValues.IsPRV.Value, ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.IsPRV.Value, machineIDsender }));
							}
							
							if (previousValues.IsTimeLineLocked.Value != ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.IsTimeLineLocked.Value)
							{
								RaiseEvent_ipDirectorZalneVelChanged_LockTimeline(new CEventData(0, new Object[] { i, previousValues.IsTimeLineLocked.Value, ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.IsTimeLineLocked.Value, machineIDsender }));
							}
							
							if (previousValues.RollGroup.Value != ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.RollGroup.Value)
							{
								RaiseEvent_ipDirectorZalneVelChanged_RollGroup(new CEventData(0, new Object[] { i, previousValues.RollGroup.Value, ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.RollGroup.Value, machineIDsender }));
							}
							if (previousValues.RollPlayerNum.Value != ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.RollPlayerNum.Value)
							{
								RaiseEvent_ipDirectorZalneVelChanged_RollPlayerNum(new CEventData(0, new Object[] { i, previousValues.RollPlayerNum.Value, ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.RollPlayerNum.Value, machineIDsender }));
							}
							if (previousValues.RollPaylistNum.Value != ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.RollPaylistNum.Value)
							{
								RaiseEvent_ipDirectorZalneVelChanged_RollPaylistNum(new CEventData(0, new Object[] { i, previousValues.RollPaylistNum.Value, ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.RollPaylistNum.Value, machineIDsender }));
							}
							if (previousValues.RollElemPlNum.Value != ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.RollElemPlNum.Value)
							{
								RaiseEvent_ipDirectorZalneVelChanged_RollElemPlNum(new CEventData(0, new Object[] { i, previousValues.RollElemPlNum.Value, ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.RollElemPlNum.Value, machineIDsender }));
							}
							if (previousValues.RollNextElemPlNum.Value != ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.RollNextElemPlNum.Value)
							{
								RaiseEvent_ipDirectorZalneVelChanged_RollNextElemPlNum(new CEventData(0, new Object[] { i, previousValues.RollNextElemPlNum.Value, ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.RollNextElemPlNum.Value, machineIDsender }));
							}

							if (previousValues.RollModeIsPlaying.Value != ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.RollModeIsPlaying.Value)
							{
								// This payload has five items: the index, the previous RollGroup,
								// the new RollElemPlNum, the new playing flag and the sender.
								RaiseEvent_ipDirectorZalneVelChanged_RollModeIsPlaying(new CEventData(0, new Object[] { i, previousValues.RollGroup.Value, ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.RollElemPlNum.Value, ((DataPrimitif<IPDirectorZalneVel>)testValues.IPDirecorZalneVelList[i]).Value.RollModeIsPlaying.Value, machineIDsender }));
							}
						}
					}

					// Counts director messages, including those that changed no channel.
					s_CounterReceiveIpDirectorZalneVels++;
				}
				// information sur la licence
				else if (oEventData.intCommande == Convert.ToInt32((byte)12))
				{
					UInt32 machineIDsender = (UInt32)((Object[])((Object[])oEventData.objParameters)[1])[0];
					MulticamInformation multiInfo = (MulticamInformation)((Object[])((Object[])oEventData.objParameters)[1])[1];

					Boolean bIdentified = false;

					// Compares the warning before the stored info is replaced; only a change
					// raises the event, which carries the sender's serial number.
					if (multiInfo.Warning != s_XtInfoPolling[machineIDsender].MulticamInformation.Warning)
					{
						bIdentified = true;
					}
					// A clone is stored, so the stored info is a separate object from the incoming
					// one.
					s_XtInfoPolling[machineIDsender].MulticamInformation = (MulticamInformation)multiInfo.Clone();
					

					if (bIdentified == true)
						RaiseEvent_MulticamWarningValueChanged(new CEventData(0, new Object[] { CAVSP.CAVSP.sGetSerialNumberFromMachineID(machineIDsender) }));

					s_CounterReceiveMulticamInformation++;
				}
				else if (oEventData.intCommande == Convert.ToInt32((byte)14))
				{
					if (s_MasterStatusPoolingActiated == false)
					{
						// Command 14 applies only when master polling is off. Payload item 0 is
						// the LTC source ID, item 1 a byte read as the bad-LTC flag, and item 2
						// the names of the bad machines.
						s_LTCMachineID = (UInt32)((Object[])((Object[])oEventData.objParameters)[1])[0];
						s_BadLTCOnNetwork = Convert.ToBoolean((byte)((Object[])((Object[])oEventData.objParameters)[1])[1]);

						// Acts on transitions only. The error is added once, when the flag turns
						// true and FormMatrix exists. A return to false is only recorded, and the
						// old flag is updated even when there is no form.
						if (s_OldBadLTCOnNetwork != s_BadLTCOnNetwork)
						{

							s_OldBadLTCOnNetwork = s_BadLTCOnNetwork;
							if (s_OldBadLTCOnNetwork == true && StaticMatrixFunction.FormMatrix != null)
							{
								String[] badMachineList = ((String[])((Object[])((Object[])oEventData.objParameters)[1])[2]);
								// Builds the suffix for the error message. Example: ["A", "B"]
								// gives " - A; B", and an empty array gives "".
								String msg = "";
								if (badMachineList.Length > 0)
								{
									msg = " - ";
									for (int i = 0; i < badMachineList.Length; i++)
									{
										if (i > 0)
										{
											msg += "; ";
										}
										msg += badMachineList[i];
									}
								}
								CErrorManager.ErrorManager.AddError(StaticMatrixFunction.FormMatrix, "MULTICAMINFORMATION_ERROR_BADLTCONNETWORK", new Object[] { msg });
							}
						}
					}
				}
				else if (oEventData.intCommande == Convert.ToInt32((byte)15))
				{
					// Keep-alive message: only the master records the time and removes the machine
					// from the synchro server, if that server exists.
					UInt32 machineIDsender = (UInt32)((Object[])((Object[])oEventData.objParameters)[1])[0];
					
					if (s_MasterStatusPoolingActiated == true)
					{
						s_XtInfoPolling[machineIDsender].lastReceivedIsAlive = DateTime.Now;
						if(s_MasterStatusPollingSynchroDBServer != null )
							s_MasterStatusPollingSynchroDBServer.RemoveMachine(machineIDsender);
					}
				}
			}
			catch(Exception E)
			{
				// Any failure is logged and the message is abandoned; updates made before the
				// throw stay in place.
				CLog.Log.AddException(s_LogType, E);
			}

		}
	}
}
