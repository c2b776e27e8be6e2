/*
 * A connection is identified by its type and a byte-sized communication number. Because it is
 * IComparable, lists of connections can be sorted.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal interface ILogicConnection : IComparable
    {
        ILogicConnection Clone();
        ConnectionType Type { get; set; }
        byte NumCom { get; set; }
        bool Equals(object obj);
        string ToString();
    }
}
