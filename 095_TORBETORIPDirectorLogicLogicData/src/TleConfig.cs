/*
 * Holds the timeline view settings as plain get/set properties over private fields, with no checks
 * on the values stored. The constructor sets defaults for the insert line, insert mode, drag-drop
 * scroll zone, resize and magnet grips, minimum clip length, background, long jump, now-line
 * offset, default trim mode and hover delay. Every other field keeps its CLR default until a
 * caller sets it: Color.Empty for colors, 0 for ints, false for RollMode, (0,0) for Points, and
 * null for user colors, PlaySteps and ProtectZone.
 */
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicTimeline;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Drawing;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Contient la configuration de la vue timeline (couleurs, callb, etc)
    /// </summary>
    class TleConfig : ILogicTleConfig
    {
        #region Properties

        /// <summary>
        /// Pour tester si le debug etat actif ou pas
        /// </summary>
        private bool m_DEBUG_INFOS = false;
        /// <summary>
        /// Backed by a field initializer that runs before the constructor body, so it starts false.
        /// </summary>
        public bool DEBUG_INFOS
        {
            get { return m_DEBUG_INFOS; }
            set { m_DEBUG_INFOS = value; }
        }

        /// <summary>
        /// Only the values assigned below differ from the CLR defaults.
        /// </summary>
        public TleConfig()
        {
            // The insert line starts 3 wide and red.
            m_InsertLineWidth = 3;
            m_InsertLineColor = Color.Red;

            // Relative insert mode and a drag-drop scroll zone of 20 are the starting values.
            m_InsertMode = LogicModes.eRelativeMode;
            m_DragDropScrollZone = 20;

            // Resize grip 3 and magnet grip 6, so the magnet grip starts at twice the resize grip.
            m_ResizeGrip = 3;
            m_MagnetGrip = 6;

            m_MinClipLengthFrames = 3;

            m_BackColor = Color.DimGray;

            // LongJumpFrames starts at 10 and SetNowLineOffset at 20, both stored as plain ints
            // with no bounds.
            m_LongJumpFrames = 10;
            m_SetNowLineOffset = 20;

            // Join-and-trim is the trim mode reported until DefaultTrimMode is set.
            m_DefaultTrimMode = LogicTleTransitionMode.TLE_TRANSITION_JOIN_AND_TRIM_TYPE;

            // HoverDelay starts at 600; its setter accepts any int, including 0 or a negative one.
            m_HoverDelay = 600;

        }

        private int m_HoverDelay;
        public int HoverDelay
        {
            get { return m_HoverDelay; }
            set { m_HoverDelay = value; }
        }

        /// <summary>
        /// The constructor overwrites this with eRelativeMode, so a new instance never reports the
        /// enum's zero value unless that is eRelativeMode.
        /// </summary>
        private LogicModes m_InsertMode;
        public LogicModes InsertMode
        {
            get { return m_InsertMode; }
            set { m_InsertMode = value; }
        }

        /// <summary>
        /// Activation / désactivation du mode roll
        /// </summary>
        private bool m_RollMode;
        /// <summary>
        /// Not set by the constructor, so roll mode starts off (false).
        /// </summary>
        public bool RollMode
        {
            get { return m_RollMode; }
            set { m_RollMode = value; }
        }

        /// <summary>
        /// Discerne la zone permettant de scroller lors d'un drop de clip
        /// </summary>
        private int m_DragDropScrollZone;
        /// <summary>
        /// Starts at 20 and is stored as given.
        /// </summary>
        public int DragDropScrollZone
        {
            get { return m_DragDropScrollZone; }
            set { m_DragDropScrollZone = value; }
        }


        /// <summary>
        /// Effects min length
        /// </summary>
        private int m_MinClipLengthFrames;
        /// <summary>
        /// No setter check ties this to other values; a 0 or negative minimum is stored as given.
        /// </summary>
        public int MinClipLengthFrames
        {
            get { return m_MinClipLengthFrames; }
            set { m_MinClipLengthFrames = value; }
        }

        /// <summary>
        /// Insert Line Color
        /// </summary>
        private Color m_InsertLineColor;
        public Color InsertLineColor
        {
            get { return m_InsertLineColor; }
            set { m_InsertLineColor = value; }
        }

        /// <summary>
        /// Insert Line Width
        /// </summary>
        private int m_InsertLineWidth;
        public int InsertLineWidth
        {
            get { return m_InsertLineWidth; }
            set { m_InsertLineWidth = value; }
        }

        /// <summary>
        /// Selection Color
        /// </summary>
        private Color m_SelectionColor;
        /// <summary>
        /// SelectionColor, LightSelectionColor and SelectionWidth have no constructor default. The
        /// colors start as Color.Empty and the width as 0 until they are set.
        /// </summary>
        public Color SelectionColor
        {
            get { return m_SelectionColor; }
            set { m_SelectionColor = value; }
        }

        /// <summary>
        /// Light Selection Color
        /// </summary>
        private Color m_LightSelectionColor;
        public Color LightSelectionColor
        {
            get { return m_LightSelectionColor; }
            set { m_LightSelectionColor = value; }
        }
        /// <summary>
        /// Selection Width
        /// </summary>
        private int m_SelectionWidth;
        public int SelectionWidth
        {
            get { return m_SelectionWidth; }
            set { m_SelectionWidth = value; }
        }

        /// <summary>
        /// ResizeGrip
        /// </summary>
        private int m_ResizeGrip;
        /// <summary>
        /// ResizeGrip and MagnetGrip are independent, so changing one never adjusts the other.
        /// </summary>
        public int ResizeGrip
        {
            get { return m_ResizeGrip; }
            set { m_ResizeGrip = value; }
        }

        /// <summary>
        /// MagnetGrip
        /// </summary>
        private int m_MagnetGrip;
        public int MagnetGrip
        {
            get { return m_MagnetGrip; }
            set { m_MagnetGrip = value; }
        }

        /// <summary>
        /// ActionBlock Color
        /// </summary>
        private Color m_ActionBlockColor;
        /// <summary>
        /// The ActionBlock colors start as Color.Empty and ActionBlockAlpha as 0, because the
        /// constructor leaves them alone.
        /// </summary>
        public Color ActionBlockColor
        {
            get { return m_ActionBlockColor; }
            set { m_ActionBlockColor = value; }
        }
        /// <summary>
        /// ActionBlock Alt Color
        /// </summary>
        private Color m_ActionBlockAltColor;
        public Color ActionBlockAltColor
        {
            get { return m_ActionBlockAltColor; }
            set { m_ActionBlockAltColor = value; }
        }

        /// <summary>
        /// ActionBlock Error Color
        /// </summary>
        private Color m_ActionBlockErrorColor;
        public Color ActionBlockErrorColor
        {
            get { return m_ActionBlockErrorColor; }
            set { m_ActionBlockErrorColor = value; }
        }

        /// <summary>
        /// Blend ActionBlock Color with underlying color ?
        /// </summary>
        private int m_ActionBlockAlpha;
        public int ActionBlockAlpha
        {
            get { return m_ActionBlockAlpha; }
            set { m_ActionBlockAlpha = value; }
        }

        /// <summary>
        /// BackGround Color of Tle
        /// </summary>
        private Color m_BackColor;
        /// <summary>
        /// Color is a struct, so the config keeps its own copy of each value assigned.
        /// </summary>
        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; }
        }

        /// <summary>
        /// Not used for assets
        /// </summary>
        private ILogicTleUserColor m_ColorAudio;
        /// <summary>
        /// User colors are references: the getter returns the stored object itself, so changes made
        /// through it are seen by every holder of this config. They start null.
        /// </summary>
        public ILogicTleUserColor ColorAudio
        {
            get { return m_ColorAudio; }
            set { m_ColorAudio = value; }
        }

        /// <summary>
        /// Not used for assets
        /// </summary>
        private ILogicTleUserColor m_ColorVideo;
        public ILogicTleUserColor ColorVideo
        {
            get { return m_ColorVideo; }
            set { m_ColorVideo = value; }
        }

        /// <summary>
        /// Normal video speed color of the clip
        /// </summary>
        private ILogicTleUserColor m_ColorFastVideo;
        public ILogicTleUserColor ColorFastVideo
        {
            get { return m_ColorFastVideo; }
            set { m_ColorFastVideo = value; }
        }
        /// <summary>
        /// Normal audio speed color of the clip
        /// </summary>
        private ILogicTleUserColor m_ColorFastAudio;
        public ILogicTleUserColor ColorFastAudio
        {
            get { return m_ColorFastAudio; }
            set { m_ColorFastAudio = value; }
        }
        /// <summary>
        /// Slow and fast motion video speed color of the clip
        /// </summary>
        private ILogicTleUserColor m_ColorSlowVideo;
        public ILogicTleUserColor ColorSlowVideo
        {
            get { return m_ColorSlowVideo; }
            set { m_ColorSlowVideo = value; }
        }
        /// <summary>
        /// Slow and fast motion audio speed color of the clip
        /// </summary>
        private ILogicTleUserColor m_ColorSlowAudio;
        public ILogicTleUserColor ColorSlowAudio
        {
            get { return m_ColorSlowAudio; }
            set { m_ColorSlowAudio = value; }
        }
        /// <summary>
        /// Video uncommited color
        /// </summary>
        private ILogicTleUserColor m_ColorVideoUncommited;
        public ILogicTleUserColor ColorVideoUncommited
        {
            get { return m_ColorVideoUncommited; }
            set { m_ColorVideoUncommited = value; }
        }

        /// <summary>
        /// Audio uncommited color
        /// </summary>
        private ILogicTleUserColor m_ColorAudioUncommited;
        public ILogicTleUserColor ColorAudioUncommited
        {
            get { return m_ColorAudioUncommited; }
            set { m_ColorAudioUncommited = value; }
        }

        /// <summary>
        /// Audio effect color
        /// </summary>
        private Color m_ColorAudioFX;
        /// <summary>
        /// The effect and GPI colors below are plain Color values that also start as Color.Empty.
        /// </summary>
        public Color ColorAudioFX
        {
            get { return m_ColorAudioFX; }
            set { m_ColorAudioFX = value; }
        }

        /// <summary>
        /// Video effect color
        /// </summary>
        private Color m_ColorVideoFX;
        public Color ColorVideoFX
        {
            get { return m_ColorVideoFX; }
            set { m_ColorVideoFX = value; }
        }

        /// <summary>
        /// Clip gpi color
        /// </summary>
        private Color m_ClipGPIColor;
        public Color ClipGPIColor
        {
            get { return m_ClipGPIColor; }
            set { m_ClipGPIColor = value; }
        }

        /// <summary>
        /// Transition gpi color
        /// </summary>
        private Color m_TransGPIColor;
        public Color TransGPIColor
        {
            get { return m_TransGPIColor; }
            set { m_TransGPIColor = value; }
        }

        /// <summary>
        /// Red color
        /// </summary>
        private ILogicTleUserColor m_ColorRed;
        /// <summary>
        /// ColorRed starts null like the other ILogicTleUserColor properties.
        /// </summary>
        public ILogicTleUserColor ColorRed
        {
            get { return m_ColorRed; }
            set { m_ColorRed = value; }
        }

        private int m_LongJumpFrames;
        public int LongJumpFrames
        {
            get { return m_LongJumpFrames; }
            set { m_LongJumpFrames = value; }
        }

        private int m_SetNowLineOffset;
        public int SetNowLineOffset
        {
            get { return m_SetNowLineOffset; }
            set { m_SetNowLineOffset = value; }
        }

        /// <summary>
        /// Setting this replaces the join-and-trim default for later reads only; nothing else in
        /// this class reacts to the change.
        /// </summary>
        private LogicTleTransitionMode m_DefaultTrimMode;
        public LogicTleTransitionMode DefaultTrimMode
        {
            get { return m_DefaultTrimMode; }
            set { m_DefaultTrimMode = value; }
        }

        private int[] m_PlaySteps;
        /// <summary>
        /// The array is stored and returned by reference, so editing its elements after setting it
        /// changes what the config reports. It starts null.
        /// </summary>
        public int[] PlaySteps
        {
            get { return m_PlaySteps; }
            set { m_PlaySteps = value; }
        }


        private Point m_AudioMinRange;
        /// <summary>
        /// AudioMinRange, AudioMaxRange and AudioDefaultRange all start at (0,0), and nothing here
        /// checks that the default lies between the min and max.
        /// </summary>
        public Point AudioMinRange
        {
            get { return m_AudioMinRange; }
            set { m_AudioMinRange = value; }
        }
        private Point m_AudioMaxRange;
        public Point AudioMaxRange
        {
            get { return m_AudioMaxRange; }
            set { m_AudioMaxRange = value; }
        }

        private Point m_AudioDefaultRange;
        public Point AudioDefaultRange
        {
            get { return m_AudioDefaultRange; }
            set { m_AudioDefaultRange = value; }
        }

        /// <summary>
        /// DotHalfSize starts at 0.
        /// </summary>
        private int m_DotHalfSize;
        public int DotHalfSize
        {
            get { return m_DotHalfSize; }
            set { m_DotHalfSize = value; }
        }

        private TimeCode m_ProtectZone;
        /// <summary>
        /// The TimeCode is stored by reference and starts null, so readers must handle a missing
        /// protect zone.
        /// </summary>
        public TimeCode ProtectZone
        {
            get { return m_ProtectZone; }
            set { m_ProtectZone = value; }
        }
        #endregion

        public object Clone()
        {
            return null;
        }
    }
}
