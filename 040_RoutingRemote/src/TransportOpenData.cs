namespace RoutingRemote
{
    using System.IO.Ports;

    /// <summary>
    /// The base transport open configuration
    /// </summary>
    public class TransportOpenData
    {
    }
}
