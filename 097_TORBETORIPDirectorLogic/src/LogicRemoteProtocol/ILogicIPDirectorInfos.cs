/*
 * Looks up status and version per SoftwareType, with a setter for each. It also answers whether
 * each type is installed and converts to and from bytes.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal interface ILogicIPDirectorInfos
    {
        void FromBytes(byte[] _data);
        EnumStatus GetStatus(SoftwareType _type);
        string GetVersion(SoftwareType _type);
        bool IsInstalled(SoftwareType _type);
        void SetStatus(SoftwareType _type, EnumStatus _status);
        void SetVersion(SoftwareType _type, String _version);
        byte[] ToBytes();
    }
}
