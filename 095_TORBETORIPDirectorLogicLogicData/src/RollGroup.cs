/*
 * Roll group read from an IDARollGroup. ID and Name are copied, and the players are loaded into an
 * internal list that Players exposes as an IList.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
	using System;
	using System.Collections.Generic;

	using TORBETOR.IPDirector.DataAccess.DADataObject;

	internal partial class RollGroup : ILogicRollGroupInternal
	{
		#region Constructor
		public RollGroup()
		{
			// The list is created before From runs, since From fills it rather than replacing it.
			this.m_Players = LogicFactoryInternal.Instance.CreateILogicListInternal<ILogicPlayerItem, IDAPlayerItem>("RollGroup");
		}

		public RollGroup(IDARollGroup _rollGroup)
			: this()
		{
			this.From(_rollGroup);
		}
		#endregion

		#region Methods
		#region IConvertible<IDARollGroup> Members

		public void From(IDARollGroup _obj)
		{
			// ID and Name have private setters, so only From can change them after construction.
			this.ID = _obj.ID;
			this.Name = _obj.Name;
			this.m_Players.From(_obj.Players);
		}
		#endregion
		#endregion

		#region Properties
		#region ILogicRollGroup Members

		public byte ID
		{
			get;
			private set;
		}

		public string Name
		{
			get;
			private set;
		}

		private ILogicListInternal<ILogicPlayerItem, IDAPlayerItem> m_Players;
		public IList<ILogicPlayerItem> Players
		{
			get
			{
				return this.m_Players;
			}
		}
		#endregion
		#endregion
	}
}
