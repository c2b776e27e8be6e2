/*
 * Translates playlist enum values between the ws…_V01 enums and the CIPRemoteConstants enums, in
 * both directions. The static constructor registers each pair of values in the shared
 * EnumCorrespondence registry. Every Get method asks that registry for the partner of its argument
 * and casts the returned object to the target enum. If the lookup yields null, the method returns
 * a fixed fallback value instead. Each kind of value has two overloads, one per direction, told
 * apart only by the parameter type, and the same GetCorrespondence call serves both directions.
 */
using RenlaNix;

namespace IPWSInterface.Playlist
{
    /// <summary>
    /// Every member is static, so callers use the class without creating an instance.
    /// </summary>
    public class PlaylistCorrespondence
    {
        /// <summary>
        /// Runs once, before the first call to any static method of this class, so each Get method
        /// below finds its pairs registered. Code that queries EnumCorrespondence directly for
        /// these types before this class is first touched would not see them.
        /// </summary>
        static PlaylistCorrespondence()
        {
            // Each call pairs one ws value with one CIPRemoteConstants value. A value added to
            // either enum but not listed here gets the fallback of the matching Get method.
            EnumCorrespondence.AddCorrespondence(wsPlaylistSyncType_V01.Fill, CIPRemoteConstants.SyncType.FILL);
            EnumCorrespondence.AddCorrespondence(wsPlaylistSyncType_V01.Key, CIPRemoteConstants.SyncType.KEY);
            EnumCorrespondence.AddCorrespondence(wsPlaylistSyncType_V01.Sync, CIPRemoteConstants.SyncType.SYNC);

            EnumCorrespondence.AddCorrespondence(wsPlaylistFillAndKeyType_V01.Fill, CIPRemoteConstants.FillAndKeyType.FILL);
            EnumCorrespondence.AddCorrespondence(wsPlaylistFillAndKeyType_V01.Key, CIPRemoteConstants.FillAndKeyType.KEY);
            EnumCorrespondence.AddCorrespondence(wsPlaylistFillAndKeyType_V01.Normal, CIPRemoteConstants.FillAndKeyType.NORMAL);

            // Only DELAY and TC_IN_DEFINI are paired for the in-boundary type, so any other value
            // falls back to the TC-in default.
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTypeBorneIn_V01.Delay, CIPRemoteConstants.ElemPlsTypeBorneIn.DELAY);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTypeBorneIn_V01.TCInDefini, CIPRemoteConstants.ElemPlsTypeBorneIn.TC_IN_DEFINI);

            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTypeBorneOut_V01.DelayDuration, CIPRemoteConstants.ElemPlsTypeBorneOut.DELAY_DURATION);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTypeBorneOut_V01.TCOutDefini, CIPRemoteConstants.ElemPlsTypeBorneOut.TC_OUT_DEFINI);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTypeBorneOut_V01.TCOutIndefini, CIPRemoteConstants.ElemPlsTypeBorneOut.TC_OUT_INDEFINI);

            // All seven video effects are paired, including the two Undefined values, which are
            // also the fallbacks of both video-effect lookups.
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemVideoFX_V01.Cut, CIPRemoteConstants.VideoFX.CUT);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemVideoFX_V01.Mix, CIPRemoteConstants.VideoFX.MIX);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemVideoFX_V01.Undefined, CIPRemoteConstants.VideoFX.UNDEFINED);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemVideoFX_V01.WipeDU, CIPRemoteConstants.VideoFX.WIPE_DU);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemVideoFX_V01.WipeLR, CIPRemoteConstants.VideoFX.WIPE_LR);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemVideoFX_V01.WipeRL, CIPRemoteConstants.VideoFX.WIPE_RL);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemVideoFX_V01.WipeUD, CIPRemoteConstants.VideoFX.WIPE_UD);

            EnumCorrespondence.AddCorrespondence(wsPlaylistElemAudioFX_V01.Cut, CIPRemoteConstants.AudioFX.CUT);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemAudioFX_V01.Mix, CIPRemoteConstants.AudioFX.MIX);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemAudioFX_V01.Undefined, CIPRemoteConstants.AudioFX.UNDEFINED);

            EnumCorrespondence.AddCorrespondence(wsPlaylistElemStillMode_V01.NoStillMode, CIPRemoteConstants.ElemPlsStillMode.NO_STILL_MODE);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemStillMode_V01.StopOnFirstFrame, CIPRemoteConstants.ElemPlsStillMode.STOP_ON_FIRST_FRAME);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemStillMode_V01.StopOnLastFrame, CIPRemoteConstants.ElemPlsStillMode.STOP_ON_LAST_FRAME);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemStillMode_V01.StopOnTransitionTimer, CIPRemoteConstants.ElemPlsStillMode.STOP_ON_TRANSITION_TIMER);

            EnumCorrespondence.AddCorrespondence(wsPlaylistElemStartMode_V01.AutomaticallyStartMode, CIPRemoteConstants.ElemPlsStartMode.AUTOMATICALLY_START_MODE);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemStartMode_V01.GPIStartMode, CIPRemoteConstants.ElemPlsStartMode.GPI_START_MODE);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemStartMode_V01.JumpOnTime, CIPRemoteConstants.ElemPlsStartMode.JUMP_ON_TIME);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemStartMode_V01.ManuallyStartMode, CIPRemoteConstants.ElemPlsStartMode.MANUALLY_START_MODE);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemStartMode_V01.OnTimeStartMode, CIPRemoteConstants.ElemPlsStartMode.ON_TIME_START_MODE);

            // Clip status has just the LOCAL and NETWORK pairs.
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemClipStatus_V01.Local, CIPRemoteConstants.ClipStatus.LOCAL);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemClipStatus_V01.Network, CIPRemoteConstants.ClipStatus.NETWORK);

            EnumCorrespondence.AddCorrespondence(wsPlaylistElemBoundariesMode_V01.UseClipBoundaries, CIPRemoteConstants.BoundariesMode.USE_CLIP_BOUNDARIES);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemBoundariesMode_V01.UseRelatifBoundaries, CIPRemoteConstants.BoundariesMode.USE_RELATIF_BOUNDARIES);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemBoundariesMode_V01.UseVirtualBoundaries, CIPRemoteConstants.BoundariesMode.USE_VIRTUAL_BOUNDARIES);

            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTagMacroCommandDelayType_V01.None, CIPRemoteConstants.MacroCommandeDelayType.NONE);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTagMacroCommandDelayType_V01.Delay, CIPRemoteConstants.MacroCommandeDelayType.DELAY);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTagMacroCommandDelayType_V01.Advance, CIPRemoteConstants.MacroCommandeDelayType.ADVANCE);

            // The ws None values of the GPI and link enums are never paired here, so they can only
            // appear as fallbacks.
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTagGPIType_V01.LevelHigh, CIPRemoteConstants.GPIType.LEVEL_HIGH);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTagGPIType_V01.LevelLow, CIPRemoteConstants.GPIType.LEVEL_LOW);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTagGPIType_V01.PulseHigh, CIPRemoteConstants.GPIType.PULSE_HIGH);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTagGPIType_V01.PulseLow, CIPRemoteConstants.GPIType.PULSE_LOW);

            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTagLinkType_V01.CurrentPosition, CIPRemoteConstants.MacroCommandeLinkType.CURRENT_POSITION);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTagLinkType_V01.MarkIn, CIPRemoteConstants.MacroCommandeLinkType.MARK_IN);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTagLinkType_V01.MarkOut, CIPRemoteConstants.MacroCommandeLinkType.MARK_OUT);

            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTagMacroCommandDelayType_V01.Advance, CIPRemoteConstants.MacroCommandeDelayType.ADVANCE);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTagMacroCommandDelayType_V01.Delay, CIPRemoteConstants.MacroCommandeDelayType.DELAY);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTagMacroCommandDelayType_V01.None, CIPRemoteConstants.MacroCommandeDelayType.NONE);

            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTagGPIType_V01.LevelHigh, CIPRemoteConstants.GPIType.LEVEL_HIGH);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTagGPIType_V01.LevelLow, CIPRemoteConstants.GPIType.LEVEL_LOW);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTagGPIType_V01.PulseHigh, CIPRemoteConstants.GPIType.PULSE_HIGH);
            EnumCorrespondence.AddCorrespondence(wsPlaylistElemTagGPIType_V01.PulseLow, CIPRemoteConstants.GPIType.PULSE_LOW);
        }

        public static wsPlaylistSyncType_V01 GetCorrespondenceSyncType(CIPRemoteConstants.SyncType _PlsSyncType)
        {
            // Fallback returned when the lookup yields null; each method below follows the same
            // pattern with its own fallback.
            wsPlaylistSyncType_V01 lret = wsPlaylistSyncType_V01.Fill;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsSyncType);
            // A null result means no partner was found, so the fallback set above is kept.
            if (enumToEnum != null)
            {
                // The registry hands back an object, so the partner is unboxed to the target enum
                // type here.
                lret = (wsPlaylistSyncType_V01)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Reverse of the method above. For example, wsPlaylistSyncType_V01.Key finds the pair
        /// registered for KEY and returns CIPRemoteConstants.SyncType.KEY, while an unmatched value
        /// returns FILL.
        /// </summary>
        public static CIPRemoteConstants.SyncType GetCorrespondenceSyncType(wsPlaylistSyncType_V01 _PlsSyncType)
        {
            CIPRemoteConstants.SyncType lret = CIPRemoteConstants.SyncType.FILL;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsSyncType);
            if (enumToEnum != null)
            {
                lret = (CIPRemoteConstants.SyncType)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a remote fill-and-key type to its ws partner, for example FILL to Fill, returning
        /// Normal when no pair is found.
        /// </summary>
        public static wsPlaylistFillAndKeyType_V01 GetCorrespondenceFillAndKeyType(CIPRemoteConstants.FillAndKeyType _PlsFillAndKeyType)
        {
            wsPlaylistFillAndKeyType_V01 lret = wsPlaylistFillAndKeyType_V01.Normal;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsFillAndKeyType);
            if (enumToEnum != null)
            {
                lret = (wsPlaylistFillAndKeyType_V01)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a ws fill-and-key type back, with NORMAL as fallback, so the fallback matches the
        /// one used in the other direction.
        /// </summary>
        public static CIPRemoteConstants.FillAndKeyType GetCorrespondenceFillAndKeyType(wsPlaylistFillAndKeyType_V01 _PlsFillAndKeyType)
        {
            CIPRemoteConstants.FillAndKeyType lret = CIPRemoteConstants.FillAndKeyType.NORMAL;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsFillAndKeyType);
            if (enumToEnum != null)
            {
                lret = (CIPRemoteConstants.FillAndKeyType)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a remote in-boundary type to its ws partner: DELAY gives Delay, and anything
        /// without a pair gives TCInDefini.
        /// </summary>
        public static wsPlaylistElemTypeBorneIn_V01 GetCorrespondenceElemTypeBorneIn(CIPRemoteConstants.ElemPlsTypeBorneIn _PlsElemTypeBorneIn)
        {
            wsPlaylistElemTypeBorneIn_V01 lret = wsPlaylistElemTypeBorneIn_V01.TCInDefini;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsElemTypeBorneIn);
            if (enumToEnum != null)
            {
                lret = (wsPlaylistElemTypeBorneIn_V01)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a ws in-boundary type back; the TC_IN_DEFINI fallback mirrors the one used in the
        /// other direction.
        /// </summary>
        public static CIPRemoteConstants.ElemPlsTypeBorneIn GetCorrespondenceElemTypeBorneIn(wsPlaylistElemTypeBorneIn_V01 _PlsElemTypeBorneIn)
        {
            CIPRemoteConstants.ElemPlsTypeBorneIn lret = CIPRemoteConstants.ElemPlsTypeBorneIn.TC_IN_DEFINI;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsElemTypeBorneIn);
            if (enumToEnum != null)
            {
                lret = (CIPRemoteConstants.ElemPlsTypeBorneIn)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a remote out-boundary type to its ws partner: DELAY_DURATION gives DelayDuration,
        /// and anything unmatched gives TCOutIndefini.
        /// </summary>
        public static wsPlaylistElemTypeBorneOut_V01 GetCorrespondenceElemTypeBorneOut(CIPRemoteConstants.ElemPlsTypeBorneOut _PlsElemTypeBorneOut)
        {
            wsPlaylistElemTypeBorneOut_V01 lret = wsPlaylistElemTypeBorneOut_V01.TCOutIndefini;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsElemTypeBorneOut);
            if (enumToEnum != null)
            {
                lret = (wsPlaylistElemTypeBorneOut_V01)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a ws out-boundary type back, falling back to TC_OUT_INDEFINI.
        /// </summary>
        public static CIPRemoteConstants.ElemPlsTypeBorneOut GetCorrespondenceElemTypeBorneOut(wsPlaylistElemTypeBorneOut_V01 _PlsElemTypeBorneOut)
        {
            CIPRemoteConstants.ElemPlsTypeBorneOut lret = CIPRemoteConstants.ElemPlsTypeBorneOut.TC_OUT_INDEFINI;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsElemTypeBorneOut);
            if (enumToEnum != null)
            {
                lret = (CIPRemoteConstants.ElemPlsTypeBorneOut)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a remote video effect to its ws partner among the seven registered pairs. WIPE_LR
        /// gives WipeLR, and anything unmatched gives Undefined, which is itself a registered
        /// value.
        /// </summary>
        public static wsPlaylistElemVideoFX_V01 GetCorrespondenceElemVideoFX(CIPRemoteConstants.VideoFX _PlsElemVideoFX)
        {
            wsPlaylistElemVideoFX_V01 lret = wsPlaylistElemVideoFX_V01.Undefined;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsElemVideoFX);
            if (enumToEnum != null)
            {
                lret = (wsPlaylistElemVideoFX_V01)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a ws video effect back. An unmatched value and a registered Undefined both end as
        /// UNDEFINED, so callers cannot tell them apart from the result.
        /// </summary>
        public static CIPRemoteConstants.VideoFX GetCorrespondenceElemVideoFX(wsPlaylistElemVideoFX_V01 _PlsElemVideoFX)
        {
            CIPRemoteConstants.VideoFX lret = CIPRemoteConstants.VideoFX.UNDEFINED;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsElemVideoFX);
            if (enumToEnum != null)
            {
                lret = (CIPRemoteConstants.VideoFX)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a remote audio effect (CUT, MIX or UNDEFINED) to its ws partner, with Undefined as
        /// fallback.
        /// </summary>
        public static wsPlaylistElemAudioFX_V01 GetCorrespondenceElemAudioFX(CIPRemoteConstants.AudioFX _PlsElemAudioFX)
        {
            wsPlaylistElemAudioFX_V01 lret = wsPlaylistElemAudioFX_V01.Undefined;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsElemAudioFX);
            if (enumToEnum != null)
            {
                lret = (wsPlaylistElemAudioFX_V01)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a ws audio effect back, with UNDEFINED as fallback, which is also the value paired
        /// with Undefined.
        /// </summary>
        public static CIPRemoteConstants.AudioFX GetCorrespondenceElemAudioFX(wsPlaylistElemAudioFX_V01 _PlsElemAudioFX)
        {
            CIPRemoteConstants.AudioFX lret = CIPRemoteConstants.AudioFX.UNDEFINED;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsElemAudioFX);
            if (enumToEnum != null)
            {
                lret = (CIPRemoteConstants.AudioFX)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a remote still mode to its ws partner: STOP_ON_LAST_FRAME gives StopOnLastFrame,
        /// and anything unmatched gives NoStillMode.
        /// </summary>
        public static wsPlaylistElemStillMode_V01 GetCorrespondenceElemStillMode(CIPRemoteConstants.ElemPlsStillMode _PlsElemStillMode)
        {
            wsPlaylistElemStillMode_V01 lret = wsPlaylistElemStillMode_V01.NoStillMode;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsElemStillMode);
            if (enumToEnum != null)
            {
                lret = (wsPlaylistElemStillMode_V01)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a ws still mode back, falling back to NO_STILL_MODE.
        /// </summary>
        public static CIPRemoteConstants.ElemPlsStillMode GetCorrespondenceElemStillMode(wsPlaylistElemStillMode_V01 _PlsElemStillMode)
        {
            CIPRemoteConstants.ElemPlsStillMode lret = CIPRemoteConstants.ElemPlsStillMode.NO_STILL_MODE;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsElemStillMode);
            if (enumToEnum != null)
            {
                lret = (CIPRemoteConstants.ElemPlsStillMode)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a remote start mode to its ws partner, for example GPI_START_MODE to GPIStartMode.
        /// Without a pair, the result is AutomaticallyStartMode.
        /// </summary>
        public static wsPlaylistElemStartMode_V01 GetCorrespondenceElemStartMode(CIPRemoteConstants.ElemPlsStartMode _PlsElemStartMode)
        {
            wsPlaylistElemStartMode_V01 lret = wsPlaylistElemStartMode_V01.AutomaticallyStartMode;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsElemStartMode);
            if (enumToEnum != null)
            {
                lret = (wsPlaylistElemStartMode_V01)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a ws start mode back, with AUTOMATICALLY_START_MODE as fallback.
        /// </summary>
        public static CIPRemoteConstants.ElemPlsStartMode GetCorrespondenceElemStartMode(wsPlaylistElemStartMode_V01 _PlsElemStartMode)
        {
            CIPRemoteConstants.ElemPlsStartMode lret = CIPRemoteConstants.ElemPlsStartMode.AUTOMATICALLY_START_MODE;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsElemStartMode);
            if (enumToEnum != null)
            {
                lret = (CIPRemoteConstants.ElemPlsStartMode)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a remote clip status to its ws partner, returning Local when no pair is found.
        /// </summary>
        public static wsPlaylistElemClipStatus_V01 GetCorrespondenceElemClipStatus(CIPRemoteConstants.ClipStatus _PlsElemClipStatus)
        {
            wsPlaylistElemClipStatus_V01 lret = wsPlaylistElemClipStatus_V01.Local;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsElemClipStatus);
            if (enumToEnum != null)
            {
                lret = (wsPlaylistElemClipStatus_V01)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a ws clip status back, with LOCAL as fallback.
        /// </summary>
        public static CIPRemoteConstants.ClipStatus GetCorrespondenceElemClipStatus(wsPlaylistElemClipStatus_V01 _PlsElemClipStatus)
        {
            CIPRemoteConstants.ClipStatus lret = CIPRemoteConstants.ClipStatus.LOCAL;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsElemClipStatus);
            if (enumToEnum != null)
            {
                lret = (CIPRemoteConstants.ClipStatus)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a remote boundaries mode to its ws partner, falling back to UseClipBoundaries.
        /// </summary>
        public static wsPlaylistElemBoundariesMode_V01 GetCorrespondenceElemBoundariesMode(CIPRemoteConstants.BoundariesMode _PlsElemBoundariesMode)
        {
            wsPlaylistElemBoundariesMode_V01 lret = wsPlaylistElemBoundariesMode_V01.UseClipBoundaries;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsElemBoundariesMode);
            if (enumToEnum != null)
            {
                lret = (wsPlaylistElemBoundariesMode_V01)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a ws boundaries mode back, falling back to USE_CLIP_BOUNDARIES.
        /// </summary>
        public static CIPRemoteConstants.BoundariesMode GetCorrespondenceElemBoundariesMode(wsPlaylistElemBoundariesMode_V01 _PlsElemBoundariesMode)
        {
            CIPRemoteConstants.BoundariesMode lret = CIPRemoteConstants.BoundariesMode.USE_CLIP_BOUNDARIES;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_PlsElemBoundariesMode);
            if (enumToEnum != null)
            {
                lret = (CIPRemoteConstants.BoundariesMode)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a remote GPI type to its ws partner. The fallback None is not among the registered
        /// pairs, so it is returned only when the lookup yields null.
        /// </summary>
        public static wsPlaylistElemTagGPIType_V01 GetCorrespondenceElemGPIType(CIPRemoteConstants.GPIType _GPIType)
        {
            wsPlaylistElemTagGPIType_V01 lret = wsPlaylistElemTagGPIType_V01.None;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_GPIType);
            if (enumToEnum != null)
            {
                lret = (wsPlaylistElemTagGPIType_V01)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a ws GPI type back with LEVEL_LOW as fallback. A ws value without a pair, such as
        /// None, therefore comes back as LEVEL_LOW, provided the lookup yields null for it.
        /// </summary>
        public static CIPRemoteConstants.GPIType GetCorrespondenceElemGPIType(wsPlaylistElemTagGPIType_V01 _GPIType)
        {
            CIPRemoteConstants.GPIType lret = CIPRemoteConstants.GPIType.LEVEL_LOW;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_GPIType);
            if (enumToEnum != null)
            {
                lret = (CIPRemoteConstants.GPIType)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a remote link type to its ws partner: MARK_IN gives MarkIn, and the unregistered ws
        /// None is returned only when no pair is found.
        /// </summary>
        public static wsPlaylistElemTagLinkType_V01 GetCorrespondenceElemLinkType(CIPRemoteConstants.MacroCommandeLinkType _LinkType)
        {
            wsPlaylistElemTagLinkType_V01 lret = wsPlaylistElemTagLinkType_V01.None;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_LinkType);
            if (enumToEnum != null)
            {
                lret = (wsPlaylistElemTagLinkType_V01)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a ws link type back with CURRENT_POSITION as fallback. That is also the value
        /// registered for CurrentPosition, so an unmatched value and CurrentPosition give the same
        /// result.
        /// </summary>
        public static CIPRemoteConstants.MacroCommandeLinkType GetCorrespondenceElemLinkType(wsPlaylistElemTagLinkType_V01 _LinkType)
        {
            CIPRemoteConstants.MacroCommandeLinkType lret = CIPRemoteConstants.MacroCommandeLinkType.CURRENT_POSITION;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_LinkType);
            if (enumToEnum != null)
            {
                lret = (CIPRemoteConstants.MacroCommandeLinkType)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a remote macro-command delay type to its ws partner: ADVANCE gives Advance, and
        /// None serves both as a registered pair and as the fallback.
        /// </summary>
        public static wsPlaylistElemTagMacroCommandDelayType_V01 GetCorrespondenceElemTagCommandDelayType(CIPRemoteConstants.MacroCommandeDelayType _CommandDelayType)
        {
            wsPlaylistElemTagMacroCommandDelayType_V01 lret = wsPlaylistElemTagMacroCommandDelayType_V01.None;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_CommandDelayType);
            if (enumToEnum != null)
            {
                lret = (wsPlaylistElemTagMacroCommandDelayType_V01)enumToEnum;
            }

            return lret;
        }

        /// <summary>
        /// Maps a ws macro-command delay type back, falling back to NONE.
        /// </summary>
        public static CIPRemoteConstants.MacroCommandeDelayType GetCorrespondenceElemTagCommandDelayType(wsPlaylistElemTagMacroCommandDelayType_V01 _CommandDelayType)
        {
            CIPRemoteConstants.MacroCommandeDelayType lret = CIPRemoteConstants.MacroCommandeDelayType.NONE;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_CommandDelayType);
            if (enumToEnum != null)
            {
                lret = (CIPRemoteConstants.MacroCommandeDelayType)enumToEnum;
            }

            return lret;
        }
    }
}
