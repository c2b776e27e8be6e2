/*
 * Holds part of the drag-and-drop manager that sends dropped assets and asset items to a storage
 * machine. The copy and move methods share one flow: read the target machine, page and bank from
 * the destination controller, ask for confirmation unless running silently, build a target ID from
 * those values, then hand each dropped object to a clip manager. PerformCopyMoveRestore lets the
 * user pick copy, move or restore in one form and then calls the chosen method in silent mode. The
 * remaining methods answer questions about a drop: whether keys can be associated, whether the
 * selection holds trains, what kind of node the source or destination is, and which storage mode
 * the destination uses. Asset composition, machine type and storage mode are looked up through
 * three dictionaries that are filled on the first successful lookup, and the shown code only ever
 * adds to them. Every method catches its own exceptions and logs them under m_LogType.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using IpdDataObject;
using JalreDor;
using IPClipManager;
using TORVOLINMessageBox;
using UserManager;
using CLog = Log.CLog;
using JallaDex;
using TorvoLinReturnCode;
using ScreenManager;
using RenlaNix;
using XFileManager;
using CIpRemoteDb;

namespace DragDropManager
{
	public partial class CDragDropManager: RenlaNix.IDragDropManager
	{
        #region Méthodes dynamiques

        /// <summary>
        /// Copie la sélection à l'endroit pointé par le DestinationController dans le DragDropArgument
        /// </summary>
        /// <param name="_arg">Argument du dragdrop</param>
        /// <param name="_silentMode">true = ne montre pas la question de confirmation</param>
        bool PerformCopyClip(DragDropArgument _arg, bool _silentMode)
        {
            // Starts false and is set to true only once the confirmed copy has run.
            bool                   functionReturn = false;

            CIPClipManager         cipClipManager = null;
            // -1 is the "no value" marker for machine ID, page and bank; the code tests each of
            // them against it before using it.
            int                    xtID = -1;
            int                    xtPage = -1;
            int                    xtBank = -1;
            // Bit set passed to the clip manager: it stays 0 with no page, becomes 1 with a page,
            // and becomes 3 with both a page and a bank.
            byte                   lsmIDFilter = 0;
            // Defaults to No, so nothing is copied when no question is shown, for example when no
            // storage record is found or the selection is empty.
            DialogResult           ret = DialogResult.No;
            IDLSMEx                idLSM = null;
            string                 machineName = string.Empty;
            List<Storage>          lsmRecord = null;
            string                 name = null;
            string                 vkey = null;
            Asset                  asset = null;
            AssetItem              assetItem = null;
            // These three only receive out values from sGetVirtualLsmIDFromAssetItemID; only vkey
            // from that call is used afterwards.
            short                  clipID;
            char                   camera;
            int                    audioTrackMask;
            uint                   msgID;

            // Any exception is logged and the method returns false. Copy calls already made in the
            // loop before the exception are not undone.
            try
            {
                xtID = _arg.DestinationController.GetXTID();
                xtPage = _arg.DestinationController.GetXTPage();
                xtBank = _arg.DestinationController.GetXTBank();
                idLSM = new IDLSMEx();
                // With no machine ID the method does nothing and returns false. No question is
                // shown in that case, and no copy is made.
                if( _arg.DestinationController.GetXTID() != -1 )
                {
                    // Silent mode skips both the storage lookup and the question, and goes
                    // straight to the copy. PerformCopyMoveRestore uses it after its own form has
                    // served as the confirmation.
                    if ( _silentMode == true )
                    {
                        ret = DialogResult.Yes;
                    }
                    else
                    {
                        machineName = string.Empty;
                        // The storage record is fetched only to build the machine label shown in
                        // the question. Only the first record is read.
                        lsmRecord = SdtiNetworkClient.Instance.getLsmRecords( xtID );
                        if ( lsmRecord != null && lsmRecord.Count > 0 )
                        {
                            // The label is the user number padded to two digits, an underscore,
                            // then the trimmed name or the serial number if the name is null.
                            // Example: NumUser 7 with Name " Studio " gives "07_Studio", and
                            // NumUser 12 with a null name and serial 345 gives "12_345".
                            if ( lsmRecord[0].NumUser.Value < 10 )
                            {
                                machineName = "0";
                            }
                            machineName += lsmRecord[0].NumUser.Value + "_";
                            if ( lsmRecord[0].Name.IsNull == true )
                            {
                                machineName += lsmRecord[0].SerialNumber.Value.ToString();
                            }
                            else
                            {
                                machineName += lsmRecord[0].Name.Value.Trim();
                            }

                            // Several objects produce a question built from the count and the
                            // machine label. A single object produces one built from its name, its
                            // display key and the label.
                            if ( _arg.ExchangeObjects.Count > 1 )
                            {
                                ret = TORVOLINMessageBox.ZensaRo.MessageBox.Show( _arg.ParentForm,
                                    JallaDex.JallaDex.RsxMgr.GetString( "DRAGDROP_QUESTION_COPYCLIP", _arg.ExchangeObjects.Count, machineName ),
                                    JallaDex.JallaDex.RsxMgr.GetString( "DRAGDROP_QUESTION_COPYCLIP_TITLE" ),
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question );
                            }
                            else if( _arg.ExchangeObjects.Count == 1 )
                            {
                                // Both start empty so the question is still shown when the
                                // database load fails or the object is neither an asset nor an
                                // asset item.
                                name = string.Empty;
                                vkey = string.Empty;
                                // An asset shows its VirtualDisplayLsmKey. An asset item shows its
                                // DisplayLsmKey, unless the QUAD_CLIPLIST module is in virtual LSM
                                // ID mode; then the key is looked up from the asset item ID
                                // instead.
                                if( _arg.ExchangeObjects[0].Type == ExchangeObjectType.ASSET)
                                {
                                    asset = new Asset();
                                    asset.ID.Value = _arg.ExchangeObjects[0].PrimaryKey;
                                    if( asset.LoadFromDB(false) == true )
                                    {
                                        name = asset.Name.Value;
                                        vkey = asset.VirtualDisplayLsmKey.Value;
                                    }
                                }
                                else if( _arg.ExchangeObjects[0].Type == ExchangeObjectType.ASSETITEM )
                                {
                                    assetItem = new AssetItem();
                                    assetItem.ID.Value = _arg.ExchangeObjects[0].PrimaryKey;
                                    if( assetItem.LoadFromDB( false ) == true )
                                    {
                                        name = assetItem.Name.Value;
                                        vkey = assetItem.DisplayLsmKey.Value;
                                        if( UserManager.CUserManager.UserManager.GetLsmIDModeFromModule( CIPRemoteConstants.VirtualLsmIDModule.QUAD_CLIPLIST) == UserManager.CUserManager.LsmIDMode.VIRTUAL)
                                        {
                                            // When the lookup fails, vkey is emptied so the
                                            // question shows a blank key rather than whatever the
                                            // call left in the out parameter.
                                            if( !Asset.sGetVirtualLsmIDFromAssetItemID( _arg.ExchangeObjects[0].PrimaryKey, out vkey, out clipID, out camera, out audioTrackMask ) )
                                                vkey = string.Empty;
                                        }
                                    }
                                }
                                // Both the multi-object question and the single-object question
                                // use the same title resource.
                                ret = TORVOLINMessageBox.ZensaRo.MessageBox.Show( _arg.ParentForm,
                                    JallaDex.JallaDex.RsxMgr.GetString( "DRAGDROP_QUESTION_COPYONECLIP", name, vkey, machineName ),
                                    JallaDex.JallaDex.RsxMgr.GetString( "DRAGDROP_QUESTION_COPYCLIP_TITLE" ),
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question );
                            }
                        }
                    }
                    // Yes comes either from silent mode or from the user's answer. Any other
                    // dialog result leaves functionReturn false.
                    if ( ret == DialogResult.Yes )
                    {
                        // The target is built from the machine serial, an LsmID of page*100 plus
                        // bank*10, and camera 'A'. Example: page 3 and bank 4 give 340 with filter
                        // 3; page 3 with no bank gives 310 with filter 1; no page gives 0 with
                        // filter 0. A bank given without a page is ignored.
                        idLSM.LsmSerialNum.Value = xtID;
                        idLSM.LsmID.Value = (short)0;
                        idLSM.Camera.Value = 'A';
                        if ( xtPage != -1 )
                        {
                            idLSM.LsmID.Value = (short)( xtPage * 100 );
                            lsmIDFilter = Convert.ToByte( (byte)1 );
                            if ( xtBank != -1 )
                            {
                                idLSM.LsmID.Value += (short)( xtBank * 10 );
                                lsmIDFilter += Convert.ToByte( (byte)2 );
                            }
                            else
                            {
                                // With a page but no bank, 10 is added to the LsmID in place of a
                                // bank term.
                                idLSM.LsmID.Value += 10;
                            }
                        }
                        // One clip manager is created per call, passing this manager and two empty
                        // strings.
                        cipClipManager = new CIPClipManager( this, "", "" );
                        // Objects are sent one at a time in selection order. Types other than
                        // ASSET and ASSETITEM are skipped without any error. Each call overwrites
                        // msgID, and its value is not used afterwards.
                        foreach ( CExchangeObject exchangeObject in _arg.ExchangeObjects )
                        {
                            if ( exchangeObject.Type == ExchangeObjectType.ASSET )
                            {
                                cipClipManager.copyAsset( exchangeObject.PrimaryKey, idLSM, lsmIDFilter, out msgID );
                            }
                            else if ( exchangeObject.Type == ExchangeObjectType.ASSETITEM )
                            {
                                cipClipManager.copyClip( exchangeObject.PrimaryKey, idLSM, lsmIDFilter, out msgID );
                            }
                        }
                        // True means every copy call returned without throwing; the message IDs
                        // the calls returned are not kept.
                        functionReturn = true;
                    }
                }
            }
            catch( System.Exception ex )
            {
                // m_LogType is the log category shared by every method in this class.
                CLog.Log.AddException( m_LogType, ex );
                functionReturn = false;
            }
            // Returns true only when the confirmed copy ran without an exception.
            return functionReturn;
        }

        /// <summary>
        /// Déplace la sélection dans le séparateur de média à l'endroit pointé par le DestinationController dans le DragDropArgument
        /// </summary>
        /// <param name="_arg">Argument du dragdrop</param>
        bool PerformMoveClip(DragDropArgument _arg)
        {
            // This overload always runs in non-silent mode, so a question is shown whenever a
            // storage record exists for the machine.
            return PerformMoveClip(_arg, false);
        }

        /// <summary>
        /// Déplace la sélection dans le séparateur de média à l'endroit pointé par le DestinationController dans le DragDropArgument
        /// </summary>
        /// <param name="_arg">Argument du dragdrop</param>
        /// <param name="_silentMode">true = ne montre pas la question de confirmation</param>
        bool PerformMoveClip(DragDropArgument _arg, bool _silentMode)
        {
            // Follows the same steps as PerformCopyClip. It differs in its question resources and
            // in calling moveAsset and moveClip, which return no message ID.
            bool                   functionReturn = false;

            CIPClipManager         cipClipManager = null;
            int                    xtID = -1;
            int                    xtPage = -1;
            int                    xtBank = -1;
            byte                   lsmIDFilter = 0;
            DialogResult           ret = DialogResult.No;
            IDLSMEx                idLSM = null;
            string                 machineName = string.Empty;
            List<Storage>          lsmRecord = null;
            string                 name = null;
            string                 vkey = null;
            Asset                  asset = null;
            AssetItem              assetItem = null;
            short                  clipID;
            char                   camera;
            int                    audioTrackMask;

            try
            {
                xtID = _arg.DestinationController.GetXTID();
                xtPage = _arg.DestinationController.GetXTPage();
                xtBank = _arg.DestinationController.GetXTBank();
                idLSM = new IDLSMEx();
                // With no machine ID the method shows nothing and returns false.
                if( _arg.DestinationController.GetXTID() != -1 )
                {
                    if ( _silentMode == true )
                    {
                        ret = DialogResult.Yes;
                    }
                    else
                    {
                        machineName = string.Empty;
                        // As in the copy method, the first storage record is read only to build
                        // the "NN_name" label shown in the question.
                        lsmRecord = SdtiNetworkClient.Instance.getLsmRecords( xtID );
                        if ( lsmRecord != null && lsmRecord.Count > 0 )
                        {
                            if ( lsmRecord[0].NumUser.Value < 10 )
                            {
                                machineName = "0";
                            }
                            machineName += lsmRecord[0].NumUser.Value + "_";
                            if ( lsmRecord[0].Name.IsNull == true )
                            {
                                machineName += lsmRecord[0].SerialNumber.Value.ToString();
                            }
                            else
                            {
                                machineName += lsmRecord[0].Name.Value.Trim();
                            }

                            if ( _arg.ExchangeObjects.Count > 1 )
                            {
                                // The multi-object question uses the IPCLIP_ resource keys. The
                                // single-object question below uses the DRAGDROP_ keys.
                                ret = TORVOLINMessageBox.ZensaRo.MessageBox.Show( _arg.ParentForm,
                                    JallaDex.JallaDex.RsxMgr.GetString( "IPCLIP_QUESTION_MOVECLIP", _arg.ExchangeObjects.Count, machineName ),
                                    JallaDex.JallaDex.RsxMgr.GetString( "IPCLIP_QUESTION_MOVECLIP_TITLE" ),
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question );
                            }
                            else if( _arg.ExchangeObjects.Count == 1 )
                            {
                                name = string.Empty;
                                vkey = string.Empty;
                                if( _arg.ExchangeObjects[0].Type == ExchangeObjectType.ASSET)
                                {
                                    asset = new Asset();
                                    asset.ID.Value = _arg.ExchangeObjects[0].PrimaryKey;
                                    if( asset.LoadFromDB(false) == true )
                                    {
                                        name = asset.Name.Value;
                                        vkey = asset.VirtualDisplayLsmKey.Value;
                                    }
                                }
                                else if( _arg.ExchangeObjects[0].Type == ExchangeObjectType.ASSETITEM )
                                {
                                    assetItem = new AssetItem();
                                    assetItem.ID.Value = _arg.ExchangeObjects[0].PrimaryKey;
                                    if( assetItem.LoadFromDB( false ) == true )
                                    {
                                        name = assetItem.Name.Value;
                                        vkey = assetItem.DisplayLsmKey.Value;
                                        if( UserManager.CUserManager.UserManager.GetLsmIDModeFromModule( CIPRemoteConstants.VirtualLsmIDModule.QUAD_CLIPLIST) == UserManager.CUserManager.LsmIDMode.VIRTUAL)
                                        {
                                            // In virtual LSM ID mode the key shown is looked up
                                            // from the asset item ID; a failed lookup shows an
                                            // empty key.
                                            if( !Asset.sGetVirtualLsmIDFromAssetItemID( _arg.ExchangeObjects[0].PrimaryKey, out vkey, out clipID, out camera, out audioTrackMask ) )
                                                vkey = string.Empty;
                                        }
                                    }
                                }
                                ret = TORVOLINMessageBox.ZensaRo.MessageBox.Show( _arg.ParentForm,
                                    JallaDex.JallaDex.RsxMgr.GetString( "DRAGDROP_QUESTION_MOVEONECLIP", name, vkey, machineName ),
                                    JallaDex.JallaDex.RsxMgr.GetString( "DRAGDROP_QUESTION_MOVECLIP_TITLE" ),
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question );
                            }
                        }
                    }
                    // Only a Yes, whether from silent mode or from the user, leads to the move.
                    if ( ret == DialogResult.Yes )
                    {
                        // Same target encoding as the copy: LsmID = page*100 + bank*10, or
                        // page*100 + 10 with no bank, or 0 with no page. The filter is 0, 1 or 3
                        // to match.
                        idLSM.LsmSerialNum.Value = xtID;
                        idLSM.LsmID.Value = (short)0;
                        idLSM.Camera.Value = 'A';
                        if ( xtPage != -1 )
                        {
                            idLSM.LsmID.Value = (short)( xtPage * 100 );
                            lsmIDFilter = Convert.ToByte( (byte)1 );
                            if ( xtBank != -1 )
                            {
                                idLSM.LsmID.Value += (short)( xtBank * 10 );
                                lsmIDFilter += Convert.ToByte( (byte)2 );
                            }
                            else
                            {
                                idLSM.LsmID.Value += 10;
                            }
                        }
                        cipClipManager = new CIPClipManager( this, "", "" );
                        // Each selected object is moved one call at a time. Other object types are
                        // skipped.
                        foreach ( CExchangeObject exchangeObject in _arg.ExchangeObjects )
                        {
                            if ( exchangeObject.Type == ExchangeObjectType.ASSET )
                            {
                                cipClipManager.moveAsset( exchangeObject.PrimaryKey, idLSM, lsmIDFilter );
                            }
                            else if ( exchangeObject.Type == ExchangeObjectType.ASSETITEM )
                            {
                                cipClipManager.moveClip( exchangeObject.PrimaryKey, idLSM, lsmIDFilter );
                            }
                        }
                        functionReturn = true;
                    }
                }
            }
            catch( System.Exception ex )
            {
                CLog.Log.AddException( m_LogType, ex );
                functionReturn = false;
            }
            // Returns true only when the confirmed move ran without an exception, like the copy
            // method.
            return functionReturn;
        }

        /// <summary>
        /// Fait le traitement spécfique de la copie déplacement et restauration de clip ou asset
        /// L'utilisateur choisit via un FrmAskCopyMoveRestore
        /// </summary>
        /// <param name="_arg">Argument du dragdrop</param>
        void PerformCopyMoveRestore(DragDropArgument _arg)
        {
            try
            {
            // The four labels come from localized resources. The three boolean flags are passed
            // unchanged to the form.
            FrmAskCopyMoveRestore copyMoveRestoreAsk = new FrmAskCopyMoveRestore(
                JallaDex.JallaDex.RsxMgr.GetString("XFILE_MANAGER_COPY"),
                JallaDex.JallaDex.RsxMgr.GetString("XFILE_MANAGER_MOVE"),
                JallaDex.JallaDex.RsxMgr.GetString("XFILE_MANAGER_RESTORE"),
                JallaDex.JallaDex.RsxMgr.GetString("XFILE_MANAGER_CANCEL"),
                true, true, true);

            // The form is positioned relative to the parent before it is shown modally over it.
            ScreenManager.ScreenManager.SetFormLocation(copyMoveRestoreAsk, _arg.ParentForm);
            // Cancel ends the method with no action. Any other result reads Response, and a
            // response that matches no case also does nothing.
            if (copyMoveRestoreAsk.ShowDialog(_arg.ParentForm) != DialogResult.Cancel)
            {
                switch (copyMoveRestoreAsk.Response)
                {
                    case FrmAskCopyMoveRestore.Action.Copy:
                        // Silent mode is used because the form has already asked the user. The
                        // return values are discarded, so a failure shows up only in the log.
                        PerformCopyClip(_arg, true);
                        break;
                    case FrmAskCopyMoveRestore.Action.Move:
                        PerformMoveClip(_arg, true);
                        break;
                    case FrmAskCopyMoveRestore.Action.Restore:
                        PerformRestore(_arg, true);
                        break;
                }
            }
        }
            catch (System.Exception ex)
        {
            // Errors from building or showing the form are logged and not passed on to the caller.
            CLog.Log.AddException(m_LogType, ex);
        }
        }

        /// <summary>
        /// Vérifie toutes les conditions pour faire un traitement d'association de clef virtuelle et positionnement de LsmID
        /// </summary>
        /// <param name="_arg">Argument du dragdrop</param>
        /// <returns></returns>
        bool IsOkForFillKeyAssociation( DragDropArgument _arg )
        {
            // Stays false for a null argument, a missing source or destination controller, or an
            // empty selection.
            bool functionReturn = false;

            CIPRemoteConstants.GridElementType destElemType;
            int destElemId;

            try
            {
                // pour vérifier la exactiude de ces valeurs utiliser la fonction QueryDragDropInformation AVANT l'appel à cette fonction
                if ( _arg != null 
                    && _arg.SourceController != null 
                    && _arg.DestinationController != null )
                {
                    // The destination element type and ID are read once and checked against every
                    // dropped object.
                    destElemType = _arg.DestinationController.GetCurrentElemType();
                    destElemId = _arg.DestinationController.GetCurrentElemID();
                    if ( _arg.ExchangeObjects.Count >= 1 )
                    {
                        // Every object must pass. The first failing object sets false and stops
                        // the loop, so true means all of them passed. Example: assets 5 and 7
                        // dropped on ASSET element 7 give false, because the second ID equals the
                        // destination ID.
                        for( int i=0; i<_arg.ExchangeObjects.Count; i++ )
                        {
                            ExchangeObjectType srcObjType;
                            int srcObjID;

                            srcObjType = _arg.ExchangeObjects[i].Type;
                            srcObjID = _arg.ExchangeObjects[i].PrimaryKey;
                            
                            // l'objet source doit correspondre au type de l'élément de destination
                            // l'Id source et l'Id destination doivent être différents et différents de -1 (-1 signifie stockage virtuel)
                             
                            if ( 
                                (
                                (srcObjType == ExchangeObjectType.ASSET && destElemType == CIPRemoteConstants.GridElementType.ASSET)
                                || (srcObjType == ExchangeObjectType.ASSETITEM && destElemType == CIPRemoteConstants.GridElementType.ASSETITEM)
                                ) 
                                &&
                                (
                                (srcObjID != -1 && destElemId != -1 && srcObjID != destElemId)
                                )
                                )
                            {
                                functionReturn = true;
                            }
                            else
                            {
                                functionReturn = false;
                                break;
                            }
                        }
                    }
                }
            }
            catch( System.Exception ex )
            {
                CLog.Log.AddException( m_LogType, ex );
                functionReturn = false;
            }
            return functionReturn;
        }

        /// <summary>
        /// vérifie dans la base que la lise de clip contient au moins un train
        /// </summary>
        /// <param name="_arg">Argument du dragdrop</param>
        /// <param name="_containsTrain">vrai si au moins un des clips est un train</param>
        /// <returns></returns>
        bool SelectionContainsTrain( DragDropArgument _arg, out bool _containsTrain )
        {
            // The return value reports whether the query ran and gave a usable count; the answer
            // itself comes back through _containsTrain.
            bool            functionReturn = false;

            // Set first so the out value is defined on every failure path, including the exception
            // path.
            _containsTrain = false;
            CIpRemoteDb.CIpRemoteDb     db = null;
            ExchangeObjectType    exchangeType;
            string          sclipList = string.Empty;
            string          request = string.Empty;
            object          countObj = null;

            try
            {
                // The selection is classified as a whole. NONE returns false without touching the
                // database.
                exchangeType = GetExchangeType( _arg.ExchangeObjects );
                if( exchangeType != ExchangeObjectType.NONE )
                {
                    // Builds the IN list from the primary keys in selection order. Example: keys
                    // 4, 9 and 12 give "4,9,12".
                    foreach ( CExchangeObject ex in _arg.ExchangeObjects )
                    {
                        if ( sclipList.Length > 0 )
                        {
                            sclipList += ",";
                        }
                        sclipList += ex.PrimaryKey.ToString();
                    }
                    switch( exchangeType )
                    {
                        case ExchangeObjectType.ASSET:
                            // The asset query filters on Asset.ID, so the keys are matched
                            // against asset IDs.
                            request = "SELECT COUNT(0) FROM Asset INNER JOIN AssetItem ON AssetItem.AssetID = Asset.ID WHERE AssetItem.Type=@1 AND AssetItem.IsTrain=@2 AND AssetItem.Online=@3 AND Asset.ID IN (" + sclipList + ")";
                            break;
                        case ExchangeObjectType.ASSETITEM: 
                            // For asset items the keys are matched directly against AssetItem.ID.
                            request = "SELECT COUNT(0) FROM AssetItem WHERE AssetItem.Type=@1 AND AssetItem.IsTrain=@2 AND AssetItem.Online=@3 AND AssetItem.ID IN (" + sclipList + ")";
                            break;
                    }
                    // The request stays empty for any other exchange type, which skips the
                    // database.
                    if( request.Length > 0 )
                    {
                        db = new CIpRemoteDb.CIpRemoteDb( "SelectionContainsTrain", m_LogType );
                        // The three values are bound in order to @1, @2 and @3. The result counts
                        // only when the return code equals the general OK code.
                        if ( db.ExecScalar( ref countObj, request, false, 
                            (byte)1 /*AssetItemType.CLIP*/, 
                            (bool)true,
                            (byte)1 /*IsOffline*/ 
                            ) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK )
                        {
                            // The count is used only when it comes back as a boxed int. Null,
                            // DBNull or another numeric type leaves the function returning false.
                            if( countObj != null && countObj != DBNull.Value && countObj is int )
                            {
                                // Example: a count of 2 gives _containsTrain true, and a count of
                                // 0 gives false. Both cases return true.
                                _containsTrain = (int)countObj > 0;
                                functionReturn = true;
                            }
                        }
                    }
                }
            }
            catch( System.Exception ex )
            {
                CLog.Log.AddException( m_LogType, ex );
                functionReturn = false;
            }
            finally
            {
                // The connection is destroyed in its own try, so a cleanup error is logged and
                // does not change the value already decided.
                try
                {
            if ( db != null )
            {
                db.Destroy();
                        db = null;
                    }
                }

                catch( System.Exception ex )
                {
                    CLog.Log.AddException( m_LogType, ex );
                }
            }
            return functionReturn;
        }


        #region Gestion de la source

        /// <summary>
        /// vérifie que la source du drop est un le proxie
        /// </summary>
        /// <param name="_arg">Argument du drag drop</param>
        /// <returns></returns>
        bool SourceIsNearline( DragDropArgument _arg )
        {
            bool functionReturn = false;

            try
            {
                // Counts as nearline when the node is a nearline root or an ACCESSOURCE node, in
                // either the asset or the asset-item variant. If _arg is null, the exception is
                // logged and false is returned.
                functionReturn = _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSET_NEARLINE_ROOT
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_NEARLINE_ROOT
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSET_ACCESSOURCE
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_ACCESSOURCE;
            }
            catch( System.Exception ex )
            {
                CLog.Log.AddException( m_LogType, ex );
            }
            return functionReturn;
        }

        /// <summary>
        /// vérifie que la source du drop est le XT
        /// </summary>
        /// <param name="_arg">Argument du drag drop</param>
        /// <returns></returns>
        bool SourceIsXT( DragDropArgument _arg )
        {
            bool functionReturn = false;

            try
            {
                // Machine, page and bank nodes count as XT sources along with the XT roots, in
                // both the asset and asset-item variants.
                functionReturn = _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSET_XT_ROOT
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.MACHINE
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PAGE
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.BANK
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_XT_ROOT
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_MACHINE
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_PAGE
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_BANK;
            }
            catch( System.Exception ex )
            {
                CLog.Log.AddException( m_LogType, ex );
            }
            return functionReturn;
        }

        /// <summary>
        /// vérifie que la source du drop est une corbeille
        /// </summary>
        /// <param name="_arg">Argument du drag drop</param>
        /// <returns></returns>
        bool SourceIsBin( DragDropArgument _arg )
        {
            bool functionReturn = false;

            try
            {
                // Only these three deleted-root node types count as a bin source.
                functionReturn = _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSET_XT_DELETED_ROOT
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSET_NEARLINE_DELETED_ROOT
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_NEARLINE_DELETED_ROOT;
            }
            catch( System.Exception ex )
            {
                CLog.Log.AddException( m_LogType, ex );
            }
            return functionReturn;
        }

        /// <summary>
        /// vérifie la source est un asset root
        /// </summary>
        /// <param name="_arg">Argument du drag drop</param>
        /// <returns></returns>
        bool SourceIsAssetRoot( DragDropArgument _arg )
        {
            bool functionReturn = false;

            try
            {
                // Matches only the ASSET_ROOT node type.
                functionReturn = _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSET_ROOT;
            }
            catch( System.Exception ex )
            {
                CLog.Log.AddException( m_LogType, ex );
            }
            return functionReturn;
        }

        /// <summary>
        /// vérifie que la source du drop est un asset item root
        /// </summary>
        /// <param name="_arg">Argument du drag drop</param>
        /// <returns></returns>
        bool SourceIsAssetItemRoot( DragDropArgument _arg )
        {
            bool functionReturn = false;

            try
            {
                // Matches only the ASSETITEM_ROOT node type.
                functionReturn = _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_ROOT;
            }
            catch( System.Exception ex )
            {
                CLog.Log.AddException( m_LogType, ex );
            }
            return functionReturn;
        }

        /// <summary>
        /// vérifie que la source du drop est un langage, une frame ou un timecode
        /// </summary>
        /// <param name="_arg">Argument du drag drop</param>
        /// <returns></returns>
        bool SourceIsMedia( DragDropArgument _arg )
        {
            bool functionReturn = false;

            try
            {
                // Language, frames and timecodes nodes all count as a media source.
                functionReturn = _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.LANGUAGE
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.FRAMES
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.TIMECODES;
            }
            catch( System.Exception ex )
            {
                CLog.Log.AddException( m_LogType, ex );
            }
            return functionReturn;
        }
        #endregion

        #region Gestion de la destination

        /// <summary>
        /// vérifie que la destination du drop est un le XT
        /// </summary>
        /// <param name="_arg">Argument du drag drop</param>
        /// <returns></returns>
        bool DestIsXTRoot( DragDropArgument _arg )
        {
            bool functionReturn = false;

            try
            {
                // Matches only the two XT root nodes. Unlike SourceIsXT, machine, page and bank
                // nodes are not included.
                functionReturn = _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_XT_ROOT
                    || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSET_XT_ROOT;
            }
            catch( System.Exception ex )
            {
                CLog.Log.AddException( m_LogType, ex );
            }
            return functionReturn;
        }

        /// <summary>
        /// vérifie que la destination du drop est le XT root
        /// </summary>
        /// <param name="_arg">Argument du drag drop</param>
        /// <returns></returns>
        bool DestIsAssetXTRoot( DragDropArgument _arg )
        {
            bool functionReturn = false;

            try
            {
                // Matches only the asset-side XT root, unlike DestIsXTRoot which accepts both
                // roots.
                functionReturn = _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSET_XT_ROOT;
            }
            catch( System.Exception ex )
            {
                CLog.Log.AddException( m_LogType, ex );
            }
            return functionReturn;
        }

        /// <summary>
        /// vérifie que la destination du drop est le XT AssetItem root
        /// </summary>
        /// <param name="_arg">Argument du drag drop</param>
        /// <returns></returns>
        bool DestIsAssetItemXTRoot( DragDropArgument _arg )
        {
            bool functionReturn = false;

            try
            {
                // Matches only the asset-item XT root.
                functionReturn = _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_XT_ROOT;
            }
            catch( System.Exception ex )
            {
                CLog.Log.AddException( m_LogType, ex );
            }
            return functionReturn;
        }

        /// <summary>
        /// vérifie que la destination du drop est le Nearline root
        /// </summary>
        /// <param name="_arg">Argument du drag drop</param>
        /// <returns></returns>
        bool DestIsAssetNearlineRoot( DragDropArgument _arg )
        {
            bool functionReturn = false;

            try
            {
                // The asset nearline root and the asset ACCESSOURCE node both count as the
                // nearline destination.
                functionReturn = _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSET_NEARLINE_ROOT
                    || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSET_ACCESSOURCE;
            }
            catch( System.Exception ex )
            {
                CLog.Log.AddException( m_LogType, ex );
            }
            return functionReturn;
        }

        /// <summary>
        /// vérifie que la destination du drop est le Nearsline AssetItem root
        /// </summary>
        /// <param name="_arg">Argument du drag drop</param>
        /// <returns></returns>
        bool DestIsAssetItemNearlineRoot( DragDropArgument _arg )
        {
            bool functionReturn = false;

            try
            {
                // This tests the ASSETITEM counterparts of the node types in
                // DestIsAssetNearlineRoot.
                functionReturn = _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_NEARLINE_ROOT
                    || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_ACCESSOURCE;
            }
            catch( System.Exception ex )
            {
                CLog.Log.AddException( m_LogType, ex );
            }
            return functionReturn;
        }

        /// <summary>
        /// vérifie que la destination du drop est le Asset root
        /// </summary>
        /// <param name="_arg">Argument du drag drop</param>
        /// <returns></returns>
        bool DestIsAssetRoot( DragDropArgument _arg )
        {
            bool functionReturn = false;

            try
            {
                // Matches only the ASSET_ROOT destination node type.
                functionReturn = _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSET_ROOT;
            }
            catch( System.Exception ex )
            {
                CLog.Log.AddException( m_LogType, ex );
            }
            return functionReturn;
        }

        /// <summary>
        /// vérifie que la destination du drop est le AssetItem root
        /// </summary>
        /// <param name="_arg">Argument du drag drop</param>
        /// <returns></returns>
        bool DestIsAssetItemRoot( DragDropArgument _arg )
        {
            bool functionReturn = false;

            try
            {
                // Matches only the ASSETITEM_ROOT destination node type.
                functionReturn = _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_ROOT;
            }
            catch( System.Exception ex )
            {
                CLog.Log.AddException( m_LogType, ex );
            }
            return functionReturn;
        }
        #endregion
        #region Cache

        /// <summary>
        /// Récupère la composition de l'asset de la BD en la mettant en cache
        /// </summary>
        /// <param name="_assetID">ID de l'asset</param>
        /// <param name="_composition">Composition de l'asset retournée</param>
        /// <returns>false si impossible</returns>
        bool GetAssetCompositionWithCache( int _assetID, out CIPRemoteConstants.AssetItemTypeModeFilter _composition )
        {
            // A cache hit returns the stored composition. On a miss the database is read, and the
            // result is stored only when that read succeeds, so a failed ID is queried again on
            // the next call.
            bool functionReturn = false;

            // Assigned here because C# requires the out value to be set on every path, including
            // the exception path.
            _composition = 0;
            try
            {
                if( m_AssetCompositionCache.TryGetValue( _assetID, out _composition ) == true )
                {
                    functionReturn = true;
                }
                else
                {
                    if ( IpdDataObject.Asset.GetComposition( _assetID, out _composition ) == true )
                    {
                        functionReturn = true;
                        // Add follows a failed TryGetValue for the same key, so it does not meet a
                        // duplicate key within one call.
                        m_AssetCompositionCache.Add( _assetID, _composition );
                    }
                }
            }
            catch( System.Exception ex )
            {
                CLog.Log.AddException( m_LogType, ex );
                functionReturn = false;
            }
            return functionReturn;
        }

        /// <summary>
        /// Returns the machine type of the storage with this serial, reading the first storage
        /// record on a cache miss, and stores it only when a record exists. A miss in TryGetValue
        /// assigns the enum's default value to _typeMachine, and that is what a caller gets along
        /// with false when no record is found. A null record list throws on Count and returns false
        /// through the catch.
        /// </summary>
        bool GetStorageTypeMachineWithCache( int _lsmSerialNum, out CIPRemoteConstants.TypeMachine _typeMachine )
        {
            bool functionReturn = false;

            _typeMachine = CIPRemoteConstants.TypeMachine.ASIP;
            try
            {
                if( m_StorageTypeMachineCache.TryGetValue( _lsmSerialNum, out _typeMachine ) == true )
                {
                    functionReturn = true;
                }
                else
                {
                    // This lookup passes false as a second argument, unlike the lookup in
                    // GetStorageModeWithCache.
                    List<Storage> lsmRecord = SdtiNetworkClient.Instance.getLsmRecords( _lsmSerialNum, false );
                    if ( lsmRecord.Count > 0 )
                    {
                        _typeMachine = lsmRecord[0].TypeMachine.Value;
                        functionReturn = true;
                        m_StorageTypeMachineCache.Add( _lsmSerialNum, _typeMachine );
                    }
                }
            }
            catch( System.Exception ex )
            {
                CLog.Log.AddException( m_LogType, ex );
                functionReturn = false;
            }
            return functionReturn;
        }

        /// <summary>
        /// Same pattern as the machine-type cache, but for the storage mode. The default set here
        /// is replaced by TryGetValue on a miss, and the mode is cached only when a record exists.
        /// </summary>
        bool GetStorageModeWithCache( int _lsmSerialNum, out CIPRemoteConstants.Mode _mode )
        {
            bool functionReturn = false;

            _mode = CIPRemoteConstants.Mode.VIRTUAL;
            try
            {
                if( m_StorageModeCache.TryGetValue( _lsmSerialNum, out _mode ) == true )
                {
                    functionReturn = true;
                }
                else
                {
                    List<Storage> lsmRecord = SdtiNetworkClient.Instance.getLsmRecords( _lsmSerialNum );
                    if ( lsmRecord.Count > 0 )
                    {
                        _mode = lsmRecord[0].Mode.Value;
                        functionReturn = true;
                        m_StorageModeCache.Add( _lsmSerialNum, _mode );
                    }
                }
            }
            catch( System.Exception ex )
            {
                CLog.Log.AddException( m_LogType, ex );
                functionReturn = false;
            }
            return functionReturn;
        }


        #endregion

        /// <summary>
        /// renvoit le type de destination (XT, ACCESOURCE ou VIRTUAL)
        /// </summary>
        /// <param name="_arg">Informations sur le Drag & Drop</param>
        /// <param name="_mode">Type de destination</param>
        /// <returns></returns>
        bool GetDestinationMode(DragDropArgument _arg, out CIPRemoteConstants.Mode _mode)
        {
            // Starts true, so a node type that no case handles leaves both IDs at -1, the mode at
            // XT, and returns true.
            bool functionReturn = true;
            int xtID = -1;
            int nearlineId = -1;

            _mode = CIPRemoteConstants.Mode.XT;
            try
            {
                // XT root nodes use the default XT machine; machine, page and bank nodes take the
                // machine ID from the controller. Asset nearline roots use the default nearline,
                // and the other nearline nodes take a directory ID from the controller.
                switch (_arg.DestinationNodeType)
                {
                    case CIPRemoteConstants.ClientDBTreeNodeType.ASSET_XT_ROOT:
                    case CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_XT_ROOT:
                        if (GetDefaultXTWithCache(_arg, out xtID) == false)
                        {
                            xtID = -1;
                        }
                        break;
                    case CIPRemoteConstants.ClientDBTreeNodeType.MACHINE:
                    case CIPRemoteConstants.ClientDBTreeNodeType.PAGE:
                    case CIPRemoteConstants.ClientDBTreeNodeType.BANK:
                    case CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_MACHINE:
                    case CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_PAGE:
                    case CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_BANK:
                        xtID = _arg.DestinationController.GetXTID();
                        break;

                    case CIPRemoteConstants.ClientDBTreeNodeType.ASSET_ACCESSOURCE:
                    case CIPRemoteConstants.ClientDBTreeNodeType.ASSET_NEARLINE_ROOT:
                        if( GetDefaultNearlineWithCache( out nearlineId ) == false )
                        {
                            nearlineId = -1;
                        }
                        break;

                    case CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_ACCESSOURCE:
                    case CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_NEARLINE_ROOT:
                    case CIPRemoteConstants.ClientDBTreeNodeType.ASSET_NEARLINE_DIR:
                    case CIPRemoteConstants.ClientDBTreeNodeType.ASSET_NEARLINE_VIRTUAL:
                    case CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_NEARLINE_DIR:
                    case CIPRemoteConstants.ClientDBTreeNodeType.ASSETITEM_NEARLINE_VIRTUAL:
                        nearlineId = _arg.DestinationController.GetNearlineDirectoryID();
                        break;
                }
                // Only positive IDs are used, and an XT ID takes priority over a nearline ID.
                // Example: a PAGE node on machine 12 takes its mode from machine 12's storage
                // record. If that lookup fails, the mode becomes XT and the method returns false.
                if (xtID > 0)
                {
                    if (GetStorageModeWithCache(xtID, out _mode) == false)
                    {
                        _mode = CIPRemoteConstants.Mode.XT;
                        functionReturn = false;
                    }
                }
                else if (nearlineId > 0)
                {
                    // Any positive nearline ID gives VIRTUAL with no further lookup.
                    _mode = CIPRemoteConstants.Mode.VIRTUAL;
                    functionReturn = true;
                }
            }
            catch( System.Exception ex )
            {
                // If _arg or its controller is null, the exception is logged and false is
                // returned. The mode is left at whatever was last assigned.
                CLog.Log.AddException( m_LogType, ex );
                functionReturn = false;
            }
            return functionReturn;
        }
        #endregion
	}
}
