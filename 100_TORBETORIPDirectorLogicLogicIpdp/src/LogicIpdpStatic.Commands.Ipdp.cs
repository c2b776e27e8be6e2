/*
 * Builds a serializable timeline command that passes its parent to the encoder base and also keeps
 * its own reference.
 */
using System;








namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	[Serializable]
	partial class IpClientTimeLineCommand : IpdpEncoder, ILogicIpClientTimeLineCommand
	{
		private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

		public IpClientTimeLineCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent)
			: base(LogicIpdp_Parent)
		{
			m_LogicIpdp_Parent = LogicIpdp_Parent;
		}
	}
}
