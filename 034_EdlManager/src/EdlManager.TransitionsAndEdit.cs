/*
 * Converts transition effects between three forms and reads and writes the edit part of an EDL XML
 * document. Remote video and audio effect codes become CEdlTransition values, and
 * ConvertCEdlTransitionToPlTransition turns those into playlist Transition objects. Fades and dips
 * carry their length in PartIn and PartOut, and the other effects carry it in Duration.
 * CEdlEdit.TryParse checks the element name, reads the attributes, then hands each child element
 * to the CEdlEditInfo, CEdlTrack or CEdlAuxTrack parser and gathers their XMLReturnCode lists into
 * one. ToXML writes the same structure back. Every method here logs exceptions to m_LogType and
 * swallows them, so callers get a partial result instead of an exception.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace EdlManager
{
    #region using
    using System;
    using System.Collections.Generic;
    using System.Xml;


    using RenlaNix;
    using static RenlaNix.CUtilities;
    using IpdDataObject;
    using Log;
    using System.Runtime.InteropServices;
    #endregion

    #region Classes

    public partial class EdlManager
    {
        /// <summary>
        /// Maps a remote video effect code and a frame count to a CEdlTransition. Cut, mix,
        /// undefined and the four wipes put the length in Duration, and a cut always gets 0
        /// whatever count is passed. The three D1 codes become dip_to_color and put the length in
        /// PartIn and PartOut, with Position telling which side of the cut holds it. Any code not
        /// listed falls to default and comes back as a freshly constructed CEdlTransition that this
        /// method has left untouched.
        /// </summary>
        private static EdlManager.CEdlTransition ConvertVideoTransitionToEdlTransition(RenlaNix.CIPRemoteConstants.VideoFX _videoEffect, short _duration)
        {
            // The result is created before the try, so the caller still gets an object if a
            // property setter throws partway through.
            EdlManager.CEdlTransition _result = new EdlManager.CEdlTransition();
            try
            {
                switch (_videoEffect)
                {
                    case RenlaNix.CIPRemoteConstants.VideoFX.CUT:
                        // A video cut ignores _duration, so a 12-frame cut request still comes out
                        // with Duration 0.
                        _result.TransitionType = EdlManager.TransitionEffectEnum.video_cut;
                        _result.Duration = 0;
                        break;
                    // Fade on puts the whole length after the cut: PartIn 0 and PartOut equal to
                    // the duration, so a 10-frame fade becomes 0 and 10.
                    case RenlaNix.CIPRemoteConstants.VideoFX.D1_FADE_0N:
                        _result.TransitionType = EdlManager.TransitionEffectEnum.dip_to_color;
                        _result.Position = EdlManager.effectPosition.after;
                        _result.PartIn = 0;
                        _result.PartOut = _duration;
                        break;
                    // Fade off is the mirror image. The length sits before the cut in PartIn and
                    // PartOut is 0, so 10 frames become 10 and 0.
                    case RenlaNix.CIPRemoteConstants.VideoFX.D1_FADE_OFF:
                        _result.TransitionType = EdlManager.TransitionEffectEnum.dip_to_color;
                        _result.Position = EdlManager.effectPosition.before;
                        _result.PartIn = _duration;
                        _result.PartOut = 0;
                        break;
                    // Dip to black centres the effect on the cut and splits the length across both
                    // sides. A duration of 0 or 1 leaves PartIn at 0, so the PartIn == 0 test in
                    // ConvertCEdlTransitionToPlTransition handles it as a one-sided fade and not a
                    // dip.
                    case RenlaNix.CIPRemoteConstants.VideoFX.D1_DIP_TO_BLACK:
                        _result.TransitionType = EdlManager.TransitionEffectEnum.dip_to_color;
                        _result.Position = EdlManager.effectPosition.center;
                        // The odd frame goes to PartOut. A duration of 25 gives PartIn 12
                        // and PartOut 13, so the parts add up to 25.
                        _result.PartIn = (short)(_duration / 2);
                        _result.PartOut = (short)(_duration - _duration / 2);
                        break;
                    // Mix and undefined only copy the length into Duration. Position and the parts
                    // keep whatever the constructor gave them.
                    case CIPRemoteConstants.VideoFX.MIX:
                        _result.TransitionType = EdlManager.TransitionEffectEnum.video_mix;
                        _result.Duration = _duration;
                        break;
                    case CIPRemoteConstants.VideoFX.UNDEFINED:
                        _result.TransitionType = EdlManager.TransitionEffectEnum.video_undefined;
                        _result.Duration = _duration;
                        break;
                    // Each wipe direction has its own TransitionEffectEnum value, so the direction
                    // is kept through to the playlist mapping below.
                    case RenlaNix.CIPRemoteConstants.VideoFX.WIPE_DOWN_UP:
                        _result.TransitionType = EdlManager.TransitionEffectEnum.video_wipe_du;
                        _result.Duration = _duration;
                        break;
                    case RenlaNix.CIPRemoteConstants.VideoFX.WIPE_LEFT_RIGHT:
                        _result.TransitionType = EdlManager.TransitionEffectEnum.video_wipe_lr;
                        _result.Duration = _duration;
                        break;
                    case RenlaNix.CIPRemoteConstants.VideoFX.WIPE_RIGHT_LEFT:
                        _result.TransitionType = EdlManager.TransitionEffectEnum.video_wipe_rl;
                        _result.Duration = _duration;
                        break;
                    case RenlaNix.CIPRemoteConstants.VideoFX.WIPE_UP_DOWN:
                        _result.TransitionType = EdlManager.TransitionEffectEnum.video_wipe_ud;
                        _result.Duration = _duration;
                        break;
                    // An unlisted effect code is not an error. The caller just gets the default
                    // transition with no type assigned here.
                    default:
                        break;
                }

            }
            catch (Exception _ex)
            {
                // The exception is only logged. The partly filled _result is still returned below.
                global::Log.CLog.Log.AddException(m_LogType, _ex);
            }
            return _result;
        }

        /// <summary>
        /// Maps a remote audio effect code and a frame count to a CEdlTransition. CUT and the three
        /// D1 codes all become audio_fade and differ only in Position and in how PartIn and PartOut
        /// are filled. Hard cut, micro mix, the two mixes and undefined keep the length in
        /// Duration. Codes not listed return the untouched default object, and exceptions are
        /// logged with the partial result returned.
        /// </summary>
        private static EdlManager.CEdlTransition ConvertAudioTransitionToEdlTransition(RenlaNix.CIPRemoteConstants.AudioFX _audioEffect , short _duration)
        {
            EdlManager.CEdlTransition _result = new EdlManager.CEdlTransition();
            try
            {
                switch (_audioEffect)
                {
                    // Unlike the video cut, the audio cut ignores _duration and always yields a
                    // centred fade with one frame on each side. Because neither part is 0,
                    // ConvertCEdlTransitionToPlTransition turns it into a D1_Dip of 1 + 1 = 2
                    // frames.
                    case RenlaNix.CIPRemoteConstants.AudioFX.CUT:
                        _result.TransitionType = EdlManager.TransitionEffectEnum.audio_fade;
                        _result.Position = EdlManager.effectPosition.center;
                        _result.PartIn = 1;
                        _result.PartOut = 1;
                        break;
                    // Fade on has the same shape as the video case: nothing before the cut and the
                    // whole duration after it, so 8 frames become PartIn 0 and PartOut 8.
                    case RenlaNix.CIPRemoteConstants.AudioFX.D1_FADE_0N:
                        _result.TransitionType = EdlManager.TransitionEffectEnum.audio_fade;
                        _result.Position = EdlManager.effectPosition.after;
                        _result.PartIn = 0;
                        _result.PartOut = _duration;
                        break;
                    case RenlaNix.CIPRemoteConstants.AudioFX.D1_DIP_TO_BLACK:
                        _result.TransitionType = EdlManager.TransitionEffectEnum.audio_fade;
                        _result.Position = EdlManager.effectPosition.center;
                        // This splits the duration the same way as the video dip. For 7 frames the
                        // parts are 3 and 4.
                        _result.PartIn = (short)(_duration / 2);
                        _result.PartOut = (short)(_duration - _duration / 2);
                        break;
                    // Fade off puts the whole duration in PartIn and leaves PartOut at 0. With a
                    // duration of 0 both parts are 0, and the later conversion takes the PartIn ==
                    // 0 branch.
                    case RenlaNix.CIPRemoteConstants.AudioFX.D1_FADE_OFF:
                        _result.TransitionType = EdlManager.TransitionEffectEnum.audio_fade;
                        _result.Position = EdlManager.effectPosition.before;
                        _result.PartIn = _duration;
                        _result.PartOut = 0;
                        break;
                    // A hard cut keeps its own type and passes on the given duration instead of
                    // forcing 0, unlike the video cut.
                    case RenlaNix.CIPRemoteConstants.AudioFX.HARD_CUT:
                        _result.TransitionType = EdlManager.TransitionEffectEnum.audio_hard_cut;
                        _result.Duration = _duration;
                        break;
                    // Micro mix and MIX_D3 mark Position as after, while plain MIX leaves Position
                    // unset. MIX_D3 shares audio_mix with MIX, so only Position tells them apart.
                    // ConvertCEdlTransitionToPlTransition does not read Position, so both come out
                    // as EXTRA.
                    case RenlaNix.CIPRemoteConstants.AudioFX.MICRO_MIX:
                        _result.TransitionType = EdlManager.TransitionEffectEnum.audio_micro_mix;
                        _result.Duration = _duration;
                        _result.Position = EdlManager.effectPosition.after;
                        break;
                    case RenlaNix.CIPRemoteConstants.AudioFX.MIX:
                        _result.Duration = _duration;
                        _result.TransitionType = EdlManager.TransitionEffectEnum.audio_mix;
                        break;
                    case RenlaNix.CIPRemoteConstants.AudioFX.MIX_D3:
                        _result.TransitionType = EdlManager.TransitionEffectEnum.audio_mix;
                        _result.Position = EdlManager.effectPosition.after;
                        _result.Duration = _duration;
                        break;
                    // Undefined audio keeps its duration and its own type, which the playlist
                    // conversion maps to CUT.
                    case RenlaNix.CIPRemoteConstants.AudioFX.UNDEFINED:
                        _result.Duration = _duration;
                        _result.TransitionType = EdlManager.TransitionEffectEnum.audio_undefined;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception _ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, _ex);
            }
            return _result;
        }

        /// <summary>
        /// Maps a CEdlTransition to a playlist Transition. Each case sets the track type from the
        /// audio_ or video_ prefix, and dip_to_color counts as video. The simple types copy
        /// Duration across. The audio_fade and dip_to_color cases pick fade out, fade in or dip
        /// from whichever of PartIn and PartOut is 0, and derive Duration from the parts. Position
        /// is not read. Unlisted types return a new Transition with nothing set here, and
        /// exceptions are logged with the partial object returned.
        /// </summary>
        private static EdlManager.Transition ConvertCEdlTransitionToPlTransition(EdlManager.CEdlTransition _transition)
        {
            EdlManager.Transition _plTrans = new EdlManager.Transition();
            try
            {
                // Several playlist types are reused across tracks: hard cut and left-right wipe
                // both give HardCut, and micro mix and right-left wipe both give LoopAndCut.
                // Undefined gives CUT, cut gives ADD and mix gives EXTRA. AudioVideoType is
                // therefore what tells an audio mapping from a video one.
                switch (_transition.TransitionType)
                {
                    case TransitionEffectEnum.audio_undefined:
                        _plTrans.AudioVideoType = TimeLineObjects.TimeLineConstants.TimeLineTrackType.Audio;
                        _plTrans.Duration = _transition.Duration;
                        _plTrans.TransType = Playlist.eTransType.CUT;
                        break;
                    case TransitionEffectEnum.audio_cut:
                        _plTrans.AudioVideoType = TimeLineObjects.TimeLineConstants.TimeLineTrackType.Audio;
                        _plTrans.Duration = _transition.Duration;
                        _plTrans.TransType = Playlist.eTransType.ADD;
                        break;
                    case TransitionEffectEnum.audio_hard_cut:
                        _plTrans.AudioVideoType = TimeLineObjects.TimeLineConstants.TimeLineTrackType.Audio;
                        _plTrans.Duration = _transition.Duration;
                        _plTrans.TransType = Playlist.eTransType.HardCut;
                        break;
                    case TransitionEffectEnum.audio_mix:
                        _plTrans.AudioVideoType = TimeLineObjects.TimeLineConstants.TimeLineTrackType.Audio;
                        _plTrans.Duration = _transition.Duration;
                        _plTrans.TransType = Playlist.eTransType.EXTRA;
                        break;
                    case TransitionEffectEnum.audio_micro_mix:
                        _plTrans.AudioVideoType = TimeLineObjects.TimeLineConstants.TimeLineTrackType.Audio;
                        _plTrans.Duration = _transition.Duration;
                        _plTrans.TransType = Playlist.eTransType.LoopAndCut;
                        break;
                    case TransitionEffectEnum.audio_fade:
                        // PartIn is tested before PartOut. A fade with 0 before the cut and 8
                        // after becomes a D1_Fade_Out of 8, and a fade with both parts 0 also
                        // lands here, as a D1_Fade_Out of length 0.
                        if (_transition.PartIn == 0)
                        {
                            _plTrans.AudioVideoType = TimeLineObjects.TimeLineConstants.TimeLineTrackType.Audio;
                            _plTrans.TransType = Playlist.eTransType.D1_Fade_Out;
                            _plTrans.Duration = _transition.PartOut;
                        }
                        else if(_transition.PartOut == 0)
                        {
                            _plTrans.AudioVideoType = TimeLineObjects.TimeLineConstants.TimeLineTrackType.Audio;
                            _plTrans.TransType = Playlist.eTransType.D1_Fade_In;
                            _plTrans.Duration = _transition.PartIn;
                        }
                        else
                        {
                            _plTrans.AudioVideoType = TimeLineObjects.TimeLineConstants.TimeLineTrackType.Audio;
                            _plTrans.TransType = Playlist.eTransType.D1_Dip;
                            // Both parts are non-zero, so the fade becomes a dip over their sum.
                            // C# adds two shorts as int, which is why the sum is cast back to
                            // short. The audio CUT shape of 1 and 1 gives a 2-frame D1_Dip, and a
                            // sum above 32767 would wrap when narrowed.
                            _plTrans.Duration = (short)(_transition.PartIn + _transition.PartOut);
                        }

                        break;
                    // Undefined video maps to CUT and keeps its Duration, matching the
                    // audio_undefined case.
                    case TransitionEffectEnum.video_undefined:
                        _plTrans.AudioVideoType = TimeLineObjects.TimeLineConstants.TimeLineTrackType.Video;
                        _plTrans.TransType = Playlist.eTransType.CUT;
                        _plTrans.Duration = _transition.Duration;
                        break;
                    case TransitionEffectEnum.video_cut:
                        _plTrans.AudioVideoType = TimeLineObjects.TimeLineConstants.TimeLineTrackType.Video;
                        _plTrans.TransType = Playlist.eTransType.ADD;
                        _plTrans.Duration = _transition.Duration;
                        break;
                    case TransitionEffectEnum.video_mix:
                        _plTrans.AudioVideoType = TimeLineObjects.TimeLineConstants.TimeLineTrackType.Video;
                        _plTrans.TransType = Playlist.eTransType.EXTRA;
                        _plTrans.Duration = _transition.Duration;
                        break;
                    case TransitionEffectEnum.video_wipe_lr:
                        _plTrans.AudioVideoType = TimeLineObjects.TimeLineConstants.TimeLineTrackType.Video;
                        _plTrans.TransType = Playlist.eTransType.HardCut;
                        _plTrans.Duration = _transition.Duration;
                        break;
                    case TransitionEffectEnum.video_wipe_rl:
                        _plTrans.AudioVideoType = TimeLineObjects.TimeLineConstants.TimeLineTrackType.Video;
                        _plTrans.TransType = Playlist.eTransType.LoopAndCut;
                        _plTrans.Duration = _transition.Duration;
                        break;
                    // The vertical wipes are the only ones with dedicated playlist types. Up-down
                    // and down-up map to WipeUpDown and WipeDownUp one to one.
                    case TransitionEffectEnum.video_wipe_ud:
                        _plTrans.AudioVideoType = TimeLineObjects.TimeLineConstants.TimeLineTrackType.Video;
                        _plTrans.TransType = Playlist.eTransType.WipeUpDown;
                        _plTrans.Duration = _transition.Duration;
                        break;
                    case TransitionEffectEnum.video_wipe_du:
                        _plTrans.AudioVideoType = TimeLineObjects.TimeLineConstants.TimeLineTrackType.Video;
                        _plTrans.TransType = Playlist.eTransType.WipeDownUp;
                        _plTrans.Duration = _transition.Duration;
                        break;
                    // Video dips use the same three-way test on PartIn and PartOut as audio_fade,
                    // in the same order. A 10-frame fade on, stored as 0 and 10, comes out as a
                    // 10-frame D1_Fade_Out.
                    case TransitionEffectEnum.dip_to_color:
                        if (_transition.PartIn == 0)
                        {
                            _plTrans.AudioVideoType = TimeLineObjects.TimeLineConstants.TimeLineTrackType.Video;
                            _plTrans.TransType = Playlist.eTransType.D1_Fade_Out;
                            _plTrans.Duration = _transition.PartOut;
                        }
                        else if (_transition.PartOut == 0)
                        {
                            _plTrans.AudioVideoType = TimeLineObjects.TimeLineConstants.TimeLineTrackType.Video;
                            _plTrans.TransType = Playlist.eTransType.D1_Fade_In;
                            _plTrans.Duration = _transition.PartIn;
                        }
                        else
                        {
                            _plTrans.AudioVideoType = TimeLineObjects.TimeLineConstants.TimeLineTrackType.Video;
                            _plTrans.TransType = Playlist.eTransType.D1_Dip;
                            // This matches the audio_fade branch and narrows the sum to short the
                            // same way. A dip that came in as 25 frames is split 12/13 by the
                            // converter above and returns as 25.
                            _plTrans.Duration = (short)(_transition.PartOut + _transition.PartIn);
                        }

                        break;
                    default:
                        break;
                }
            }
            catch (Exception _ex)
            {
                // The exception is logged only, and whatever fields were already set on _plTrans
                // are returned.
                global::Log.CLog.Log.AddException(m_LogType, _ex);
            }
            return _plTrans;

        }

        #region CEdlItem
        /// <summary>
        /// Abstract base whose only state is an ItemType tag, exposed through Type.
        /// </summary>
        public abstract class CEdlItem
        {
            private ItemType m_type;

            public ItemType Type
            {
                get { return m_type; }
                set { m_type = value; }
            }
        }
        #endregion CEdlItem

        #region CEdlEdit

        /// <summary>
        /// Holds one edit element: type, readonly and iteration attributes, plus child elements for
        /// edit info, reference timecode, duration, tracks and one auxiliary track. The static
        /// TryParse builds an instance from an XmlElement, and ToXML writes one back in the same
        /// attribute and child layout.
        /// </summary>
        public class CEdlEdit
        {
            /// <summary>
            /// These constants are the attribute and child element names. TryParse matches child
            /// names against them exactly, with case counting.
            /// </summary>
            public const string XML_TORBETOR_EDL_EDIT_TYPE = "type";
            public const string XML_TORBETOR_EDL_EDIT_ITERATION = "iteration";
            public const string XML_TORBETOR_EDL_EDIT_READONLY = "readonly";
            public const string XML_TORBETOR_EDL_EDIT_EDITINFO = "editinfo";
            public const string XML_TORBETOR_EDL_EDIT_TCREF = "reftimecode";
            public const string XML_TORBETOR_EDL_EDIT_TRACKS = "track";
            public const string XML_TORBETOR_EDL_EDIT_AUXTRACK = "auxiliarytrack";

            private EdlTypeEnum m_type;
            private int m_id;
            /// <summary>
            /// When the XML carries no iteration attribute, Iteration stays at 1. Readonly stays
            /// false unless the attribute is exactly "yes".
            /// </summary>
            private int m_iteration = 1;
            private bool m_readonly = false;
            private CEdlEditInfo m_editInfo;
            /// <summary>
            /// TCRef starts as TimeCode.Empty and is replaced only by a reftimecode child that
            /// GetTcValue accepts. ToXML writes it out even when it is still Empty.
            /// </summary>
            private TimeCode m_TCRef = TimeCode.Empty;
            private int m_duration = 0;
            /// <summary>
            /// Tracks stays null until the first track child is parsed. ToXML treats null and empty
            /// alike and writes no track elements for either.
            /// </summary>
            private List<CEdlTrack> m_tracks = null;

            private string m_auxTrackUmId = "";
            private CEdlAuxTrack m_auxTrack = null;
            private bool m_tlWithOffElem = false;

            public EdlTypeEnum Type
            {
                get { return m_type; }
                set { m_type = value; }
            }

            public int Id
            {
                get { return m_id; }
                set { m_id = value; }
            }

            public int Iteration
            {
                get { return m_iteration; }
                set { m_iteration = value; }
            }

            public bool Readonly
            {
                get { return m_readonly; }
                set { m_readonly = value; }
            }

            public CEdlEditInfo EditInfo
            {
                get { return m_editInfo; }
                set { m_editInfo = value; }
            }

            public TimeCode TCRef
            {
                get { return m_TCRef; }
                set { m_TCRef = value; }
            }

            public int Duration
            {
                get { return m_duration; }
                set { m_duration = value; }
            }

            public List<CEdlTrack> Tracks
            {
                get { return m_tracks; }
                set { m_tracks = value; }
            }

            public string AuxTrackUmId
            {
                get { return m_auxTrackUmId; }
                set { m_auxTrackUmId = value; }
            }

            public CEdlAuxTrack AuxTrack
            {
                get { return m_auxTrack; }
                set { m_auxTrack = value; }
            }

            public bool TlWithOffElem
            {
                get { return m_tlWithOffElem; }
                set { m_tlWithOffElem = value; }
            }

            /// <summary>
            /// Returns false only when the element's local name is not the edit name, and in that
            /// case _edit stays null. Otherwise it returns true even when warnings or errors were
            /// gathered. It also returns true when an exception ends parsing early, and _edit then
            /// holds whatever was read before the throw. _errors is always a new list, never null,
            /// so callers can merge it directly.
            /// </summary>
            public static bool TryParse(XmlElement _xmlElem, EdlTypeEnum _edlType, out CEdlEdit _edit, out List<XMLReturnCode> _errors)
            {
                bool _return = true;

                _edit = null;
                _errors = new List<XMLReturnCode>();

                try
                {
                    // The root name is lowered on both sides, so any casing of the edit element
                    // name is accepted. The child names in the switch below are matched exactly.
                    if (_xmlElem.LocalName.ToLower() == XML_TORBETOR_EDL_Edit.ToLower())
                    {
                        _edit = new CEdlEdit();

                        #region Attributes
                        if (CUtil.HasNodeAttribute(_xmlElem, XML_TORBETOR_EDL_EDIT_TYPE))
                        {
                            string _stype = CUtil.GetAttributeValue(_xmlElem, XML_TORBETOR_EDL_EDIT_TYPE);
                            // Only the attribute text is lowered, and the enum names it is
                            // compared with are lowercase, so "Playlist" and "TIMELINE" are both
                            // accepted. Any other value records an edlTypeNotValid error and
                            // leaves Type at the enum's default.
                            if (_stype.ToLower() == EdlTypeEnum.playlist.ToString())
                            {
                                _edit.Type = EdlTypeEnum.playlist;
                            }
                            else if (_stype.ToLower() == EdlTypeEnum.timeline.ToString())
                            {
                                _edit.Type = EdlTypeEnum.timeline;
                            }
                            else
                            {
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.error, XMLReturnCode.Code.edlTypeNotValid, _stype, XML_TORBETOR_EDL_EDIT_TYPE));
                            }
                        }

                        if (CUtil.HasNodeAttribute(_xmlElem, XML_TORBETOR_EDL_EDIT_READONLY))
                        {
                            string _sreadonly = CUtil.GetAttributeValue(_xmlElem, XML_TORBETOR_EDL_EDIT_READONLY);
                            // Only exact lowercase "no" and "yes" are recognised. Any other value,
                            // such as "Yes" or "true", leaves Readonly false and adds no error.
                            if (_sreadonly == "no")
                            {
                                _edit.Readonly = false;
                            }
                            else if (_sreadonly == "yes")
                            {
                                _edit.Readonly = true;
                            }
                        }

                        if (CUtil.HasNodeAttribute(_xmlElem, XML_TORBETOR_EDL_EDIT_ITERATION))
                        {
                            int? _iteration = -1;
                            // A value that fails int.TryParse adds a wrongIterationValue warning
                            // carrying the raw attribute text. Parsing then goes on to the
                            // assignment below.
                            if (!CConvert.TryParseNullable<int>(CUtil.GetAttributeValue(_xmlElem, XML_TORBETOR_EDL_EDIT_ITERATION), out _iteration, int.TryParse))
                            {
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.warning, XMLReturnCode.Code.wrongIterationValue, _xmlElem.GetAttribute(XML_TORBETOR_EDL_EDIT_ITERATION).ToString(), XML_TORBETOR_EDL_EDIT_ITERATION));
                            }
                            _edit.Iteration = (int)_iteration;
                        }
                        #endregion Attributes

                        #region Childs
                        // Only element children are looked at, so text, whitespace and comment
                        // nodes are skipped. Elements with names not handled in the switch are
                        // ignored without adding any error.
                        foreach (XmlNode _xmlNode in _xmlElem.ChildNodes)
                        {
                            if (_xmlNode is XmlElement)
                            {
                                XmlElement _xmlChilds = (XmlElement)_xmlNode;
                                switch (_xmlChilds.LocalName)
                                {
                                    case XML_TORBETOR_EDL_EDIT_EDITINFO:
                                        #region edlInfo
                                        {
                                            CEdlEditInfo _editInfo = null;
                                            List<XMLReturnCode> _err = null;
                                            // The sub-parser's return value is not checked. Its
                                            // errors are merged either way, and EditInfo takes
                                            // whatever object it produced. If there are several
                                            // editinfo children, the last one wins.
                                            CEdlEditInfo.TryParse(_xmlChilds, _edlType, out _editInfo, out _err);
                                            _errors.AddRange(_err);
                                            _edit.EditInfo = _editInfo;
                                        }
                                        #endregion edlInfo
                                        break;
                                    case XML_TORBETOR_EDL_EDIT_TCREF:
                                        #region tcref
                                        {
                                            TimeCode _tc = new TimeCode();
                                            byte _frameBase = 0;
                                            // GetTcValue reports success through its return value.
                                            // On failure a badTimecode error holding the raw text
                                            // is added, and TCRef keeps its previous value,
                                            // TimeCode.Empty unless an earlier child set it.
                                            if (GetTcValue(_xmlChilds.InnerText, out _tc, ref _frameBase))
                                            {
                                                _edit.TCRef = _tc;
                                            }
                                            else 
                                            {
                                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.error, XMLReturnCode.Code.badTimecode, _xmlChilds.InnerText, XML_TORBETOR_EDL_EDIT_TCREF));
                                            }
                                        }
                                        #endregion tcref
                                        break;
                                    case XML_TORBETOR_EDL_DURATION:
                                        #region duration
                                        {
                                            int? _duration = 0;
                                            // Text that does not parse as an int adds a
                                            // wrongDurationValue warning holding the raw text
                                            // before the assignment below.
                                            if (!CConvert.TryParseNullable(_xmlChilds.InnerText, out _duration, int.TryParse))
                                            {
                                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.warning, XMLReturnCode.Code.wrongDurationValue, _xmlChilds.InnerText, XML_TORBETOR_EDL_DURATION));
                                            }
                                            _edit.Duration = (int)_duration;
                                        }
                                        #endregion duration
                                        break;
                                    case XML_TORBETOR_EDL_EDIT_TRACKS:
                                        #region edlTrack
                                        {
                                            // The list is created on the first track child, so an
                                            // edit with no track children keeps Tracks null.
                                            // Tracks are appended in document order, whatever
                                            // CEdlTrack.TryParse reported, and their errors are
                                            // appended to the shared list.
                                            if (_edit.Tracks == null)
                                            {
                                                _edit.Tracks = new List<CEdlTrack>();
                                            }
                                            CEdlTrack _track = null;
                                            List<XMLReturnCode> _err = null;

                                            CEdlTrack.TryParse(_xmlChilds, out _track, out _err);
                                            _edit.Tracks.Add(_track);
                                            _errors.AddRange(_err);
                                        }
                                        #endregion edlTrack
                                        break;
                                    case XML_TORBETOR_EDL_EDIT_AUXTRACK:
                                        #region EdlAuxTrack

                                        {
                                            CEdlAuxTrack _auxTrack = null;
                                            List<XMLReturnCode> _err = null;

                                            // Errors from the auxiliary track are merged into
                                            // _errors. A later auxiliary track child replaces an
                                            // earlier one.
                                            CEdlAuxTrack.TryParse(_xmlChilds, out _auxTrack, out _err);
                                            _edit.AuxTrack = _auxTrack;
                                            _errors.AddRange(_err);
                                        }
                                        #endregion EdlAuxTrack
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        #endregion Childs
                    }
                    else
                    {
                        _return = false;
                    }
                }
                catch (Exception _ex)
                {
                    global::Log.CLog.Log.AddException(m_LogType, _ex);
                }

                return _return;
            }

            /// <summary>
            /// Builds the edit element in the xmlns namespace. The id attribute is written only
            /// when Id is positive, so 0 or a negative id is left out. Type, readonly and iteration
            /// are always written. Children follow in a fixed order: edit info if present,
            /// reference timecode, duration, each track, then the auxiliary track if present. An
            /// exception is logged, and the element built so far is returned.
            /// </summary>
            public static XmlElement ToXML(XmlDocument _doc, CEdlEdit _edit)
            {
                XmlElement _result = _doc.CreateElement(XML_TORBETOR_EDL_Edit, xmlns);
                try
                {
                    if (_edit.Id > 0)
                    {
                        _result.SetAttribute(XML_TORBETOR_EDL_ID, _edit.Id.ToString());
                    }
                    // Enum ToString gives the lowercase names that TryParse compares with, so the
                    // type attribute reads back to the same value.
                    _result.SetAttribute(XML_TORBETOR_EDL_EDIT_TYPE, _edit.Type.ToString());
                    // Readonly is written as the exact lowercase "yes" or "no" that TryParse
                    // expects, so the flag reads back unchanged.
                    if (_edit.Readonly)
                    {
                        _result.SetAttribute(XML_TORBETOR_EDL_EDIT_READONLY, "yes");
                    }
                    else
                    {
                        _result.SetAttribute(XML_TORBETOR_EDL_EDIT_READONLY, "no");
                    }
                    _result.SetAttribute(XML_TORBETOR_EDL_EDIT_ITERATION, _edit.Iteration.ToString());

                    XmlElement _child = null;
                    if (_edit.EditInfo != null)
                    {
                        _child = CEdlEditInfo.ToXML(_doc, _edit.EditInfo);
                        _result.AppendChild(_child);
                    }

                    // The reference timecode and duration children are written even when TCRef is
                    // Empty and Duration is 0. The timecode is formatted with the
                    // DateTimeStrTorbetor metadata format.
                    _child = _doc.CreateElement(XML_TORBETOR_EDL_EDIT_TCREF);
                    _child.InnerText = _edit.TCRef.ToStringTorbetorMetadata(RenlaNix.CIPRemoteConstants.TorbetorMetadataDateTimeFormat.DateTimeStrTorbetor);
                    _result.AppendChild(_child);
                    _child = _doc.CreateElement(XML_TORBETOR_EDL_DURATION);
                    _child.InnerText = _edit.Duration.ToString();
                    _result.AppendChild(_child);

                    if (_edit.Tracks != null && _edit.Tracks.Count > 0)
                    {
                        foreach (CEdlTrack _track in _edit.Tracks)
                        {
                            // Each track is written with the edit's own Type, so the same track
                            // data can give different XML for a playlist edit and a timeline edit.
                            _child = CEdlTrack.ToXML(_doc, _track,_edit.Type);
                            _result.AppendChild(_child);
                        }
                    }

                    if (_edit.AuxTrack != null)
                    {
                        // The auxiliary track also gets the edit's Type and is appended after all
                        // regular tracks.
                        _child = CEdlAuxTrack.ToXML(_doc, _edit.AuxTrack, _edit.Type);
                        _result.AppendChild(_child);
                    }

                }
                catch (Exception _ex)
                {
                    global::Log.CLog.Log.AddException(m_LogType, _ex);
                }
                return _result;
            }

        }
        #endregion CEdlEdit

        #region CEdlEditInfo
        public partial class CEdlEditInfo
        {
            private string m_applicationName;
            private string m_applicationVersion;
            private string m_name;
            private int m_id;
            private string m_varId;
            private string m_umId;
            /// <summary>
            /// VideoType keeps the element text as written, with no check against known values.
            /// </summary>
            private string m_videoType;
            /// <summary>
            /// TryParse sets VideoSystem to 1 for pal and 2 for ntsc. Any other text leaves it at 0
            /// or at its earlier value.
            /// </summary>
            private byte m_videoSystem;
            /// <summary>
            /// Cameras stays null until a cameras element is read. Each such element replaces the
            /// list with a new one.
            /// </summary>
            private List<string> m_cameras;
            private string m_description;
            private CEdlEditInfoMetadata m_metadata;

            #region prop
            public string ApplicationName
            {
                get { return m_applicationName; }
                set { m_applicationName = value; }
            }

            public string ApplicationVersion
            {
                get { return m_applicationVersion; }
                set { m_applicationVersion = value; }
            }

            public string Name
            {
                get { return m_name; }
                set { m_name = value; }
            }

            public int Id
            {
                get { return m_id; }
                set { m_id = value; }
            }

            /// <summary>
            /// unique identifier 
            /// </summary>
            public Guid Guid
            {
                get { return m_guid; }
                set { m_guid = value; }
            }
            public string VarId
            {
                get { return m_varId; }
                set { m_varId = value; }
            }

            public string UmId
            {
                get { return m_umId; }
                set { m_umId = value; }
            }

            public string VideoType
            {
                get { return m_videoType; }
                set { m_videoType = value; }
            }

            /// <summary>
            /// VideoRatio holds the numeric code that TryParse picks from the ratio text, not the
            /// text itself.
            /// </summary>
            public int VideoRatio
            {
                get { return m_videoRatio; }
                set { m_videoRatio = value; }
            }

            public byte VideoSystem
            {
                get { return m_videoSystem; }
                set { m_videoSystem = value; }
            }

            public DateTime CreationDate
            {
                get { return m_creationDate; }
                set { m_creationDate = value; }
            }

            public List<string> Cameras
            {
                get { return m_cameras; }
                set { m_cameras = value; }
            }

            public string Description
            {
                get { return m_description; }
                set { m_description = value; }
            }

            public CEdlEditInfoMetadata Metadata
            {
                get { return m_metadata; }
                set { m_metadata = value; }
            }
            #endregion prop

            /// <summary>
            /// Fills a CEdlEditInfo from the edit info element's children. It returns false when
            /// the root name does not match, when the metadata child fails to parse, or on any
            /// exception. In those cases _editInfos may still be non-null and partly filled.
            /// Missing application attributes and unknown child elements do not make it fail; the
            /// first adds warnings and the second is ignored.
            /// </summary>
            public static bool TryParse(XmlElement _xmlElem, EdlTypeEnum _edlType, out CEdlEditInfo _editInfos, out List<XMLReturnCode> _errors)
            {
                bool _return = true;

                _editInfos = null;
                _errors = new List<XMLReturnCode>();
                try
                {
                    // The root name is compared in lower case on both sides, like
                    // CEdlEdit.TryParse. Child names in the switch are matched exactly.
                    if (_xmlElem.LocalName.ToLower() == XML_TORBETOR_EDITINFO.ToLower())
                    {
                        _editInfos = new CEdlEditInfo();
                        foreach (XmlNode _xmlNode in _xmlElem.ChildNodes)
                        {
                            if (_xmlNode is XmlElement)
                            {
                                XmlElement _xmlChilds = (XmlElement)_xmlNode;
                                switch (_xmlChilds.LocalName)
                                {
                                    case XML_TORBETOR_EDITINFO_APPLICATION:
                                        // A missing name or version attribute adds a warning with
                                        // code unknown and leaves that property unset. Present
                                        // values are copied unchanged, and an empty attribute
                                        // gives an empty string.
                                        if (_xmlChilds.HasAttribute("name"))
                                        {
                                            string _applicationName = string.Empty;
                                            try
                                            {
                                                _applicationName = _xmlChilds.GetAttribute("name");
                                            }
                                            catch (FormatException)
                                            {
                                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.error, XMLReturnCode.Code.unknown, _applicationName, "name"));
                                            }
                                            _editInfos.ApplicationName = _applicationName;
                                        }
                                        else
                                        {
                                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.warning, XMLReturnCode.Code.unknown, "", "name", ""));
                                        }

                                        if (_xmlChilds.HasAttribute("version"))
                                        {
                                            string _applicationVersion = string.Empty;
                                            try
                                            {
                                                _applicationVersion = _xmlChilds.GetAttribute("version");
                                            }
                                            catch (FormatException)
                                            {
                                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.error, XMLReturnCode.Code.unknown, _applicationVersion, "version"));
                                            }
                                            _editInfos.ApplicationVersion = _applicationVersion;
                                        }
                                        else
                                        {
                                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.warning, XMLReturnCode.Code.unknown, "", "version", ""));
                                        }
                                        break;
                                    case XML_TORBETOR_EDL_NAME:
                                        _editInfos.Name = _xmlChilds.InnerText;
                                        break;
                                    case XML_TORBETOR_EDL_GUID:
                                        // Empty text leaves Guid unchanged. Non-empty text that
                                        // System.Guid cannot parse throws FormatException, which
                                        // the outer catch takes. That stops all later children
                                        // from being read and makes the method return false.
                                        if (_xmlChilds.InnerText != "")
                                        {
                                            _editInfos.Guid = new System.Guid(_xmlChilds.InnerText);
                                        }
                                        break;
                                    case XML_TORBETOR_EDL_VARID:
                                        _editInfos.VarId = _xmlChilds.InnerText;
                                        break;
                                    case XML_TORBETOR_EDITINFO_UMID:
                                        // UmId and VarId are taken as raw inner text with no
                                        // validation, and whitespace is kept.
                                        _editInfos.UmId =  _xmlChilds.InnerText; 
                                        break;
                                    case XML_TORBETOR_EDITINFO_VIDEOTYPE:
                                        _editInfos.VideoType = _xmlChilds.InnerText; 
                                        break;
                                    case XML_TORBETOR_EDITINFO_VIDEORATIO:
                                        #region videoRatio
                                        // Empty text leaves VideoRatio unchanged, while a
                                        // non-empty unrecognised value sets it to 0. The numeric
                                        // codes are 4:3 = 1, 16:9 = 2, TORBETOR_EDL_VIDEORATIO_1_0 = 4
                                        // and 2.21:1 = 5, and the comparisons are case-sensitive.
                                        if (_xmlChilds.InnerText != "")
                                        {
                                            if (_xmlChilds.InnerText == TORBETOR_EDL_VIDEORATIO_1_0)
                                            {
                                                _editInfos.VideoRatio = 4; 
                                            }
                                            else if (_xmlChilds.InnerText == TORBETOR_EDL_VIDEORATIO_16_9)
                                            {
                                                _editInfos.VideoRatio = 2; 
                                            }
                                            else if (_xmlChilds.InnerText == TORBETOR_EDL_VIDEORATIO_2_21_1)
                                            {
                                                _editInfos.VideoRatio = 5; 
                                            }
                                            else if (_xmlChilds.InnerText == TORBETOR_EDL_VIDEORATIO_4_3)
                                            {
                                                _editInfos.VideoRatio = 1; 
                                            }
                                            else
                                            {
                                                _editInfos.VideoRatio = 0;
                                            }
                                        }
 
                                        #endregion videoRatio
                                        break;
                                    case XML_TORBETOR_EDITINFO_VIDEOSYSTEM:
                                        #region videoSystem
                                        // Both sides are lowered, so "PAL" or "Ntsc" match. Text
                                        // that matches neither name leaves VideoSystem unchanged
                                        // and adds no error.
                                        if (_xmlChilds.InnerText.ToLower() == videoSystem.pal.ToString().ToLower())
                                        {
                                            _editInfos.VideoSystem = 1; 
                                        }
                                        else if (_xmlChilds.InnerText.ToLower() == videoSystem.ntsc.ToString().ToLower())
                                        {
                                            _editInfos.VideoSystem = 2; 
                                        }
                                        #endregion videoSystem
                                        break;
                                    case EdlManager.XML_TORBETOR_EDL_CREATIONDATE:
                                        // The date text is converted with
                                        // CUtil.XmlDateTimeToDateTime, and a later creation date
                                        // element overwrites an earlier one.
                                        _editInfos.CreationDate = CUtil.XmlDateTimeToDateTime(_xmlChilds.InnerText);
                                        break;
                                    case EdlManager.XML_TORBETOR_EDITINFO_CAMERAS:
                                        #region cameras
                                        // Each element child's inner text is added in document
                                        // order, whatever the child is named, and text and comment
                                        // nodes are skipped.
                                        _editInfos.Cameras = new List<string>();
                                        foreach (XmlNode _xmlNodeCam in _xmlChilds.ChildNodes)
                                        {
                                            if (_xmlNodeCam is XmlElement)
                                            {
                                                _editInfos.Cameras.Add(_xmlNodeCam.InnerText);
                                            }
                                        }
                                        #endregion cameras
                                        break;
                                    case EdlManager.XML_TORBETOR_EDL_DESCRIPTION:
                                        _editInfos.Description = _xmlChilds.InnerText;
                                        break;
                                    case EdlManager.XML_TORBETOR_EDL_METADATA:
                                        #region Metadata
                                        {
                                            #region editinfometadatas
                                            List<XMLReturnCode> _err = new List<XMLReturnCode>();
                                            CEdlEditInfoMetadata _meta = null;
                                            // When metadata parsing fails, the result is marked
                                            // false and Metadata is left unset. The loop still
                                            // goes on, so later children are read. The metadata
                                            // errors are merged whether parsing succeeded or not.
                                            if (CEdlEditInfoMetadata.TryParse(_xmlChilds, _edlType, out _meta, out _err))
                                            {
                                                _editInfos.Metadata = _meta;
                                            }
                                            else
                                            {
                                                _return = false;
                                            }

                                            _errors.AddRange(_err);
                                            #endregion
                                        }
                                        #endregion Metadata
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        _return = false;
                    }
                }
                catch (Exception _ex)
                {
                    // Unlike CEdlEdit.TryParse, an exception here makes the method report failure
                    // as well as logging it.
                    _return = false;
                    global::Log.CLog.Log.AddException(m_LogType, _ex);
                }
                return _return;
            }


        }
        #endregion CEdlEditInfo

    }
    #endregion Classes
}
