namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Holds the listener registration and event raising for IpClientCydaRiaRespond.
    /// </summary>
    internal class IpClientCydaRiaRespondStatic : CommandEvent<ILogicIpClientCydaRiaRespond>, ILogicIpClientCydaRiaRespondStatic
    {
        public IpClientCydaRiaRespondStatic()
        {
        }

    }//end of class IpClientCydaRiaRespondStatic

}
