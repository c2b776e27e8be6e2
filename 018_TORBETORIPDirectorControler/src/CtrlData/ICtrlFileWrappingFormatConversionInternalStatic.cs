/*
 * Converts between the infrastructure file wrapping format and the controller format type, in
 * either direction, chosen by argument type.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlFileWrappingFormatConversionInternalStatic
    {
        CtrlFormatType ConvertFormatType(CIPRemoteConstants.XFileWrappingFormat _format);
        CIPRemoteConstants.XFileWrappingFormat ConvertFormatType(CtrlFormatType _format);
     
    }
}
