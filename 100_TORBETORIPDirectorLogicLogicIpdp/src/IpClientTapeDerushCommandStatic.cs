/*
 * Listener registration and event raising for tape derush replies, inherited unchanged from
 * CommandEvent.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal class IpClientTapeDerushCommandStatic : CommandEvent<ILogicIpClientTapeDerushCommand>, ILogicIpClientTapeDerushCommandStatic
    {
        public IpClientTapeDerushCommandStatic()
        {
        }

    }//end of class IpClientTapeDerushCommandStatic

}
