/*
 * Binds CommandEvent to ILogicIpClientAutoCompleteNotify senders and adds no members of its own.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	internal class IpClientAutoCompleteNotifyStatic : CommandEvent<ILogicIpClientAutoCompleteNotify>, ILogicIpClientAutoCompleteNotifyStatic
    {
		public IpClientAutoCompleteNotifyStatic() : base() { }
	}
}
