/*
 * Holds one software component's version string and status; IsInstalled uses the same "N/A"/"Not
 * Installed" rule as the other config types.
 */
using System;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
	internal class IPSchedulerConfig : ILogicIPSchedulerConfig
	{
		#region public fields
		public Boolean IsInstalled
		{
			get
			{
				if (Version != "N/A" && Version != "Not Installed")
					return true;
				return false;
			}
		}
		public String Version
		{
			get;
			set;
		}
		public EnumStatus Status
		{
			get;
			set;
		}
		#endregion public fields

		public IPSchedulerConfig()
		{
			Version = "N/A";
			Status = EnumStatus.Unknown;
		}

        #region clone helper
        /// <summary>
        /// Copies both values into a new instance made by the factory.
        /// </summary>
        public ILogicIPSchedulerConfig Clone()
        {
            ILogicIPSchedulerConfig l_ref = LogicFactory.Instance.CreateILogicIPSchedulerConfig("LogicRemoteProtocol");
            l_ref.Version = Version;
            l_ref.Status = Status;
            return l_ref;
        }
        #endregion clone helper
    }
}
