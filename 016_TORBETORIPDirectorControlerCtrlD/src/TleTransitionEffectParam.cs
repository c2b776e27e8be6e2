/*
 * Controler-side settings for applying a transition effect: the tracks it targets, the effect,
 * whether it applies only between in and out points, and whether it overwrites existing effects.
 * From fills these from a Logic parameter object and keeps a clone of it. To builds a new Logic
 * object through the factory on each call, copying the track list into a new list and converting
 * the effect through its own To. The effect must already be set before From runs, because From
 * fills the existing effect object rather than making one.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    #region Namespace

    using System;
	using System.Collections.Generic;

	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;

	#endregion

    internal class TleTransitionEffectParam : ICtrlTleTransitionEffectParamInternal
	{
		#region Membres

        List<int> m_SelectedTracks;
		public List<int> SelectedTracks {
            get { return m_SelectedTracks; }
            set { m_SelectedTracks = value; }
        }

        ICtrlTleEffectInternal m_Effect;
        public ICtrlTleEffect Effect 
        {
            get{ return m_Effect; }
            // A non-null value that is not an ICtrlTleEffectInternal makes this cast throw; null
            // is stored as is.
            set { m_Effect = (ICtrlTleEffectInternal) value; }
        }

        bool m_ApplyBetweenInOut;
        public bool ApplyBetweenInOut 
        {
            get { return m_ApplyBetweenInOut; }
            set { m_ApplyBetweenInOut = value; }
        }

        bool m_OverwriteExisting;
        public bool OverwriteExisting
        {
            get { return m_OverwriteExisting; }
            set { m_OverwriteExisting = value; }
        }

        ILogicTleTransitionEffectParam m_ILogicTleTransitionEffectParam;

		protected string m_LogType = "CtrlData";

		#endregion

        #region Methods

        public void From(ILogicTleTransitionEffectParam _ILogicTleTransitionEffectParam)
        {
            try
            {
                m_ILogicTleTransitionEffectParam = _ILogicTleTransitionEffectParam.Clone() as ILogicTleTransitionEffectParam;

                // A null track list on the source leaves the current list untouched instead of
                // clearing it; otherwise a fresh list is made so the two objects do not share one.
                if (m_ILogicTleTransitionEffectParam.SelectedTracks != null)
                {
                    m_SelectedTracks = new List<int>();
                    foreach (int tmp in m_ILogicTleTransitionEffectParam.SelectedTracks)
                        m_SelectedTracks.Add(tmp);
                }
                // Reads the effect from the caller's object, not the clone. If m_Effect is null
                // this throws, and after logging the two flags below are not copied.
                this.m_Effect.From(_ILogicTleTransitionEffectParam.Effect);
                this.m_ApplyBetweenInOut = m_ILogicTleTransitionEffectParam.ApplyBetweenInOut;
                this.m_OverwriteExisting = m_ILogicTleTransitionEffectParam.OverwriteExisting;

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        public ILogicTleTransitionEffectParam To()
        {
            try
            {
                // A new Logic object on every call, replacing the one kept by From.
                m_ILogicTleTransitionEffectParam = LogicFactory.Instance.CreateITleTransitionEffectParam("TleTransitionEffectParam.To()");
                if (SelectedTracks != null)
                {
                    // A null SelectedTracks leaves the new object's list as the factory made it.
                    m_ILogicTleTransitionEffectParam.SelectedTracks = new List<int>();
                    foreach (int tmp in SelectedTracks)
                        m_ILogicTleTransitionEffectParam.SelectedTracks.Add(tmp);
                }
                // A null effect throws here, and the method returns null after logging.
                m_ILogicTleTransitionEffectParam.Effect = this.m_Effect.To();
                m_ILogicTleTransitionEffectParam.ApplyBetweenInOut = this.ApplyBetweenInOut;
                m_ILogicTleTransitionEffectParam.OverwriteExisting = this.OverwriteExisting;

                return m_ILogicTleTransitionEffectParam;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return null;
        }

		#endregion

	}

}
