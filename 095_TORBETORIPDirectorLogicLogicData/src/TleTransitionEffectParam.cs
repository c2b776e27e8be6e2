/*
 * Holds the options for applying a transition effect: the effect, the track numbers it targets,
 * and two flags for limiting it to the in-out range and for overwriting existing effects. One
 * constructor builds it from an existing block's effect, and another builds a new effect through
 * the factory from raw settings. Clone goes through the factory and then copies this instance's
 * values onto the result.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic;
    using TORBETOR.IPDirector.Logic.LogicTimeline;

    internal class TleTransitionEffectParam : ILogicTleTransitionEffectParam, ICloneable
    {
        // Fields
        private List<int> m_SelectedTracks;
        private ILogicTleEffect m_Effect;
        private bool m_ApplyBetweenInOut;
        private bool m_OverwriteExisting;
        private string m_LogType = "LogicData";

        // Properties
        public List<int> SelectedTracks
        {
            get
            {
                return this.m_SelectedTracks;
            }
            set
            {
                this.m_SelectedTracks = value;
            }
        }

        public ILogicTleEffect Effect
        {
            get
            {
                return this.m_Effect;
            }
            set
            {
                this.m_Effect = value;
            }
        }

        public bool ApplyBetweenInOut
        {
            get
            {
                return this.m_ApplyBetweenInOut;
            }
            set
            {
                this.m_ApplyBetweenInOut = value;
            }
        }

        public bool OverwriteExisting
        {
            get
            {
                return this.m_OverwriteExisting;
            }
            set
            {
                this.m_OverwriteExisting = value;
            }
        }

        // Methods
        public TleTransitionEffectParam()
        {
            this.m_Effect = null;
            this.m_SelectedTracks = new List<int>();
        }

        /// <summary>
        /// A null block gives a null effect and an empty track list. A non-null block must have a
        /// non-null Effect, or the clone call throws out of the constructor.
        /// </summary>
        public TleTransitionEffectParam(ILogicTleBlock _block)
        {
            if (_block != null)
            {
                this.m_Effect = (ILogicTleEffect)_block.Effect.Clone();
                // The copy is detached from any parent. The GPI start and end are then reassigned
                // from the source block's effect, so the copy holds whatever the source's GpiStart
                // and GpiEnd return.
                this.m_Effect.Parent = null;
                this.m_Effect.GpiStart = _block.Effect.GpiStart;
                this.m_Effect.GpiEnd = _block.Effect.GpiEnd;
            }
            this.m_SelectedTracks = new List<int>();
            if (_block != null)
            {
                this.m_SelectedTracks.Add(_block.Track);
            }
        }

        public TleTransitionEffectParam(List<int> _selectedTracks, LogicEffectPosition _LogicEffectPosition, byte _effectType, TimeCode _effectDuration, ILogicTleEffectGPI _effectLeftGpi, ILogicTleEffectGPI _effectRightGpi)
        {
            this.m_Effect = LogicFactory.Instance.CreateITleEffect("TleTransitionEffectParam", _effectType, _LogicEffectPosition, _effectDuration);
            this.m_Effect.Parent = null;
            this.m_Effect.GpiStart = _effectLeftGpi;
            this.m_Effect.GpiEnd = _effectRightGpi;
            // The caller's list is stored as given, not copied.
            this.m_SelectedTracks = _selectedTracks;
        }

        public object Clone()
        {
            try
            {
                // Reads Effect.Pos and the other Effect values, so a parameter made with the
                // default constructor (Effect null) throws here. That exception is logged and
                // Clone returns null.
                ILogicTleTransitionEffectParam param = LogicFactory.Instance.CreateITleTransitionEffectParam("TleTransitionEffectParam.Clone", this.SelectedTracks, this.Effect.Pos, this.Effect.Type, this.Effect.Duration, this.Effect.GpiStart, this.Effect.GpiEnd);
                param.ApplyBetweenInOut = this.ApplyBetweenInOut;
                // Replaces the effect the factory just built with this instance's Effect, and the
                // track list is assigned the same way.
                param.Effect = this.Effect;
                param.OverwriteExisting = this.OverwriteExisting;
                param.SelectedTracks = this.SelectedTracks;
                return param;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, exception);
                return null;
            }
        }
    }
}
