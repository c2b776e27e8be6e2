/*
 * Internal contract for a connection's type and byte number, plus GetConnectionType, which returns
 * a string.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlConnection
    {
        CtrlConnectionType Type { get; set; }
        byte NumCom { get; set; }
        string GetConnectionType();
    }
}
