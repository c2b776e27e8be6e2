/*
 * A list of host entries that loads from and saves to the host file and converts to and from
 * bytes.
 */
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal interface ILogicHostFileEntryList : IList<ILogicHostFileEntry>
    {
        void FromBytes(byte[] _data);
        void ReadFromHostFile();
        void SaveToHostFile();
        byte[] ToBytes();
    }
}
