/*
 * Converts imported playlist data for PlaylistElemManager in two ways: it packs a swap-audio digit
 * string into a fixed 19-char buffer, and it creates an imported playlist through
 * DoCreatePlaylistImported. The playlist import runs on the caller's thread, or on a new
 * background thread when a CPlaylistControler is supplied. In that case the arguments are bundled
 * into a ThreadImportPlaylistObj and unpacked by the thread entry method. Exceptions are logged
 * through m_LogType rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Data.Common;
using IpdDataObject;
using Metadata;
using System.Windows.Forms;
using IPClipManager;
using QuickFilterManager;
using System.Security.Cryptography;
using VirtuelPlaylistElemManager;

namespace PlaylistControler
{
    public partial class PlaylistElemManager
    {
        #region Conversion Context - import Ipro V2

        /// <summary>
        /// Returns a 19-char buffer: slots 0-7 hold a code 1-8 (or 0) for each input digit, slots
        /// 8-15 stay 0, slots 16-17 hold a short taken from the input after index 7, and slot 18
        /// stays a space. For example, "12345678300" gives slots 0-7 = 1..8, and 300 (0x012C) gives
        /// slot 16 = 0x2C and slot 17 = 0x01. Returns null when anything throws, such as null input
        /// or a tail that short.Parse rejects.
        /// </summary>
        private char[] getImportSwapAudio(string _inSwapAudio)
        {
            char[] returnSwap;
            try
            {
                // Filling everything with spaces first and then zeroing slots 0-15 leaves slots
                // 16-18 as spaces unless the input is longer than 8 characters.
                char[] bufferSwapAudio = new char[19];
                byte byteSwapAudio = 0;
                for (int i = 0; i < bufferSwapAudio.Length; i++)
                {
                    bufferSwapAudio[i] = System.Convert.ToChar(32);
                }

                for (int i = 0; i < 16; i++)
                {
                    bufferSwapAudio[i] = System.Convert.ToChar(0);
                }

                for (int i = 0; i < _inSwapAudio.Length; i++)
                {
                    // From index 8 on, the whole rest of the string is read as one number, stored
                    // little-endian, and the loop ends.
                    if (i > 7)
                    {
                        String strSwapAudio = _inSwapAudio.Substring(i);
                        short shortSwapAudio = short.Parse(strSwapAudio);
                        bufferSwapAudio[16] = (System.Convert.ToChar((byte)(shortSwapAudio & 0x00FF)));
                        bufferSwapAudio[17] = (System.Convert.ToChar((byte)((shortSwapAudio & 0xFF00) >> 8)));
                        break;
                    }
                    try
                    {
                        // A character that is not a digit throws here and is treated as 0.
                        // Likewise, 0 and 9 fall to the default case, so only digits 1-8 are kept.
                        byteSwapAudio = System.Convert.ToByte(new string(_inSwapAudio[i], 1));
                    }
                    catch { byteSwapAudio = 0; }

                    switch (byteSwapAudio)
                    {
                        case 1:
                            bufferSwapAudio[i] = System.Convert.ToChar(1); break;
                        case 2:
                            bufferSwapAudio[i] = System.Convert.ToChar(2); break;
                        case 3:
                            bufferSwapAudio[i] = System.Convert.ToChar(3); break;
                        case 4:
                            bufferSwapAudio[i] = System.Convert.ToChar(4); break;
                        case 5:
                            bufferSwapAudio[i] = System.Convert.ToChar(5); break;
                        case 6:
                            bufferSwapAudio[i] = System.Convert.ToChar(6); break;
                        case 7:
                            bufferSwapAudio[i] = System.Convert.ToChar(7); break;
                        case 8:
                            bufferSwapAudio[i] = System.Convert.ToChar(8); break;
                        default:
                            bufferSwapAudio[i] = System.Convert.ToChar(0); break;
                    }
                }
                returnSwap = bufferSwapAudio;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                // A null result tells callers the conversion failed. The exception has already
                // been logged.
                returnSwap = null;
            }
            return returnSwap;
        }

        /// <summary>
        /// Create Playlist Imported from Playlist
        /// </summary>
        public bool CreatePlaylistImported(
            IpdDataObject.PlaylistItemImport _paylistItem,
            ImportContext _importCtxt,
            List<int> xtList,
            int plIDToReplace,
            int _lsmSerialNum,
            bool _importClips,
            bool _fromV2Import,
            out int newplaylistId)
        {

          // Passes a null controller, so the import always runs synchronously and the returned
          // value and id are real results.
          return  DoCreatePlaylistImported(
                    _paylistItem,
                    _importCtxt,
                    xtList,
                    plIDToReplace,
                    _lsmSerialNum,
                    _importClips,
                    _fromV2Import,
                    out newplaylistId, null);

        }

        /// <summary>
        /// Returns true with newplaylistId left at 0 when the import is sent to a background
        /// thread. Only the synchronous path fills in the real result and id.
        /// </summary>
        public bool CreatePlaylistImported(
            IpdDataObject.PlaylistItemImport _paylistItem,
            ImportContext _importCtxt,
            List<int> xtList,
            int plIDToReplace,
            int _lsmSerialNum,
            bool _importClips,
            bool _fromV2Import,
            out int newplaylistId,
            CPlaylistControler _playListControler)
        {
            bool returnValue = true;
            newplaylistId = 0;
            try
            {
                // A non-null controller selects the asynchronous path. The caller gets no
                // completion signal from this method.
                if (_playListControler != null)
                {
                    ThreadImportPlaylistObj obj = new ThreadImportPlaylistObj(
                         _paylistItem,
                        _importCtxt,
                        xtList,
                        plIDToReplace,
                        _lsmSerialNum,
                        _importClips,
                        _fromV2Import,
                        _playListControler);

                    // The thread starts right away. Its result is never joined or returned.
                    Thread oThread = new Thread(new ParameterizedThreadStart(LauchTreadImportPlaylist));
                    oThread.Start(obj);
                }
                else
                {
                    // Here _playListControler is always null, so this matches the first overload.
                    returnValue = DoCreatePlaylistImported(
                     _paylistItem,
                     _importCtxt,
                     xtList,
                     plIDToReplace,
                     _lsmSerialNum,
                     _importClips,
                     _fromV2Import,
                     out newplaylistId,
                     _playListControler);
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Entry point for the background thread. It unpacks ThreadImportPlaylistObj and discards
        /// both the success flag and the new playlist id.
        /// </summary>
        private void LauchTreadImportPlaylist(object _obj)
        {
            try
            {
                Log.CLog.Log.AddException(m_LogType, "LauchTreadImportPlaylist ");
                Int32 newplaylistId = 0;
                // An argument of any other type is ignored silently and nothing is imported.
                if (_obj is ThreadImportPlaylistObj)
                {
                    DoCreatePlaylistImported(
                         ((ThreadImportPlaylistObj)_obj).m_paylistItem,
                          ((ThreadImportPlaylistObj)_obj).m_importCtxt,
                          ((ThreadImportPlaylistObj)_obj).m_xtList,
                          ((ThreadImportPlaylistObj)_obj).m_plIDToReplace,
                          ((ThreadImportPlaylistObj)_obj).m_lsmSerialNum,
                          ((ThreadImportPlaylistObj)_obj).m_importClips,
                          ((ThreadImportPlaylistObj)_obj).m_fromV2Import,
                          out newplaylistId,
                          ((ThreadImportPlaylistObj)_obj).m_playListControler);
                }

            }
            catch (Exception ex)
            {
                // Catching here stops an exception from escaping the background thread.
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }
        #endregion
    }
}
