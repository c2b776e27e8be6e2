/*
 * A channel's name, number and serial number, whether it is linked, and its video display device.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlChannelInformation
    {
        bool Linked { get; set; }
        string Name { get; set; }
        byte Num { get; set; }
        int SerialNum { get; set; }
        ICtrlVideoDisplayInformation VideoDisplayDevice { get; set; }
    }
}
