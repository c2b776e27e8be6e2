using System.Runtime.Serialization;

namespace IPWSInterface
{
    /// <summary>
    /// Base of the data contracts (ws*_V01) that the IPWS web service exchanges.
    /// </summary>
    [DataContract(Namespace = "http://Torbetor.Services.IPWS/API01")]
    public class wsObject
    {
    }
}
