/*
 * A warning entry with an ID, a tab to go to, a title and a description. The constructor sets
 * empty text, the uNone tab and the uNotRaised ID. Clone copies all four values into an instance
 * from LogicFactory. Equals identifies warnings by ID alone. Exceptions are logged under
 * m_LogType.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
	using System;

	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;

	internal class SmallConfigWarning : ILogicSmallConfigWarning
	{
		#region Constructor
		public SmallConfigWarning()
		{
			try
			{
				this.Description = "";
				this.Title = "";
				this.GotoTab = LogicSmallConfigTabID.uNone;
				this.ID = LogicSmallConfigWarningID.uNotRaised;
			}
			catch (System.Exception Ex)
			{
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, Ex);
			}
		}
		#endregion

		#region Methods
		#region ICloneable Members

		public object Clone()
		{
			ILogicSmallConfigWarning smallCfg = LogicFactory.Instance.CreateILogicSmallConfigWarning("SmallConfigWarning - Clone");
			try
			{
				// All four values are enums or strings, so the clone shares no mutable state with
				// this warning.
				smallCfg.ID = this.ID;
				smallCfg.GotoTab = this.GotoTab;
				smallCfg.Title = this.Title;
				smallCfg.Description = this.Description;
			}
			catch (System.Exception Ex)
			{
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, Ex);
			}
			return smallCfg;
		}
		#endregion

		#region IEquatable<ILogicSmallConfigWarning> Members

		public bool Equals(ILogicSmallConfigWarning other)
		{
			bool ret = false;

			try
			{
				if (other != null)
				{
					// When both IDs are uNone, equality falls back to object.Equals, which means
					// the same instance. Otherwise equal IDs are enough: two warnings with ID
					// uNotRaised but different titles compare equal. A null other gives false.
					if (other.ID == LogicSmallConfigWarningID.uNone && this.ID == LogicSmallConfigWarningID.uNone)
					{
						ret = base.Equals(other);
					}
					else
					{
						ret = (other.ID == this.ID);
					}
				}
			}
			catch (System.Exception Ex)
			{
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, Ex);
			}
			return ret;
		}
		#endregion

		#endregion

		#region Properties
		#region ILogicSmallConfigWarning Members

		public LogicSmallConfigWarningID ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

		public LogicSmallConfigTabID GotoTab
		{
            get
            {
                return m_GotoTab;
            }
            set
            {
                if(m_GotoTab != value)
                {
                    m_GotoTab = value;
                }
            }
		}

		public string Title
        {
            get
            {
                return m_Title;
            }
            set
            {
                if(m_Title != value)
                {
                    m_Title = value;
                }
            }
        }

		public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                if(m_Description != value)
                {
                    m_Description = value;
                }
            }
        }
		#endregion

		#endregion

		#region Attributes
		protected string m_LogType = "LogicSmallConfigWarning";
		private string m_Description;
		private string m_Title;
		private LogicSmallConfigTabID m_GotoTab;
		/// <summary>
		/// These backing fields hold null or the enum defaults until the constructor assigns them.
		/// </summary>
		private LogicSmallConfigWarningID m_ID;
		#endregion
	}
}
