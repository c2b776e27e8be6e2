/*
 * Holds the timeline editor's settings on the control side as plain fields behind get/set
 * properties, and converts them to and from the logic-layer ILogicTleConfig. From clones a logic
 * config, keeps the clone and copies each value in, while the user-color members are filled in
 * place through their own From calls. To builds a fresh logic object through LogicFactory, copies
 * every value back out and returns it. Both conversions catch any exception, log it under the
 * "CtrlData" log type and go on, so a failure leaves a partly copied object or a null result
 * rather than throwing. Nothing in this class creates the nine user-color objects, so they must be
 * assigned before From is called.
 */
#region Using directives

using System;
using derInfrastructureFactoryPublic = TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;
using derInfrastructurePublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using derCtrlData =  TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Controler.CtrlTimeline;

using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

#endregion Using directives

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Implements ICtrlTleConfigInternal. Every property reads and writes its backing field with no
    /// checks, so widths, grips, alpha, delays and frame counts hold whatever the caller or the
    /// logic config supplies, including zero or negative values.
    /// </summary>
    internal class TleConfig : ICtrlTleConfigInternal
    {
        #region ICtrlDataBaseInternal<ILogicTleConfig> Members

        bool m_DEBUG_INFOS;
        public bool DEBUG_INFOS
        {
            get
            {
                return m_DEBUG_INFOS;
            }
            set
            {
                m_DEBUG_INFOS = value;
            }
        }

        int m_HoverDelay;
        public int HoverDelay
        {
            get
            {
                return m_HoverDelay;
            }
            set
            {
                m_HoverDelay = value;
            }
        }

        /// <summary>
        /// Kept as the control-layer enum. From and To convert it from and to the logic-layer mode
        /// enum by a plain cast, which keeps the numeric value, so the two enums must give matching
        /// members matching values for a mode to carry over.
        /// </summary>
        CtrlModes m_InsertMode;
        public CtrlModes InsertMode
        {
            get
            {
                return m_InsertMode;
            }
            set
            {
                m_InsertMode = value;
            }
        }

        bool m_RollMode;
        public bool RollMode
        {
            get
            {
                return m_RollMode;
            }
            set
            {
                m_RollMode = value;
            }
        }

        int m_DragDropScrollZone;
        public int DragDropScrollZone
        {
            get
            {
                return m_DragDropScrollZone;
            }
            set
            {
                m_DragDropScrollZone = value;
            }
        }

        int m_MinClipLengthFrames;
        public int MinClipLengthFrames
        {
            get
            {
                return m_MinClipLengthFrames;
            }
            set
            {
                m_MinClipLengthFrames = value;
            }
        }

        /// <summary>
        /// Color fields start as default(Color), which is Color.Empty, until From or a setter
        /// assigns them.
        /// </summary>
        System.Drawing.Color m_InsertLineColor;
        public System.Drawing.Color InsertLineColor
        {
            get
            {
                return m_InsertLineColor;
            }
            set
            {
                m_InsertLineColor = value;
            }
        }

        int m_InsertLineWidth;
        public int InsertLineWidth
        {
            get
            {
                return m_InsertLineWidth;
            }
            set
            {
                m_InsertLineWidth = value;
            }
        }

        System.Drawing.Color m_SelectionColor;
        public System.Drawing.Color SelectionColor
        {
            get
            {
                return m_SelectionColor;
            }
            set
            {
                m_SelectionColor = value;
            }
        }

        System.Drawing.Color m_LightSelectionColor;
        public System.Drawing.Color LightSelectionColor
        {
            get
            {
                return m_LightSelectionColor;
            }
            set
            {
                m_LightSelectionColor = value;
            }
        }

        int m_SelectionWidth;
        public int SelectionWidth
        {
            get
            {
                return m_SelectionWidth;
            }
            set
            {
                m_SelectionWidth = value;
            }
        }

        int m_ResizeGrip;
        public int ResizeGrip
        {
            get
            {
                return m_ResizeGrip;
            }
            set
            {
                m_ResizeGrip = value;
            }
        }

        int m_MagnetGrip;
        public int MagnetGrip
        {
            get
            {
                return m_MagnetGrip;
            }
            set
            {
                m_MagnetGrip = value;
            }
        }

        System.Drawing.Color m_ActionBlockColor;
        public System.Drawing.Color ActionBlockColor
        {
            get
            {
                return m_ActionBlockColor;
            }
            set
            {
                m_ActionBlockColor = value;
            }
        }

        System.Drawing.Color m_ActionBlockAltColor;
        public System.Drawing.Color ActionBlockAltColor
        {
            get
            {
                return m_ActionBlockAltColor;
            }
            set
            {
                m_ActionBlockAltColor = value;
            }
        }

        System.Drawing.Color m_ActionBlockErrorColor;
        public System.Drawing.Color ActionBlockErrorColor
        {
            get
            {
                return m_ActionBlockErrorColor;
            }
            set
            {
                m_ActionBlockErrorColor = value;
            }
        }

        int m_ActionBlockAlpha;
        public int ActionBlockAlpha
        {
            get
            {
                return m_ActionBlockAlpha;
            }
            set
            {
                m_ActionBlockAlpha = value;
            }
        }

        System.Drawing.Color m_BackColor;
        public System.Drawing.Color BackColor
        {
            get
            {
                return m_BackColor;
            }
            set
            {
                m_BackColor = value;
            }
        }

        /// <summary>
        /// Stored as the internal interface so From and To can call its conversion methods. The
        /// setter's explicit cast throws InvalidCastException for a value that implements only
        /// ICtrlTleUserColor, while null passes the cast and is stored as null, which From then
        /// cannot fill.
        /// </summary>
        ICtrlTleUserColorInternal m_ColorAudio;
        public ICtrlTleUserColor ColorAudio
        {
            get
            {
                return m_ColorAudio;
            }
            set
            {
                m_ColorAudio = (ICtrlTleUserColorInternal)value;
            }
        }

        ICtrlTleUserColorInternal m_ColorVideo;
        public ICtrlTleUserColor ColorVideo
        {
            get
            {
                return m_ColorVideo;
            }
            set
            {
                m_ColorVideo = (ICtrlTleUserColorInternal)value;
            }
        }

        ICtrlTleUserColorInternal m_ColorFastVideo;
        public ICtrlTleUserColor ColorFastVideo
        {
            get
            {
                return m_ColorFastVideo;
            }
            set
            {
                m_ColorFastVideo = (ICtrlTleUserColorInternal)value;
            }
        }

        ICtrlTleUserColorInternal m_ColorFastAudio;
        public ICtrlTleUserColor ColorFastAudio
        {
            get
            {
                return m_ColorFastAudio;
            }
            set
            {
                m_ColorFastAudio = (ICtrlTleUserColorInternal)value;
            }
        }

        ICtrlTleUserColorInternal m_ColorSlowVideo;
        public ICtrlTleUserColor ColorSlowVideo
        {
            get
            {
                return m_ColorSlowVideo;
            }
            set
            {
                m_ColorSlowVideo = (ICtrlTleUserColorInternal)value;
            }
        }

        ICtrlTleUserColorInternal m_ColorSlowAudio;
        public ICtrlTleUserColor ColorSlowAudio
        {
            get
            {
                return m_ColorSlowAudio;
            }
            set
            {
                m_ColorSlowAudio = (ICtrlTleUserColorInternal)value;
            }
        }

        ICtrlTleUserColorInternal m_ColorVideoUncommited;
        public ICtrlTleUserColor ColorVideoUncommited
        {
            get
            {
                return m_ColorVideoUncommited;
            }
            set
            {
                m_ColorVideoUncommited = (ICtrlTleUserColorInternal)value;
            }
        }

        ICtrlTleUserColorInternal m_ColorAudioUncommited;
        public ICtrlTleUserColor ColorAudioUncommited
        {
            get
            {
                return m_ColorAudioUncommited;
            }
            set
            {
                m_ColorAudioUncommited = (ICtrlTleUserColorInternal)value;
            }
        }

        System.Drawing.Color m_ColorAudioFX;
        public System.Drawing.Color ColorAudioFX
        {
            get
            {
                return m_ColorAudioFX;
            }
            set
            {
                m_ColorAudioFX = value;
            }
        }

        System.Drawing.Color m_ColorVideoFX;
        public System.Drawing.Color ColorVideoFX
        {
            get
            {
                return m_ColorVideoFX;
            }
            set
            {
                m_ColorVideoFX = value;
            }
        }

        System.Drawing.Color m_ClipGPIColor;
        public System.Drawing.Color ClipGPIColor
        {
            get
            {
                return m_ClipGPIColor;
            }
            set
            {
                m_ClipGPIColor = value;
            }
        }

        System.Drawing.Color m_TransGPIColor;
        public System.Drawing.Color TransGPIColor
        {
            get
            {
                return m_TransGPIColor;
            }
            set
            {
                m_TransGPIColor = value;
            }
        }

        /// <summary>
        /// Handled like the other user colors rather than like the plain Color settings around it:
        /// From fills it in place and To asks it for a new logic value.
        /// </summary>
        ICtrlTleUserColorInternal m_ColorRed;
        public ICtrlTleUserColor ColorRed
        {
            get
            {
                return m_ColorRed;
            }
            set
            {
                m_ColorRed = (ICtrlTleUserColorInternal)value;
            }
        }

        int m_LongJumpFrames;
        public int LongJumpFrames
        {
            get
            {
                return m_LongJumpFrames;
            }
            set
            {
                m_LongJumpFrames = value;
            }
        }

        int m_SetNowLineOffset;
        public int SetNowLineOffset
        {
            get
            {
                return m_SetNowLineOffset;
            }
            set
            {
                m_SetNowLineOffset = value;
            }
        }

        /// <summary>
        /// Converted by numeric value in From and To, in the same way as InsertMode.
        /// </summary>
        CtrlTleTransitionMode m_DefaultTrimMode;
        public CtrlTleTransitionMode DefaultTrimMode
        {
            get
            {
                return m_DefaultTrimMode;
            }
            set
            {
                m_DefaultTrimMode = value;
            }
        }

        /// <summary>
        /// The property hands out and takes in the array reference itself, so a caller that edits
        /// the returned array changes this object's steps as well. Null is accepted and stored.
        /// </summary>
        int[] m_PlaySteps;
        public int[] PlaySteps
        {
            get
            {
                return m_PlaySteps;
            }
            set
            {
                m_PlaySteps = value;
            }
        }

        /// <summary>
        /// The setters and From store AudioMinRange, AudioMaxRange and AudioDefaultRange exactly as
        /// given, without comparing them to one another. Each starts at (0,0).
        /// </summary>
        System.Drawing.Point m_AudioMinRange;
        public System.Drawing.Point AudioMinRange
        {
            get
            {
                return m_AudioMinRange;
            }
            set
            {
                m_AudioMinRange = value;
            }
        }

        System.Drawing.Point m_AudioMaxRange;
        public System.Drawing.Point AudioMaxRange
        {
            get
            {
                return m_AudioMaxRange;
            }
            set
            {
                m_AudioMaxRange = value;
            }
        }

        System.Drawing.Point m_AudioDefaultRange;
        public System.Drawing.Point AudioDefaultRange
        {
            get
            {
                return m_AudioDefaultRange;
            }
            set
            {
                m_AudioDefaultRange = value;
            }
        }

        int m_DotHalfSize;
        public int DotHalfSize
        {
            get
            {
                return m_DotHalfSize;
            }
            set
            {
                m_DotHalfSize = value;
            }
        }

        /// <summary>
        /// Copied through From and To by plain assignment, with no conversion.
        /// </summary>
        TimeCode m_ProtectZone;
        public TimeCode ProtectZone
        {
            get
            {
                return m_ProtectZone;
            }
            set
            {
                m_ProtectZone = value;
            }
        }


        /// <summary>
        /// Loads every setting from a logic-layer config. The user-color members are updated in
        /// place, not replaced, so they must already hold objects. With a null argument, the cast
        /// of null to ICloneable gives null and the Clone call throws. The catch logs that failure
        /// and no field changes.
        /// </summary>
        public void From( ILogicTleConfig _ILogicTleConfig )
        {
            // The argument is cast to ICloneable and cloned, and the clone is kept in
            // m_ILogicTleConfig. An argument that does not implement ICloneable throws
            // InvalidCastException before any field is touched. A Clone result that is not an
            // ILogicTleConfig also fails the cast here.
            try
            {
                // Copy from logic
                this.m_ILogicTleConfig = (ILogicTleConfig)((ICloneable)_ILogicTleConfig).Clone();

                // Values are read from the kept clone, not from the argument, so later changes to
                // the caller's object's own fields do not reach these fields. Copying runs top to
                // bottom, so an exception part way leaves the earlier fields updated and the later
                // ones as they were.
                m_DEBUG_INFOS = m_ILogicTleConfig.DEBUG_INFOS;
                m_HoverDelay = m_ILogicTleConfig.HoverDelay;
                // Logic enum to control enum by numeric value: a logic mode whose number has no
                // named control member still converts and is stored as that bare number.
                m_InsertMode = (TORBETOR.IPDirector.Controler.CtrlTimeline.CtrlModes)m_ILogicTleConfig.InsertMode;
                m_RollMode = m_ILogicTleConfig.RollMode;
                m_DragDropScrollZone = m_ILogicTleConfig.DragDropScrollZone;
                m_MinClipLengthFrames = m_ILogicTleConfig.MinClipLengthFrames;
                m_InsertLineColor = m_ILogicTleConfig.InsertLineColor;
                m_InsertLineWidth = m_ILogicTleConfig.InsertLineWidth;
                m_SelectionColor = m_ILogicTleConfig.SelectionColor;
                m_LightSelectionColor = m_ILogicTleConfig.LightSelectionColor;
                m_SelectionWidth = m_ILogicTleConfig.SelectionWidth;
                m_ResizeGrip = m_ILogicTleConfig.ResizeGrip;
                m_MagnetGrip = m_ILogicTleConfig.MagnetGrip;
                m_ActionBlockColor = m_ILogicTleConfig.ActionBlockColor;
                m_ActionBlockAltColor = m_ILogicTleConfig.ActionBlockAltColor;
                m_ActionBlockErrorColor = m_ILogicTleConfig.ActionBlockErrorColor;
                m_ActionBlockAlpha = m_ILogicTleConfig.ActionBlockAlpha;
                m_BackColor = m_ILogicTleConfig.BackColor;
                // Calls From on the existing user-color object. If that member is null, the call
                // throws NullReferenceException. The catch logs it, and every setting from this
                // line down, including ColorAudioFX, ProtectZone and the rest, keeps its old
                // value.
                m_ColorAudio.From( m_ILogicTleConfig.ColorAudio);
                m_ColorVideo.From( m_ILogicTleConfig.ColorVideo);
                m_ColorFastVideo.From( m_ILogicTleConfig.ColorFastVideo);
                m_ColorFastAudio.From( m_ILogicTleConfig.ColorFastAudio);
                m_ColorSlowVideo.From( m_ILogicTleConfig.ColorSlowVideo);
                m_ColorSlowAudio.From( m_ILogicTleConfig.ColorSlowAudio);
                m_ColorVideoUncommited.From( m_ILogicTleConfig.ColorVideoUncommited);
                m_ColorAudioUncommited.From( m_ILogicTleConfig.ColorAudioUncommited);
                m_ColorAudioFX = m_ILogicTleConfig.ColorAudioFX;
                m_ColorVideoFX = m_ILogicTleConfig.ColorVideoFX;
                m_ClipGPIColor = m_ILogicTleConfig.ClipGPIColor;
                m_TransGPIColor = m_ILogicTleConfig.TransGPIColor;
                m_ColorRed.From( m_ILogicTleConfig.ColorRed);
                m_LongJumpFrames = m_ILogicTleConfig.LongJumpFrames;
                m_SetNowLineOffset = m_ILogicTleConfig.SetNowLineOffset;
                m_DefaultTrimMode = (TORBETOR.IPDirector.Controler.CtrlTimeline.CtrlTleTransitionMode)m_ILogicTleConfig.DefaultTrimMode;
                // Stores whatever array reference the clone's property returns; no new array is
                // made here.
                m_PlaySteps = m_ILogicTleConfig.PlaySteps;
                m_AudioMinRange = m_ILogicTleConfig.AudioMinRange;
                m_AudioMaxRange = m_ILogicTleConfig.AudioMaxRange;
                m_AudioDefaultRange = m_ILogicTleConfig.AudioDefaultRange;
                m_DotHalfSize = m_ILogicTleConfig.DotHalfSize;
                m_ProtectZone = m_ILogicTleConfig.ProtectZone;
            }
            catch (Exception e)
            {
                // The exception is logged with m_LogType ("CtrlData") as its category and then
                // swallowed, so the caller gets no signal that the load stopped part way.
                derInfrastructurePublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Builds a new logic-layer config holding the current settings and returns it. The same
        /// object is kept in m_ILogicTleConfig, so it replaces the clone kept by From. On any
        /// exception the failure is logged and the method returns null, so callers must check the
        /// result.
        /// </summary>
        public ILogicTleConfig To()
        {
            try
            {
                // The factory gets a label string naming this call site. A factory failure lands
                // in the catch and leads to the null return.
                m_ILogicTleConfig = LogicFactory.Instance.CreateILogicTleConfig( "TleConfig.TO()" );

                m_ILogicTleConfig.DEBUG_INFOS = DEBUG_INFOS;
                m_ILogicTleConfig.HoverDelay = HoverDelay;
                // Control enum back to logic enum by numeric value, the reverse of the cast in
                // From. A round trip through From and To keeps the number unchanged.
                m_ILogicTleConfig.InsertMode = (TORBETOR.IPDirector.Logic.LogicTimeline.LogicModes)InsertMode;
                m_ILogicTleConfig.RollMode = RollMode;
                m_ILogicTleConfig.DragDropScrollZone = DragDropScrollZone;
                m_ILogicTleConfig.MinClipLengthFrames = MinClipLengthFrames;
                m_ILogicTleConfig.InsertLineColor = InsertLineColor;
                m_ILogicTleConfig.InsertLineWidth = InsertLineWidth;
                m_ILogicTleConfig.SelectionColor = SelectionColor;
                m_ILogicTleConfig.LightSelectionColor = LightSelectionColor;
                m_ILogicTleConfig.SelectionWidth = SelectionWidth;
                m_ILogicTleConfig.ResizeGrip = ResizeGrip;
                m_ILogicTleConfig.MagnetGrip = MagnetGrip;
                m_ILogicTleConfig.ActionBlockColor = ActionBlockColor;
                m_ILogicTleConfig.ActionBlockAltColor = ActionBlockAltColor;
                m_ILogicTleConfig.ActionBlockErrorColor = ActionBlockErrorColor;
                m_ILogicTleConfig.ActionBlockAlpha = ActionBlockAlpha;
                m_ILogicTleConfig.BackColor = BackColor;
                // Each user color builds its own logic value through To. A null member throws
                // here, so the method logs and returns null instead of a half-filled config.
                m_ILogicTleConfig.ColorAudio = m_ColorAudio.To();
                m_ILogicTleConfig.ColorVideo = m_ColorVideo.To();
                m_ILogicTleConfig.ColorFastVideo = m_ColorFastVideo.To();
                m_ILogicTleConfig.ColorFastAudio = m_ColorFastAudio.To();
                m_ILogicTleConfig.ColorSlowVideo = m_ColorSlowVideo.To();
                m_ILogicTleConfig.ColorSlowAudio = m_ColorSlowAudio.To();
                m_ILogicTleConfig.ColorVideoUncommited = m_ColorVideoUncommited.To();
                m_ILogicTleConfig.ColorAudioUncommited = m_ColorAudioUncommited.To();
                m_ILogicTleConfig.ColorAudioFX = ColorAudioFX;
                m_ILogicTleConfig.ColorVideoFX = ColorVideoFX;
                m_ILogicTleConfig.ClipGPIColor = ClipGPIColor;
                m_ILogicTleConfig.TransGPIColor = TransGPIColor;
                m_ILogicTleConfig.ColorRed = m_ColorRed.To();
                m_ILogicTleConfig.LongJumpFrames = LongJumpFrames;
                m_ILogicTleConfig.SetNowLineOffset = SetNowLineOffset;
                m_ILogicTleConfig.DefaultTrimMode = (TORBETOR.IPDirector.Logic.LogicTimeline.LogicTleTransitionMode)DefaultTrimMode;
                // Passes the same array reference to the logic object. After To, this object and
                // the returned config share one array, so element changes through either show in
                // both.
                m_ILogicTleConfig.PlaySteps = PlaySteps;
                m_ILogicTleConfig.AudioMinRange = AudioMinRange;
                m_ILogicTleConfig.AudioMaxRange = AudioMaxRange;
                m_ILogicTleConfig.AudioDefaultRange = AudioDefaultRange;
                m_ILogicTleConfig.DotHalfSize = DotHalfSize;
                m_ILogicTleConfig.ProtectZone = ProtectZone;

                // The caller gets the object now held in m_ILogicTleConfig. A later To call points
                // the field at a new object but leaves this returned one as it is.
                return m_ILogicTleConfig;
            }
            catch (Exception e)
            {
                derInfrastructurePublic.Instance.Log.AddException(m_LogType, e);
            }

            // Reached only after the catch above has logged an exception.
            return null;
        }


        #endregion ICtrlDataBaseInternal<ILogicTleConfig> Members
        #region Constructors

        /// <summary>
        /// Leaves every field at its default: false, 0, Color.Empty, (0,0) or null. The user-color
        /// members must be assigned through their setters before From can fill them.
        /// </summary>
        public TleConfig()
        {
        }


        #endregion

        #region Variables
        /// <summary>
        ///  Internal Data
        /// </summary>
        protected string m_LogType = "CtrlData";

        /// <summary>
        /// Holds the clone made by From or the object built by the latest To call. Neither method
        /// reads a previous value of this field.
        /// </summary>
        private ILogicTleConfig m_ILogicTleConfig;

        #endregion Variables
        #region Functions

        #endregion Functions
    }
}
