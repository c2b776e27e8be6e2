/*
 * Static helpers for the playlist controller, grouped in three paths. Database lookups check
 * whether a clip is available on auxiliary storage and load the first element of a playlist.
 * Converters read and build the character and byte parameter arrays of tags: the mute pattern, the
 * effect duration, audio levels and string forms. The restore path runs RestoreElems, which reads
 * the default page and filters the list, then starts a thread on DoSendRestore that sends one
 * restore request per element. Every helper that touches the database opens its own CIpRemoteDb
 * and destroys it in a finally block, and errors are logged through CLog and swallowed, so callers
 * get default values rather than exceptions.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using static RenlaNix.CIPRemoteConstants;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using PlayerControler;
using MonitoringManager;
using ScreenManager;
using ControlPanel;
using StatusPollingII;
using IpdDataObject;
using ComponentManager;
using RenlaNix;
using System.Drawing.Drawing2D;
using JallaDex;
using VideoPanel;
using UndoManager;
using CLog = Log.CLog;
using XFileManager;
using Metadata;
using TORVOLINMessageBox;
using ShuttlePro;
using IpdConnection;
using BinManager;
using System.IO.Compression;
using IpdUtilities;
using KeywordOperations;
using LorviDor;
using System.Runtime.InteropServices;
using VirtuelPlaylistElemManager;
using EdlManager;

namespace PlaylistControler
    {
    public partial class CPlaylistControler : IMonitorable , IChannelView
        {
        /// <summary>
        /// Permet de recupérer si un clip est disponible sur AUX ou non
        /// </summary>
        /// <param name="_ClipLouthID">le clipLouthID du clip</param>
        /// <returns></returns>
        public static bool GetAuxClipAvailable(string _ClipLouthID)
            {
            // The result stays false unless the query below succeeds, so a database error or an
            // exception also reports the clip as not available.
            CIpRemoteDb.CIpRemoteDb DB = null;
            bool bRet = false;

            object auxAssetItemID = null;
            try
                {
                DB = new CIpRemoteDb.CIpRemoteDb("GetDisplayLsmKey", m_LogType);
                // All four conditions must hold: the scalar call returns OK, and the value is
                // neither DBNull nor a non-int nor an ID of zero or less. A row counts only if it
                // is in BackupDone status, sits on storage of the Aux type in the Online state,
                // and is matched through the LSM serial number.
                if (DB.Scalar(ref auxAssetItemID, "SELECT AssetItem.ID FROM AssetItem, Storage WHERE ClipLouthID = @1 and Status = @2 and Storage.SerialNumber = AssetItem.LsmSerialNum and Storage.Type=@3 AND Storage.State=@4", _ClipLouthID, (byte)RestoreStatus.BackupDone, (byte)StorageType.Aux, (byte)StorageState.Online) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && auxAssetItemID != DBNull.Value && auxAssetItemID is int && (int)auxAssetItemID > 0)
                    bRet = true;
                }
            catch (Exception e)
                {
                CLog.Log.AddException(m_LogType, e);
                }
            finally
                {
                // Cleanup has its own try so that a failing Destroy is logged and cannot replace
                // the method's return value with an exception.
                try
                    {
                    if (DB != null)
                        {
                        DB.Destroy();
                        DB = null;
                        }
                    }
                catch (Exception e)
                    {
                    CLog.Log.AddException(m_LogType, e);
                    }
                }

            return bRet;
            }

        /// <summary>
        /// Retourne le premier elem de la playlist passé en parametre
        /// </summary>
        /// <param name="_plID"></param>
        /// <returns></returns>
        public static PlaylistCtrlPlaylistElem GetFirstElemOfPl(int _plID)
            {
            CIpRemoteDb.CIpRemoteDb DB = null;

            object firstElemID = null;
            // A new, unloaded element is returned when no first element is found or an exception
            // occurs, so callers never receive null and must check the element's ID to tell the
            // cases apart.
            PlaylistCtrlPlaylistElem elem = new PlaylistCtrlPlaylistElem();
            try
                {
                DB = new CIpRemoteDb.CIpRemoteDb("GetDisplayLsmKey", m_LogType);
                // Only rows with SQLStatus 1 and IpdPosition 0 qualify, and the ID must be a
                // positive int before the element is loaded.
                if (DB.Scalar(ref firstElemID, "SELECT ID FROM PlaylistElem where PlaylistItemID = @1 and SQLStatus = @2 and IpdPosition = 0", _plID, (byte)1) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && firstElemID != DBNull.Value && firstElemID is int && (int)firstElemID > 0)
                    {
                    // The keys are set on the element before LoadFromDBEx, which fills the
                    // remaining fields from the database.
                    elem.ID.Value = (int)firstElemID;
                    elem.PlaylistItemID.Value = _plID;
                    elem.IpdPosition.Value = 0;
                    elem.LoadFromDBEx();
                    }
                }
            catch (Exception e)
                {
                CLog.Log.AddException(m_LogType, e);
                }
            finally
                {
                try
                    {
                    if (DB != null)
                        {
                        DB.Destroy();
                        DB = null;
                        }
                    }
                catch (Exception e)
                    {
                    CLog.Log.AddException(m_LogType, e);
                    }
                }

            return elem;
            }



        //params  commande 0		mute ON
        //	commande 1		mute OFF
        //	commande 2		Master right / Slave left
        //	commande 3		Master left  / Slave right
        //	commande 4		Mono left
        //	commande 5		Mono right
        //	commande 6		Phantom ON
        //	commande 7		Phantom OFF
        //	commande 8		reserve ON
        //	commande 9		reserve OFF
        //	commande 10	Mix audio
        //	commande 11	Normalize audio
        /// <summary>
        /// Récupere le type de tag audio à premdre en compte sur le mute :
        /// </summary>
        /// <param name="_param"></param>
        /// <param name="_IsMuteON"></param>
        /// <param name="_IsMuteOff"></param>
        /// <param name="_IsSwapAudio"></param>
        public static void GetIsMuteTag(char[] _param, ref bool _IsMuteON, ref bool _IsMuteOff, ref bool _IsSwapAudio)
            {
            try
                {
                // The method counts the first eight entries of the parameter array in two ways:
                // entries equal to char 0 count as muted, and entries equal to their own position
                // plus one count as an unchanged route.
                int nMuteOn = 0;
                int nMuteOff = 0;
                _IsMuteON = false;
                _IsMuteOff = false;
                _IsSwapAudio = false;

                // An array shorter than eight entries throws here; the exception is logged, and
                // all three flags stay false because they were reset before the loop.
                for (int i = 0; i < 8; i++)
                    {
                    // Example: entries 1,2,3,4,5,6,7,8 are each equal to i + 1, so nMuteOff
                    // reaches 8 and the tag reads as mute off; all zeros gives nMuteOn 8 and mute
                    // on.
                    if (_param[i] == Convert.ToChar(0))
                        nMuteOn++;
                    else
                        if (_param[i] == Convert.ToChar(i + 1))
                            nMuteOff++;
                    }
                // A count above 7 means all eight entries matched, and mute on is tested first.
                // Any mixed pattern, such as 2,1,3,4,5,6,7,8, matches neither test completely and
                // falls through to swap audio.
                if (nMuteOn > 7)
                    _IsMuteON = true;
                else
                    if (nMuteOff > 7)
                        _IsMuteOff = true;
                    else
                        {
                        _IsSwapAudio = true;
                        }
                }
            catch (Exception e)
                {
                CLog.Log.AddException(m_LogType, e);
                }

            }

        //duration des effets stockés sur les bytes 16 et 17
        public static short GetFiedEffectDurationOfTag(char[] _param)
            {
            // The duration is a little-endian 16-bit value: the byte at the first effect index is
            // the low byte and the byte at the last effect index is the high byte. Example: low
            // 0x2C and high 0x01 give 0x2C + 0x0100 = 300.
            short duration = 0;
            try
                {
                // Casting each char to byte keeps only its low 8 bits, so chars above 255 are
                // truncated before being combined. On an exception the duration built so far is
                // returned.
                duration = (byte)_param[CPlaylistControler.c_FirstIndexForEffectInTagParam];
                duration += (short)(((byte)_param[CPlaylistControler.c_LastIndexForEffectInTagParam]) << 8);
                }
            catch (Exception e)
                {
                CLog.Log.AddException(m_LogType, e);
                }

            return duration;
            }

        public static bool CheckTagConflict(PlaylistCtrlPlaylistElem _plelem, uint newTcField, int indexCourant)
            {
            // The default is no conflict. It becomes false only when another tag shares both the
            // timecode and the command of the tag at indexCourant, and that command is one of the
            // values tested below.
            bool bRet = true;
            try
                {
                // The tag at indexCourant is itself skipped, so only other tags can cause a
                // conflict. An out-of-range indexCourant throws inside the loop; it is logged and
                // the result stays true.
                for (int i = 0; i < _plelem.tags.Count; i++)
                    {
                    //si on est pas à l'index du tag courant, avec le meme tc et la meme commande
                    if (i != indexCourant && ((PlaylistTag)_plelem.tags[i]).TcField.Value == newTcField && ((PlaylistTag)_plelem.tags[i]).Command == ((PlaylistTag)_plelem.tags[indexCourant]).Command)
                        {
                        // Two tags with the same timecode and the same command are only rejected
                        // for these command values. Other commands may repeat at the same
                        // timecode.
                        if (((PlaylistTag)_plelem.tags[indexCourant]).Command == (byte)2 || ((PlaylistTag)_plelem.tags[indexCourant]).Command == (byte)c_LastIndexForEffectInTagParam || ((PlaylistTag)_plelem.tags[indexCourant]).Command == (byte)3)
                            {
                            // The first matching tag is enough to reject, so the loop stops there.
                            bRet = false;
                            break;
                            }
                        }
                    }
                }
            catch (Exception e)
                {
                CLog.Log.AddException(m_LogType, e);
                }
            return bRet;
            }

        public static void RestoreElems(List<PlaylistCtrlPlaylistElem> _elems, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, bool _displaymsg, int _SN, Control m_ParentForm)
            {
            try
                {
                string s = "";
                // The default page is 6 when the parameter cannot be read because the database
                // call throws. When the parameter comes back empty or is not a valid byte, the
                // page becomes 255 instead.
                byte b = 6; //byte-page téléchargement chainelongue; ca les met dans le Media (normalement chainelongue+8) en tant que chainelongue
                CIpRemoteDb.CIpRemoteDb DB = null;
                try
                    {
                    DB = new CIpRemoteDb.CIpRemoteDb("DefaultPageForClipRestore", m_LogType);
                    DB.GetParameter("DefaultPageForClipRestore", out s);
                    // byte.TryParse writes 0 to b on failure, which is why the fallback to 255
                    // must be assigned after it.
                    if (s == string.Empty || !byte.TryParse(s, out b))
                        b = 255;
                    }
                catch (Exception e)
                    {
                    CLog.Log.AddException(m_LogType, e);
                    }
                finally
                    {
                    try
                        {
                        if (DB != null)
                            {
                            DB.Destroy();
                            DB = null;
                            }
                        }
                    catch (Exception e)
                        {
                        CLog.Log.AddException(m_LogType, e);
                        }
                    }
                // on enleve les éléments dont le assetItem n'est pas valide
                //ceux qui sont des eleme train ou sans déclin
                for (int i = 0; i < _elems.Count; i++)
                    {
                    // Elements that are not clips are dropped silently. Clips are dropped only
                    // when their asset item ID is zero or less.
                    if ((((PlaylistElem)((PlaylistCtrlPlaylistElem)_elems[i])).ElemType.Value == CIPRemoteConstants.ElemPlsType.ElemPlItemClip))
                        {
                        if ((int)((PlaylistElem)((PlaylistCtrlPlaylistElem)_elems[i])).AssetItemID <= 0)
                            {
                            // The removal acts on the caller's list, so after this call the caller
                            // holds the same filtered list that the restore thread uses.
                            _elems.RemoveAt(i);
                            if (_displaymsg)
                                {
                                // The warning is shown once per call at most, because _displaymsg
                                // is cleared right after it.
                                TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(m_ParentForm, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_NOHIRESTO_RESTORE_TEXT"), JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_NOHIRESTO_RESTORE_TITLE"));
                                _displaymsg = false;
                                }
                            // Stepping i back after RemoveAt makes the next pass test the element
                            // that moved into slot i. Without it, the element following each
                            // removed one would be skipped.
                            --i;
                            continue;
                            }
                        }
                    else
                        {
                        _elems.RemoveAt(i);
                        --i;
                        continue;
                        }
                    }
                // The filtered list, restore action, serial number and page are bundled into one
                // object because Thread.Start passes a single object argument.
                ThreadRestoreListElemsObject Obj = new ThreadRestoreListElemsObject(_elems, _ActionRestoreForElemPlaylist, _SN, b);
                // The restore requests run on a separate thread, so this method returns before any
                // restore is sent; errors on that thread are only logged.
                new Thread(DoSendRestore).Start(Obj);
                }
            catch (Exception e)
                {
                CLog.Log.AddException(m_LogType, e);
                }
            }

        static void DoSendRestore(Object parameters)
            {
            CIpRemoteDb.CIpRemoteDb DB = null;
            try
                {
                // One database connection is opened for the whole element list and destroyed in
                // the finally block after the loop.
                DB = new CIpRemoteDb.CIpRemoteDb("DoSendRestore", m_LogType);
                if (parameters is ThreadRestoreListElemsObject)
                    {
                    CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist = ((ThreadRestoreListElemsObject)parameters).m_ActionRestoreForElemPlaylist;
                    List<PlaylistCtrlPlaylistElem> _elems = ((ThreadRestoreListElemsObject)parameters).m_elems;
                    int _SN = ((ThreadRestoreListElemsObject)parameters).m_SN;
                    byte _DefaultPage = ((ThreadRestoreListElemsObject)parameters).m_DefaultPage;
                    //pour chaque elem si le asset item est valide on restore
                    AssetItem assetItem;
                    object primaryType = null;
                    // Each element gets a fresh AssetItem loaded by its asset item ID. Elements
                    // whose asset item fails to load are skipped without any request.
                    foreach (PlaylistCtrlPlaylistElem elem in _elems)
                        {
                        assetItem = new AssetItem();
                        assetItem.ID.Value = ((PlaylistElem)elem).AssetItemID.Value;
                        // In Configured mode an element is restored with its own in and out
                        // points. In any other mode the whole asset is sent to RestoreAsset.
                        if (assetItem.LoadFromDB(false))
                            {
                            //si on est en restore configuré c'est a dire sans changement de caractreristiques
                            if (_ActionRestoreForElemPlaylist == CIPRemoteConstants.ActionRestoreForElemPlaylist.Configured)
                                {
                                //on récupere le primaty type pour savoir ou on met les points in out
                                DB.Scalar(ref primaryType, "Select PrimaryType from Asset where ID = @1", assetItem.AssetID.Value);
                                // When the primary type is missing or not a byte, no ShortRestore
                                // is sent for this element.
                                if (primaryType != null && primaryType != DBNull.Value && primaryType is byte)
                                    {
                                    TimeCode tcin = TimeCode.Empty;
                                    TimeCode tcout = TimeCode.Empty;
                                    //On est en TOD --> video in out
                                    if ((byte)primaryType == (byte)RenlaNix.CIPRemoteConstants.TC_PRIMARY.TOD)
                                        {
                                        // The element bounds are stored relative to the asset
                                        // item's ProtectIn, so they are rebased onto the limit
                                        // that matches the primary type. Example: TodLimitIn 1000,
                                        // VideoBorneIn 1500 and ProtectIn 1200 give tcin = 1000 +
                                        // 1500 − 1200 = 1300.
                                        tcin = (TimeCode)(assetItem.AssetItemTodLimitIn.Value + elem.VideoBorneIn.Value - assetItem.ProtectIn.Value);
                                        tcout = (TimeCode)(assetItem.AssetItemTodLimitIn.Value + elem.VideoBorneOut.Value - assetItem.ProtectIn.Value);
                                        }
                                    //on n'est pas en tod --> point expositeur
                                    else
                                        {
                                        // Other primary types use the user limit as the base, with
                                        // the same offset arithmetic as the TOD case.
                                        tcin = (TimeCode)(assetItem.AssetItemUserLimitIn.Value + elem.VideoBorneIn.Value - assetItem.ProtectIn.Value);
                                        tcout = (TimeCode)(assetItem.AssetItemUserLimitIn.Value + elem.VideoBorneOut.Value - assetItem.ProtectIn.Value);
                                        }
                                    // The request carries the page read in RestoreElems, the
                                    // element ID and the current user ID along with the rebased
                                    // points.
                                    XFileManager.CXFileManager.XFileManager.ShortRestore(assetItem.AssetID.Value, assetItem.ID.Value, _SN, _DefaultPage, tcin, tcout, elem.ID.Value, global::UserManager.CUserManager.UserManager.UserID);
                                    }
                                }
                            //et si le restore est suggéré on prend le media le plus adéquat
                            else
                                {
                                // RestoreAsset receives a single asset ID in OnClip mode, with -1
                                // as the third argument.
                                XFileManager.CXFileManager.XFileManager.RestoreAsset(_SN, RenlaNix.CIPRemoteConstants.RestoreAssetMode.OnClip, -1, new int[] { assetItem.AssetID.Value });
                                }
                            }
                        }
                    }
                }
            catch (Exception e)
                {
                CLog.Log.AddException(m_LogType, e);
                }
            finally
                {
                try
                    {
                    if (DB != null)
                        {
                        DB.Destroy();
                        DB = null;
                        }
                    }
                catch (Exception e)
                    {
                    CLog.Log.AddException(m_LogType, e);
                    }
                }

            }

        /// <summary>
        /// Méthode permettant de calculer si une playlist est HD ou SD en fonction du premier clip non noir qui la compose
        /// </summary>
        /// <param name="_pl"></param>
        /// <returns></returns>
        public static byte GetPlVideoFormat(PlaylistItem _pl)
            {
            // The first clip that is neither black nor virtual decides the format. A playlist with
            // no such clip, including an empty one, takes the format reported by status polling
            // instead.
            byte videoformat = 0;
            bool NotBlackFound = false;
            try
                {
                if (_pl.PlaylistElems.Count > 0)
                    {
                    PlaylistCtrlPlaylistElem _playlistElem;
                    foreach (PlaylistCtrlPlaylistElem item in _pl.PlaylistElems)
                        {
                        _playlistElem = (PlaylistCtrlPlaylistElem)item;
                        // Every item is cast to PlaylistCtrlPlaylistElem, so the playlist is
                        // expected to hold only that element type.
                        if ((_playlistElem.ElemType.Value == CIPRemoteConstants.ElemPlsType.ElemPlItemClip) && (!(bool)_playlistElem.IsBlackClip) && (!(bool)_playlistElem.IsVirtualClip))
                            {

                            videoformat = _playlistElem.VideoFormat.Value;
                            NotBlackFound = true;
                            break;
                            }
                        }
                    }
                // The flag tells apart a format found in a clip from one that merely stayed 0, so
                // the fallback is used only when no qualifying clip was seen.
                if(!NotBlackFound)
                    videoformat = (byte)StatusPollingClient.GetSDTIDate().VideoFormat;
                }
            catch (Exception e)
                {
                CLog.Log.AddException(m_LogType, e);
                }
            return videoformat;
            }

        public static short ByteParamToShort(byte[] _param, int _mono)
            {
            int index;
            try
                {
                // Each entry takes two bytes, so _mono 3 reads bytes 6 and 7. Byte order is
                // whatever ByteArrayToInt16 uses, which matches ShortToByteParam since both go
                // through the same converter.
                index = _mono * 2;
                // Only the first byte index is range-checked. If index + 1 is past the end, the
                // access throws, the exception is logged, and the method returns 32767.
                if (index < _param.Length)
                    {
                    return RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[2] { _param[index], _param[index + 1] });
                    }
                }
            catch (Exception e)
                {
                CLog.Log.AddException(m_LogType, e);
                }
            // 32767, the largest short, is the result for any index out of range or any error.
            return 32767;
            }

        public static byte[] ShortToByteParam(short _value)
            {
            try
                {
                // The array has AUDIOLEVELSPARAMSIZE bytes, and every byte from the first effect
                // index onward stays zero.
                byte[] param = new byte[AUDIOLEVELSPARAMSIZE];
                byte[] toSet = RenlaNix.CConvert.Converter.Int16ToByteArray(_value);
                // i % 2 alternates between the two bytes of the value, so every two-byte pair
                // below the first effect index repeats the same short. ByteParamToShort then reads
                // the same value for any entry in that range.
                for (int i = 0; i < c_FirstIndexForEffectInTagParam; i++)
                    param[i] = toSet[i % 2];
                return param;
                }
            catch (Exception e)
                {
                CLog.Log.AddException(m_LogType, e);
                }
            return null;
            }

        public static byte[] ParamStrToByteArray(string _paramStr)
            {
            byte[] bToSet = null;
            try
                {
                // The result always has 32 bytes: the low byte of each of the first 32 characters,
                // padded with zeros. An empty string gives 32 zero bytes; a null string throws on
                // Length, is logged, and returns null.
                List<byte> toSet = new List<byte>();
                byte[] bToUnescape = null;
                string ParamStr = _paramStr;
                if (ParamStr.Length > 0)
                    {
                    bToUnescape = new byte[ParamStr.Length * 2];
                    // Unicode here is UTF-16 little-endian, so each character's low byte sits at
                    // the even offset j * 2.
                    System.Text.Encoding.Unicode.GetBytes(ParamStr, 0, ParamStr.Length, bToUnescape, 0);
                    }
                for (int j = 0; j < 32; j++)
                    {
                    if (bToUnescape != null && ((j * 2) < bToUnescape.Length))
                        {
                        // Only the low byte is kept, so a character above 255 loses its high byte.
                        // Example: "AB" yields 0x41, 0x42 followed by 30 zeros.
                        toSet.Add(bToUnescape[j * 2]);
                        }
                    else
                        toSet.Add(0);
                    }
                bToSet = toSet.ToArray();
                }
            catch (Exception e)
                {
                CLog.Log.AddException(m_LogType, e);
                }
            return bToSet;
            }

        public static string ParamByteToString(byte[] _paramByte)
            {
            string param = "";
            try
                {
                // Positions 0 to 15, the two effect-duration positions and position 18 are copied
                // byte for byte. Any other position of the AUDIOLEVELSPARAMSIZE array stays '\0'.
                char[] charParam = new char[AUDIOLEVELSPARAMSIZE];
                charParam[0] = (char)_paramByte[0];
                charParam[1] = (char)_paramByte[1];
                charParam[2] = (char)_paramByte[2];
                charParam[3] = (char)_paramByte[3];
                charParam[4] = (char)_paramByte[4];
                charParam[5] = (char)_paramByte[5];
                charParam[6] = (char)_paramByte[6];
                charParam[7] = (char)_paramByte[7];
                charParam[8] = (char)_paramByte[8];
                charParam[9] = (char)_paramByte[9];
                charParam[10] = (char)_paramByte[10];
                charParam[11] = (char)_paramByte[11];
                charParam[12] = (char)_paramByte[12];
                charParam[13] = (char)_paramByte[13];
                charParam[14] = (char)_paramByte[14];
                charParam[15] = (char)_paramByte[15];
                // The effect-duration bytes are copied through the same constants that
                // GetFiedEffectDurationOfTag reads, so a round trip keeps the duration.
                charParam[c_FirstIndexForEffectInTagParam] = (char)_paramByte[c_FirstIndexForEffectInTagParam];
                charParam[c_LastIndexForEffectInTagParam] = (char)_paramByte[c_LastIndexForEffectInTagParam];
                charParam[18] = (char)_paramByte[18];
                // The string is built only after every copy succeeds. An input that is too short
                // throws earlier and leaves the result as the empty string.
                param = new string(charParam);
                }
            catch (Exception e)
                {
                CLog.Log.AddException(m_LogType, e);
                }
            return param;
            }

        public static void GetCorrespondingElem(PlaylistCtrlPlaylistElem newElem, int _correspondingAssetItemID, bool _mustGenerateElemGuid)
            //pour des clips on doit prendre en compte les bornes de shortRestore
            {
            // The element is rebound to another asset item. Timecodes are kept by re-expressing
            // the element's bounds against the new asset item's ProtectIn, using offsets for
            // non-train elements and primary timecodes for train elements.
            AssetItem newAssetItem = new AssetItem();
            try
                {
                if (_mustGenerateElemGuid)
                    {
                    // A new ElemGuid is generated only when asked, so callers that keep the
                    // element's identity pass false.
                    newElem.ElemGuid.Value = Guid.NewGuid();
                    }
                if (!(bool)newElem.isTrain)
                    {
                    // The offsets are taken against the element's current ProtectIn before the
                    // asset item changes. Example: ProtectIn 100 and VideoBorneIn 250 give videoin
                    // 150.
                    int videoin = (int)(newElem.VideoBorneIn.Value - newElem.ProtectIn.Value);
                    int videoout = 0;
                    // uint.MaxValue marks an open out point. Its offset stays 0, so the out bound
                    // is left unchanged below.
                    if (newElem.VideoBorneOut.Value != uint.MaxValue)
                        videoout = (int)(newElem.VideoBorneOut.Value - newElem.ProtectIn.Value);
                    int audioin = (int)(newElem.AudioBorneIn.Value - newElem.ProtectIn.Value);
                    int audioout = 0;
                    if (newElem.AudioBorneOut.Value != uint.MaxValue)
                        audioout = (int)(newElem.AudioBorneOut.Value - newElem.ProtectIn.Value);

                    newAssetItem.ID.Value = _correspondingAssetItemID;
                    // AssetItemID is set even when the new asset item then fails to load, in which
                    // case the bounds keep their old values.
                    newElem.AssetItemID.Value = _correspondingAssetItemID;
                    if (newAssetItem.LoadFromDB(false))
                        {
                        //mise à jour des bornes absolues dans l'element piur écrire en base
                        newElem.VideoBorneIn.Value = (uint)(newAssetItem.ProtectIn.Value + videoin);
                        // Only a positive offset is applied, so an open out point, or an out point
                        // equal to ProtectIn, is not rewritten.
                        if (videoout > 0)
                            newElem.VideoBorneOut.Value = (uint)(newAssetItem.ProtectIn.Value + videoout);
                        newElem.AudioBorneIn.Value = (uint)(newAssetItem.ProtectIn.Value + audioin);
                        if (audioout > 0)
                            newElem.AudioBorneOut.Value = (uint)(newAssetItem.ProtectIn.Value + audioout);
                        }
                    }
                else//on garde les code time en synchro
                    {
                    newAssetItem.ID.Value = _correspondingAssetItemID;
                    newElem.AssetItemID.Value = _correspondingAssetItemID;
                    // Train elements are not shifted by offsets. Their primary timecodes are
                    // converted into absolute bounds with the new asset item's camera, serial
                    // number and primary type.
                    if (newAssetItem.LoadFromDB(false))
                        {
                        //recuperation du type de bornes pour le clip
                        CIPRemoteConstants.TC_PRIMARY PriType = GetPrimaryType(newAssetItem.AssetID.Value);
                        //convertir les valeurs des points en bornes absolues
                        newElem.VideoBorneIn.Value = ConvertTCToField(newAssetItem.Camera.Value, newAssetItem.LsmSerialNum.Value, (TimeCode)newElem.VideoTCInPrimary, PriType);
                        // The video out bound is rewritten only when a non-empty out timecode
                        // exists; otherwise the previous value remains.
                        if (!newElem.VideoTCOutPrimary.IsNull && (TimeCode)newElem.VideoTCOutPrimary != TimeCode.Empty)
                            {
                            newElem.VideoBorneOut.Value = ConvertTCToField(newAssetItem.Camera.Value, newAssetItem.LsmSerialNum.Value, (TimeCode)newElem.VideoTCOutPrimary, PriType);
                            }

                        // When the audio in timecode equals the video one, the already converted
                        // video bound is reused instead of converting again.
                        if ((TimeCode)newElem.VideoTCInPrimary != newElem.AudioTCInPrimary.Value)
                            newElem.AudioBorneIn.Value = ConvertTCToField(newAssetItem.Camera.Value, newAssetItem.LsmSerialNum.Value, (TimeCode)newElem.AudioTCInPrimary, PriType);
                        else
                            newElem.AudioBorneIn.Value = newElem.VideoBorneIn.Value;

                        // Audio out follows video out when both timecodes match or when the audio
                        // out timecode is empty.
                        if ((TimeCode)newElem.VideoTCOutPrimary != newElem.AudioTCOutPrimary.Value && (TimeCode)newElem.AudioTCOutPrimary != TimeCode.Empty)
                            newElem.AudioBorneOut.Value = ConvertTCToField(newAssetItem.Camera.Value, newAssetItem.LsmSerialNum.Value, (TimeCode)newElem.AudioTCOutPrimary, PriType);
                        else
                            newElem.AudioBorneOut.Value = newElem.VideoBorneOut.Value;
                        }
                    }
                }
            catch (Exception e)
                {
                CLog.Log.AddException(m_LogType, e);
                }
            }

        public static void GetSpeedOfPreviousElem(PlaylistItem _pl, PlaylistCtrlPlaylistElem _currentElem, out short _speedD, out short _speedN)
            {
            // Both outputs stay 0 when no earlier clip carries a speed, or when an exception
            // occurs.
            _speedD = 0;
            _speedN = 0;
            try
                {
                //récupération du tag speed precedent
                for (int j = ((PlaylistElem)_currentElem).IpdPosition.Value; j >= 0; j--)
                    {
                    // The search starts at the current element's own position and walks back to 0,
                    // so the current clip's speed wins if it has one. It relies on IpdPosition
                    // matching the element's index in PlaylistElems.
                    if (((PlaylistElem)((PlaylistCtrlPlaylistElem)_pl.PlaylistElems[j])).ElemType.Value == CIPRemoteConstants.ElemPlsType.ElemPlItemClip && ((PlaylistElem)((PlaylistCtrlPlaylistElem)_pl.PlaylistElems[j])).SpeedD.Value > 0)
                        {
                        _speedD = ((PlaylistElem)((PlaylistCtrlPlaylistElem)_pl.PlaylistElems[j])).SpeedD.Value;
                        _speedN = ((PlaylistElem)((PlaylistCtrlPlaylistElem)_pl.PlaylistElems[j])).SpeedN.Value;
                        break;
                        }
                    }
                }
            catch (Exception e)
                {
                CLog.Log.AddException(m_LogType, e);
                }
            }

        /// <summary>
        /// Argument bundle for a drag-and-drop operation run through Thread.Start, which accepts
        /// only one object.
        /// </summary>
        private class ThreadDragDropObject
            {
            public CExchangeObjects m_ddObjects;
            public bool m_recuePlaylist;
            public bool m_toAppendZone;
            public DataGridView.HitTestInfo m_hitest;
            public Control m_ParentControl;
            public HightLightTracker m_hightLightTracker;
            /// <summary>
            /// The field initialisers are always overwritten by the single constructor.
            /// </summary>
            public Guid m_OperationGroupGuid = Guid.Empty;
            public ApplyAll m_applyAll = ApplyAll.None;

            public ThreadDragDropObject(CExchangeObjects _ddObjects, bool _recuePlaylist, bool _toAppendZone, DataGridView.HitTestInfo _hitest, Control _ParentControl, HightLightTracker _hightLightTracker, Guid _OperationGroupGuid, ApplyAll _applyAll)
                {
                m_ddObjects = _ddObjects;
                m_recuePlaylist = _recuePlaylist;
                m_toAppendZone = _toAppendZone;
                m_hitest = _hitest;
                m_ParentControl = _ParentControl;
                m_hightLightTracker = _hightLightTracker;
                m_OperationGroupGuid = _OperationGroupGuid;
                m_applyAll = _applyAll;
                }
            }

        /// <summary>
        /// Restore arguments for a single element: the element, the restore action, a serial number
        /// and a default page.
        /// </summary>
        private class ThreadRestoreElemObject
            {
            public PlaylistCtrlPlaylistElem m_elem;
            public CIPRemoteConstants.ActionRestoreForElemPlaylist m_ActionRestoreForElemPlaylist;
            public int m_SN;
            public byte m_DefaultPage;

            public ThreadRestoreElemObject(PlaylistCtrlPlaylistElem _elem, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, int _SN, byte _DefaultPage)
                {
                m_elem = _elem;
                m_ActionRestoreForElemPlaylist = _ActionRestoreForElemPlaylist;
                m_SN = _SN;
                m_DefaultPage = _DefaultPage;
                }
            }

        /// <summary>
        /// The restore argument bundle that RestoreElems builds and DoSendRestore unpacks.
        /// </summary>
        private class ThreadRestoreListElemsObject
            {
            /// <summary>
            /// The list is held by reference, so it is the same list RestoreElems filtered and that
            /// its caller still holds.
            /// </summary>
            public List<PlaylistCtrlPlaylistElem> m_elems;
            public CIPRemoteConstants.ActionRestoreForElemPlaylist m_ActionRestoreForElemPlaylist;
            public int m_SN;
            public byte m_DefaultPage;

            public ThreadRestoreListElemsObject(List<PlaylistCtrlPlaylistElem> _elems, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, int _SN, byte _DefaultPage)
                {
                m_elems = _elems;
                m_ActionRestoreForElemPlaylist = _ActionRestoreForElemPlaylist;
                m_SN = _SN;
                m_DefaultPage = _DefaultPage;
                }
            }

        /// <summary>
        /// Insertion index and elements for a paste operation passed as one thread argument.
        /// </summary>
        private class ThreadPasteObject
            {
            public int m_Indextoinsert;
            public List<PlaylistCtrlPlaylistElem> m_PLElemList;

            public ThreadPasteObject(int _Indextoinsert, List<PlaylistCtrlPlaylistElem> _PLElemList)
                {
                m_Indextoinsert = _Indextoinsert;
                m_PLElemList = _PLElemList;
                }
            }

        /// <summary>
        /// An audio level increment and the elements it applies to, passed as one thread argument.
        /// </summary>
        private class ThreadAudioLevelObject
            {
            public short m_Increment;
            public List<PlaylistCtrlPlaylistElem> m_PLElemList;

            public ThreadAudioLevelObject(short _Increment, List<PlaylistCtrlPlaylistElem> _PLElemList)
                {
                m_Increment = _Increment;
                m_PLElemList = _PLElemList;
                }
            }

        /// <summary>
        /// Selected row indexes and a clipboard flag passed as one thread argument.
        /// </summary>
        private class ThreadDeleteObject
            {
            public List<int> selectedrows;
            public bool AddToClipBoard;

            public ThreadDeleteObject(List<int> _selectedrows, bool _AddToClipBoard)
                {
                selectedrows = _selectedrows;
                AddToClipBoard = _AddToClipBoard;
                }
            }

        /// <summary>
        /// Routing machine, channel and serial numbers passed as one thread argument.
        /// </summary>
        private class ThreadOpenChannelObject
            {
            public uint RoutageMachineNum;
            public int ChannelNum;
            public int SerialNumber;

            public ThreadOpenChannelObject(uint _RoutageMachineNum, int _ChannelNum, int _SerialNumber)
                {
                RoutageMachineNum = _RoutageMachineNum;
                ChannelNum = _ChannelNum;
                SerialNumber = _SerialNumber;
                }
            }

        /// <summary>
        /// Result holder with no constructor arguments; its fields are filled in after creation.
        /// </summary>
        private class ThreadRestoreObject
            {
            public MyDialogResult m_MyDialogResult;
            public bool m_ApplyToAll;
            public CIPRemoteConstants.ActionRestoreForElemPlaylist m_ActionToDo;

            public ThreadRestoreObject()
                {
                }
            }

        /// <summary>
        /// Playlist ID, LSM number and serial number kept together as one object.
        /// </summary>
        private class RecuePlaylistIdentifiants
            {
            public int m_ID;
            public int m_PLLsmNum;
            public int m_PLSN;

            public RecuePlaylistIdentifiants(int _ID, int _PLLsmNum, int _PLSN)
                {
                m_ID = _ID;
                m_PLLsmNum = _PLLsmNum;
                m_PLSN = _PLSN;
                }
            }

        private struct PlaylistIdAndSerialNum
            {
            public int ID;
            public int SerialNum;

            /// <summary>
            /// A serial number of -1 is used when only the ID is given.
            /// </summary>
            public PlaylistIdAndSerialNum(int _ID)
                : this(_ID, -1)
                {
                }

            public PlaylistIdAndSerialNum(int _ID, int _SerialNum)
                {
                ID = _ID;
                SerialNum = _SerialNum;
                }
            }

        /// <summary>
        /// The values are set explicitly, so the numbers do not depend on the order of the members.
        /// </summary>
        public enum ApplyAll
            {
            Yes = 0,
            Cancel = 1,
            None = 2,
            }

        private delegate bool DelegateDisplayChangeAssociatedMessage(string _channelName, Control _parentControl);
        private delegate DialogResult DelegateMessageBoxYesNo(string _text, string _caption);
        private delegate MyDialogResult DelegateMyDRBool(bool _MultipleInsert);
        public delegate void DelegateRecue(int _indexElem);
        private delegate ThreadRestoreObject DelegateRestore(string _Name, string _DisplayLsmKey, bool _multiSelection, Control _ParentForm);
        private delegate DialogResult DelegateShowDialogWithParent(IWin32Window owner);
        private delegate void DelegateStartUpdate(PlaylistItem _playlistItem);

        public enum FillKeyNameType
            {
            Normal = 0,
            PostFix = 1,
            PreFix = 2,
            }

        /// <summary>
        /// The handler receives the playlist's old ID alongside the playlist item.
        /// </summary>
        public delegate void MakeOnlineDoneEventHandler(CPlaylistControler _Sender, PlaylistItem _PlaylistItem, int _OldPlaylistID);
        }
    }
