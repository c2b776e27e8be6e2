using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenlaNix;
using Log.CLog;
using IpdDataObject;
using ErrorManager;
using UserManager;
using LicenceMgr;
using PlayerControler;
using MagicManager;
using VirtuelPlaylistElemManager;
using RollControler;
using MonitoringManager;
using Settings;
using ShuttlePro;
using ScreenManager;


using System.Drawing;
using CIpRemoteCom;
using TORVOLINMessageBox;
using CAVSP;
using System.Resources;
using UndoManager;
using ZaltaRel;
using StatusPollingII;
using CIpRemoteDb;
using CLog = Log.CLog.Log;

namespace PlaylistControler {
	public partial class CPlaylistControler : IMonitorable, IChannelView{

        /// <summary>
        /// Création le 14 mai 2007
        /// Insertion d'un Black Clip dans la PlaylistView
        /// </summary>
        internal void InsertBlackClip()
        {
            frmInsertBlackClip myFrmBlackClip = null;

            try
            {
                uint myDurationOfClipSelected = 0;
                int iSelectedItem = m_View.getClipListSelectedRow();
                bool bIsBlackClipSelected = false;
                // Selecting an existing black clip switches the dialog to resize mode. Its current
                // length is out minus in, for example 0 to 500 gives 500. With no selection (-1)
                // the check is skipped before any index is read.
                if ((iSelectedItem > -1) && (m_PlaylistItem.PlaylistElems[iSelectedItem].Value.IsBlackClip.Value))
                {
                    bIsBlackClipSelected = true;
                    myDurationOfClipSelected = m_PlaylistItem.PlaylistElems[iSelectedItem].Value.VideoBorneOut.Value - m_PlaylistItem.PlaylistElems[iSelectedItem].Value.VideoBorneIn.Value;
                }
                CIPRemoteConstants.LSM_Video myDestVideoFormat = CIPRemoteConstants.LSM_Video.LSM_Video_Unknown;


                // An empty playlist has no song to take a format from, so the SDTI video format is
                // used directly.
                if (m_PlaylistItem.PlaylistElems.Count > 0)
                {
                    bool found = false;
                    // on controle si on est sur song, on prend le format de la song
                    foreach (DataObject<PlaylistCtrlPlaylistElem> oElem in m_PlaylistItem.PlaylistElems)
                    {
                        PlaylistCtrlPlaylistElem pl = oElem.Value;
                        if (pl.ElemType.Value == CIPRemoteConstants.ElemPlsType.ENCE_SONG)
                        {
                            myDestVideoFormat =
                            (RenlaNix.CIPRemoteConstants.LSM_Video)m_PlaylistItem.PlaylistElems[0].Value.VideoFormat.Value;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        // on prend le format SDTI
                        myDestVideoFormat = StatusPollingClient.GetSDTIDate().VideoFormat;
                    }
                }
                else
                {
                    // on prend le format SDTI
                    myDestVideoFormat = StatusPollingClient.GetSDTIDate().VideoFormat;
                }
                myFrmBlackClip = new frmInsertBlackClip(bIsBlackClipSelected, myDestVideoFormat, myDurationOfClipSelected);
                ScreenManager.ScreenManager.SetFormLocation(myFrmBlackClip, m_View.ParentForm);

                if (myFrmBlackClip.ShowDialog() == DialogResult.OK)
                {
                    if (!bIsBlackClipSelected)
                    {
                        bool InstertInMidleOfLoop = false;
                        #region Define where AppendGroup and AppendLoop
                        int AppendGroup = 0;
                        CSettingList.PlayListInsertMode iInsertMode = CSettingList.PlayListInsertMode.IPD_INSERT_MODE_SHIFT_RIGHT;                        
                        if (iSelectedItem > -1)
                        {
			                UserManager.GetUserSetting(CSettingInfo.SettingsID.PlaylistSwitchPlaylistClipInsert,
						                           ref iInsertMode);	
                            // In overwrite mode the insert index moves one past the selection, so
                            // the clip lands after the selected element rather than before it.
                            if (iInsertMode == CSettingList.PlayListInsertMode.IPD_INSERT_MODE_OWERWRITE) 
                        	    iSelectedItem++;
                        }
                        else
                            iSelectedItem = m_PlaylistItem.PlaylistElems.Count;// mettre l'élément à la fin si aucune sélection
                        // This branch only handles an index that points at an existing element.
                        // The index equal to Count after an overwrite step is handled by the else
                        // branch below.
                        if ((iSelectedItem!=-1) && (iSelectedItem < m_PlaylistItem.PlaylistElems.Count))
                        {
                            // A grouped element at the insert index makes the new black clip join
                            // that group. A group ID of 0 means no group.
                            if (m_PlaylistItem.PlaylistElems[iSelectedItem].Value.IsInGroupID.Value > 0)
                            {
                                AppendGroup = m_PlaylistItem.PlaylistElems[iSelectedItem].Value.IsInGroupID.Value;
                            }//if
                            else if ((m_View.m_HightLightTracker.InsertToPosition < m_PlaylistItem.PlaylistElems.Count) && (m_PlaylistItem.PlaylistElems[iSelectedItem].Value.IsInGroupID.Value > 0))
                            {
                                AppendGroup = m_PlaylistItem.PlaylistElems[iSelectedItem].Value.IsInGroupID.Value;
                            }//else if

                            // Inside a loop, inserting before the loop's first element stays
                            // outside the loop. Any other loop position marks the insert as being
                            // inside the loop.
                            if (m_PlaylistItem.PlaylistElems[iSelectedItem].Value.IDLoop.Value > 0)
                            {
                                // on est juste après une boucle donc on vérifie qu'on n'insert pas à la place le premier element de la boucle
                                if (m_PlaylistItem.PlaylistElems[iSelectedItem].Value.IsFirstElemOfLoop)
                                {
                                    if (iInsertMode == CSettingList.PlayListInsertMode.IPD_INSERT_MODE_OWERWRITE && m_PlaylistItem.PlaylistElems[iSelectedItem - 1].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ENCE_EVENT) //si on est sur un mot clef si le premier clip du duo est un mot clef on insert après.
                                    {
                                        InstertInMidleOfLoop = true;
                                    }//if
                                    else
                                    {
                                        InstertInMidleOfLoop = false;
                                    }//else
                                }//if
                                else
                                {
                                    InstertInMidleOfLoop = true;
                                }//else
                            }//if
                            else if ((m_View.m_HightLightTracker.InsertToPosition < m_PlaylistItem.PlaylistElems.Count) && (m_PlaylistItem.PlaylistElems[iSelectedItem].Value.IDLoop.Value > 0))
                            {
                                // on est juste après une boucle donc on vérifie qu'on n'insert pas à la place le premier element de la boucle
                                if (m_PlaylistItem.PlaylistElems[iSelectedItem].Value.IsFirstElemOfLoop)
                                {
                                    InstertInMidleOfLoop = false;
                                }
                                else
                                {
                                    InstertInMidleOfLoop = true;
                                }
                            }//else if
                        }//if
                        else if ((iSelectedItem > 0) && (iInsertMode == CSettingList.PlayListInsertMode.IPD_INSERT_MODE_OWERWRITE) && (iSelectedItem == m_PlaylistItem.PlaylistElems.Count))//mise à la fin du tableau en mode 2p
                        {
                            if (m_PlaylistItem.PlaylistElems[iSelectedItem - 1].Value.IsInGroupID.Value > 0)
                            {
                                AppendGroup = m_PlaylistItem.PlaylistElems[iSelectedItem - 1].Value.IsInGroupID.Value;
                            }//if

                            if (m_PlaylistItem.PlaylistElems[iSelectedItem - 1].Value.IDLoop.Value > 0)
                            {
                                //atention, c'est un cas spécial car on est en 2 pistes donc on doit insérer à la place du bonus. d'où la condition false
                                InstertInMidleOfLoop = true;
                            }//if
                        }//else if
                        #endregion
                        #region Inserting Black
                        PlaylistCtrlPlaylistElem BufferElem = new PlaylistCtrlPlaylistElem();

                        CSettingList.KeyOutput iKeyOutPut = CSettingList.KeyOutput.KEY_BLACK;
                        System.Drawing.Color color = Color.Black;
                        // A non-zero fill/key type switches the filler to white when the key
                        // output setting is KEY_BLACK. Otherwise the filler stays black.
                        if (m_PlaylistItem.Playlist.FillKeyType.Value != 0)
                        {
                            UserManager.GetUserSetting(
                                CSettingInfo.SettingsID.KeyOutput, ref iKeyOutPut);
                            if (iKeyOutPut == CSettingList.KeyOutput.KEY_BLACK)
                                color = System.Drawing.Color.White;

                        }
                        // The dialog duration is converted with ToIRQ, which is the unit
                        // InsertBlackClip expects.
                        InsertBlackClip(iSelectedItem, color, myFrmBlackClip.Duration.ToIRQ(), AppendGroup, InstertInMidleOfLoop);
                        #endregion
                    }
                    else
                    {
                        //on capte l'ancienne durée du black clip pour soustraire cette durée à celle du nouvelle black clip et ainsi obtenir le ecart
                        UpdateBlackClip(m_PlaylistItem.PlaylistElems[iSelectedItem].Value, myFrmBlackClip.Duration.ToIRQ());
                    }
                }
            }
            catch (Exception err)
            {
                //Affichage d'un message d'erreur
                CLog.AddException(m_LogType, err);
            }
            finally
            {
                // The dialog is disposed in its own try block, so a failure while disposing is
                // logged and not thrown out of the method.
                try
                {
                    if (myFrmBlackClip != null)
                    {
                        myFrmBlackClip.Dispose();
                        myFrmBlackClip = null;
                    }
                }
                catch (Exception err)
                {
                    //Affichage d'un message d'erreur
                    CLog.AddException(m_LogType, err);
                }
            }
        }

        /// <summary>
        /// Insert a black clip at the specify position
        /// </summary>
        /// <param name="_Position">Position where to insert the black clip. -1 for the end</param>
        /// <param name="_Color">Color of the black clip</param>
        /// <param name="_Duration">Duration (in IRQ format) of the black clip</param>
        /// <param name="_AppendGroupID">Group id in where add the black clip. 0 for no group</param>
        /// <param name="_AppendLoop">if False, the black clip will be inserted between a loop, else it will be insert to begining of a loop</param>
        /// <returns></returns>
        public bool InsertBlackClip(int _Position, Color _Color, uint _Duration, int _AppendGroupID, bool _AppendLoop)
        {
            return InsertBlackClip(_Position, _Color, _Duration, _AppendGroupID, _AppendLoop, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Insert a black clip at the specify position
        /// </summary>
        /// <param name="_Position">Position where to insert the black clip. -1 for the end</param>
        /// <param name="_Color">Color of the black clip</param>
        /// <param name="_Duration">Duration (in IRQ format) of the black clip</param>
        /// <param name="_AppendGroupID">Group id in where add the black clip. 0 for no group</param>
        /// <param name="_AppendLoop">if False, the black clip will be inserted between a loop, else it will be insert to begining of a loop</param>
        /// <param name="_ThirdPartyID">ThirdPartyID to be set in the playlist element</param>
        /// <param name="_CustomField1">CustomField1 to be set in the playlist element</param>
        /// <param name="_CustomField2">CustomField2 to be set in the playlist element</param>
        /// <param name="_CustomField3">CustomField3 to be set in the playlist element</param>
        /// <param name="_CustomField4">CustomField4 to be set in the playlist element</param>
        /// <param name="_CustomField5">CustomField5 to be set in the playlist element</param>
        /// <param name="_CustomField6">CustomField6 to be set in the playlist element</param>
        /// <returns></returns>
        public bool InsertBlackClip(int _Position, Color _Color, uint _Duration, int _AppendGroupID, bool _AppendLoop, string _ThirdPartyID, string _CustomField1, string _CustomField2, string _CustomField3, string _CustomField4, string _CustomField5, string _CustomField6)
        {
            bool myBoolRetour = false;
            string sBlackLouthGuid = string.Empty;
            Dictionary<int, Guid> dicoForGuidPlaylist = null;
            PlaylistCtrlPlaylistElem myPlaylistElement = null;

            try
            {
                //On ajoute un ticket au gestionnaire d'opération
                m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "InsertBlackClip");

                myPlaylistElement = new PlaylistCtrlPlaylistElem();

                //Récupère le louthGuid en fonction de la couleur
                if (CUtilities.s_BlackClipColorDico.TryGetValue(_Color, out sBlackLouthGuid))
                {
                    dicoForGuidPlaylist = new Dictionary<int, Guid>();
                    //on récupère la correspondance entre le guid du clip sélectionné et les guids des clips correspondant dans les autres playlists
                    if (_Position > -1 && _Position < m_PlaylistItem.PlaylistElems.Count)
                    {
                        dicoForGuidPlaylist = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, _Position, m_PlaylistItem.PlaylistElems[_Position].Value.ElemGuid.Value);
                    }
                    else
                    {
                        dicoForGuidPlaylist = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, Guid.Empty);
                    }
                    myPlaylistElement.ClipLouthID.Value = sBlackLouthGuid;
                    myPlaylistElement.LsmSerialNum.Value = 0;
                    myPlaylistElement.AssetItemID.Value = 0;
                    myPlaylistElement.IsBlackClip.Value = true;
                    myPlaylistElement.PlaylistElemNum.Value = 0;
                    myPlaylistElement.VideoBorneIn.Value = 0;
                    // A black clip always starts at 0, so its duration is simply the out point.
                    // For example, a duration of 250 gives VideoBorneIn 0 and VideoBorneOut 250,
                    // and the audio points are set the same way.
                    myPlaylistElement.VideoBorneOut.Value = _Duration;
                    myPlaylistElement.AudioBorneIn.Value = 0;
                    myPlaylistElement.AudioBorneOut.Value = _Duration;
                    // Each inserted black clip gets a new element GUID, so two inserts with
                    // identical settings still produce distinct elements.
                    myPlaylistElement.ElemGuid.Value = Guid.NewGuid();

                    myPlaylistElement.CustomField1.Value = _CustomField1;
                    myPlaylistElement.CustomField2.Value = _CustomField2;
                    myPlaylistElement.CustomField3.Value = _CustomField3;
                    myPlaylistElement.CustomField4.Value = _CustomField4;
                    myPlaylistElement.CustomField5.Value = _CustomField5;
                    myPlaylistElement.CustomField6.Value = _CustomField6;
                    myPlaylistElement.ThirdPartyID.Value = _ThirdPartyID;
                    // Black clips are always inserted with the locked start mode, regardless of
                    // the element they are placed next to.
                    myPlaylistElement.StartMode.Value = CIPRemoteConstants.ElemPlsStartMode.ELEM_PLS_TYPE_LOCKED;
                    if (m_PlaylistsXT.InsertBlackClip(myPlaylistElement, dicoForGuidPlaylist, _AppendGroupID, _AppendLoop, Guid.NewGuid()))
                    {
                        myBoolRetour = true;
                    }//if
                }
            }
            catch (Exception err)
            {
                //Affichage du message d'erreur
                CLog.AddException(m_LogType, err);
            }
            finally
            {
                //On valide dans tous les cas l'opération. Il est important que cela ne soit pas bloquant pour la suite.
                try
                {
                    if (m_PlaylistsXT != null)
                    {
                        if (m_PlaylistsXT.MainPlaylist != null)
                        {
                            m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
                        }
                        m_PlaylistsXT.ExecutePendingOperations();
                    }
                }
                catch (Exception err)
                {
                    //Affichage du message d'erreur
                    CLog.AddException(m_LogType, err);
                }
            }

            return myBoolRetour;
        }

        /// <summary>
        /// Insert a black clip at the specify position
        /// </summary>
        /// <param name="_Position">Position where to insert the black clip. -1 for the end</param>
        /// <param name="_Color">Color of the black clip</param>
        /// <param name="_Duration">Duration (in IRQ format) of the black clip</param>
        /// <param name="_AppendGroup">If true and this position is in a groupID, insert the black clip at the specify position and add it to the group</param>
        /// <param name="_AppendLoop">If True and this position is in a loop, append to the element before the first element in the loop else insert in the loop</param>
        /// <returns></returns>
        public bool InsertBlackClip(int _Position, Color _Color, uint _Duration, bool _AppendGroup, bool _AppendLoop)
        {
            return InsertBlackClip(_Position, _Color, _Duration, _AppendGroup, _AppendLoop, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Insert a black clip at the specify position
        /// </summary>
        /// <param name="_Position">Position where to insert the black clip. -1 for the end</param>
        /// <param name="_Color">Color of the black clip</param>
        /// <param name="_Duration">Duration (in IRQ format) of the black clip</param>
        /// <param name="_AppendGroup">If true and this position is in a groupID, insert the black clip at the specify position and add it to the group</param>
        /// <param name="_AppendLoop">If True and this position is in a loop, append to the element before the first element in the loop else insert in the loop</param>
        /// <param name="_ThirdPartyID">ThirdPartyID to be set in the playlist element</param>
        /// <param name="_CustomField1">CustomField1 to be set in the playlist element</param>
        /// <param name="_CustomField2">CustomField2 to be set in the playlist element</param>
        /// <param name="_CustomField3">CustomField3 to be set in the playlist element</param>
        /// <param name="_CustomField4">CustomField4 to be set in the playlist element</param>
        /// <param name="_CustomField5">CustomField5 to be set in the playlist element</param>
        /// <param name="_CustomField6">CustomField6 to be set in the playlist element</param>
        /// <returns></returns>
        public bool InsertBlackClip(int _Position, Color _Color, uint _Duration, bool _AppendGroup, bool _AppendLoop, string _ThirdPartyID, string _CustomField1, string _CustomField2, string _CustomField3, string _CustomField4, string _CustomField5, string _CustomField6)
        {
            bool myBoolRetour = false;
            int iGroupID = 0;
            try
            {
                // The group is taken from the element before the position first, and from the
                // element after it only when the one before is not grouped. For example, at
                // position 3 with element 2 in group 0 and element 4 in group 7, the clip joins
                // group 7. The element at the position itself is never consulted.
                if (_AppendGroup)
                {
                    // The position must be above 0 so that the element before it exists. The upper
                    // check keeps index Position-1 inside the list.
                    if (_Position > 0 && (_Position - 1) < m_PlaylistItem.PlaylistElems.Count)
                    {
                        iGroupID = m_PlaylistItem.PlaylistElems[_Position - 1].Value.IsInGroupID.Value;
                    }
                    // When _Position is -1, this test reads element 0 if the list holds more than
                    // one element.
                    if (iGroupID == 0 && (_Position + 1) < m_PlaylistItem.PlaylistElems.Count)
                        iGroupID = m_PlaylistItem.PlaylistElems[_Position + 1].Value.IsInGroupID.Value;
                }
                myBoolRetour = InsertBlackClip(_Position, _Color, _Duration, iGroupID, _AppendLoop, _ThirdPartyID, _CustomField1, _CustomField2, _CustomField3, _CustomField4, _CustomField5, _CustomField6);

            }
            catch (Exception err)
            {
                //Affichage du message d'erreur
                CLog.AddException(m_LogType, err);
            }
            return myBoolRetour;
        }

        /// <summary>
        /// Update the duration of a black clip. Use function only on black clip
        /// </summary>
        /// <param name="_PlaylistElem">PlaylistElement to be updated (must be a black clip)</param>
        /// <param name="_Duration">new duration</param>
        /// <returns></returns>
        public bool UpdateBlackClip(PlaylistCtrlPlaylistElem _PlaylistElem, uint _Duration)
        {
            // The element's current third-party ID and custom fields are passed back in, so only
            // the duration changes.
            return UpdateBlackClip(_PlaylistElem, _Duration, _PlaylistElem.ThirdPartyID.Value, _PlaylistElem.CustomField1.Value, _PlaylistElem.CustomField2.Value, _PlaylistElem.CustomField3.Value, _PlaylistElem.CustomField4.Value, _PlaylistElem.CustomField5.Value, _PlaylistElem.CustomField6.Value);
        }

        /// <summary>
        /// Update the duration of a black clip. Use function only on black clip
        /// </summary>
        /// <param name="_PlaylistElem">PlaylistElement to be updated (must be a black clip)</param>
        /// <param name="_Duration">new duration</param>
        /// <param name="_ThirdPartyID">new ThirdPartyID to update the playlist element</param>
        /// <param name="_CustomField1">new CustomField1 to update the playlist element</param>
        /// <param name="_CustomField2">new CustomField2 to update the playlist element</param>
        /// <param name="_CustomField3">new CustomField3 to update the playlist element</param>
        /// <param name="_CustomField4">new CustomField4 to update the playlist element</param>
        /// <param name="_CustomField5">new CustomField5 to update the playlist element</param>
        /// <param name="_CustomField6">new CustomField6 to update the playlist element</param>
        /// <returns></returns>
        public bool UpdateBlackClip(PlaylistCtrlPlaylistElem _PlaylistElem, uint _Duration, string _ThirdPartyID, string _CustomField1, string _CustomField2, string _CustomField3, string _CustomField4, string _CustomField5, string _CustomField6)
        {
            bool myBoolRetour = false;
            PlaylistCtrlPlaylistElem myNewPlaylistCtrlPlaylistElem = null;

            try
            {
                // The update works on a clone and hands both the new and the old element to
                // UpdateElem, so the element currently in the list is left unchanged here.
                myNewPlaylistCtrlPlaylistElem = (PlaylistCtrlPlaylistElem)_PlaylistElem.Clone();
                // The in points are reset to 0 so that the out point equals the new duration,
                // matching how InsertBlackClip builds the element.
                myNewPlaylistCtrlPlaylistElem.VideoBorneIn.Value = 0;
                myNewPlaylistCtrlPlaylistElem.VideoBorneOut.Value = _Duration;
                myNewPlaylistCtrlPlaylistElem.AudioBorneIn.Value = 0;
                myNewPlaylistCtrlPlaylistElem.AudioBorneOut.Value = _Duration;

                myNewPlaylistCtrlPlaylistElem.ThirdPartyID.Value = _ThirdPartyID;
                myNewPlaylistCtrlPlaylistElem.CustomField1.Value = _CustomField1;
                myNewPlaylistCtrlPlaylistElem.CustomField2.Value = _CustomField2;
                myNewPlaylistCtrlPlaylistElem.CustomField3.Value = _CustomField3;
                myNewPlaylistCtrlPlaylistElem.CustomField4.Value = _CustomField4;
                myNewPlaylistCtrlPlaylistElem.CustomField5.Value = _CustomField5;
                myNewPlaylistCtrlPlaylistElem.CustomField6.Value = _CustomField6;

                if (m_PlaylistsXT.UpdateElem(myNewPlaylistCtrlPlaylistElem, _PlaylistElem, Guid.NewGuid()))
                {
                    myBoolRetour = true;
                }
            }
            catch (Exception err)
            {
                CLog.AddException(m_LogType, err);
            }

            return myBoolRetour;
        }

        /// <summary>
        /// Update the duration of a black clip given its guid. Use function only on black clip
        /// </summary>
        /// <param name="_PlaylistElem">PlaylistElement to be updated (must be a black clip)</param>
        /// <param name="_Duration">new duration</param>
        /// <returns></returns>
        public bool UpdateBlackClipAPI(Guid _PlaylistElem, uint _Duration)
        {
            bool myBoolRetour = false;
            PlaylistCtrlPlaylistElem myPlaylistCtrlPlaylistElemToUpdate = null;

            try
            {
                m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "UpdateBlackClipAPI");
                // An empty GUID skips the search and returns false, but the ticket opened just
                // above is still closed in finally.
                if (_PlaylistElem != Guid.Empty)
                {
                    //On parcours la liste pour trouver le playlist elem
                    for (int i = 0; i < m_PlaylistItem.PlaylistElems.Count && myPlaylistCtrlPlaylistElemToUpdate == null; i++)
                    {
                        if (m_PlaylistItem.PlaylistElems[i].Value.Guid.Value == _PlaylistElem && m_PlaylistItem.PlaylistElems[i].Value.IsBlackClip.Value)
                        {
                            myPlaylistCtrlPlaylistElemToUpdate = m_PlaylistItem.PlaylistElems[i].Value;
                        }
                    }

                    if (myPlaylistCtrlPlaylistElemToUpdate != null)
                    {
                        myBoolRetour = UpdateBlackClip(myPlaylistCtrlPlaylistElemToUpdate, _Duration);
                    }
                }
            }
            catch (Exception err)
            {
                //Affichage du message d'erreur
                CLog.AddException(m_LogType, err);
            }
            finally
            {
                try
                {
                    // Only TreatOperationSucceed is called here, with the same uint.MaxValue
                    // ticket that was opened above.
                    if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
                        this.m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
                }
                catch (Exception err)
                {       //Affichage du message d'erreur
                    CLog.AddException(m_LogType, err);
                }
            }

            return myBoolRetour;
        }

        /// <summary>
        /// Update the duration of a black clip given its guid. Use function only on black clip
        /// </summary>
        /// <param name="_PlaylistElem">PlaylistElement to be updated (must be a black clip)</param>
        /// <param name="_Duration">new duration</param>
        /// <param name="_ThirdPartyID">new ThirdPartyID to update the playlist element</param>
        /// <param name="_CustomField1">new CustomField1 to update the playlist element</param>
        /// <param name="_CustomField2">new CustomField2 to update the playlist element</param>
        /// <param name="_CustomField3">new CustomField3 to update the playlist element</param>
        /// <param name="_CustomField4">new CustomField4 to update the playlist element</param>
        /// <param name="_CustomField5">new CustomField5 to update the playlist element</param>
        /// <param name="_CustomField6">new CustomField6 to update the playlist element</param>
        /// <returns></returns>
        public bool UpdateBlackClipAPI(Guid _PlaylistElem, uint _Duration, string _ThirdPartyID, string _CustomField1, string _CustomField2, string _CustomField3, string _CustomField4, string _CustomField5, string _CustomField6)
        {
            bool myBoolRetour = false;
            PlaylistCtrlPlaylistElem myPlaylistCtrlPlaylistElemToUpdate = null;

            try
            {
                m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "UpdateBlackClipAPI");
                if (_PlaylistElem != Guid.Empty)
                {
                    //On parcours la liste pour trouver le playlist elem
                    for (int i = 0; i < m_PlaylistItem.PlaylistElems.Count && myPlaylistCtrlPlaylistElemToUpdate == null; i++)
                    {
                        if (m_PlaylistItem.PlaylistElems[i].Value.Guid.Value == _PlaylistElem && m_PlaylistItem.PlaylistElems[i].Value.IsBlackClip.Value)
                        {
                            myPlaylistCtrlPlaylistElemToUpdate = m_PlaylistItem.PlaylistElems[i].Value;
                        }
                    }

                    if (myPlaylistCtrlPlaylistElemToUpdate != null)
                    {
                        myBoolRetour = UpdateBlackClip(myPlaylistCtrlPlaylistElemToUpdate, _Duration, _ThirdPartyID, _CustomField1, _CustomField2, _CustomField3, _CustomField4, _CustomField5, _CustomField6);
                    }
                }
            }
            catch (Exception err)
            {
                //Affichage du message d'erreur
                CLog.AddException(m_LogType, err);
            }
            finally
            {
                try
                {
                    if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
                        this.m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
                }
                catch (Exception err)
                {       //Affichage du message d'erreur
                    CLog.AddException(m_LogType, err);
                }
            }

            return myBoolRetour;
        }
        #region Playout Traditionnel
        /// <summary>
        /// Errors from sending to the backup target are logged and not rethrown, so the caller
        /// cannot tell whether the send succeeded.
        /// </summary>
        internal
            void SendToTarget(int _backUpUnitID, Control ControlParent)
        {
            try
            {
                m_PlaylistsXT.SendToTarget(_backUpUnitID, ControlParent);
            }
            catch (Exception err)
            {
                CLog.AddException(m_LogType, err);
            }
        }

		/// <summary>
        /// Renvoi true si la playlist est écrite complétement sur le disque dur.
        /// sinon false
        /// </summary>
        /// <param name="_plID">id de la playlist à tester</param>
        /// <returns></returns>
        public bool ICanSendPlaylistToArchive(int _plID)
        {
            bool bRealRetour = false;
            CIpRemoteDb.CIpRemoteDb myCIpRemoteDb = null;
            try
            {
                bRealRetour = true;
            }
            catch (Exception err)
            {
                CLog.AddException(m_LogType, err);
                bRealRetour = false;
            }
            finally
            {
                try
                {
                    if (myCIpRemoteDb != null)
                    {
                        myCIpRemoteDb.Destroy();
                        myCIpRemoteDb = null;
                    }
                }
                catch (Exception err)
                {
                    CLog.AddException(m_LogType, err);
                }
            }
            return bRealRetour;
        }

        /// <summary>
        /// Set EndCue preroll to player
        /// </summary>
        /// <param name="_ValPreroll">EndCue preroll</param>
        public void SetEndCuePreroll(ushort _ValPreroll)
        {
            try
            {
                // The preroll is sent only when a player exists and is linked to PGM. Otherwise
                // the call is silently ignored.
                if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM)
                {
                    m_PlayerControler.SetEndCuePreroll(_ValPreroll);
                }
            }
            catch (Exception err)
            {
                CLog.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Set post roll duration to player
        /// </summary>
        /// <param name="_postRollDuration">post roll duration</param>
        public void SetPostRollDuration(short _postRollDuration)
        {
            try
            {
                // This uses the same PGM-link guard as SetEndCuePreroll, so an unlinked player
                // ignores the value.
                if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM)
                {
                    m_PlayerControler.SetPostRollDuration(_postRollDuration);
                }
            }
            catch (Exception err)
            {
                CLog.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Open configuration form for endcue
        /// </summary>
        /// <returns></returns>
        public bool ConfigureEndCue()
        {
            bool bRetour = false;
            frmConfigEndCue myForm = null;
            try
            {
                myForm = new frmConfigEndCue(m_PlayerControler.MachineID, m_PlayerControler.VideoFormat);
                //récupére l'endroit ou afficher le formulaire
                ScreenManager.ScreenManager.SetFormLocation(myForm, m_View.ParentForm);

                //Récupère les informations pour préremplir le formulaire
                //test si les informations ont été récupéré de la ccu
                if (m_PlayerControler.InfoPlayer.EndCueNum.IsNull == false && m_PlayerControler.InfoPlayer.EndCueNum.Value != 0)
                {
                    myForm.Duration = TimeCode.TransformFieldTransitionToString((int)m_PlayerControler.InfoPlayer.EndCuePlsPreRoll.Value, m_PlayerControler.InfoPlayer.VideoFormatTc.Value);
                    myForm.GpiNum = m_PlayerControler.InfoPlayer.EndCueNum.Value;
                    // A type of 255 or more leaves the form's own GPI type untouched. A type of 0
                    // is shown as 1, so the form never displays type 0.
                    if (m_PlayerControler.InfoPlayer.EndCueType.Value < 255)
                    {
                        myForm.GpiType = m_PlayerControler.InfoPlayer.EndCueType.Value;
                        if (m_PlayerControler.InfoPlayer.EndCueType.Value == 0)
                        {
                            myForm.GpiType = 1;
                        }
                    }//if
                    myForm.PulseDuration = TimeCode.TransformFieldTransitionToString((int)m_PlayerControler.InfoPlayer.EndCueDuration.Value, m_PlayerControler.InfoPlayer.VideoFormatTc.Value);
                }
                else
                {
                    //Appelle la methode get end cue config : si les informations sont renseigner on les affiches
                    EndCueConfig myInfo = new EndCueConfig();
                    if (GetEndCueConfig((int)m_PlayerControler.MachineID, (byte)m_PlayerControler.CurrentChannelInfo.ChannelNum, out myInfo))
                    {
                        myForm.Duration = TimeCode.TransformFieldTransitionToString((int)myInfo.Duration, m_PlayerControler.InfoPlayer.VideoFormatTc.Value);
                        myForm.GpiNum = myInfo.GpiNum;
                        myForm.GpiType = myInfo.GpiType;
                        // The same rule applies to the stored configuration: a GPI type of 0 is
                        // presented as 1.
                        if (myInfo.GpiType == 0)
                        {
                            myForm.GpiType = 1;
                        }
                        myForm.PulseDuration = TimeCode.TransformFieldTransitionToString((int)myInfo.PulseDuration, m_PlayerControler.InfoPlayer.VideoFormatTc.Value);
                    }//if
                    else
                    {
                        // These are the defaults used when neither the player nor the database has
                        // an end-cue configuration.
                        myForm.Duration = @"10s00"; ;
                        myForm.GpiNum = 0;
                        myForm.GpiType = 1;
                        myForm.PulseDuration = @"00s12"; ;
                    }
                }//else
                //On affiche le formulaire
                if (myForm.ShowDialog() == DialogResult.OK)
                {
                    EndCueConfig myEndCueConfig = new EndCueConfig();
                    //Suivant les info saisie
                    myEndCueConfig.Duration = TimeCode.TransformStringToField(myForm.Duration, m_PlayerControler.InfoPlayer.VideoFormatTc.Value);
                    myEndCueConfig.GpiNum = myForm.GpiNum;
                    myEndCueConfig.GpiType = myForm.GpiType;
                    myEndCueConfig.PulseDuration = TimeCode.TransformStringToField(myForm.PulseDuration, m_PlayerControler.InfoPlayer.VideoFormatTc.Value);

                    //envoi les configurations au player
                    SetEndCueParam(myForm.GpiNum, myForm.GpiType, (ushort)myEndCueConfig.PulseDuration);
                    SetEndCuePreroll((ushort)myEndCueConfig.Duration);

                    //Enregistrer les information dans la base de donné
                    SaveEndCueConfigInDB((int)m_PlayerControler.MachineID, (byte)m_PlayerControler.CurrentChannelInfo.ChannelNum, myEndCueConfig);
                    bRetour = true;
                }//if
            }//try
            catch (Exception err)
            {
                CLog.AddException(m_LogType, err);
            }
            finally
            {
                try
                {
                    if (myForm != null)
                    {
                        myForm.Dispose();
                        myForm = null;
                    }
                }
                catch (Exception err)
                {
                    CLog.AddException(m_LogType, err);
                }
            }
            return bRetour;
        }

        /// <summary>
        /// Open a form to the user to write PostRollPDuation
        /// </summary>
        public void CustomizePostRollDuration()
        {
            frmPostRollDuration myForm = null;
            try
            {
                // The form is built with InfoPlayer before the null check below, so a null player
                // controller ends up in the catch block and is logged.
                myForm = new frmPostRollDuration(m_PlayerControler.InfoPlayer.VideoFormatTc.Value);
                //récupére l'endroit ou afficher le formulaire
                ScreenManager.ScreenManager.SetFormLocation(myForm, m_View.ParentForm);
                //On affiche le formulaire
                if (myForm.ShowDialog() == DialogResult.OK)
                {
                    //on envoi l'information au player
                    if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM)
                    {
                        m_PlayerControler.SetPostRollDuration(myForm.PostRollDuration);
                    }
                }
            }
            catch (Exception err)
            {
                CLog.AddException(m_LogType, err);
            }
            finally
            {
                try
                {
                    if (myForm != null)
                    {
                        myForm.Dispose();
                        myForm = null;
                    }
                }
                catch (Exception err)
                {
                    CLog.AddException(m_LogType, err);
                }
            }
        }
        #endregion
	}
}
