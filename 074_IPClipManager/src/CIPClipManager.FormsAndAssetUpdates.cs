/*
 * Opens the clip manager's make-clip and edit-clip windows, and turns asset IDs into the asset
 * item IDs that those windows and the update calls work on. Each method that opens a form first
 * closes the single current window held in m_pfrm. It then reuses the cached save or edit form, or
 * builds a new one, initialises it and passes it to StaticMatrixFunction.DoBeginInvoke with
 * DoShow, so the returned code only says the window was prepared. The save form's outcome comes
 * back later through makeClipWithFormApply or makeClipWithFormCancel, which raise the manager's
 * events. Asset-based entry points resolve an item through GetFirstAssetItemFromAsset, which
 * yields -1 when nothing matches, and then delegate to the item-based methods. Exceptions are
 * caught and logged in each method that does real work, and the main entry points report any
 * result other than OK or CANCELLED_BY_USER to the error manager.
 */
using General = TorvoLinReturnCode.General;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;

using MonitoringManager;
using IpdConnection;
using CLog = Log.CLog;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;
using TorvoLinReturnCode;
using RenlaNix;
using ErrorManager;
using IPClipManager;
using static IPClipManager.SendToList;
using System.ComponentModel;
using UserManager;
using IpdDataObject;
using CIpRemoteDb;

namespace IPClipManager
{
    public partial class CIPClipManager : IMonitorable
    {
        #region events

        /// <summary>
        /// ajoute l'opération à la liste gérée par le gestionnaire centralisée de onlinemgt envoyée dans le constructeur
        /// </summary>
        /// <param name="_Operation">référence de l'operation (envoyée dans CallBackExecute)</param>
        /// <returns></returns>
        private int AddOperationToClipLSMList(COperationClipLsm _Operation)
        {
            // int.MinValue marks failure: it is returned unchanged when the first Add throws, so
            // callers can tell it apart from a value returned by the list's Add.
            int CheckAdd = int.MinValue;

            try
            {
                // The operation is added to the list before its link to this manager is recorded;
                // if the second Add throws, the operation stays in the list and its Add result is
                // still returned, with only the exception logged.
                CheckAdd = m_OperationClipLsmList.Add(_Operation);
                //On sauvegarde le lien entre l'opération et le gestionetur.
                m_OperationClipLsmListAPI.Add(_Operation, this);
            }
            catch (Exception Exc)
            {
                //Logguage
                CLog.Log.AddException(m_LogType, Exc);
            }

            return CheckAdd;
        }

        #endregion events

        #region Méthodes Publiques

        /// <summary>
        /// Methode servant à crée un clip à partir d'un asset généré pour une requête générique de duplication de clip provenant de l'extérieur(SmDp).
        /// </summary>
        /// <param name="_SourceAssetItemID">_SourceAssetItemID</param>
        /// <param name="_LsmSerialNumTcRef">_LsmSerialNumTcRef</param>
        /// <param name="_CamTCRef">_CamTCRef</param>
        /// <param name="_ExtendedTc">_ExtendedTc</param>
        /// <param name="_VideoFormatTc">_VideoFormatTc</param>
        /// <param name="_clipToCreate">_clipToCreate</param>
        /// <param name="_metadataCtrl">_metadataCtrl</param>
        /// <param name="_BinIDs">BINIDS</param>
        /// <returns>TorvoLinReturnCode</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClipWithForm(int _SourceAssetItemID, LsmSerialNum _LsmSerialNumTcRef, byte _CamTCRef, byte _ExtendedTc, byte _VideoFormatTc, Clip _clipToCreate, IMetadataController _metadataCtrl, params int[] _BinIDs)
        {
            // Starts as NOT_OK so that an exception in the forwarded call still yields a failure
            // code; this overload always asks to keep the send-to settings by passing true.
            TorvoLinCode Code = TorvoLinReturnCode.General.Default.NOT_OK;

            try
            {
                Code = makeClipWithForm(_SourceAssetItemID, _LsmSerialNumTcRef, _CamTCRef, _ExtendedTc, _VideoFormatTc, _clipToCreate, _metadataCtrl, true, _BinIDs);
            }
            catch (Exception Exc)
            {
                CLog.Log.AddException(m_LogType, Exc);
            }

            return Code;
        }


        /// <summary>
        /// Methode servant à crée un clip à partir d'un asset généré pour une requête générique de duplication de clip provenant de l'extérieur(SmDp).
        /// </summary>
        /// <param name="_SourceAssetItemID">_SourceAssetItemID</param>
        /// <param name="_LsmSerialNumTcRef">_LsmSerialNumTcRef</param>
        /// <param name="_CamTCRef">_CamTCRef</param>
        /// <param name="_ExtendedTc">_ExtendedTc</param>
        /// <param name="_VideoFormatTc">_VideoFormatTc</param>
        /// <param name="_clipToCreate">_clipToCreate</param>
        /// <param name="_metadataCtrl">_metadataCtrl</param>
        /// <param name="_ConserveSendTo">_ConserveSendTo</param>
        /// <param name="_BinIDs">BINIDs</param>
        /// <returns>TorvoLinReturnCode</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClipWithForm(int _SourceAssetItemID, LsmSerialNum _LsmSerialNumTcRef, byte _CamTCRef, byte _ExtendedTc, byte _VideoFormatTc, Clip _clipToCreate, IMetadataController _metadataCtrl, bool _ConserveSendTo, params int[] _BinIDs)
        {
            // Stays NOT_OK until the form is fully prepared; an exception anywhere below leaves it
            // unchanged, and the error report after the try block then fires.
            TorvoLinCode Code = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                // The form needs either the VDCP or the ADI licence option; with neither, no
                // window is touched and LICENCE_EXPIRED is returned and reported.
                if (LicenceManager.IsOptionValid(LicenceMgr.EOptionTypes.VDCP) || LicenceManager.IsOptionValid(LicenceMgr.EOptionTypes.ADI))
                {
                    // The source item is loaded only to pick a default LSM serial and to tell
                    // whether it is a restore; if the load fails, the clip's serial is not taken
                    // from it.
                    AssetItem PrincipliaSourceAssetItem = new AssetItem();
                    PrincipliaSourceAssetItem.ID.Value = _SourceAssetItemID;

                    if (PrincipliaSourceAssetItem.LoadFromDB(false))
                    {
                        // Only CLIP and RESTORE source items pass their LSM serial on to the new
                        // clip; other types leave the clip's own value in place.
                        if ((PrincipliaSourceAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.CLIP) || (PrincipliaSourceAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.RESTORE))
                            _clipToCreate.LsmSerialNum.Value = PrincipliaSourceAssetItem.LsmSerialNum.Value;
                    }

                    // Fallback when no serial came from the source: the caller's
                    // timecode-reference serial is used only when it is non-zero and only for a
                    // RESTORE source. Example: a RESTORE source with serial 0 and a reference
                    // serial of 5 gives the clip 5, while a CLIP source with serial 0 keeps 0.
                    if (_clipToCreate.LsmSerialNum.Value == 0)
                    {
                        if (_LsmSerialNumTcRef.SerialNum.Value != 0)
                        {
                            if (PrincipliaSourceAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.RESTORE)//Si on est sur un qui n'est pas un clip, sur un restore on laisse l'lsm specifié
                                _clipToCreate.LsmSerialNum.Value = _LsmSerialNumTcRef.SerialNum.Value;
                        }
                    }

                    // Only one clip-manager window is current at a time. On this path it is closed
                    // only when visible: forms implementing IFrmClipManager get Deinit and other
                    // forms are hidden, and then the reference is cleared.
                    if ((m_pfrm != null) && (m_pfrm.Visible))
                    {
                        if (m_pfrm is IFrmClipManager)
                        {
                            (m_pfrm as IFrmClipManager).Deinit();
                        }
                        else
                        {
                            m_pfrm.Visible = false;
                        }
                        m_pfrm = null;
                    }

                    // The save form is cached across calls and rebuilt only when it is missing or
                    // disposed, so a disposed form forces a fresh instance on the next call.
                    if ((m_frmSaveClip == null) || (m_frmSaveClip.IsDisposed))
                    {
                        m_frmSaveClip = new frmSaveClip(m_Connection.pIpRemoteDb, _metadataCtrl, _ConserveSendTo, false);
                    }

                    // Set explicitly because a reused form would otherwise keep the value it was
                    // constructed with.
                    m_frmSaveClip.ConserveSendTo = _ConserveSendTo;
                    // Init receives the clip after the serial choices above, plus a flag telling
                    // whether the source item is a restore; the bin IDs are passed through
                    // unchanged.
                    m_frmSaveClip.Init(m_ParentLink, _SourceAssetItemID, _clipToCreate, _LsmSerialNumTcRef, _CamTCRef, _ExtendedTc, _VideoFormatTc, (PrincipliaSourceAssetItem.Type == CIPRemoteConstants.AssetItemType.RESTORE), _metadataCtrl, _BinIDs);
                    // Recorded as the current window so that the next form-opening call in this
                    // class closes it first.
                    m_pfrm = m_frmSaveClip;

                    //On associe les methodes
                    m_frmSaveClip.CallBackApply = new frmSaveClip.DelegateMakeClipApplied(makeClipWithFormApply);
                    // Both callbacks are reassigned on every call, which replaces any delegates
                    // left from an earlier use of the cached form; the user's apply or cancel
                    // arrives through them later, not through this method's return code.
                    m_frmSaveClip.CallBackCancel = new frmSaveClip.DelegateMakeClipCanceled(makeClipWithFormCancel);

                    //Création de la fenêtre
                    StaticMatrixFunction.DoBeginInvoke(new DelegateShow(this.DoShow), new object[] { m_frmSaveClip });

                    // OK means the form was initialised and its display requested through
                    // DoBeginInvoke with DoShow; it says nothing about whether the user will apply
                    // or cancel.
                    Code = TorvoLinReturnCode.General.Default.OK;
                }
                else
                {

                    Code = TorvoLinReturnCode.General.Default.LICENCE_EXPIRED;
                }
            }
            catch (Exception Exc)
            {
                //Logguage
                CLog.Log.AddException(m_LogType, Exc);
            }

            // Reports every outcome except OK and CANCELLED_BY_USER under the make-clip refusal
            // key, with the code's description; a licence refusal is reported here as well.
            if ((Code != TorvoLinReturnCode.General.Default.OK) && (Code != TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANCELLED_BY_USER))
            {
                CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_MAKECLIPREFUSED", Code.Description);
            }

            return Code;
        }

        /// <summary>
        /// Methode CallBack sur validation du clip
        /// </summary>
        /// <param name="_clipToCreate">_clipToCreate</param>
        /// <param name="_LsmSerialNumTcRef">_LsmSerialNumTcRef</param>
        /// <param name="_CamTCRef">_CamTCRef</param>
        /// <param name="_ExtendedTc">_ExtendedTc</param>
        /// <param name="_videoFormatTc">_videoFormatTc</param>
        /// <param name="_GroupsPublished">_GroupsPublished</param>
        /// <param name="_BinIDs">_BinIDs</param>
        /// <param name="_PlayListIDs">_PlayListIDs</param>
        /// <param name="_NearlineIDs">_NearlineIDs</param>
        /// <param name="_SourceAssetItemID">_SourceAssetItemID</param>
        /// <param name="_TargetIDs">_TargetIDs</param>
        public void makeClipWithFormApply(int _SourceAssetItemID, LsmSerialNum _LsmSerialNumTcRef, byte _CamTCRef, byte _ExtendedTc, byte _videoFormatTc, Clip _clipToCreate, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string _tapeID, XtDestination[] _RestoreXt, XtDestination[] _GigabitCopy, bool _autoName)
        {
            try
            {
                // The tape ID is stored before makeClip runs, so it is kept as the last tape ID
                // even when clip creation fails.
                m_LastTapeID = _tapeID;

                TorvoLinCode Code;
                uint[] Result = null;

                // Whether the clip is created on all ganged sources comes from the current user's
                // setting, not from the form; the out Result array is not read after the call.
                Code = makeClip(_SourceAssetItemID, _videoFormatTc, _clipToCreate, UserManager.CUserManager.UserSetting.Clip_CreateOnAllGanged, _autoName, 0, _GroupsPublished, out Result, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, _tapeID, _RestoreXt, _GigabitCopy);

                // Success raises the apply event and any other code raises the apply-error event
                // carrying that code; an event with no handler is skipped, and an exception raises
                // neither.
                if (Code == General.Default.OK)
                {
                    if (m_EventMakeClipApply != null) m_EventMakeClipApply(this, new CEventData(0, m_ParentLink));
                }
                else
                {
                    if (m_EventMakeClipApplyError != null) m_EventMakeClipApplyError(this, new CEventData(0, m_ParentLink, Code));
                }
            }
            catch (Exception Exc)
            {
                //Logguage
                CLog.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Methode CallBack sur Annulation de l'assistant de clip
        /// </summary>
        public void makeClipWithFormCancel()
        {
            try
            {
                // Passes the form's cancel on to the manager's cancel event with the parent link,
                // but only when a handler is attached.
                if (m_EventMakeClipCancel != null) m_EventMakeClipCancel(this, new CEventData(0, m_ParentLink));
            }
            catch (Exception Exc)
            {
                //Logguage
                CLog.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Ouverture de l'assistant de clip pour la mise à jour de plusieurs assetItem
        /// </summary>
        /// <param name="_AssetItemsID">Liste des assetItem à mettre à jour</param>
        /// <returns>Code d'erreur</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAssetItemWithForm(List<int> _AssetItemsID)
        {
            // Forwards with the ingest flag off.
            return updateAssetItemWithForm(_AssetItemsID, false);
        }

        /// <summary>
        /// Ouverture de l'assistant de clip pour la mise à jour de plusieurs assetItem
        /// </summary>
        /// <param name="_AssetItemsID">Liste des assetItem à mettre à jour</param>
        /// <param name="_fromIngest">Spécifie que la méthode est appelée depuis Ingest</param>
        /// <returns>Code d'erreur</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAssetItemWithForm(List<int> _AssetItemsID, bool _fromIngest)
        {
            // An empty list gives CLIP_ID_NOT_FOUND; NOT_OK remains only when an exception
            // interrupts the work, for example a null list.
            TorvoLinCode Code = TorvoLinReturnCode.General.Default.NOT_OK;
            SqlDataReader SqlReader = null;

            try
            {
                if (_AssetItemsID.Count > 0)
                {

                    List<Clip> Clips = new List<Clip>();
                    Clip AssociatedClip;
                    // Each ID is loaded as a clip; IDs that fail to load are skipped without
                    // notice, so the form can open with fewer clips than requested, or with none,
                    // and still return OK.
                    for (int i = 0; i < _AssetItemsID.Count; i++)
                    {
                        AssociatedClip = new Clip();
                        AssociatedClip.IPClipID.Value = _AssetItemsID[i];
                        if (AssociatedClip.LoadFromDBEx(false)) //On ne vérifie pas les rights car si l'icone est présente, c'est que l'utilisateur a les droits d'accès
                        {
                            Clips.Add(AssociatedClip);
                        }
                    }

                    // Unlike the make-clip path, the current window is closed here whether or not
                    // it is visible.
                    if (m_pfrm != null)
                    {
                        if (m_pfrm is IFrmClipManager)
                        {
                            (m_pfrm as IFrmClipManager).Deinit();
                        }
                        else
                        {
                            m_pfrm.Visible = false;
                        }
                        m_pfrm = null;
                    }

                    // The edit form is built with the ingest flag only when it is missing or
                    // disposed; otherwise the cached instance is reused as it stands.
                    if ((m_frmEditClip == null) || (m_frmEditClip.IsDisposed))
                    {
                        m_frmEditClip = new frmUpdateClip.frmEditClip(m_Connection.pIpRemoteDb, _fromIngest);
                    }

                    // IniMultiSelect gives the form this manager, the parent link and the loaded
                    // clips; the form then becomes the current window and its display is
                    // requested.
                    m_frmEditClip.IniMultiSelect(this, m_ParentLink, Clips);
                    m_pfrm = m_frmEditClip;

                    StaticMatrixFunction.DoBeginInvoke(new DelegateShow(this.DoShow), new object[] { m_frmEditClip });
                    Code = TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    // An empty list opens no window and is reported as CLIP_ID_NOT_FOUND.
                    Code = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CLIP_ID_NOT_FOUND;
                }
            }
            catch (Exception Exc)
            {
                CLog.Log.AddException(m_LogType, Exc);
            }
            finally
            {
                if (SqlReader != null)
                {
                    try
                    {
                        SqlReader.Close();
                        SqlReader = null;
                    }
                    catch (Exception Exc)
                    {
                        CLog.Log.AddException(m_LogType, Exc);
                    }

                }
            }

            // Failures are reported under the copy-clip refusal key, the same key the single-item
            // overload uses.
            if (Code != TorvoLinReturnCode.General.Default.OK && Code != TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANCELLED_BY_USER)
            {
                CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_COPYCLIPREFUSED", Code.Description);
            }

            return Code;
        }

        /// <summary>
        /// Methode servant à lancer l'edition d'un clip
        /// </summary>
        /// <param name="_AssetItemID">Le clip à éditer</param>
        /// <returns>OK Si success</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAssetItemWithForm(int _AssetItemID)
        {
            // Forwards as a call that does not come from ingest.
            return updateAssetItemWithForm(_AssetItemID, false);
        }

        /// <summary>
        /// Methode servant à lancer l'edition d'un clip
        /// </summary>
        /// <param name="_AssetItemID">Le clip à éditer</param>
        /// <param name="_fromingest">spificie si le form est appelé depuis Ingest</param>
        /// <returns>OK Si success</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAssetItemWithForm(int _AssetItemID, bool _fromingest)
        {
            TorvoLinCode Code = TorvoLinReturnCode.General.Default.NOT_OK;
            SqlDataReader SqlReader = null;

            try
            {
                // -1 is treated as no clip and gives CLIP_ID_NOT_FOUND without touching the
                // database.
                if (_AssetItemID != -1)
                {
                    Clip AssociatedClip = new Clip();
                    AssociatedClip.IPClipID.Value = _AssetItemID;

                    // In virtual LSM ID mode for the clip manager, the requested item is swapped
                    // for its asset's main online item before loading, so the form edits that item
                    // rather than the one passed in.
                    if (UserManager.CUserManager.UserManager.GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule.ClipManager) == UserManager.CUserManager.LsmIDMode.VIRTUAL)
                    {
                        AssociatedClip.IPClipID.Value = GetMainAssetItemFromAssetID(_AssetItemID);
                    }

                    // A failed load leaves the current window open and returns CLIP_ID_NOT_FOUND.
                    if (AssociatedClip.LoadFromDBEx(false)) //On ne vérifie pas les rights car si l'icone est présente,c'est que l'utilisateur a les droits d'accès
                    {
                        if (m_pfrm != null)
                        {
                            if (m_pfrm is IFrmClipManager)
                            {
                                (m_pfrm as IFrmClipManager).Deinit();
                            }
                            else
                            {
                                m_pfrm.Visible = false;
                            }
                            m_pfrm = null;
                        }
                        // A cached edit form is reused with its ingest flag updated; a new form
                        // gets the flag at construction.
                        if ((m_frmEditClip == null) || (m_frmEditClip.IsDisposed))
                        {
                            m_frmEditClip = new frmUpdateClip.frmEditClip(m_Connection.pIpRemoteDb, _fromingest);
                        }
                        else
                        {
                            m_frmEditClip.FromIngest = _fromingest;
                        }
                        // Init receives this manager, the parent link and the loaded clip; the
                        // form then becomes current and its display is requested.
                        m_frmEditClip.Init(this, m_ParentLink, AssociatedClip);
                        m_pfrm = m_frmEditClip;
                        StaticMatrixFunction.DoBeginInvoke(new DelegateShow(this.DoShow), new object[] { m_frmEditClip });
                        Code = TorvoLinReturnCode.General.Default.OK;
                    }
                    else
                    {
                        Code = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CLIP_ID_NOT_FOUND;
                    }
                }
                else
                {
                    Code = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CLIP_ID_NOT_FOUND;
                }
            }
            catch (Exception Exc)
            {
                CLog.Log.AddException(m_LogType, Exc);
            }
            finally
            {
                if (SqlReader != null)
                {
                    try
                    {
                        SqlReader.Close();
                        SqlReader = null;
                    }
                    catch (Exception Exc)
                    {
                        CLog.Log.AddException(m_LogType, Exc);
                    }
                }
            }

            if (Code != TorvoLinReturnCode.General.Default.OK && Code != TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANCELLED_BY_USER)
            {
                CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_COPYCLIPREFUSED", Code.Description);
            }

            return Code;
        }

        /// <summary>
        /// Finds the main item of an asset: the first online item of the same asset as the given
        /// item, ordered by Mode and then by Type. Example: item 12 belongs to an asset whose
        /// online items are 12 with Mode 1 and 15 with Mode 0, so 15 is returned. The input ID
        /// comes back unchanged when the query fails, finds no row, returns a non-int value or
        /// throws.
        /// </summary>
        private int GetMainAssetItemFromAssetID(int _AssetItemID)
        {
            int AssetItemID = _AssetItemID;
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            object value = null;

            try
            {
                // A database helper is created for each call and destroyed in the finally block,
                // even after an exception.
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetMainAssetItemFromAssetID", m_LogType);

                // Online is passed as a byte 1; the nested select finds the asset from the item's
                // own ID, so an unknown item yields no row.
                if (IpRemoteDb.Scalar(ref value, "SELECT TOP 1 ID FROM AssetItem where AssetID=(SELECT AssetID FROM AssetItem WHERE ID=@1) AND Online=@2 ORDER BY Mode, Type", _AssetItemID, (byte)1) == General.Default.OK && value != null && value != DBNull.Value && value is int)
                {
                    AssetItemID = (int)value;
                }
            }
            catch (Exception Exc)
            {
                Log.CLog.Log.AddException(m_LogType, Exc);
            }
            finally
            {
                try
                {
                    if (IpRemoteDb != null)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception Exc)
                {
                    Log.CLog.Log.AddException(m_LogType, Exc);
                }
            }

            return AssetItemID;
        }

        /// <summary>
        /// Retourne l'AssetItem en ligne d'un Asset pour un type donné
        /// </summary>
        /// <param name="_AssetID">un ID d'un Asset</param>
        /// <param name="_type">le type d'AssetItem recherché</param>
        /// <returns>GetAssetItemFromAsset</returns>
        public AssetItem GetAssetItemFromAsset(int _AssetID, CIPRemoteConstants.AssetItemType _type)
        {
            string select;
            // -1 stands for no matching row and becomes the returned item's ID in that case.
            int iAssetItemID = -1;
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader SqlReader = null;
            AssetItem item = new AssetItem();
            try
            {
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetAssetItemFromAsset", m_LogType);
                select = "SELECT TOP 1 AssetItem.ID FROM dbo.AssetItem WHERE AssetItem.AssetID=@1 AND AssetItem.Online=@2 AND AssetItem.Type=@3";
                // For an authenticated user the query is narrowed by the user manager's asset-item
                // clause, which is appended as SQL text after the parameterised conditions.
                if (UserManager.CUserManager.UserManager.IsUserAuthentified)
                {
                    select += " AND " + UserManager.CUserManager.UserManager.AssetItemClause;
                }

                // Short-circuit evaluation means Read is attempted only after a successful Select;
                // the first column of the first row is taken as the item ID.
                if (IpRemoteDb.Select(ref SqlReader, select, _AssetID, 1, (byte)_type) == General.Default.OK && SqlReader.Read())
                {
                    iAssetItemID = SqlReader.GetInt32(0);
                }
                // The reader is closed before LoadFromDB runs; the finally block repeats this only
                // when an exception skipped it.
                if (SqlReader != null)
                {
                    SqlReader.Close();
                    SqlReader = null;
                }
                // The item is loaded even when no row matched, and it is returned whatever
                // LoadFromDB reports, so callers must check its contents.
                item.ID.Value = iAssetItemID;
                item.LoadFromDB(false);
            }
            catch (Exception Exc)
            {
                Log.CLog.Log.AddException(m_LogType, Exc);
            }
            finally
            {
                try
                {
                    if (SqlReader != null)
                    {
                        SqlReader.Close();
                        SqlReader = null;
                    }
                    if (IpRemoteDb != null)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception Exc)
                {
                    Log.CLog.Log.AddException(m_LogType, Exc);
                }
            }
            return item;
        }

        /// <summary>
        /// Retourne le premier AssetItem (clip ou restore) prêt d'un Asset
        /// </summary>
        /// <param name="_AssetID">un ID d'un Asset</param>
        /// <returns>Clip First AssetItemID</returns>
        public int GetFirstAssetItemFromAsset(int _AssetID)
        {
            return GetFirstAssetItemFromAsset(_AssetID, true);
        }

        /// <summary>
        /// Retourne le premier AssetItem (clip ou restore) prêt d'un Asset
        /// </summary>
        /// <param name="_AssetID">un ID d'un Asset</param>
        /// <param name="_CheckUserRights">Faut-t-il vérifier les droits utilisateurs ?</param>
        /// <returns>Clip First AssetItemID</returns>
        public int GetFirstAssetItemFromAsset(int _AssetID, bool _CheckUserRights)
        {
            string select;
            // -1 is the not-found result; the single-asset callers here test for it, while the
            // list-based callers add it to their lists unchanged.
            int iAssetItemID = -1;
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader SqlReader = null;

            try
            {
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetFirstAssetItemFromAsset", m_LogType);
                // The parameters are AssetID, Status, Mode and the two accepted types. Only CLIP
                // and RESTORE items qualify, and ORDER BY Type ASC picks the one with the lower
                // type value when both exist.
                select = @"SELECT TOP 1 AssetItem.ID FROM dbo.AssetItem WHERE AssetItem.AssetID = @1 AND AssetItem.Status = @2 AND Mode = @3 AND (AssetItem.Type = @4 OR AssetItem.Type = @5 ) ";

                // The rights clause is appended only when a user is authenticated and the caller
                // asked for rights checking; sessions without an authenticated user are never
                // filtered.
                if (UserManager.CUserManager.UserManager.IsUserAuthentified)
                {
                    if (_CheckUserRights)
                    {
                        select += " AND " + UserManager.CUserManager.UserManager.AssetItemClause + " ";
                    }
                }

                select += "ORDER BY AssetItem.Type ASC";

                // First pass: Status 1 and Mode 0.
                if (IpRemoteDb.Select(ref SqlReader, select, _AssetID, 1, 0, (int)CIPRemoteConstants.AssetItemType.CLIP, (int)CIPRemoteConstants.AssetItemType.RESTORE) == General.Default.OK)
                {
                    if (SqlReader.Read())
                    {
                        iAssetItemID = SqlReader.GetInt32(0);
                    }
                    SqlReader.Close();
                    SqlReader = null;
                }

                // The second pass runs only when the first found nothing and repeats the same
                // query with Mode 1. Example: an asset whose only ready item is a Mode 1 CLIP
                // returns that item's ID here.
                if (iAssetItemID == -1) //Recherche des assetItem en mode virtuel
                {
                    if (IpRemoteDb.Select(ref SqlReader, select, _AssetID, 1, 1, (int)CIPRemoteConstants.AssetItemType.CLIP, (int)CIPRemoteConstants.AssetItemType.RESTORE) == General.Default.OK)
                    {
                        if (SqlReader.Read())
                        {
                            iAssetItemID = SqlReader.GetInt32(0);
                        }
                        SqlReader.Close();
                        SqlReader = null;
                    }
                }
            }
            catch (Exception Exc)
            {
                Log.CLog.Log.AddException(m_LogType, Exc);
            }
            finally
            {
                try
                {
                    if (SqlReader != null)
                    {
                        SqlReader.Close();
                        SqlReader = null;
                    }
                    if (IpRemoteDb != null)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception Exc)
                {
                    Log.CLog.Log.AddException(m_LogType, Exc);
                }
            }

            return iAssetItemID;
        }

        /// <summary>
        /// Methode servant à mettre à jour un Asset
        /// </summary>
        /// <param name="_AssetID">un ID d'un Asset</param>
        /// <param name="_clip">Clip à synchroniser</param>
        /// <returns>Code d'erreur</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAsset(int _AssetID, Clip _clip)
        {
            // Forwards with both flags off: the item is not deleted after the update, and clip
            // modification is not excluded.
            return updateAsset(_AssetID, _clip, false, false);
        }

        /// <summary>
        /// Methode servant à mettre à jour un Asset
        /// </summary>
        /// <param name="_AssetID">un ID d'un Asset</param>
        /// <param name="_clip">Clip à synchroniser</param>
        /// <returns>Code d'erreur</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAsset(int _AssetID, Clip _clip, bool _DeleteAfterUpdate)
        {
            // Forwards with clip-modification exclusion off.
            return updateAsset(_AssetID, _clip, _DeleteAfterUpdate, false);
        }


        /// <summary>
        /// Methode servant à mettre à jour un Asset
        /// </summary>
        /// <param name="_AssetID">un ID d'un Asset</param>
        /// <param name="_clip">Clip à synchroniser</param>
        /// <returns>Code d'erreur</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAsset(int _AssetID, Clip _clip, bool _DeleteAfterUpdate, bool _ExcludeClipModified)
        {
            TorvoLinCode Code = TorvoLinReturnCode.General.Default.NOT_OK;
            // The shared pending-event number and return code are cleared before any work, so they
            // hold no value from an earlier update even if this call fails early.
            m_EventUpdateToRaise = -1;
            m_EventReturnCode = null;

            try
            {
                Asset asset = new Asset();
                asset.ID.Value = _AssetID;
                // The clip's own ID is kept only if it is set, the asset loads, and the asset
                // contains that item; thanks to short-circuiting, the asset is never loaded for a
                // null ID.
                bool result = (!_clip.IPClipID.IsNull && asset.LoadFromDB(false) && asset.ContainsAssetItemId(_clip.IPClipID.Value));
                if (!result)
                {
                    // Otherwise the clip is pointed at the asset's first ready item, with no user
                    // rights check, which overwrites the caller's IPClipID; if there is none,
                    // result stays false and NOT_OK is returned and reported.
                    int _AssetItemID = GetFirstAssetItemFromAsset(_AssetID, false);
                    if (_AssetItemID != -1)
                    {
                        _clip.IPClipID.Value = _AssetItemID;
                        result = true;
                    }
                }
                if (result)
                {
                    // The delete flag and the clip-modification exclusion are passed through to
                    // updateAssetItem unchanged.
                    Code = updateAssetItem(_DeleteAfterUpdate, _clip, _ExcludeClipModified);
                }
            }
            catch (Exception Exc)
            {
                CLog.Log.AddException(m_LogType, Exc);
            }

            // The error report has its own try block, so a failure while reporting cannot change
            // the returned code.
            try
            {
                if (Code != TorvoLinReturnCode.General.Default.OK && Code != TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANCELLED_BY_USER)
                {
                    CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_EDITCLIPREFUSED", Code.Description);
                }
            }
            catch (Exception Exc)
            {
                CLog.Log.AddException(m_LogType, Exc);
            }

            return Code;
        }

        /// <summary>
        /// Methode servant à mettre à jour un Assetitem depuis un asset (use for ingest widget)
        /// </summary>
        /// <param name="_AssetID">l'identifiant de l'Asset</param>
        /// <param name="_clip">Clip à synchroniser</param>
        /// <returns>Code d'erreur</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAssetFromSynchro(int _AssetID, Clip _clip)
        {
            return updateAssetFromSynchro(_AssetID, _clip, false);
        }

        /// <summary>
        /// Methode servant à mettre à jour un Assetitem depuis un asset, utilisé principalement depuis l'ingest widget
        /// </summary>
        /// <param name="_AssetID">l'identifiant de l'Asset</param>
        /// <param name="_clip">Clip à mettre à jour</param>
        /// <param name="_fromImportXML">Spécifie si la méthode est appelé depuis l'import XML</param>
        /// <returns>Code d'erreur</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAssetFromSynchro(int _AssetID, Clip _clip, bool _fromImportXML)
        {
            TorvoLinCode Code = TorvoLinReturnCode.General.Default.NOT_OK;
            int _AssetItemID = -1;
            // The same event-state reset as in updateAsset.
            m_EventUpdateToRaise = -1;
            m_EventReturnCode = null;

            try
            {
                // Unlike updateAsset, this always uses the asset's first ready item, with user
                // rights checked, and ignores any ID already set on the clip.
                _AssetItemID = GetFirstAssetItemFromAsset(_AssetID);
                if (_AssetItemID != -1)
                {
                    _clip.IPClipID.Value = _AssetItemID;
                    // The import-XML flag is passed through to updateAssetItemFromSynchro.
                    Code = updateAssetItemFromSynchro(_clip, _fromImportXML);
                }
            }
            catch (Exception Exc)
            {
                CLog.Log.AddException(m_LogType, Exc);
            }

            try
            {
                if (Code != TorvoLinReturnCode.General.Default.OK && Code != TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANCELLED_BY_USER)
                {
                    CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_EDITCLIPREFUSED", Code.Description);
                }
            }
            catch (Exception Exc)
            {
                CLog.Log.AddException(m_LogType, Exc);
            }

            return Code;
        }

        /// <summary>
        /// Methode servant à mettre à jour plusieurs Assets avec l'assistant
        /// </summary>
        /// <param name="_AssetsID">Liste des identifiants des Asset à mettre à jour</param>
        /// <returns>Code d'erreur</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAssetWithForm(List<int> _AssetsID)
        {
            TorvoLinCode Code = TorvoLinReturnCode.General.Default.NOT_OK;
            List<int> AssetItemsID = new List<int>();

            try
            {
                // Each asset becomes its first ready item ID and an asset with none adds -1, so
                // the list is empty only when the input is; an empty input leaves NOT_OK, which is
                // reported below.
                for (int i = 0; i < _AssetsID.Count; i++)
                {
                    AssetItemsID.Add(GetFirstAssetItemFromAsset(_AssetsID[i]));
                }

                if (AssetItemsID.Count > 0)
                {
                    // A failure inside updateAssetItemWithForm is reported there under the
                    // copy-clip key and again below under the edit-clip key.
                    Code = updateAssetItemWithForm(AssetItemsID);
                }
            }
            catch (Exception Exc)
            {
                CLog.Log.AddException(m_LogType, Exc);
            }

            try
            {
                if (Code != TorvoLinReturnCode.General.Default.OK && Code != TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANCELLED_BY_USER)
                {
                    CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_EDITCLIPREFUSED", Code.Description);
                }
            }
            catch (Exception Exc)
            {
                CLog.Log.AddException(m_LogType, Exc);
            }

            return Code;
        }

        /// <summary>
        /// Methode servant à mettre à jour un Asset avec l'assistant
        /// </summary>
        /// <param name="_AssetID">l'identifiant de l'Asset à mettre à jour</param>
        /// <returns>Code d'erreur</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAssetWithForm(int _AssetID)
        {
            TorvoLinCode Code = TorvoLinReturnCode.General.Default.NOT_OK;
            int _AssetItemID = -1;

            // The event state is reset as in the update methods before the form is opened.
            m_EventUpdateToRaise = -1;
            m_EventReturnCode = null;

            try
            {
                // An asset with no ready item leaves NOT_OK, which is reported below; the
                // item-based call reports its own failures too.
                _AssetItemID = GetFirstAssetItemFromAsset(_AssetID);
                if (_AssetItemID != -1)
                {
                    Code = updateAssetItemWithForm(_AssetItemID);
                }
            }
            catch (Exception Exc)
            {
                CLog.Log.AddException(m_LogType, Exc);
            }

            try
            {
                if (Code != TorvoLinReturnCode.General.Default.OK && Code != TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANCELLED_BY_USER)
                {
                    CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_EDITCLIPREFUSED", Code.Description);
                }
            }
            catch (Exception Exc)
            {
                CLog.Log.AddException(m_LogType, Exc);
            }

            return Code;
        }

        /// <summary>
        /// Methode servant à lancer la modification des dates d'un clip à partir d'un Asset
        /// </summary>
        /// <param name="_AssetID">un ID d'un Asset</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ModifyDateClipWithFormFromAsset(int _AssetID)
        {
            int _AssetItemID = -1;
            try
            {
                // A missing item returns NOT_OK without an error report, unlike the list overload;
                // otherwise the inner result is returned as it is.
                _AssetItemID = GetFirstAssetItemFromAsset(_AssetID);
                if (_AssetItemID != -1)
                {
                    // 0xFF is passed as the second argument, as in every date-modification
                    // forwarder in this file.
                    return ModifyDateClipWithForm(_AssetItemID, 0xFF);
                }
            }
            catch (Exception Exc)
            {
                CLog.Log.AddException(m_LogType, Exc);
            }

            return TorvoLinReturnCode.General.Default.NOT_OK;
        }



        /// <summary>
        /// Methode servant à lancer la modification des dates de plusieurs clips à partir d'Assets
        /// </summary>
        /// <param name="_AssetsID">une liste des ID d'un Asset</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ModifyDateClipWithFormFromAsset(List<int> _AssetsID)
        {
            TorvoLinCode Code = TorvoLinReturnCode.General.Default.NOT_OK;
            List<int> AssetItemsID = new List<int>();
            try
            {
                // An asset with no ready item adds -1, as in updateAssetWithForm.
                for (int i = 0; i < _AssetsID.Count; i++)
                {
                    AssetItemsID.Add(GetFirstAssetItemFromAsset(_AssetsID[i]));
                }

                if (AssetItemsID.Count > 0)
                {
                    // Goes through the item-list forwarder, which adds the 0xFF argument.
                    Code = ModifyDateClipWithFormFromAssetItem(AssetItemsID);
                }
            }
            catch (Exception Exc)
            {
                CLog.Log.AddException(m_LogType, Exc);
            }

            try
            {
                if (Code != TorvoLinReturnCode.General.Default.OK && Code != TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANCELLED_BY_USER)
                {
                    CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_EDITCLIPREFUSED", Code.Description);
                }
            }
            catch (Exception Exc)
            {
                CLog.Log.AddException(m_LogType, Exc);
            }

            return Code;
        }
        /// <summary>
        /// Methode servant à lancer la modification des dates de plusieurs clips
        /// </summary>
        /// <param name="_AssetItemsID">une liste des ID d'un AssetItem</param>

        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ModifyDateClipWithFormFromAssetItem(List<int> _AssetItemsID)
        {
            try
            {
                return ModifyDateClipWithForm(_AssetItemsID, 0xFF);
            }
            catch (Exception Exc)
            {
                CLog.Log.AddException(m_LogType, Exc);
            }

            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        /// <summary>
        /// Single-item counterpart of the list overload above: it forwards with 0xFF, logs any
        /// exception and returns NOT_OK in that case.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ModifyDateClipWithFormFromAssetItem(int _AssetItemID)
        {
            try
            {
                return ModifyDateClipWithForm(_AssetItemID, 0xFF);
            }
            catch (Exception Exc)
            {
                CLog.Log.AddException(m_LogType, Exc);
            }

            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        /// <summary>
        /// Methode servant à lancer l'edition d'un clip
        /// </summary>
        /// <param name="_IPClipID">Le clip à éditer</param>
        /// <returns>OK Si success</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ModifyDateClipWithForm(int _IPClipID)
        {
            try
            {
                // Forwards to the two-argument overload with 0xFF; an exception is logged and
                // NOT_OK is returned.
                return ModifyDateClipWithForm(_IPClipID, 0xFF);
            }
            catch (Exception Exc)
            {
                CLog.Log.AddException(m_LogType, Exc);
            }

            return TorvoLinReturnCode.General.Default.NOT_OK;
        }


        #endregion Méthodes Publiques
    }
}
