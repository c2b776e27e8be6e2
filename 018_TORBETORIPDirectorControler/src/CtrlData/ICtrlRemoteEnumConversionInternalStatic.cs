/*
 * Declares both directions of conversion between the remote-protocol types ClientModes, EnumStatus
 * and ConnectionType and their Ctrl-prefixed counterparts. On the Logic side these type names
 * carry no prefix.
 */
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlRemoteEnumConversionInternalStatic
    {
        CtrlClientModes ConvertLogicClientModes(ClientModes _mode);
        ClientModes ConvertCtrlClientModes(CtrlClientModes _mode);

        CtrlEnumStatus ConvertLogicEnumStatus(EnumStatus _status);
        EnumStatus ConvertCtrlEnumStatus(CtrlEnumStatus _status);

        CtrlConnectionType ConvertLogicConnectionType(ConnectionType _type);
        ConnectionType ConvertCtrlConnectionType(CtrlConnectionType _type);
    }
}
