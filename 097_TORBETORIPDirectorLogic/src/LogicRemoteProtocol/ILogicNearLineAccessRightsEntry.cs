/*
 * A group's read and write rights. FromByte reads an entry from a byte array starting at a 16-bit
 * offset and returns a 16-bit value.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal interface ILogicNearLineAccessRightsEntry
    {
        ILogicNearLineAccessRightsEntry Clone();
        string GroupName { get; set; }
        bool Read { get; set; }
        string ToString();
        bool Write { get; set; }
        UInt16 FromByte(byte[] _data, UInt16 _Offset);
        byte[] ToByte();
    }
}
