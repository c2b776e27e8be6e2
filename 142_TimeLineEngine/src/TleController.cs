using System;
using System.Collections.Generic;

using static RenlaNix.StaticMatrixFunction;

using TimeLineObjects;
using TimeLineObjects.Commands;

using IpdDataObject;

using TleDataClasses;

using CLog = Log.CLog.Log;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using CommandType = TimeLineObjects.TimeLineConstants.CommandType;
namespace TimeLine_Engine
{
	/// <summary>
	/// Classe de base pour la timeline.
	/// </summary>
	public abstract partial class TleController : IDisposable
	{

        #region Variables m_ static
		
		/// <summary>
        /// Tempo de commande en millisecondes.
        /// </summary>
        public const int TEMPO_COMMANDE = 500;
		/// <summary>
        /// Nombre maximum d'opérations.
        /// </summary>
        public const int MAX_OP = 20;

        /// <summary>
        /// La durée minimum d'un clip.
        /// </summary>
        private static TimeCode m_MinClipLength;

        /// <summary>
        /// La durée minimum d'un clip.
        /// </summary>
        public static TimeCode MinClipLength
        {
            // The setter applies to every controller, since the field is static.
            get { return m_MinClipLength; }
            set { m_MinClipLength = value; }
        }
        #endregion .
        #region Variables m_
        /// <summary>
        /// Gestion des modes.
        /// </summary>
        protected TleModeManager m_TleModeManager;
        /// <summary>
        /// Configuration.
        /// </summary>
        protected TleConfig m_TleConfig;
        /// <summary>
        /// Gestion des modes.
        /// </summary>
        public TleModeManager TleModeManager
        {
            get { return m_TleModeManager; }
        }

        /// <summary>
        /// Configuration.
        /// </summary>
        public TleConfig TleConfig
        {
            get { return m_TleConfig; }
        }
        
        /// <summary>
        /// Port audio sur le canal de gauche.
        /// </summary>
        protected bool m_TrainOnLeftChannel;
        /// <summary>
        /// Port audio sur le canal de gauche.
        /// </summary>
        public bool TrainOnLeftChannel
        {
            get { return m_TrainOnLeftChannel; }
        }
        /// <summary>
        /// Port audio sur le canal de droite.
        /// </summary>
        protected bool m_TrainOnRightChannel;
        /// <summary>
        /// Port audio sur le canal de droite.
        /// </summary>
        public bool TrainOnRightChannel
        {
            get { return m_TrainOnRightChannel; }
        }
        /// <summary>
        /// Indique si il faut couper la lecture avant le remplacement.
        /// </summary>
        protected bool m_ReplaceStopped;
        /// <summary>
        /// Indique si il faut couper la lecture avant le remplacement.
        /// </summary>
        public bool ReplaceStopped
        {
            get { return m_ReplaceStopped; }
        }
        /// <summary>
        /// Indique si la gestion du checksum est active ou non.
        /// </summary>
        private bool m_ChecksumActive;
        /// <summary>
        /// Indique si la gestion du checksum est active ou non.
        /// </summary>
        public bool ChecksumActive
        {
            get { return m_ChecksumActive; }
            set { m_ChecksumActive = value; }
        }
        /// <summary>
        /// le timeline controlleur.
        /// </summary>
        protected TleDataClasses.ITimeLineController m_ITimeLineController;
        /// <summary>
        /// le timeline controlleur.
        /// </summary>
        public TleDataClasses.ITimeLineController ITimeLineController
        {
            get { return m_ITimeLineController; }
            set { m_ITimeLineController = value; }
        }
        /// <summary>
        /// La vue.
        /// </summary>
        protected ITLEView m_view;
        /// <summary>
        /// Le modèle.
        /// </summary>
        protected TleModel m_model;

		#endregion .
		
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="_view">Vue.</param>
		/// <param name="_model">Modèle.</param>
		public TleController(ITLEView _view, TleModel _model)
		{
		    try
		    {
			    // The config and the mode manager are created before the view and model are
			    // stored. If an exception occurs here, it is logged and the object is left partly
			    // set up.
			    m_TleConfig = new TleConfig();
			    m_TleModeManager = new TleModeManager();

			    m_view = _view;
			    m_model = _model;
			}
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
		}

		#region .dispose
		/// <summary>
		/// Dispose.
		/// </summary>
		public void Dispose()
		{
			// libérer le modèle
			if (m_model != null)
			{
				// The view is cleared only together with the model; a second Dispose call does
				// nothing.
				m_model.Dispose();
				m_model = null;
				m_view = null;
			}
		}
		#endregion

		#region .gets

		/// <summary>
		/// Accesseur pour savoir si les FX audio sont actifs.
		/// </summary>
		/// <returns></returns>
        public bool GetAudioAutoFXEnabled()
        {
            return m_view.GetAudioAutoFXEnabled();
        }

        /// <summary>
		/// Accesseur pour savoir si les FX vidéo sont actifs.
        /// </summary>
		/// <returns></returns>
        public bool GetVideoAutoFXEnabled()
        {
            return m_view.GetVideoAutoFXEnabled();
        }

        /// <summary>
        /// Accesseur pour les effets spéciaux vidéos.
        /// </summary>
		/// <param name="_selectedTracks">Liste des pistes à traiter.</param>
        /// <returns>Les effets sur les pistes.</returns>
        public TleTransitionEffectParam GetAutoVideoFX(List<int> _selectedTracks)
        {
            return m_model.GetAutoVideoFX(_selectedTracks);
        }

        /// <summary>
        /// Accesseur pour les effets spéciaux audios.
        /// </summary>
		/// <param name="_selectedTracks">Liste des pistes à traiter.</param>
        /// <returns>Les effets sur les pistes.</returns>
        public TleTransitionEffectParam GetAutoAudioFX(List<int> _selectedTracks)
        {
            return m_model.GetAutoAudioFX(_selectedTracks);
        }
        #endregion

		#region .Set
		/// <summary>
		/// Effectuer une commande.
		/// </summary>
		/// <param name="_command">Commande.</param>
		/// <returns>Vrai si réussi.</returns>
		public virtual bool PerformSetCommand(TimeLineCommand _command)
		{
			try
			{
				//On change de thread
				if (FormMatrix.InvokeRequired)
				{
					// Off the UI thread, the work is marshalled onto FormMatrix's thread and the
					// boxed bool result is unboxed here; an exception from either path is logged
					// and the method returns false.
					return (bool)FormMatrix.Invoke(new m_SetCmdDelegate(I_PerformSetCommand), _command);
				}
				else
				{
					return I_PerformSetCommand(_command);
				}
			}
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
            return false;
		}
		/// <summary>
		/// Effectuer une commande d'insertion.
		/// </summary>
		/// <param name="_command">Commande.</param>
		/// <returns>Vrai si réussi.</returns>
		protected virtual bool I_PerformSetCommand(TimeLineCommand _command)
		{
			bool result = true;
			try
			{
				// Dupliquer l'élément à traiter
				if (_command != null && _command.TimeLineElement != null)
				{
					// The command's element is replaced by a duplicate before any use, so later
					// edits to the block never reach the caller's object. A null command passes
					// this check and then fails on the switch below; the exception is logged and
					// false is returned.
					_command.TimeLineElement = TleBlock.DuplicateElem(_command.TimeLineElement);
				}

				// En fonction du type de commande
				switch (_command.Type)
				{
					#region InsertElemCommand//INSERT,OVERWRITE,REPLACE
                    case (byte)CommandType.INSERT_ELEMENT:
						InsertElemCommand iec = (InsertElemCommand)_command;

                        // Désactiver les notifications
						m_view.TempDisableNLNotif();

						// Créer les listes de pistes
						List<int> INPlayerTracks = TimeLineUtil.FromTracks(iec.PlayerTracks);
						List<int> INTimelineTracks = TimeLineUtil.FromTracks(iec.TimelineTracks);
                        
						List<TimelineElem> cloneElems = new List<TimelineElem>();
						TleBlock cloneElem = null;

						bool allDelete = true;
						//Dans le cas où c'est un REPLACE il faut effacer les trous produits par les buttes périmés
						if (iec.Mode == TimeLineConstants.Modes.REPLACE)
						{
                            TimeCode bcIRQ = new TimeCode(m_model.TimeLine.Format);
                            bcIRQ.SetIRQ((uint)iec.IRQIn);
                            // In REPLACE mode the affected range runs from IRQIn to IRQIn plus the
                            // element's length (TCOut minus TCIn). For example, IRQIn 1000 and a
                            // length of 250 give a right border of 1250.
                            TimeCode elemDurationTC = TimeCode.SubTimeCode(iec.TimeLineElement.TCOut.Value, iec.TimeLineElement.TCIn.Value);
                            TimeCode rightBorder = TimeCode.AddTimeCode(bcIRQ, elemDurationTC);
                            List<TleBlock> blocks = m_model.TimeLine.GetBlocksBetweenPoints(bcIRQ, rightBorder, false, true, true, true);
                            // In REPLACE mode allDelete starts out false, so the clones gathered
                            // here are kept after the edit.
                            allDelete = false;
                            foreach (TleBlock block in blocks)
                            {
                                TimelineElem elemCopy = TleBlock.DuplicateElem(block.Elem);
                                if (block.IsLastBC)
                                {
                                    // A clone of the last block is stretched to the maximum
                                    // timecode, then rounded to an even value so it matches the
                                    // even positions used elsewhere.
                                    elemCopy.TCOut.Value = TimeCode.MaxValue;
                                    m_model.SetEven(elemCopy.TCOut.Value);
                                }
                                cloneElems.Add(elemCopy);
                            }
                        }
                        
                        List<int> selectedTrans = null;
                        TleTransition selectedTran = null;
                        // This pass only runs for undo. It records the indexes of the selected
                        // transitions whose left, right or slip/slide block matches a cloned
                        // element by IRQIn and track. In non-REPLACE mode cloneElems is still
                        // empty here, so nothing matches.
                        if (_command.FromUndo == true)
                        {
                            foreach (TimelineElem tleElem in cloneElems)
                            {
                                for (int i = 0 ; i < m_TleModeManager.SelectedTransitions.Length ; i++)
                                {
                                    selectedTran = m_TleModeManager.SelectedTransitions[i];

                                    if ((selectedTran.BLeft != null && selectedTran.BLeft.Elem != null && (tleElem.IRQIn == selectedTran.BLeft.Elem.IRQIn && tleElem.Track.TrackNumber == selectedTran.BLeft.Elem.Track.TrackNumber))
                                        || (selectedTran.BRight != null && selectedTran.BRight.Elem != null && (tleElem.IRQIn == selectedTran.BRight.Elem.IRQIn && tleElem.Track.TrackNumber == selectedTran.BRight.Elem.Track.TrackNumber))
                                        || (selectedTran.BSlipSlide != null && selectedTran.BSlipSlide.Elem != null && (tleElem.IRQIn == selectedTran.BSlipSlide.Elem.IRQIn && tleElem.Track.TrackNumber == selectedTran.BSlipSlide.Elem.Track.TrackNumber)))
                                    {   if (selectedTrans == null)
                                        {   selectedTrans = new List<int>();
                                        }
                                        // An index is recorded once, even if several clones match
                                        // the same transition.
                                        if (!selectedTrans.Contains(i))
                                        {   selectedTrans.Add(i);
                                        }
                                    }
                                }
                            }
                        }
                        
                        // Créer le GUID pour la tranche
						List<TleTagSelection> slipTags = new List<TleTagSelection>();

						string GUID;
						// An existing command GUID is reused so that replays tag the slice with
						// the same identity; only a null or empty one gets a fresh GUID.
						if ((_command.GUID != null) && (_command.GUID != ""))
						{
							GUID =_command.GUID;
						}
						else
						{
							Guid guid = Guid.NewGuid();
							GUID = guid.ToString();
						}

						// Effectuer la commande insert sur les pistes de la timeline
						TimeCode IRQIn = new TimeCode(m_model.TimeLine.Format);
						IRQIn.SetIRQ((uint)iec.IRQIn);
						//l'IRQIn est différent au sens du insert en fonction de la position du marqueur d'entrée
						m_model.SetEven(IRQIn);

						//créer les guids des butées
						string[] guidButes = null;
						// uint.MaxValue in Ticket means no ticket, so the guid list is built from
						// the position alone.
						if (_command.Ticket == uint.MaxValue)
						{
							guidButes = m_model.CreateNewGuidList(IRQIn);
						}
						else
						{
							guidButes = m_model.CreateNewGuidList(IRQIn, _command.Ticket);
						}

						List<string> videoBlackPlus = new List<string>();

						for (int p = 0; p < INTimelineTracks.Count; p++)
						{
							int i = INTimelineTracks[p];
							TleBlock currentBlock = m_model.TimeLine.TrackList[i].GetBlockAtTC(IRQIn);
                            // In INSERT mode allDelete stays true only if every target track's
                            // block at IRQIn is the last one; in that case the clones collected
                            // below are cleared after the edit.
                            if (iec.Mode == TimeLineConstants.Modes.INSERT)
                            {
                                if (currentBlock.IsLastBC == false)
                                {
                                    allDelete = false;
                                }
                                cloneElems.Add(TleBlock.DuplicateElem(currentBlock.Elem));
                            
                            }
							TimeCode startPos = null;
							//check for player on same track that if insert...
							if (iec.IRQOut != -1)
							{
								// IRQOut of -1 means no explicit out point. Otherwise the current
								// block is cut at IRQOut when IRQOut falls before the block's end.
								if (iec.IRQOut < currentBlock.IRQIn.ToIRQWithDate() + currentBlock.IRQDuration.ToIRQWithDate())
								{
									//cut
									startPos = currentBlock.IRQ2TC((uint)iec.IRQOut);
								}
							}
							else if (INPlayerTracks.Contains(i))
							{
								TleBlock clip = new TleBlock(iec.TimeLineElement, m_model.TimeLine.Format, null, i, uint.MaxValue);

								// On player tracks the cut point is IRQIn plus the clip's
								// duration. For example, IRQIn 1000 with a 300 duration cuts at
								// 1300, provided that is before the block's end.
								uint end = (uint)(iec.IRQIn + clip.IRQDuration.ToIRQWithDate());
								//if player will be under block then insert player cut

								if (end < currentBlock.IRQIn.ToIRQWithDate() + currentBlock.IRQDuration.ToIRQWithDate())
								{
									//cut
									startPos = currentBlock.IRQ2TC(end);
								}
							}
							else
							{
								TimeCode cpt = TimeCode.SubTimeCode(iec.TimeLineElement.TCOut.Value, iec.TimeLineElement.TCIn.Value);
								uint end = (uint)(iec.IRQIn + cpt.ToIRQWithDate());
								if (end < currentBlock.IRQIn.ToIRQWithDate() + currentBlock.IRQDuration.ToIRQWithDate())
								{
									startPos = currentBlock.IRQ2TC(end);
								}
							}

                            TimeLineConstants.TagType type = TimeLineConstants.TagType.NORMAL;
							if (iec.Mode == TimeLineConstants.Modes.INSERT)
							{
                                type = TimeLineConstants.TagType.MARKED;
							}

							TimelineElem cloneElem1;
							TleBlock slip1;
							TleBlock slip2;
							string splitGuid;
							// The split result is checked below. A failed split, or a failed
							// delete outside REPLACE mode, falls through to the rollback at the
							// end of the loop body.
							TleReturnFlag retVal = m_model.SplitBlock(m_model.TimeLine.TrackList[i], IRQIn, out cloneElem1, out slip1, out slip2, out splitGuid, false, guidButes[i], type, false);

							// The split GUID is recorded even when the split fails; it is
							// refreshed with the others after a successful pass.
							videoBlackPlus.Add(splitGuid);

							if (
									TleReturnFlagHelper.IsSuccess(retVal)
									&&
									((int)retVal & (int)TleReturnFlag.SPLIT_FAILED) != (int)TleReturnFlag.SPLIT_FAILED
								)
							{
								if (iec.Mode == TimeLineConstants.Modes.REPLACE || ((int)retVal & (int)TleReturnFlag.DELETE_FAILED) != (int)TleReturnFlag.DELETE_FAILED)
								{
									if (INPlayerTracks.Contains(i))
									{
										TimeCode currPlayerPos = new TimeCode(m_model.TimeLine.Format);
										currPlayerPos.AddDay(1);

										// endIn is one full day in IRQ. A clip longer than one day
										// is not inserted; instead, every block from IRQIn to the
										// right end of the timeline is deleted.
										uint endIn = currPlayerPos.ToIRQWithDate();
										uint endOut = TimeCode.SubTimeCode(iec.TimeLineElement.TCOut.Value, iec.TimeLineElement.TCIn.Value).ToIRQWithDate();

										if (endOut > endIn)
										{
                                            TimeCode rightLimit, left;
                                            m_model.TimeLine.GetExtremePoints(out left, out rightLimit);
                                            List<TleBlock> toRemove = m_model.TimeLine.GetBlocksBetweenPoints(IRQIn, rightLimit, false, false, false, true);
                                            m_model.DeleteBlocks(toRemove.ToArray(), TimeLineConstants.Modes.INSERT, false);
										}
										else
										{
											cloneElem = new TleBlock(iec.TimeLineElement, m_model.TimeLine.Format, null, i, uint.MaxValue);
											if (iec.IRQOut == -1)
											{
												// Without an explicit out point, the out point is
												// derived from the clip's duration. This value is
												// also written back into the command, so later
												// tracks see it as set.
												iec.IRQOut = (int)(iec.IRQIn + cloneElem.IRQDuration.ToIRQWithDate());
											}

											// The clip's speed is fitted so that its field
											// duration plays over IRQOut minus IRQIn.
											cloneElem.SetSpeedAndEffectiveDuration(cloneElem.FieldDuration.ToIRQWithDate(), (uint)(iec.IRQOut - iec.IRQIn), m_model.TimeLine.Format);

											cloneElem.SetGUID(GUID);

											// Clips shorter than MinClipLength are refused. The
											// refusal goes through the same rollback-and-restore
											// path as a failed insert.
											if (cloneElem.IRQDuration < m_MinClipLength)
											{
												retVal = TleReturnFlag.MIN_SIZE_REACHED;
											}
											else
											{
												retVal = m_model.InsertBlock(cloneElem, i, IRQIn, iec.Mode, null, startPos);
											}

											if (TleReturnFlagHelper.IsFailed(retVal))
											{
												// On failure the model is rolled back and the
												// timeline is restored from its backup before
												// returning, so no track keeps a partial edit.
												m_model.Rollback(retVal, false);
												SetBackupToCurrentTimeline(GetCurrentTimelineBackup(), true);
												return false;
											}
										}
									}
									else
									{
										TimeCode duration = new TimeCode(m_model.TimeLine.Format);
										if (iec.IRQOut == -1)
										{
											duration = TimeCode.SubTimeCode(iec.TimeLineElement.TCOut.Value, iec.TimeLineElement.TCIn.Value);
										}
										else
										{
											duration.SetIRQ((uint)(iec.IRQOut - iec.IRQIn));
										}

										// Tracks without a player get a block built from position
										// and duration only, not from the command's element.
										cloneElem = new TleBlock(IRQIn, duration, i, m_model.TimeLine.Format, iec.TimeLineElement.Track, false);
										if (cloneElem.IRQDuration < m_MinClipLength)
										{
											retVal = TleReturnFlag.MIN_SIZE_REACHED;
										}
										else
										{
											retVal = m_model.InsertBlock(cloneElem, i, IRQIn, iec.Mode, null, startPos);
										}

										if (TleReturnFlagHelper.IsFailed(retVal))
										{
											m_model.Rollback(retVal, false);
											SetBackupToCurrentTimeline(GetCurrentTimelineBackup(), true);
											return false;
										}
									}
									// The matched transitions are replaced by the nearest
									// transitions found again at their right block after the edit.
									// Only NORMAL and MATERIAL modes are re-found; other modes are
									// dropped from the selection.
									if (selectedTrans != null && p == INTimelineTracks.Count - 1)
                                    {
                                        List<TleTransition> tleTrs = new List<TleTransition>();
                                        foreach (int j in selectedTrans)
                                        {
                                            selectedTran = m_TleModeManager.SelectedTransitions[j];
                                            if (selectedTran.TransitionMode == TleTransitionMode.NORMAL || selectedTran.TransitionMode == TleTransitionMode.MATERIAL || selectedTran.TransitionMode == TleTransitionMode.MATERIAL_HDDVE)
                                            {
                                                tleTrs.Add(m_model.GetNearestTransition(selectedTran.BRight.IRQIn, selectedTran.BRight.Track, NearestTransitionType.MouseOver, m_TleModeManager.TrimMode, true));
                                            }
                                        }
                                        
                                        m_TleModeManager.ClearSelectedTransitions();
                                        
                                        foreach (TleTransition newtrs in tleTrs)
                                        {
                                            m_TleModeManager.SelectTransition(newtrs);
                                        }
                                    }
									// Automatic audio-channel tags are added only for new edits,
									// never on undo/redo or on a replace.
									if (_command.FromUndo == false && iec.FromReplace == false)
									{
										//Gestion des mono en automatique (sauf en UNDO/REDO & Replace)
										//Gestion des tranches en mono en automatique pour la video

										UInt16 virtualPhyTracks = iec.TimeLineElement.AudioTracks.Value;
										// Black clips and non-video tracks get no channel tag.
										if (cloneElem.IsBlackClip || m_model.TimeLine.TrackList[i].Type != TleTrackType.VIDEO)
										{
											continue;
										}

										int channelNumber;
										int firstPhyTrackOfThePair;
										int monoPerTrack;
										TleModel.GetTrackMonos(i, out channelNumber, out monoPerTrack, out firstPhyTrackOfThePair);

										byte[] audioTrackList = TleModel.GetSwapElement(channelNumber, monoPerTrack);

										UInt16 targetVirtualChannels = 0;

										foreach(byte actualPhyTrack in audioTrackList)
										{
											// Physical audio tracks are numbered from 1 and map to
											// bits. For example, tracks 1 and 2 give the mask
											// 0x0003.
											targetVirtualChannels |= (UInt16)(1 << (actualPhyTrack - 1));
										}

										// When the clip already carries every target channel, no
										// tag is needed.
										if ((UInt16)(virtualPhyTracks & targetVirtualChannels) == targetVirtualChannels)
										{											
											continue;
										}
										
										uint tagIRQ = cloneElem.IRQIn.ToIRQWithDate();
										// The tag position is rounded to an even IRQ to match the
										// edit positions.
										m_model.SetEven(ref tagIRQ);	

										byte[] tagParam = TleModel.GetSwapForInsert(0, virtualPhyTracks, i);

										TimelineTag t = new TimelineTag();
										t.SerialNum.Value = m_model.TimeLine.TimeLineReference.LsmSerialNum.Value;
										t.IRQIn.Value = tagIRQ;
										t.Offset.Value = 0;
										t.Param = tagParam;
										t.TrackNum.Value = TimeLineUtil.ToTracks(cloneElem.Track);
										t.Type.Value = 0x01;
										t.TimelineNum.Value = (UInt16)m_model.TimeLine.TimeLineReference.LsmTimeLineNum.Value;
										slipTags.Add(new TleTagSelection(t, cloneElem));
									}
									continue;
								}
							}
							m_model.Rollback(retVal, false);
							SetBackupToCurrentTimeline(GetCurrentTimelineBackup(), true);
							return false;
						}

					    // The whole timeline is checked once after all tracks are done. A failed
					    // check has already rolled back, so the command is neither sent nor
					    // tagged.
					    if (!m_model.CheckTimeLineAndRollBack())
					    {
					        return false;
					    }

					    if (IRQIn != null)
					    {
					        // On garde cette valeur pour le futur appel du scroll buffering automatique depois l'enregistrement au remix
					        m_model.TimeLine.LastEditedTransition = (TimeCode)IRQIn.Clone();
					    }

                        List<String> rebuildedGUIDs = new List<string>();
					    // The slice GUID, the boundary guids and the split guids are merged
					    // without duplicates, so each synchro list is refreshed only once.
					    if (!rebuildedGUIDs.Contains(GUID))
					    {
					        rebuildedGUIDs.Add(GUID);
					    }
					    foreach (string buteGuid in guidButes)
					    {
					        if (!rebuildedGUIDs.Contains(buteGuid))
					        {
					            rebuildedGUIDs.Add(buteGuid);
					        }
					    }
					    foreach (string gUid in videoBlackPlus)
					    {
					        if (!rebuildedGUIDs.Contains(gUid))
					        {
					            rebuildedGUIDs.Add(gUid);
					        }
					    }
					    foreach (string completGUid in rebuildedGUIDs)
					    {
					        m_model.TimeLine.RefreshSynchroList(completGUid);
					    }
						//send command only when ok

						if (_command.ToSend)
						{
							// The command is forwarded only after the timeline check has passed.
							ITimeLineController.AddCommand(_command);
						}


						InsertTagCommand currTagCommand = null;
						List<InsertTagCommand> retSwapCommands = new List<InsertTagCommand>();

                        foreach (TleTagSelection tsel in slipTags)
                        {
                            // Tags are inserted only after the command has been sent. The
                            // resulting tag commands are attached to the insert command.
                            m_model.InsertTag(tsel.block, tsel.tag, out currTagCommand, false, false, true);
                            if (currTagCommand != null)
                            {
                                retSwapCommands.Add(currTagCommand);
                            }
                        }
                        iec.SwapCommands = retSwapCommands;
                        
                        if (allDelete == true)
                        {
                            cloneElems.Clear();
                        }
                        
						//il faut faire un refresh du ruler si l'ajout du clip a allongé ou diminué la durée totale de la timeline				
                        TimeCode beginOfTimeline;
                        TimeCode endOfTimeline;
						m_model.TimeLine.GetExtremePoints(out beginOfTimeline, out endOfTimeline);	
						
						TimeCode totalDuration;
						// The ruler duration is recomputed because the edit may have lengthened or
						// shortened the timeline.
						totalDuration = TimeCode.SubTimeCode(endOfTimeline, beginOfTimeline); 
						
						m_view.RefreshTCDuration(totalDuration);

					    m_view.RefreshScrollBar();
                        //Gestion du scroll buffering
                        if (cloneElem != null)
                        {
                            TimeCode videoEndOfTimeline = cloneElem.IRQIn + cloneElem.IRQDuration;

                            //if timeline is displayed on zoomed part we need to go full right
                            if (videoEndOfTimeline < beginOfTimeline || videoEndOfTimeline > beginOfTimeline + m_view.TleZoom.GetCurrentZoomInterval())
                            {
                                m_view.SetScrollBarAtTC(SetScrollBarAtNowLineType.FILLED_PORTION, 0, videoEndOfTimeline, false);
                            }
                        }
                        m_view.RedrawTimeLineAndTracks();
						m_view.Render();

						break;
					#endregion

					#region UpdateTransitionCommand

					case (byte)CommandType.UPDATE_TRANSITION:
						UpdateTransitionCommand upc = (UpdateTransitionCommand)_command;

						List<TleBlock> listeTC = m_model.TimeLine.FindBlockFromElem(_command.TimeLineElement, TimeLineUtil.FromTracks(upc.TimelineTracks));

						TimeCode duration2 = new TimeCode();
						// EffectDuration is read as a count of IRQ.
						duration2.SetIRQ((uint)upc.EffectDuration);

						TleTransitionEffectParam teep = new TleTransitionEffectParam(TimeLineUtil.FromTracks(upc.TimelineTracks), (TimeLineConstants.EffectPosition) upc.EffectPos, upc.EffectType, duration2, null, null);

						// A failed effect update still redraws the view but returns false.
						if (TleReturnFlagHelper.IsFailed(m_model.SetEffectOnBlock(listeTC, teep, false)))
						{
							result = false;
						}

						m_view.RedrawTimeLineAndTracks();
						m_view.Render();
						break;
					#endregion
				}

                return result;
			}
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }

            return false;
		}

		/// <summary>
		/// Méthode pour modifier le timeline element d'un bloc à un endroit donné.
		/// </summary>
		/// <param name="_elem">Elément à mettre à la place de l'élément courant.</param>
		/// <param name="_IRQ">Position pour déterminer le bloc à modifier.</param>
		/// <param name="track">Piste sur laquelle se fait la recherche.</param>
		/// <returns></returns>
		public virtual TleBlock PerformSetElemFromIRQ(TimelineElem _elem, int _IRQ, int track)
		{
			try
			{
				// Only a block whose IRQIn equals _IRQ exactly is updated; the first such block
				// wins. If none matches, or the track index is out of range, null is returned.
				foreach (TleBlock b in m_model.TimeLine.TrackList[track].BlockList)
				{
					if ((int)b.IRQIn.ToIRQWithDate() == _IRQ)
					{
                        // The change flags are cleared first, so afterwards they show only the
                        // fields copied here.
                        b.Elem.ResetAllWasChanged();

						#region elem
						b.Elem.ClipID.Value = _elem.ClipID.Value;
						b.Elem.ID.Value = _elem.ID.Value;
						b.Elem.ClipLouthID.Value = _elem.ClipLouthID.Value;
						b.Elem.LsmID.Value = _elem.LsmID.Value;
						b.Elem.LsmSerialNum.Value = _elem.LsmSerialNum.Value;
						b.Elem.ClipLimitIn.Value = (TimeCode)_elem.ClipLimitIn.Value.Clone();
						b.Elem.VarID.Value = _elem.VarID.Value;
						b.Elem.ClipName.Value = _elem.ClipName.Value;
						b.Elem.MediaItemID.Value = _elem.MediaItemID.Value;

						// A null out limit or out timecode in _elem leaves the block's current
						// value as it is.
						if (!_elem.ClipLimitOut.IsNull)
						{
							b.Elem.ClipLimitOut.Value = (TimeCode)_elem.ClipLimitOut.Value.Clone();
						}

						b.Elem.ClipProtectIn.Value = _elem.ClipProtectIn.Value;
						b.ClipLimitIn = (TimeCode)_elem.ClipLimitIn.Value.Clone();

						if (!_elem.ClipLimitOut.IsNull)
						{
							b.ClipLimitOut = (TimeCode)_elem.ClipLimitOut.Value.Clone();
						}

						b.Elem.ClipTCIn.Value = (TimeCode)_elem.ClipTCIn.Value.Clone();
						if (!_elem.ClipTCOut.IsNull)
						{
							b.Elem.ClipTCOut.Value = (TimeCode)_elem.ClipTCOut.Value.Clone();
						}

						b.Elem.ElemLabel.Value = _elem.ElemLabel.Value;
						b.ElementName = _elem.ElemLabel.Value;

						b.Elem.NbChannelAV.Value = _elem.NbChannelAV.Value;

                        b.Elem.TCSourceTOD.Value = _elem.TCSourceTOD.Value;
                        b.Elem.TCSourceUSR.Value = _elem.TCSourceUSR.Value;
						
						b.Elem.MSListID.Value = _elem.MSListID.Value;

						// This branch runs only if the clone assigned just above is still null.
						// Unlike the guarded copies above, it reads ClipLimitOut without a null
						// check.
						if (b.ClipLimitIn.IsNull)
						{
							b.ClipLimitIn = (TimeCode)_elem.ClipLimitIn.Value.Clone();
							b.ClipLimitOut = (TimeCode)_elem.ClipLimitOut.Value.Clone();
						}

						b.Elem.FieldShortIn.Value = _elem.FieldShortIn.Value; 
						b.Elem.FieldShortOut.Value = _elem.FieldShortOut.Value; 

						if (_elem.Track != null)
						{
							b.Elem.Track.ID.Value = _elem.Track.ID.Value;
							b.Elem.Track.LsmTimeLineNum.Value = _elem.Track.LsmTimeLineNum.Value;
							b.Elem.Track.TimelineID.Value = _elem.Track.TimelineID.Value;
							// The track number comes from the block's own track, not from _elem.
							b.Elem.Track.TrackNumber.Value = (UInt16)b.Track;
							b.Elem.Track.Type.Value = _elem.Track.Type.Value;
						}
						#endregion

						return b;

					}
				}
			}
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
            return null;
		}
		#endregion

		#region .get
		/// <summary>
		/// Méthode pour lire l'élément sous le curseur.
		/// </summary>
		/// <param name="_IRQ">Emplacement auquel on veut l'élément.</param>
		/// <param name="_track">Piste sur laquelle se fait la recherche.</param>
		/// <returns>L'élément.</returns>
		public TimelineElem GetElemFromIRQ(int _IRQ, int _track)
		{
			try
			{
					// Exact IRQIn match only: a position inside a block returns null.
					foreach( TleBlock b in m_model.TimeLine.TrackList[_track].BlockList)
					{
						if( (int)b.IRQIn.ToIRQWithDate() == _IRQ)
						{
							return b.Elem;
						}
					}
			}
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
            return null;
		}
		/// <summary>
		/// Méthode pour lire la liste des éléments composant un slip.
		/// </summary>
		/// <param name="_IRQ">Emplacement auquel on veut les éléments.</param>
		/// <param name="_track">Piste sur laquelle se fait la recherche.</param>
		/// <returns>Se slip.</returns>
		public List<TimelineElem> GetElemsFromIRQ(int _IRQ, UInt16 _track)
		{
			// Null is returned only when an exception occurs; when nothing matches, the list is
			// empty.
			List<TimelineElem> elems = null;
			try
			{
				elems = new List<IpdDataObject.TimelineElem>();
				List<int> liste = TimeLineUtil.FromTracks(_track);
				foreach (int track in liste)
				{
					foreach( TleBlock b in m_model.TimeLine.TrackList[track].BlockList)
					{
						if((int)b.IRQIn.ToIRQWithDate() == _IRQ)
						{
							elems.Add(b.Elem);
						}
					}
				}
			}
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
                return null;
            }
			return elems;
        }
		///<summary>
		///Méthode pour lire la durée des éléments composant un slip.
		///</summary>
		///<param name="_IRQ">Emplacement auquel on veut les éléments.</param>
		///<param name="_track">Piste sur laquelle se fait la recherche.</param>
		///<returns>la durée du ou des bloc au _IRQ passé</returns>
		public uint GetElemDurationFromIRQ(int _IRQ, UInt16 _track)
		{
            try
            {   
                List<int> liste = TimeLineUtil.FromTracks(_track);
			    foreach (int track in liste)
			    {
                    foreach (TleBlock b in m_model.TimeLine.TrackList[track].BlockList)
                    {
                        if ((int)b.IRQIn.ToIRQWithDate() == _IRQ)
                        {
                            // The duration of the first matching block over the tracks in _track
                            // is returned. Zero means no match or an error.
                            return b.IRQDuration.ToIRQWithDate();
                        }
                    }
			    }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
            return 0 ;
		}
		#endregion
	}
}
