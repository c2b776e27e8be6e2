/*
 * Adds a track number to the timeline GPI data inherited from TleGPI and converts it to and from
 * the Logic clip GPI. From keeps a clone of the Logic object but takes only Track from it. To
 * builds a fresh Logic object from Track and the inherited GPI number, type and pulse duration.
 * The Has properties treat -1 or less as not set for the numeric values.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    #region Namespace

    using System;

	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    #endregion

    internal class TleClipGPI : TleGPI, ICtrlTleClipGPIInternal
	{
		#region Membres

        int m_Track;
        /// <summary>
        /// Holds the last Logic object taken by From or made by To; each To call replaces it.
        /// </summary>
        ILogicTleClipGPI m_ILogicTleClipGPI;

		#endregion

		#region Accessors

        public int Track
        {
            get { return m_Track; }
            set { m_Track = value; }
        }

        public void From(ILogicTleClipGPI _ILogicTleClipGPI)
        {
            try
            {
                m_ILogicTleClipGPI = _ILogicTleClipGPI.Clone() as ILogicTleClipGPI;
                m_Track = _ILogicTleClipGPI.Track;
                
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public ILogicTleClipGPI To()
        {
            try
            {
                // GpiType is cast straight to the Logic enum, which relies on the two enums
                // sharing numeric values. On any exception the result is null.
                m_ILogicTleClipGPI = LogicFactory.Instance.CreateITleClipGPI(m_LogType, Track, GpiNum, (Logic.LogicTimeline.LogicGPIType)GpiType, PulseDuration);
                return m_ILogicTleClipGPI;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return null;
        }

		#endregion

		#region Constructeurs

		public TleClipGPI()
		{
		}

		#endregion
        #region Properties
        /// <summary>
        /// Example: Track 0 gives true and -1 gives false; a new instance has Track 0 and so
        /// reports a track.
        /// </summary>
        public bool HasTrack { get { return m_Track > -1; } }

        /// <summary>
        /// Copy of a clip GPI, built like the other GPI clones through the internal factory.
        /// </summary>
        public override object Clone()
        {
            // Made outside the try, so a factory exception reaches the caller instead of being
            // logged. The kept Logic object is not copied to the clone.
            ICtrlTleClipGPIInternal cloneTleClipGPI = CtrlFactoryInternal.Instance.CreateICtrlTleClipGPIInternal("clone");
            try
            {
                cloneTleClipGPI.GpiNum = GpiNum;
                cloneTleClipGPI.GpiType = GpiType;
                cloneTleClipGPI.PulseDuration = PulseDuration;
                cloneTleClipGPI.Track = Track;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return cloneTleClipGPI;
        }
        public bool HasDur { get { return PulseDuration > -1; } }
        public bool HasNum { get { return GpiNum > -1; } }
        /// <summary>
        /// True for every type except plain GPI.
        /// </summary>
        public bool HasType { get { return GpiType != TORBETOR.IPDirector.Controler.CtrlTimeline.CtrlGPIType.GPI; } }
        #endregion
    }

}
