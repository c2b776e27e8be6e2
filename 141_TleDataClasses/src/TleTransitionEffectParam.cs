/*
 * Carries an effect to apply at a transition and the tracks it applies to. It is built either from
 * an existing block's effect or from separate effect values and GPIs. In both cases the effect is
 * detached from any parent. The in/out and overwrite flags stay false until set.
 */
using System;

using System.Collections.Generic;

using TimeLineObjects;

using IpdDataObject;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TleDataClasses
{
    public class TleTransitionEffectParam
    {
        #region Member variables

        // List of track on which the effect will be applied
        private List<Int32>     m_SelectedTracks;

        // The TleEffect itself
        private TleEffect       m_Effect;
        private Boolean         m_ApplyBetweenInOut;
        private Boolean         m_OverwriteExisting;

        #endregion

        #region Public Properties

        public List<Int32> SelectedTracks
        {
            get { return this.m_SelectedTracks; }
            set { this.m_SelectedTracks = value; }
        }

        public TleEffect Effect
        {
            get { return this.m_Effect; }
            set { this.m_Effect = value; }
        }

        public Boolean ApplyBetweenInOut
        {
            get { return this.m_ApplyBetweenInOut; }
            set { this.m_ApplyBetweenInOut = value; }
        }

        public Boolean OverwriteExisting
        {
            get { return this.m_OverwriteExisting; }
            set { this.m_OverwriteExisting = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Clones the block's effect and clears its parent so the copy is not tied to the block.
        /// The start and end GPIs are then assigned from the source effect, so the copy shares
        /// those GPI objects. Only the block's own track is selected. A block with no effect makes
        /// this throw.
        /// </summary>
        public TleTransitionEffectParam(TleBlock _block)
        {
            this.m_Effect = (TleEffect)_block.Effect.Clone();

            this.m_Effect.Parent    = null;
            this.m_Effect.GpiStart  = _block.Effect.GpiStart;
            this.m_Effect.GpiEnd    = _block.Effect.GpiEnd;

            this.m_SelectedTracks = new List<int>();
            this.m_SelectedTracks.Add(_block.Track);
        }

        /// <summary>
        /// Builds a new effect from type, position and duration. The track list is kept by
        /// reference, so later changes by the caller show up here.
        /// </summary>
        public TleTransitionEffectParam(List<Int32>                _selectedTracks,
                                        TimeLineConstants.EffectPosition  _effectPosition,
                                        Byte                        _effectType,
                                        TimeCode                    _effectDuration,
                                        TleGPI                      _effectLeftGpi,
                                        TleGPI                      _effectRightGpi)
        {
            this.m_Effect           = new TleEffect(_effectType,_effectPosition,_effectDuration);
            this.m_Effect.Parent    = null;
            this.m_Effect.GpiStart  = _effectLeftGpi;
            this.m_Effect.GpiEnd    = _effectRightGpi;
            this.m_SelectedTracks   = _selectedTracks;
        }
        #endregion
    }
}
