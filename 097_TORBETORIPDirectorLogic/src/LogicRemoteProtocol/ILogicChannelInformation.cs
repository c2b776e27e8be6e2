/*
 * Describes one channel: its byte number, name, serial number, linked flag and the video display
 * device it uses. Clone and Equals support copying and comparison.
 */
namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal interface ILogicChannelInformation
    {
        ILogicChannelInformation Clone();
        bool Equals(object obj);
        bool Linked { get; set; }
        string Name { get; set; }
        byte Num { get; set; }
        int SerialNum { get; set; }
        ILogicVideoDisplayInformation VideoDisplayDevice { get; set; }
    }
}
