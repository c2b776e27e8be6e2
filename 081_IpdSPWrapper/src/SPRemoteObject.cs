/*
 * Gives remote callers, through .NET remoting, control of one shared media player: every
 * SPRemoteObject shares one static MMEPlayer and one static MMEVUAudio, which the first
 * constructor call creates from the panel and VU-meter handles in the static m_SPParameters. Most
 * public methods forward a single call to s_MMEPlayer inside a try block. They write BEGIN and END
 * lines with their arguments and result under m_LogType, and return a zero, false, empty-string or
 * IntPtr.Zero default when the player is null or the call throws. Player callbacks for playlist
 * changes and finished snapshots become event objects in a locked static list, which clients poll
 * and empty with GetLatestEvents. The Do* methods forward resize and redraw requests to the player
 * and the VU meters. Destroy runs the teardown on a separate thread: it disconnects the object
 * from remoting, raises ClosePortApp, deletes the player and VU audio, waits, then raises CloseApp
 * for the host.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.Remoting;
using System.Runtime.InteropServices;
using MMEPlayerWrapper;
using CIpDbParamManager;

namespace IpdSPWrapper
{
    /// <summary>
    /// Each remote call runs on a server-side instance, but the player, the VU-meter object and the
    /// event queue are static, so all instances drive the same player; the only per-instance state
    /// that changes is m_OldSize and m_OldPos.
    /// </summary>
    public class SPRemoteObject : MarshalByRefObject
    {
        /// <summary>
        /// Log type used for the BEGIN/END lines, the exceptions and the critical duplicate-player
        /// message; the value is used as it stands. The Do* methods also write short traces under
        /// 211.
        /// </summary>
        private int m_LogType = 214;
        /// <summary>
        /// Static parameters read by the constructors: PnlSPHandle is the panel handed to the
        /// player, and NbAudiotracks with PnlVUMetterHandleArray go to the VU-meter object. The
        /// host has to fill them before the first SPRemoteObject is built, because that
        /// construction creates the player from them.
        /// </summary>
        public static SPParameters m_SPParameters;

        public static System.Windows.Forms.Form s_Form = null;
        /// <summary>
        /// Single player shared by all instances. The first constructor sets it and DoDestroy
        /// clears it to null, after which the forwarders log "MMEPlayer is NULL" and return their
        /// defaults.
        /// </summary>
        private static MMEPlayer s_MMEPlayer = null;
        /// <summary>
        /// VU-meter object built together with the player and registered with it through
        /// SetAuVuMetersPtr. DoAudioSizeChanged and DoAudioInvalidate check it for null because
        /// DoDestroy disposes and clears it.
        /// </summary>
        private static MMEVUAudio s_MMEVUAudio = null;
        /// <summary>
        /// Queue of player notifications waiting to be polled, and also the lock object: the two
        /// callbacks add to it and GetLatestEvents empties it, all inside lock(s_SPRemoteEvents),
        /// so an add and a drain never interleave.
        /// </summary>
        private static List<SPRemoteEvents> s_SPRemoteEvents = new List<SPRemoteEvents>();

        /// <summary>
        /// Last size passed to the player by DoSizeChanged. Because it starts as Size.Empty (0 x
        /// 0), a first request of 0 x 0 counts as unchanged and is not forwarded.
        /// </summary>
        private System.Drawing.Size m_OldSize = System.Drawing.Size.Empty;
        /// <summary>
        /// Last position received by DoWindowsPosChanged, stored before the player is told about
        /// the move.
        /// </summary>
        private System.Drawing.Point m_OldPos = System.Drawing.Point.Empty;

        /// <summary>
        /// Parameterless constructor, for activation without arguments. It passes the handle
        /// already held in m_SPParameters, so the other constructor writes that same value back and
        /// the host-supplied handle is kept.
        /// </summary>
        public SPRemoteObject() : this(m_SPParameters.PnlSPHandle)
        {
        }

        /// <summary>
        /// Stores the panel handle and, if no player exists yet, creates the player, wires its two
        /// callbacks and attaches the VU meters. Any later construction reuses the existing player
        /// and only logs a critical message with the current stack trace. Exceptions are logged and
        /// not rethrown, so the caller gets an object even when the player could not be built.
        /// </summary>
        public SPRemoteObject(IntPtr _PnlHandle)
        {
            // The handle is written before the null check, so every construction overwrites it,
            // including those that reuse a player already created with an earlier handle.
            m_SPParameters.PnlSPHandle = _PnlHandle;
            try
            {
                if (s_MMEPlayer == null)
                {
                    // Creates the player on the panel handle just stored; the name and the bool
                    // are literals passed as they stand.
                    s_MMEPlayer = new MMEPlayer("Player1", false, m_SPParameters.PnlSPHandle);
                    // The callbacks are bound to this instance's handler methods, but those
                    // handlers touch only the static queue, so GetLatestEvents on any instance
                    // returns their events.
                    s_MMEPlayer.SetFirePlaylistElementChangedCallBack(new FirePlaylistElementChangedCallBack(m_MMEPlayer_PlaylistElementChanged));
                    s_MMEPlayer.SetFireSnapShotDoneCallBack(new FireSnapShotDoneCallBack(m_MMEPlayer_SnapShotDone));
                    // If this constructor call or the registration on the next line throws,
                    // s_MMEPlayer is already set. Later constructors then skip creation, and the
                    // player runs without a VU object, so DoAudioSizeChanged and DoAudioInvalidate
                    // only log that s_MMEVUAudio is null.
                    s_MMEVUAudio = new MMEVUAudio(s_MMEPlayer, m_SPParameters.NbAudiotracks, m_SPParameters.PnlVUMetterHandleArray);
                    s_MMEPlayer.SetAuVuMetersPtr(s_MMEVUAudio);
                }
                else
                {
                    //Cas le plus courant mais double encore pour accès concurent...
                    try
                    {
                        // Wrapped in its own try/catch, so an exception from the logger is
                        // swallowed here instead of reaching the outer catch. The stack trace
                        // records which caller built the extra instance.
                        global::Log.CLog.Log.AddCritical(m_LogType, "MMEPlayer will not be instancied 2 times : " + System.Environment.StackTrace);
                    }
                    catch { }
                }
            }
            catch(Exception e)
            {
                // Construction failures end here: they are logged, and the object is still handed
                // back. The forwarders then work with whatever player state was reached before the
                // failure.
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Player callback for a playlist element change. It wraps the current element, next
        /// element and current media identifiers in an event object and queues it for the next
        /// GetLatestEvents call. It does nothing else, so the lock is held only for one list add.
        /// </summary>
        private void m_MMEPlayer_PlaylistElementChanged(string currElemGuid, string nextElemGuid, string currMediaGuid)
        {
            lock (s_SPRemoteEvents)
            {
                s_SPRemoteEvents.Add(new SPRemoteEvent_PlaylistElementChanged(currElemGuid, nextElemGuid, currMediaGuid));
            }
        }
        /// <summary>
        /// Player callback for a finished snapshot. It queues the value the player reports as a
        /// SnapShotDone event, to be picked up through GetLatestEvents.
        /// </summary>
        private void m_MMEPlayer_SnapShotDone (ulong retVal)
        {
            lock (s_SPRemoteEvents)
            {
                s_SPRemoteEvents.Add(new SPRemoteEvent_SnapShotDone(retVal));
            }
        }

        /// <summary>
        /// Returns the player's status structure directly. It has no try block and no null check,
        /// so after DoDestroy has cleared s_MMEPlayer the call throws a NullReferenceException back
        /// to the remote caller instead of returning a default.
        /// </summary>
        public MMEPlayerStatusStruct GetPlayerStatus()
        {
            return s_MMEPlayer.GetPlayerStatus();
        }

        /// <summary>
        /// The two static events use this delegate. DoDestroy raises ClosePortApp right after the
        /// remoting disconnect and CloseApp as its last step. Because the events are static, one
        /// subscription covers every instance, and the handlers run on DoDestroy's background
        /// thread.
        /// </summary>
        public delegate void CloseDelegate();
        public static event CloseDelegate CloseApp;
        public static event CloseDelegate ClosePortApp;

        /// <summary>
        /// Gives the caller every queued event and empties the queue. With several pollers, each
        /// event goes to whichever call drains first. When nothing is queued, the result is an
        /// empty list, not null.
        /// </summary>
        public List<SPRemoteEvents> GetLatestEvents()
        {
            List<SPRemoteEvents> l = new List<SPRemoteEvents>();
            lock (s_SPRemoteEvents)
            {
                // Copying and clearing in one locked block means an event added by a callback
                // lands either in this batch or in the next one. It is never cleared before it has
                // been copied.
                l.AddRange(s_SPRemoteEvents);
                s_SPRemoteEvents.Clear();
            }
            // A new list is returned rather than s_SPRemoteEvents itself, so callbacks arriving
            // later do not change what the caller holds.
            return l;
        }

        private delegate void DelegateVoidVoid();

        /// <summary>
        /// Like GetPlayerStatus, this forwards with no null check and no try block, so a null
        /// player or a player failure reaches the caller as an exception.
        /// </summary>
        public uint GetState()
        {
            return s_MMEPlayer.GetState();
        }

        /// <summary>
        /// Forwards a render size to the player only when it differs from the last size this
        /// instance forwarded. Example: m_OldSize is 0 x 0, and two calls arrive with 640 x 480.
        /// The first reaches the player and stores 640 x 480. The second fails the comparison and
        /// does nothing, not even logging.
        /// </summary>
        public void DoSizeChanged(System.Drawing.Size _Size)
        {
            try
            {
                // m_OldSize belongs to this instance while the player is shared. Two instances can
                // therefore each forward the same size once, and a size set through one instance
                // does not suppress it on another.
                if (m_OldSize.Width != _Size.Width || m_OldSize.Height != _Size.Height)
                {
                    // The size is stored only after the player call succeeds, so a retry with the
                    // same size is forwarded again if DoSizeChanged throws.
                    // Log type 211 gets a short trace of the player call, separate from the
                    // BEGIN/END lines under m_LogType.
                    global::Log.CLog.Log.AddLog(211, "m_MMEPlayer.DoSizeChanged " + _Size.ToString());
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.DoSizeChanged BEGIN - Size " + _Size.ToString());
                    // s_MMEPlayer is not checked for null. After DoDestroy this line throws, the
                    // catch below logs it, and m_OldSize keeps its previous value.
                    s_MMEPlayer.DoSizeChanged(_Size.Width, _Size.Height);
                    m_OldSize = _Size;
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.DoSizeChanged END");
                    global::Log.CLog.Log.AddLog(m_LogType, "");
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Passes the array of meter sizes to the VU object on every call. There is no comparison
        /// with earlier sizes as in DoSizeChanged, and the array goes through unchanged, so its
        /// length and order are left to MMEVUAudio.
        /// </summary>
        public void DoAudioSizeChanged(System.Drawing.Size[] _Sizes)
        {
            try
            {
                // A null VU object is not an error here: two log lines are written and the call
                // returns normally.
                if (s_MMEVUAudio != null)
                {
                    global::Log.CLog.Log.AddLog(211, "s_MMEVUAudio.DoSizeChanged ");
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.DoAudioSizeChanged BEGIN");
                    s_MMEVUAudio.DoSizeChanged( _Sizes);
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.DoAudioSizeChanged END");
                    global::Log.CLog.Log.AddLog(m_LogType, "");
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.DoAudioSizeChanged");
                    global::Log.CLog.Log.AddLog(m_LogType, "s_MMEVUAudio is null...");
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Asks the player and then the VU meters to redraw. Both steps sit in one try block. If
        /// the player call throws, including when s_MMEPlayer is null after DoDestroy, the
        /// exception is logged and the meters are not redrawn.
        /// </summary>
        public void DoInvalidate()
        {
            try
            {
                global::Log.CLog.Log.AddLog(211, "m_MMEPlayer.DoInvalidate");
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.DoInvalidate BEGIN");
                s_MMEPlayer.DoInvalidate();
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.DoInvalidate END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
                // Runs after the player redraw. DoAudioInvalidate has its own try block, so a VU
                // failure is logged there and does not reach the catch below.
                DoAudioInvalidate();
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Redraws only the VU meters. It can be called on its own and is also the second step of
        /// DoInvalidate. A null VU object is logged and treated as a normal return.
        /// </summary>
        public void DoAudioInvalidate()
        {
            try
            {
                if (s_MMEVUAudio != null)
                {
                    global::Log.CLog.Log.AddLog(211, "s_MMEVUAudio.DoAudioInvalidate ");
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.DoAudioInvalidate BEGIN");
                    s_MMEVUAudio.DoInvalidate();
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.DoAudioInvalidate END");
                    global::Log.CLog.Log.AddLog(m_LogType, "");
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.DoAudioInvalidate");
                    global::Log.CLog.Log.AddLog(m_LogType, "s_MMEVUAudio is null...");
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Toggles the player's debug screen, then starts a background thread running DoInvalidate
        /// so the panel and meters are repainted. The method returns without waiting for that
        /// redraw.
        /// </summary>
        public void DoToggleDebugScreen()
        {
            try
            {
                global::Log.CLog.Log.AddLog(211, "m_MMEPlayer.DoToggleDebugScreen");
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.DoToggleDebugScreen BEGIN");
                s_MMEPlayer.DoToggleDebugScreen();
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.DoToggleDebugScreen END");
                global::Log.CLog.Log.AddLog(m_LogType, "");

                // The second Thread argument is the maximum stack size, 10240 bytes here. If
                // DoToggleDebugScreen throws, the catch runs first and no redraw thread is
                // started.
                new Thread(new ThreadStart(DoInvalidate), 10240).Start();
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Takes the position as object, unboxes it to a Point and stores it, then tells the player
        /// that the window moved; the player call receives no coordinates. A null argument or one
        /// that is not a boxed Point throws at the cast, which the catch logs before the player is
        /// called.
        /// </summary>
        public void DoWindowsPosChanged(object _oPos)
        {
            try
            {
                // Stored before the player call, while DoSizeChanged stores after it, so m_OldPos
                // holds the latest request even when the player call throws.
                m_OldPos = (System.Drawing.Point)_oPos;
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.DoWindowsPosChanged BEGIN - Size " + ((System.Drawing.Point)_oPos).ToString());
                s_MMEPlayer.DoWindowsPosChanged();
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.DoWindowsPosChanged END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Opens the media at _Path in the shared player and returns its result code. 0 also comes
        /// back when s_MMEPlayer is null (logged as "MMEPlayer is NULL") or when the call throws
        /// (logged by the catch). A caller receiving 0 needs the log to know which case happened.
        /// </summary>
        public uint Open(string _Path)
        {
            uint uiRetVal = 0;
            try
            {
                // The path is logged between single quotes, so leading or trailing spaces in it
                // stay visible in the log.
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Open BEGIN - Path = \'" + _Path + "\'");
                if (s_MMEPlayer != null)
                {
                    uiRetVal = s_MMEPlayer.Open(_Path);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Open MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Open END - result = " + uiRetVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return uiRetVal;
        }
        /// <summary>
        /// Opens _path at timecode _tc, passing _tcKind along. The casts convert to the types the
        /// parameters already have, so the values reach the player unchanged. The result follows
        /// the same 0-on-failure rule as Open.
        /// </summary>
        public uint OpenAtTC(string _path, UInt64 _tc, uint _tcKind)
        {
            uint uiRetVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.OpenAtTC BEGIN - Path = \'" + _path + "\' - tc = " + _tc + " - tcKind = " + _tcKind);
                if (s_MMEPlayer != null)
                {
                    uiRetVal = s_MMEPlayer.OpenAtTC(_path, (UInt64)_tc, (UInt32)_tcKind);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.OpenAtTC MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.OpenAtTC END - result = " + uiRetVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return uiRetVal;
        }

        /// <summary>
        /// Forwards a pause to the shared player and returns its code. Because the player is
        /// shared, a pause from one client stops playback for every client of every SPRemoteObject
        /// instance.
        /// </summary>
        public uint Pause()
        {
            uint uiRetVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Pause BEGIN");
                if (s_MMEPlayer != null)
                {
                    uiRetVal = s_MMEPlayer.Pause();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Pause MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Pause END - result = " + uiRetVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return uiRetVal;
        }

        /// <summary>
        /// Forwards a play request and returns the player's code. As in the other forwarders, the
        /// END line is written on both the player path and the null path. A BEGIN with no END in
        /// the log therefore marks a thrown exception, whose details the catch writes separately.
        /// </summary>
        public uint Play()
        {
            uint uiRetVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Play BEGIN");
                if (s_MMEPlayer != null)
                {
                    uiRetVal = s_MMEPlayer.Play();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Play MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Play END - result = " + uiRetVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return uiRetVal;
        }

        /// <summary>
        /// Clears the clip in-point. Being void, it gives the caller no sign of a null player or a
        /// thrown exception; only the log shows whether the player was reached.
        /// </summary>
        public void Clip_ClearIn()
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Clip_ClearIn BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.Clip_ClearIn();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Clip_ClearIn MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Clip_ClearIn END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Out-point counterpart of Clip_ClearIn, with the same void shape: failures are swallowed
        /// after being logged.
        /// </summary>
        public void Clip_ClearOut()
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Clip_ClearOut BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.Clip_ClearOut();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Clip_ClearOut MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Clip_ClearOut END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Returns the player's in-point for _tcKind as a long. The 0 returned for a null player or
        /// an exception is the same value as an in-point at 0, so a caller comparing with 0 cannot
        /// tell these cases apart.
        /// </summary>
        public long Clip_GetIn(uint _tcKind)
        {
            long lRetVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Clip_GetIn BEGIN - tcKind = " + _tcKind);
                if (s_MMEPlayer != null)
                {
                    lRetVal = s_MMEPlayer.Clip_GetIn(_tcKind);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Clip_GetIn MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Clip_GetIn END - result = " + lRetVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return lRetVal;
        }
        /// <summary>
        /// Returns the out-point for _tcKind. Like Clip_GetIn, it yields 0 on the null-player and
        /// exception paths.
        /// </summary>
        public long Clip_GetOut(uint _tcKind)
        {
            long lRetVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Clip_GetOut BEGIN - tcKind = " + _tcKind);
                if (s_MMEPlayer != null)
                {
                    lRetVal = s_MMEPlayer.Clip_GetOut(_tcKind);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Clip_GetOut MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Clip_GetOut END - result = " + lRetVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return lRetVal;
        }
        /// <summary>
        /// Sets the in-point to _tcin for _tcKind and returns the player's code. Both arguments are
        /// written on the BEGIN line, so a failing call can be matched to its values in the log.
        /// </summary>
        public uint Clip_SetIn(UInt64 _tcin, uint _tcKind)
        {
            uint uiRetVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Clip_SetIn BEGIN - tcin = " + _tcin + " - tcKind = " + _tcKind);
                if (s_MMEPlayer != null)
                {
                    uiRetVal = s_MMEPlayer.Clip_SetIn(_tcin, _tcKind);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Clip_SetIn MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Clip_SetIn END - result = " + uiRetVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return uiRetVal;
        }
        /// <summary>
        /// Sets the out-point to _tcout_excl for _tcKind. The value is forwarded exactly as given;
        /// it is not checked against the current in-point here.
        /// </summary>
        public uint Clip_SetOut(UInt64 _tcout_excl, uint _tcKind)
        {
            uint uiRetVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Clip_SetOut BEGIN - tcout_excl = " + _tcout_excl + " - tcKind = " + _tcKind);
                if (s_MMEPlayer != null)
                {
                    uiRetVal = s_MMEPlayer.Clip_SetOut(_tcout_excl, _tcKind);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Clip_SetOut MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Clip_SetOut END - result = " + uiRetVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return uiRetVal;
        }
        /// <summary>
        /// Calls the player's Close, not SelfDelete. s_MMEPlayer stays set, so later calls such as
        /// Open still reach the same player.
        /// </summary>
        public void CloseFile()
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.CloseFile BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.Close();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.CloseFile MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.CloseFile END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Starts the teardown on a new thread (maximum stack 10240 bytes) and returns at once. The
        /// remote caller therefore does not wait for DoDestroy, which includes a 5000 ms sleep.
        /// </summary>
        public void Destroy()
        {
            new Thread(new ThreadStart(DoDestroy), 10240).Start();
        }
        /// <summary>
        /// Teardown in a fixed order: disconnect from remoting, raise ClosePortApp, delete the
        /// player, dispose the VU audio, wait, then raise CloseApp. Everything runs in one try
        /// block, so an exception at any step skips all later steps.
        /// </summary>
        private void DoDestroy()
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "[SPRemoteObject.DoDestroy] ENTER");
                global::Log.CLog.Log.AddLog(m_LogType, "Disconnect and Close Service : ...");
                // Removes this object's remoting registration first, so no further remote calls
                // reach this instance while the player below is deleted.
                RemotingServices.Disconnect(this);
                // The null check avoids raising the event when nobody has subscribed; any handler
                // runs on this background thread before the player is deleted.
                if (ClosePortApp != null)
                {
                    ClosePortApp();
                }
                global::Log.CLog.Log.AddLog(m_LogType, "Disconnect and Close Service : OK");

                global::Log.CLog.Log.AddLog(m_LogType, "[s_MMEPlayer] Self Delete BEGIN");
                // After SelfDelete the field is set to null, so every forwarder afterwards takes
                // its null branch, and a later constructor would build a new player.
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SelfDelete();
                    s_MMEPlayer = null;
                }
                global::Log.CLog.Log.AddLog(m_LogType, "[s_MMEPlayer] END");

                global::Log.CLog.Log.AddLog(m_LogType, "[s_MMEVUAudio] Self Delete BEGIN");
                // The VU object, which the constructor registered with the player, is disposed
                // only after the player has been deleted and cleared.
                if (s_MMEVUAudio != null)
                {
                    s_MMEVUAudio.Dispose();
                    s_MMEVUAudio = null;
                }
                global::Log.CLog.Log.AddLog(m_LogType, "[s_MMEVUAudio] END");

                // Blocks this background thread for 5000 ms between the teardown above and raising
                // CloseApp; Destroy does not wait for it.
                Thread.Sleep(5000);
                global::Log.CLog.Log.AddLog(m_LogType, "[SPRemoteObject.DoDestroy] Finished");
                global::Log.CLog.Log.AddLog(m_LogType, "");

                // CloseApp is raised last. If any earlier step threw, the catch below has logged
                // it and CloseApp is not raised.
                if (CloseApp != null)
                {
                    CloseApp();
                }
            }
            catch (Exception e)
            {
               global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Converts _ms to a UInt64 timecode through the player, which does all the computation
        /// from _sys and _tcKind. Nothing is cached here, so each call is a player call. 0 is
        /// returned when the player is null or throws.
        /// </summary>
        public UInt64 Convertms2TC(double _ms, uint _sys, uint _tcKind)
        {
            UInt64 retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Convertms2TC BEGIN - ms = " + _ms + " - sys = " + _sys + " - tcKind = " + _tcKind);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.Convertms2TC(_ms, _sys, _tcKind);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Convertms2TC MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Convertms2TC END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Opposite direction of Convertms2TC: _tc, _sys and _tcKind go to the player, and its
        /// double comes back, or 0.0 when the player is null or throws.
        /// </summary>
        public Double ConvertTC2ms(UInt64 _tc, uint _sys, uint _tcKind)
        {
            Double retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.ConvertTC2ms BEGIN - tc = " + _tc + " - sys = " + _sys + " - tcKind = " + _tcKind);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.ConvertTC2ms(_tc, _sys, _tcKind);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.ConvertTC2ms MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.ConvertTC2ms END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Moves the shared player to the next cue and returns its code. This class keeps no cue
        /// list; the cue positions are held by the player.
        /// </summary>
        public uint Cue_GotoNext()
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Cue_GotoNext BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.Cue_GotoNext();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Cue_GotoNext MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Cue_GotoNext END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Backward counterpart of Cue_GotoNext, forwarded with no arguments and the same 0
        /// fallback.
        /// </summary>
        public uint Cue_GotoPrevious()
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Cue_GotoPrevious BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.Cue_GotoPrevious();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Cue_GotoPrevious MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Cue_GotoPrevious END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Adds a cue at _tc of kind _tcKind and returns the player's code. Duplicate or
        /// out-of-range timecodes are not checked here; the player's answer is returned as it is.
        /// </summary>
        public uint Cue_Insert(UInt64 _tc, uint _tcKind)
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Cue_Insert BEGIN - tc = " + _tc + " - tcKind = " + _tcKind);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.Cue_Insert(_tc, _tcKind);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Cue_Insert MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Cue_Insert END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Removes the cue at _tc of kind _tcKind. It takes the same two arguments as Cue_Insert
        /// and forwards them unchanged.
        /// </summary>
        public uint Cue_Remove(UInt64 _tc, uint _tcKind)
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Cue_Remove BEGIN - tc = " + _tc + " - tcKind = " + _tcKind);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.Cue_Remove(_tc, _tcKind);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Cue_Remove MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.Cue_Remove END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Converts a timecode structure to a UInt64 by calling the player's
        /// From_TimecodeStruct_ToUINT64. The structure is logged through string concatenation,
        /// which uses its ToString, and its TimeCodeType field is logged separately.
        /// </summary>
        public UInt64 FromTimecodeStructToUINT64(MMEPlayerTimeCode _mmepTC)
        {
            UInt64 retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.FromTimecodeStructToUINT64 BEGIN - tc = " + _mmepTC + " - tcKind = " + _mmepTC.TimeCodeType);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.From_TimecodeStruct_ToUINT64(_mmepTC);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.FromTimecodeStructToUINT64 MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.FromTimecodeStructToUINT64 END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// The player fills _retStruct through ref and returns an int. When the player is null, the
        /// structure goes back as the caller passed it and the result is 0. The END line logs only
        /// the result, not the filled structure.
        /// </summary>
        public int FromUINT64ToTimecodeStruct(UInt64 _tc, ref MMEPlayerTimeCode _retStruct)
        {
            int retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.FromUINT64ToTimecodeStruct BEGIN - tc = " + _tc);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.From_UINT64_ToTimecodeStruct(_tc, ref _retStruct);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.FromUINT64ToTimecodeStruct MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.FromUINT64ToTimecodeStruct END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Passes _speed to the player unchanged. No range or sign check is made here, so zero,
        /// negative or very large speeds are whatever the player makes of them.
        /// </summary>
        public uint FastForward(float _speed)
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.FastForward BEGIN - speed = " + _speed);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.FastForward(_speed);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.FastForward MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.FastForward END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Counterpart of FastForward, with the same unchecked float speed and 0 fallback.
        /// </summary>
        public uint FastRewind(float _speed)
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.FastRewind BEGIN - speed = " + _speed);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.FastRewind(_speed);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.FastRewind MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.FastRewind END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }

        /// <summary>
        /// Forwards _tc and _tcKind to the player's FetchtoTimeCode and returns its code.
        /// GotoTimeCode further down takes the same pair but calls a different player method.
        /// </summary>
        public uint FetchtoTimeCode(UInt64 _tc, UInt32 _tcKind)
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.FetchtoTimeCode BEGIN - tc = " + _tc + " - tcKind = " + _tcKind);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.FetchtoTimeCode(_tc, _tcKind);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.FetchtoTimeCode MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.FetchtoTimeCode END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Reads the anchor point for tcKind from the player; SetAnchorPoint writes it. The 0
        /// fallback is the same value as an anchor set at 0.
        /// </summary>
        public UInt64 GetAnchorPoint(uint tcKind)
        {
            UInt64 retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetAnchorPoint BEGIN - tcKind = " + tcKind);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.GetAnchorPoint(tcKind);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetAnchorPoint MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetAnchorPoint END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Returns the audio output channel as the player reports it, the value
        /// SetAudioOutputChannel writes, or 0 when the player is null or throws.
        /// </summary>
        public uint GetAudioOutputChannel()
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetAudioOutputChannel BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.GetAudioOutputChannel();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetAudioOutputChannel MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetAudioOutputChannel END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Logging _config_audio.ToString() writes the array's type name, not its bytes. A null
        /// array throws on that line, so the player is not called and 0 is returned. bufferSize is
        /// passed as given and not compared with the array length here.
        /// </summary>
        public uint GetAudioOutputChannelConfig([In, Out] byte[] _config_audio, uint bufferSize)
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetAudioOutputChannelConfig BEGIN - config_audio = " + _config_audio.ToString() + " - bufferSize = " + bufferSize);
                if (s_MMEPlayer != null)
                {
                    // [In, Out] on the parameter lets the bytes the player writes into the array
                    // travel back to a remote caller.
                    retVal = s_MMEPlayer.GetAudioOutputChannelConfig(_config_audio, bufferSize);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetAudioOutputChannelConfig MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetAudioOutputChannelConfig END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Returns the channel setting as a string. The fallback is the empty string. A null from
        /// the player is passed on as null, since the string concatenation on the END line accepts
        /// it.
        /// </summary>
        public string GetAudioOutputChannelStr()
        {
            string retVal = "";
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetAudioOutputChannelStr BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.GetAudioOutputChannelStr();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetAudioOutputChannelStr MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetAudioOutputChannelStr END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Looks up _name in the player, which writes the value into _value by ref, and returns the
        /// player's bool. With a null player, _value comes back untouched and the result is false.
        /// The END line logs the value, so configuration contents appear in the log.
        /// </summary>
        public bool GetConfig(string _name, ref string _value)
        {
            bool retVal = false;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetConfig BEGIN - name = " + _name);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.GetConfig(_name, ref _value);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetConfig MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetConfig END - result = " + retVal + " - value = " + _value);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Returns the frame rate the player reports as a double, or 0 on the null and exception
        /// paths. Callers that divide by it should expect 0 in those cases.
        /// </summary>
        public double GetDisplayFrameRate()
        {
            double retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetDisplayFrameRate BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.GetDisplayFrameRate();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetDisplayFrameRate MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetDisplayFrameRate END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Reads the player's freeze-frame counter; ResetFreezeFrameCounter sets it back. This
        /// class keeps no copy of the counter.
        /// </summary>
        public uint GetFreezeFrameCounter()
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetFreezeFrameCounter BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.GetFreezeFrameCounter();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetFreezeFrameCounter MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetFreezeFrameCounter END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Returns the gain as a long, while SetGain takes an int. Values pass between the two
        /// unchanged, and 0 is returned on the failure paths.
        /// </summary>
        public long GetGain()
        {
            long retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetGain BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.GetGain();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetGain MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetGain END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// The player fills _duration and _name by ref and returns a bool; both outputs are logged
        /// at END. With a null player they come back as passed in, and the result is false.
        /// </summary>
        public bool GetLastPerformanceMeasure(ref double _duration, ref string _name)
        {
            bool retVal = false;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetLastPerformanceMeasure BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.GetLastPerformanceMeasure(ref _duration, ref _name);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetLastPerformanceMeasure MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetLastPerformanceMeasure END - result = " + retVal + " - duration = " + _duration + " - name = " + _name);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Returns the player's timecode offset as a UInt32. SetOffsetTC takes a uint, the same
        /// type, so a value read here can be written back unchanged.
        /// </summary>
        public UInt32 GetOffsetTC()
        {
            UInt32 retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetOffsetTC BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.GetOffsetTC();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetOffsetTC MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetOffsetTC END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Returns a native pointer from the player, or IntPtr.Zero on the null and exception
        /// paths. The pointer refers to memory of the hosting process, so it means something only
        /// inside that process, not at a remote caller.
        /// </summary>
        public IntPtr GetPlayerPtr()
        {
            IntPtr retVal = IntPtr.Zero;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetPlayerPtr BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.GetPlayerPtr();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetPlayerPtr MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetPlayerPtr END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Forwards with no arguments and returns the player's uint, 0 on the failure paths.
        /// </summary>
        public uint GetPlayerType()
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetPlayerType BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.GetPlayerType();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetPlayerType MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetPlayerType END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Void method: the player writes the version into _versionString by ref. With a null
        /// player the string is left as passed, and the END line logs whatever value it ends up
        /// with.
        /// </summary>
        public void GetPlayerVersion(ref string _versionString)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetPlayerVersion BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.GetPlayerVersion(ref _versionString);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetPlayerVersion MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetPlayerVersion END - versionString = " + _versionString);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Returns a signed Int64 timecode for _tcPos and _tcKind, while the setters in this class
        /// take UInt64. The value is returned as the player gives it, or 0 on the failure paths.
        /// </summary>
        public Int64 GetTimeCode(uint _tcPos, uint _tcKind)
        {
            Int64 retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetTimeCode BEGIN - tcPos = " + _tcPos + " - tcKind = " + _tcKind);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.GetTimeCode(_tcPos, _tcKind);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetTimeCode MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetTimeCode END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Returns the kind currently set in the player through SetTimeCodeKind, or 0 on the
        /// failure paths.
        /// </summary>
        public uint GetTimeCodeKind()
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetTimeCodeKind BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.GetTimeCodeKind();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetTimeCodeKind MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetTimeCodeKind END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Returns the aspect-ratio value from the player, in the same uint form
        /// SetVideoAspectRatio writes.
        /// </summary>
        public uint GetVideoAspectRatio()
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetVideoAspectRatio BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.GetVideoAspectRatio();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetVideoAspectRatio MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetVideoAspectRatio END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Returns the player's video system value, or 0 on the null and exception paths.
        /// </summary>
        public uint GetVideoSystem()
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetVideoSystem BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.GetVideoSystem();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetVideoSystem MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GetVideoSystem END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Seeks to the end in the player and returns its code; GotoStart below is its mirror.
        /// </summary>
        public uint GotoEnd()
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GotoEnd BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.GotoEnd();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GotoEnd MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GotoEnd END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Passes _nbField, a UInt64, to the player unchanged; any conversion to a position happens
        /// in the player.
        /// </summary>
        public uint GoToRemainingTime(UInt64 _nbField)
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GoToRemainingTime BEGIN - nbField = " + _nbField);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.GoToRemainingTime(_nbField);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GoToRemainingTime MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GoToRemainingTime END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Seeks to the start and returns the player's code, with the usual 0 fallback.
        /// </summary>
        public uint GotoStart()
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GotoStart BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.GotoStart();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GotoStart MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GotoStart END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Seeks to _tc of kind _tcKind. Unlike FetchtoTimeCode, it calls the player's
        /// GotoTimeCode; both return the player's uint.
        /// </summary>
        public uint GotoTimeCode(UInt64 _tc, uint _tcKind)
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GotoTimeCode BEGIN - tc = " + _tc + " - tcKind = " + _tcKind);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.GotoTimeCode(_tc, _tcKind);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GotoTimeCode MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.GotoTimeCode END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Steps forward by _step frames. A _step of 0 is forwarded as is, not rejected here.
        /// </summary>
        public uint NextFrame(uint _step)
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.NextFrame BEGIN - step = " + _step);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.NextFrame(_step);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.NextFrame MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.NextFrame END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }

        /// <summary>
        /// Empties the playlist held by the player. Being void, it returns no result, so a null
        /// player or a failure shows only in the log.
        /// </summary>
        public void PL_ClearPlaylist()
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_ClearPlaylist BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.PL_ClearPlaylist();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_ClearPlaylist MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_ClearPlaylist END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Playlist form of FetchtoTimeCode: the element guid, tc and tcKind are forwarded
        /// unchanged, and the player's int is returned.
        /// </summary>
        public int PL_FetchtoTimeCode(string guid, UInt64 tc, UInt32 tcKind)
        {
            int retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_FetchtoTimeCode BEGIN - guid = " + guid + " - tc = " + tc + " - tcKind = " + tcKind);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_FetchtoTimeCode(guid, tc, tcKind);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_FetchtoTimeCode MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_FetchtoTimeCode END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Returns the playlist duration as a double, or 0.0 when the player is null or throws.
        /// </summary>
        public Double PL_GetDuration()
        {
            Double retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetDuration BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_GetDuration();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetDuration MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetDuration END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// The player fills pEDL_ElemStruct by ref for the element with the given guid and returns
        /// an int. A null player leaves the structure as passed and returns 0.
        /// </summary>
        public int PL_GetElement(string guid, ref EDL_Elem pEDL_ElemStruct)
        {
            int retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetElement BEGIN - guid = " + guid);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_GetElement(guid, ref pEDL_ElemStruct);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetElement MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetElement END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// The array is marked [In, Out], so what the player writes into it is marshaled back
        /// across remoting to the caller.
        /// </summary>
        public int PL_GetElementEffects(string guid, [In, Out] MMEPlayerEffectStruct[] pEffectStructs, uint nbEffects)
        {
            // Works with PL_GetElementNbEffects: the caller sizes the array and passes nbEffects.
            // Both go to the player unchanged; the count is not checked against the array length
            // here.
            int retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetElementEffects BEGIN - guid = " + guid + " - nbEffects = " + nbEffects);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_GetElementEffects(guid, pEffectStructs, nbEffects);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetElementEffects MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetElementEffects END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Returns the effect count for guid, which a caller can use to size the array for
        /// PL_GetElementEffects. 0 on the failure paths is the same value as an element with no
        /// effects.
        /// </summary>
        public int PL_GetElementNbEffects(string guid)
        {
            int retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetElementNbEffects BEGIN - guid = " + guid);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_GetElementNbEffects(guid);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetElementNbEffects MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetElementNbEffects END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Returns the first element's guid, or "" when the player is null. If the player returns
        /// null, the ToString on the END line throws after the assignment: the catch logs it, the
        /// END line is skipped, and null is returned.
        /// </summary>
        public string PL_GetFirstElementGuid()
        {
            string retVal = "";
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetFirstElementGuid BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_GetFirstElementGuid();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetFirstElementGuid MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetFirstElementGuid END - result = " + retVal.ToString());
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Same shape as PL_GetFirstElementGuid, including the ToString on the result, which turns
        /// a null from the player into a logged exception and a null return.
        /// </summary>
        public string PL_GetLastElementGuid()
        {
            string retVal = "";
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetLastElementGuid BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_GetLastElementGuid();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetLastElementGuid MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetLastElementGuid END - result = " + retVal.ToString());
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Returns the number of playlist elements. 0 is also returned when the player is null or
        /// throws, the same value as an empty playlist.
        /// </summary>
        public int PL_GetNbElements()
        {
            int retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetNbElements BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_GetNbElements();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetNbElements MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetNbElements END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Returns the next element's guid from the player. The fallback is "", and a null result
        /// goes through the same ToString exception path as PL_GetFirstElementGuid.
        /// </summary>
        public string PL_GetNextElementGuid()
        {
            string retVal = "";
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetNextElementGuid BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_GetNextElementGuid();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetNextElementGuid MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetNextElementGuid END - result = " + retVal.ToString());
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Backward counterpart of PL_GetNextElementGuid, with the same "" fallback and the same
        /// handling of a null result.
        /// </summary>
        public string PL_GetPreviousElementGuid()
        {
            string retVal = "";
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetPreviousElementGuid BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_GetPreviousElementGuid();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetPreviousElementGuid MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GetPreviousElementGuid END - result = " + retVal.ToString());
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Seeks to the end of the element with this guid and returns the player's int; the guid is
        /// logged on the BEGIN line.
        /// </summary>
        public int PL_GotoEnd(string guid)
        {
            int retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GotoEnd BEGIN - guid = " + guid);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_GotoEnd(guid);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GotoEnd MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GotoEnd END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Seeks to the start of the element with this guid; the mirror of PL_GotoEnd.
        /// </summary>
        public int PL_GotoStart(string guid)
        {
            int retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GotoStart BEGIN - guid = " + guid);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_GotoStart(guid);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GotoStart MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GotoStart END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Seeks within the element with this guid to tc of kind tcKind. All three values are
        /// forwarded unchanged, as in PL_FetchtoTimeCode.
        /// </summary>
        public int PL_GotoTimeCode(string guid, UInt64 tc, UInt32 tcKind)
        {
            int retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GotoTimeCode BEGIN - guid = " + guid + " - tc = " + tc + " - tcKind = " + tcKind);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_GotoTimeCode(guid, tc, tcKind);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GotoTimeCode MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_GotoTimeCode END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Inserts the element structure, with the guid argument passed beside it, and returns the
        /// player's int. The structure's own guid field is logged next to the argument, so the two
        /// can be told apart in the log.
        /// </summary>
        public int PL_InsertElement(EDL_Elem pEDL_ElemStruct, string guid)
        {
            int retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_InsertElement BEGIN - pEDL_ElemStruct.guid = " + pEDL_ElemStruct.guid + " - guid = " + guid);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_InsertElement(pEDL_ElemStruct, guid);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_InsertElement MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_InsertElement END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Moves the element fromIDGuid relative to toIDGuid. All three values are forwarded
        /// unchanged, and the bool is logged as True or False.
        /// </summary>
        public int PL_MoveElement(string fromIDGuid, string toIDGuid, bool after)
        {
            int retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_MoveElement BEGIN - fromIDGuid = " + fromIDGuid + " - toIDGuid = " + toIDGuid + " - after = " + after);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_MoveElement(fromIDGuid, toIDGuid, after);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_MoveElement MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_MoveElement END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Passes the int nextDistance to the player as is; negative or zero values are not
        /// rejected here.
        /// </summary>
        public int PL_NextElement(int nextDistance)
        {
            int retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_NextElement BEGIN - nextDistance = " + nextDistance);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_NextElement(nextDistance);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_NextElement MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_NextElement END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Counterpart of PL_NextElement with an unchecked int previousDistance.
        /// </summary>
        public int PL_PreviousElement(int previousDistance)
        {
            int retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_PreviousElement BEGIN - previousDistance = " + previousDistance);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_PreviousElement(previousDistance);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_PreviousElement MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_PreviousElement END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Adds the element with bBack passed through, and returns the player's int; the log shows
        /// the element's guid field and the flag.
        /// </summary>
        public int PL_PushElement(EDL_Elem pEDL_ElemStruct, bool bBack)
        {
            int retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_PushElement BEGIN - pEDL_ElemStruct.guid = " + pEDL_ElemStruct.guid + " - bBack = " + bBack);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_PushElement(pEDL_ElemStruct, bBack);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_PushElement MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_PushElement END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Removes the element with this guid and returns the player's int; 0 also comes back on
        /// the null and exception paths.
        /// </summary>
        public int PL_RemoveElement(string guid)
        {
            int retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_RemoveElement BEGIN - guid = " + guid);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_RemoveElement(guid);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_RemoveElement MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_RemoveElement END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Forwards the int nextSkips unchanged and returns the player's int.
        /// </summary>
        public int PL_SkipNextElement(int nextSkips)
        {
            int retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_SkipNextElement BEGIN - nextSkips = " + nextSkips);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_SkipNextElement(nextSkips);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_SkipNextElement MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_SkipNextElement END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Counterpart of PL_SkipNextElement; previousSkips is forwarded unchanged.
        /// </summary>
        public int PL_SkipPreviousElement(int previousSkips)
        {
            int retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_SkipPreviousElement BEGIN - previousSkips = " + previousSkips);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_SkipPreviousElement(previousSkips);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_SkipPreviousElement MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_SkipPreviousElement END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Passes an EDL as an XML string to the player. The whole string is written on the BEGIN
        /// line, so large documents go into the log in full.
        /// </summary>
        public void PL_UpdateEdl(string xml)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_UpdateEdl BEGIN - xml = " + xml);
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.PL_UpdateEdl(xml);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_UpdateEdl MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_UpdateEdl END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Updates the element with this guid from the structure. guid.ToString() on the BEGIN line
        /// throws for a null guid, so the catch logs it, the player is not called and 0 is
        /// returned.
        /// </summary>
        public int PL_UpdateElement(EDL_Elem pEDL_ElemStruct, string guid)
        {
            int retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_UpdateElement BEGIN - guid = " + guid.ToString());
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_UpdateElement(pEDL_ElemStruct, guid);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_UpdateElement MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_UpdateElement END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Sends nbEffects effect structures for the element guid, with sys passed along. A null
        /// guid throws at the log line before the player is called. Unlike PL_GetElementEffects,
        /// the array here carries no [In, Out] attribute.
        /// </summary>
        public int PL_UpdateElementEffects(MMEPlayerEffectStruct[] pEffectStructs, uint nbEffects, string guid, uint sys)
        {
            int retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_UpdateElementEffects BEGIN - nbEffects = " + nbEffects + " - guid = " + guid.ToString() + " - sys = " + sys);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PL_UpdateElementEffects(pEffectStructs, nbEffects, guid, sys);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_UpdateElementEffects MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PL_UpdateElementEffects END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Steps back by _step frames; the mirror of NextFrame, with no check on _step here.
        /// </summary>
        public uint PreviousFrame(uint _step)
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PreviousFrame BEGIN - step = " + _step);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.PreviousFrame(_step);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PreviousFrame MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.PreviousFrame END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Resets the player's freeze-frame counter, which GetFreezeFrameCounter reads. Void, so a
        /// failure shows only in the log.
        /// </summary>
        public void ResetFreezeFrameCounter()
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.ResetFreezeFrameCounter BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.ResetFreezeFrameCounter();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.ResetFreezeFrameCounter MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.ResetFreezeFrameCounter END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Starts reverse playback in the shared player and returns its code, or 0 on the failure
        /// paths.
        /// </summary>
        public uint ReversePlay()
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.ReversePlay BEGIN");
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.ReversePlay();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.ReversePlay MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.ReversePlay END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Calls the player's SelfDelete but, unlike DoDestroy, does not set s_MMEPlayer to null or
        /// disconnect from remoting. Later forwarders therefore still call into the same player
        /// object.
        /// </summary>
        public void SelfDelete()
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SelfDelete BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SelfDelete();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SelfDelete MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SelfDelete END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Writes the anchor point that GetAnchorPoint reads for the same tcKind. Void, so failures
        /// appear only in the log.
        /// </summary>
        public void SetAnchorPoint(UInt64 tc, uint tcKind)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetAnchorPoint BEGIN - tc = " + tc + " - tcKind = " + tcKind);
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetAnchorPoint(tc, tcKind);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetAnchorPoint MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetAnchorPoint END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Forwards _stereo_nb to the player; GetAudioOutputChannel reads the setting back.
        /// </summary>
        public void SetAudioOutputChannel(uint _stereo_nb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetAudioOutputChannel BEGIN - stereo_nb = " + _stereo_nb);
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetAudioOutputChannel(_stereo_nb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetAudioOutputChannel MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetAudioOutputChannel END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// The array is only passed in, with no [In, Out]. A null array throws at the ToString on
        /// the log line, so the catch logs it and the player is not called.
        /// </summary>
        public void SetAudioOutputChannelConfig(byte[] _config_audio)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetAudioOutputChannelConfig BEGIN - config_audio = " + _config_audio.ToString());
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetAudioOutputChannelConfig(_config_audio);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetAudioOutputChannelConfig MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetAudioOutputChannelConfig END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// ToString on a string returns the same string, but throws when _config_audio is null; the
        /// catch then logs it and the player is not called.
        /// </summary>
        public void SetAudioOutputChannelStr(string _config_audio)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetAudioOutputChannelStr BEGIN - config_audio = " + _config_audio.ToString());
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetAudioOutputChannelStr(_config_audio);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetAudioOutputChannelStr MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetAudioOutputChannelStr END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Registers a different VU object with the player. s_MMEVUAudio is not replaced, so
        /// DoAudioSizeChanged, DoAudioInvalidate and DoDestroy still act on the object the
        /// constructor created.
        /// </summary>
        public void SetAuVuMetersPtr(MMEVUAudio pMMEVUAudio)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetAuVuMetersPtr BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetAuVuMetersPtr(pMMEVUAudio);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetAuVuMetersPtr MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetAuVuMetersPtr END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Stores _value under _name in the player and returns its bool. A null name or value
        /// throws at the ToString calls on the BEGIN line, so the player is not called and false is
        /// returned.
        /// </summary>
        public bool SetConfig(string _name, string _value)
        {
            bool retVal = false;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetConfig BEGIN - name = " + _name.ToString() + " - value = " + _value.ToString());
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.SetConfig(_name, _value);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetConfig MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetConfig END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Parameterless overload: it calls the player's own parameterless
        /// SetFireClipInChangedCallBack, and the player decides what that installs.
        /// </summary>
        public void SetFireClipInChangedCallBack()
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireClipInChangedCallBack() BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireClipInChangedCallBack();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireClipInChangedCallBack() MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireClipInChangedCallBack() END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Hands the caller's FireClipInChangedCallBack delegate to the player; this class does not
        /// keep the delegate.
        /// </summary>
        public void SetFireClipInChangedCallBack(FireClipInChangedCallBack _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireClipInChangedCallBack(FireClipInChangedCallBack _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireClipInChangedCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireClipInChangedCallBack(FireClipInChangedCallBack _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireClipInChangedCallBack(FireClipInChangedCallBack _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// WithPtr variant, forwarded the same way. The compiler picks the matching player overload
        /// from the delegate type.
        /// </summary>
        public void SetFireClipInChangedCallBack(FireClipInChangedCallBackWithPtr _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireClipInChangedCallBack(FireClipInChangedCallBackWithPtr _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireClipInChangedCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireClipInChangedCallBack(FireClipInChangedCallBackWithPtr _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireClipInChangedCallBack(FireClipInChangedCallBackWithPtr _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Parameterless overload for the clip out-point callback, forwarding to the player's
        /// parameterless overload.
        /// </summary>
        public void SetFireClipOutChangedCallBack()
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireClipOutChangedCallBack() BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireClipOutChangedCallBack();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireClipOutChangedCallBack() MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireClipOutChangedCallBack() END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Passes the caller's FireClipOutChangedCallBack to the player without keeping a copy
        /// here.
        /// </summary>
        public void SetFireClipOutChangedCallBack(FireClipOutChangedCallBack _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireClipOutChangedCallBack(FireClipOutChangedCallBack _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireClipOutChangedCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireClipOutChangedCallBack(FireClipOutChangedCallBack _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireClipOutChangedCallBack(FireClipOutChangedCallBack _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// WithPtr variant for the out-point; the overload is chosen by the delegate type.
        /// </summary>
        public void SetFireClipOutChangedCallBack(FireClipOutChangedCallBackWithPtr _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireClipOutChangedCallBack(FireClipOutChangedCallBackWithPtr _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireClipOutChangedCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireClipOutChangedCallBack(FireClipOutChangedCallBackWithPtr _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireClipOutChangedCallBack(FireClipOutChangedCallBackWithPtr _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Parameterless overload for cue changes, forwarding to the player's parameterless
        /// overload.
        /// </summary>
        public void SetFireCueChangedCallBack()
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireCueChangedCallBack() BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireCueChangedCallBack();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireCueChangedCallBack() MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireCueChangedCallBack() END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Passes the caller's FireCueChangedCallBack to the player. Cue_Insert and Cue_Remove act
        /// on the cues; this method only forwards the delegate.
        /// </summary>
        public void SetFireCueChangedCallBack(FireCueChangedCallBack _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireCueChangedCallBack(FireCueChangedCallBack _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireCueChangedCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireCueChangedCallBack(FireCueChangedCallBack _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireCueChangedCallBack(FireCueChangedCallBack _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// WithPtr variant of the cue-change registration, forwarded to the matching player
        /// overload.
        /// </summary>
        public void SetFireCueChangedCallBack(FireCueChangedCallBackWithPtr _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireCueChangedCallBack(FireCueChangedCallBackWithPtr _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireCueChangedCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireCueChangedCallBack(FireCueChangedCallBackWithPtr _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireCueChangedCallBack(FireCueChangedCallBackWithPtr _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Parameterless overload for limit changes, forwarding to the player's parameterless
        /// overload.
        /// </summary>
        public void SetFireLimitsChangedCallBack()
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireLimitsChangedCallBack() BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireLimitsChangedCallBack();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireLimitsChangedCallBack() MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireLimitsChangedCallBack() END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Passes the caller's FireLimitsChangedCallBack to the player; SetLimits elsewhere in this
        /// class changes the limits themselves.
        /// </summary>
        public void SetFireLimitsChangedCallBack(FireLimitsChangedCallBack _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireLimitsChangedCallBack(FireLimitsChangedCallBack _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireLimitsChangedCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireLimitsChangedCallBack(FireLimitsChangedCallBack _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireLimitsChangedCallBack(FireLimitsChangedCallBack _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// WithPtr variant of the limits registration, forwarded the same way.
        /// </summary>
        public void SetFireLimitsChangedCallBack(FireLimitsChangedCallBackWithPtr _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireLimitsChangedCallBack(FireLimitsChangedCallBackWithPtr _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireLimitsChangedCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireLimitsChangedCallBack(FireLimitsChangedCallBackWithPtr _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireLimitsChangedCallBack(FireLimitsChangedCallBackWithPtr _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Parameterless overload for media-limit changes, forwarding to the player's parameterless
        /// overload.
        /// </summary>
        public void SetFireMediaLimitsChangedCallBack()
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireMediaLimitsChangedCallBack() BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireMediaLimitsChangedCallBack();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireMediaLimitsChangedCallBack() MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireMediaLimitsChangedCallBack() END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Passes the caller's FireMediaLimitsChangedCallBack to the player without keeping it
        /// here.
        /// </summary>
        public void SetFireMediaLimitsChangedCallBack(FireMediaLimitsChangedCallBack _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireMediaLimitsChangedCallBack(FireMediaLimitsChangedCallBack _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireMediaLimitsChangedCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireMediaLimitsChangedCallBack(FireMediaLimitsChangedCallBack _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireMediaLimitsChangedCallBack(FireMediaLimitsChangedCallBack _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// WithPtr variant of the media-limits registration.
        /// </summary>
        public void SetFireMediaLimitsChangedCallBack(FireMediaLimitsChangedCallBackWithPtr _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireMediaLimitsChangedCallBack(FireMediaLimitsChangedCallBackWithPtr _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireMediaLimitsChangedCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireMediaLimitsChangedCallBack(FireMediaLimitsChangedCallBackWithPtr _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireMediaLimitsChangedCallBack(FireMediaLimitsChangedCallBackWithPtr _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Parameterless overload for mouse clicks, forwarding to the player's parameterless
        /// overload.
        /// </summary>
        public void SetFireMouseClickedCallBack()
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireMouseClickedCallBack() BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireMouseClickedCallBack();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireMouseClickedCallBack() MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireMouseClickedCallBack() END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Passes the caller's FireMouseClickedCallBack to the player, which renders into the panel
        /// handle from m_SPParameters.
        /// </summary>
        public void SetFireMouseClickedCallBack(FireMouseClickedCallBack _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireMouseClickedCallBack(FireMouseClickedCallBack _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireMouseClickedCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireMouseClickedCallBack(FireMouseClickedCallBack _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireMouseClickedCallBack(FireMouseClickedCallBack _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// WithPtr variant of the mouse-click registration.
        /// </summary>
        public void SetFireMouseClickedCallBack(FireMouseClickedCallBackWithPtr _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireMouseClickedCallBack(FireMouseClickedCallBackWithPtr _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireMouseClickedCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireMouseClickedCallBack(FireMouseClickedCallBackWithPtr _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireMouseClickedCallBack(FireMouseClickedCallBackWithPtr _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Parameterless overload for playlist element changes, forwarding to the player's
        /// parameterless overload.
        /// </summary>
        public void SetFirePlaylistElementChangedCallBack()
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFirePlaylistElementChangedCallBack() BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFirePlaylistElementChangedCallBack();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFirePlaylistElementChangedCallBack() MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFirePlaylistElementChangedCallBack() END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// The constructor already passes m_MMEPlayer_PlaylistElementChanged to this same player
        /// method to fill the queue that GetLatestEvents drains. This overload passes the caller's
        /// delegate to it instead.
        /// </summary>
        public void SetFirePlaylistElementChangedCallBack(FirePlaylistElementChangedCallBack _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFirePlaylistElementChangedCallBack(FirePlaylistElementChangedCallBack _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFirePlaylistElementChangedCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFirePlaylistElementChangedCallBack(FirePlaylistElementChangedCallBack _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFirePlaylistElementChangedCallBack(FirePlaylistElementChangedCallBack _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// WithPtr variant of the playlist-element registration, forwarded to the matching player
        /// overload.
        /// </summary>
        public void SetFirePlaylistElementChangedCallBack(FirePlaylistElementChangedCallBackWithPtr _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFirePlaylistElementChangedCallBack(FirePlaylistElementChangedCallBackWithPtr _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFirePlaylistElementChangedCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFirePlaylistElementChangedCallBack(FirePlaylistElementChangedCallBackWithPtr _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFirePlaylistElementChangedCallBack(FirePlaylistElementChangedCallBackWithPtr _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Parameterless overload for snapshot completion, forwarding to the player's parameterless
        /// overload.
        /// </summary>
        public void SetFireSnapShotDoneCallBack()
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireSnapShotDoneCallBack() BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireSnapShotDoneCallBack();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireSnapShotDoneCallBack() MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireSnapShotDoneCallBack() END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// The constructor already passes m_MMEPlayer_SnapShotDone to this same player method to
        /// queue SnapShotDone events. This overload passes the caller's delegate to it instead.
        /// </summary>
        public void SetFireSnapShotDoneCallBack(FireSnapShotDoneCallBack _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireSnapShotDoneCallBack(FireSnapShotDoneCallBack _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireSnapShotDoneCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireSnapShotDoneCallBack(FireSnapShotDoneCallBack _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireSnapShotDoneCallBack(FireSnapShotDoneCallBack _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// WithPtr variant of the snapshot-completion registration.
        /// </summary>
        public void SetFireSnapShotDoneCallBack(FireSnapShotDoneCallBackWithPtr _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireSnapShotDoneCallBack(FireSnapShotDoneCallBackWithPtr _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireSnapShotDoneCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireSnapShotDoneCallBack(FireSnapShotDoneCallBackWithPtr _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireSnapShotDoneCallBack(FireSnapShotDoneCallBackWithPtr _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Parameterless overload for state changes, forwarding to the player's parameterless
        /// overload.
        /// </summary>
        public void SetFireStateChangedCallBack()
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireStateChangedCallBack() BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireStateChangedCallBack();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireStateChangedCallBack() MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireStateChangedCallBack() END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// GetState reads the state when asked; this overload instead passes the caller's
        /// FireStateChangedCallBack to the player's state-change registration.
        /// </summary>
        public void SetFireStateChangedCallBack(FireStateChangedCallBack _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireStateChangedCallBack(FireStateChangedCallBack _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireStateChangedCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireStateChangedCallBack(FireStateChangedCallBack _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireStateChangedCallBack(FireStateChangedCallBack _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);

            }
        }
        /// <summary>
        /// WithPtr variant of the state-change registration.
        /// </summary>
        public void SetFireStateChangedCallBack(FireStateChangedCallBackWithPtr _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireStateChangedCallBack(FireStateChangedCallBackWithPtr _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireStateChangedCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireStateChangedCallBack(FireStateChangedCallBackWithPtr _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireStateChangedCallBack(FireStateChangedCallBackWithPtr _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);

            }
        }
        /// <summary>
        /// Parameterless overload for timecode changes, forwarding to the player's parameterless
        /// overload.
        /// </summary>
        public void SetFireTimeCodeChangedCallBack()
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireTimeCodeChangedCallBack() BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireTimeCodeChangedCallBack();
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireTimeCodeChangedCallBack() MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireTimeCodeChangedCallBack() END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Passes the caller's FireTimeCodeChangedCallBack to the player; GetTimeCode remains the
        /// way to read the timecode on demand.
        /// </summary>
        public void SetFireTimeCodeChangedCallBack(FireTimeCodeChangedCallBack _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireTimeCodeChangedCallBack(FireTimeCodeChangedCallBack _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireTimeCodeChangedCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireTimeCodeChangedCallBack(FireTimeCodeChangedCallBack _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireTimeCodeChangedCallBack(FireTimeCodeChangedCallBack _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// WithPtr variant of the timecode registration, the last of the callback setters.
        /// </summary>
        public void SetFireTimeCodeChangedCallBack(FireTimeCodeChangedCallBackWithPtr _cb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireTimeCodeChangedCallBack(FireTimeCodeChangedCallBackWithPtr _cb) BEGIN");
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetFireTimeCodeChangedCallBack(_cb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireTimeCodeChangedCallBack(FireTimeCodeChangedCallBackWithPtr _cb) MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetFireTimeCodeChangedCallBack(FireTimeCodeChangedCallBackWithPtr _cb) END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Passes gainDb as an int; GetGain reads the gain back as a long. Void, so failures show
        /// only in the log.
        /// </summary>
        public void SetGain(int gainDb)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetGain BEGIN - gainDb = " + gainDb);
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetGain(gainDb);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetGain MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetGain END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Sets _tcin and _tcout_excl for _tcKind in one call and returns the player's code.
        /// Clip_SetIn and Clip_SetOut take the same kinds of values one at a time.
        /// </summary>
        public uint SetLimits(UInt64 _tcin, UInt64 _tcout_excl, uint _tcKind)
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetLimits BEGIN - tcin = " + _tcin + " - tcout_excl = " + _tcout_excl + " - tcKind = " + _tcKind);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.SetLimits(_tcin, _tcout_excl, _tcKind);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetLimits MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetLimits END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Writes the offset that GetOffsetTC reads, as the same uint type.
        /// </summary>
        public void SetOffsetTC(uint _tc)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetOffsetTC BEGIN - tc = " + _tc);
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetOffsetTC(_tc);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetOffsetTC MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetOffsetTC END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Forwards the bool to the player. Being void, it leaves a trace of failure only in the
        /// log.
        /// </summary>
        public void SetSMEnable(bool enable)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetSMEnable BEGIN - enable = " + enable);
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetSMEnable(enable);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetSMEnable MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetSMEnable END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Sets the kind that GetTimeCodeKind reports and returns the player's code, or 0 on the
        /// failure paths.
        /// </summary>
        public uint SetTimeCodeKind(uint _tcKind)
        {
            uint retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetTimeCodeKind BEGIN - tcKind = " + _tcKind);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.SetTimeCodeKind(_tcKind);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetTimeCodeKind MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetTimeCodeKind END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        /// <summary>
        /// Writes the aspect-ratio value that GetVideoAspectRatio reads back. Void, so failures
        /// show only in the log.
        /// </summary>
        public void SetVideoAspectRatio(uint _videoAspectRatio)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetVideoAspectRatio BEGIN - videoAspectRatio = " + _videoAspectRatio);
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetVideoAspectRatio(_videoAspectRatio);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetVideoAspectRatio MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetVideoAspectRatio END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Forwards _priority unchanged to the player; no range check is made here.
        /// </summary>
        public void SetXTPriority(uint _priority)
        {
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetXTPriority BEGIN - priority = " + _priority);
                if (s_MMEPlayer != null)
                {
                    s_MMEPlayer.SetXTPriority(_priority);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetXTPriority MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SetXTPriority END");
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Asks the player to write a snapshot to filename and returns its long result. Separately,
        /// the constructor's SnapShotDone handler queues whatever value the player reports through
        /// that callback, for GetLatestEvents.
        /// </summary>
        public long SnapShotToFile(string filename)
        {
            long retVal = 0;
            try
            {
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SnapShotToFile BEGIN - filename = " + filename);
                if (s_MMEPlayer != null)
                {
                    retVal = s_MMEPlayer.SnapShotToFile(filename);
                }
                else
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SnapShotToFile MMEPlayer is NULL");
                }
                global::Log.CLog.Log.AddLog(m_LogType, "SPRemoteObject.SnapShotToFile END - result = " + retVal);
                global::Log.CLog.Log.AddLog(m_LogType, "");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }

        /// <summary>
        /// The body is empty: the call returns without touching the player or the VU object.
        /// </summary>
        public void ShowVuMeters()
        {
           
        }

        /// <summary>
        /// The body is empty, like ShowVuMeters.
        /// </summary>
        public void HideVuMeters()
        {
            
        }

        /// <summary>
        /// Returns false on every call, whatever ShowVuMeters or HideVuMeters were called before.
        /// </summary>
        public bool IsVuMetersShowed()
        {
            bool bRetVal = false;
            return bRetVal;
        }

        /// <summary>
        /// Echoes the message together with the current panel handle, to check a remote round trip.
        /// Example: "ping" with handle 1234 gives "Re : ping - Handle : 1234". It reads only
        /// m_SPParameters, so it answers whether or not a player exists, as long as the object is
        /// still connected.
        /// </summary>
        public string TestCommunication(string _Msg)
        {
            return "Re : " + _Msg + " - Handle : " + m_SPParameters.PnlSPHandle;
        }
    }
}
