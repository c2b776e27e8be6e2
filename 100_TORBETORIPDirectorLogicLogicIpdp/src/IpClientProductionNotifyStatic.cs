/*
 * Binds CommandEvent to ILogicIpClientProductionNotify under the static interface and adds no
 * members of its own.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
  using TORBETOR.IPDirector.Logic;

  internal class IpClientProductionNotifyStatic : CommandEvent<ILogicIpClientProductionNotify>, ILogicIpClientProductionNotifyStatic, ILogicCommandEvent<ILogicIpClientProductionNotify>
  {
  }
}
