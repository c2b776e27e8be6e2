/*
 * Exposes protocol-wide values for the VTR link, all get-only, and one conversion that turns a
 * TimeCode into binary-coded-decimal bytes. In BCD each decimal digit takes four bits, so a
 * two-digit value such as 23 fits in one byte as 0x23.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraSerial;
using System.IO.Ports;

namespace TORBETOR.IPDirector.Logic.LogicSonyVtrProtocol
{
    internal interface ILogicSonyStatic
    {
        int TimeCodeLength
        {
            get;
        }
        int DeviceTypeLength
        {
            get;
        }
        int WaitAnswerTimeout
        {
            get;
        }
        int SendRate
        {
            get;
        }
        int MaxVtrConnection
        {
            get;
        }
        byte[] ToBCDByteArray(TimeCode timecode);
    }
}
