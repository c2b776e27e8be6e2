/*
 * Contract for an encoder's configuration: status, version and an installed flag. It can be
 * cloned, compared, turned into and read back from bytes, and read from or saved to a config file
 * path.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    interface ILogicCdm2EncoderConfig
    {
        ILogicCdm2EncoderConfig Clone();

        Boolean Equals(object obj);

        void FromBytes(Byte[] _data);

        Boolean IsInstalled { get; }

        EnumStatus Status { get; set; }

        String Version { get; set; }

        void ReadConfigFile(String _FilePath);

        void SaveConfigFile(String _FilePath);

        Byte[] ToBytes();
    }
}
