/*
 * Declares two-way conversions between the Logic and Ctrl enums for DC production type, take logic
 * status, take record status, cut association, source-by-take creation, take visual status,
 * gateway status and EDL status. Each method name has one overload per direction, and C# picks it
 * from the argument's type: a Logic value returns the Ctrl enum, and a Ctrl value returns the
 * Logic enum. CtrlStaticInternal.DirectorsCutEnumConversion returns the instance resolved for this
 * interface.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CtrlLogicDirectorsCutSL_EL=TORBETOR.IPDirector.Controler.CtrlLogicDirectorsCutSL;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDirectorsCutEnumConversionStatic
    {
        CtrlDCProductionType ConvertDCProductionType(LogicDCProductionType _DCProDuctionType);
        LogicDCProductionType ConvertDCProductionType(CtrlDCProductionType _DCProDuctionType);

        /// <summary>
        /// Handles the TakeLogicStatus enums; the plain take status enums go through
        /// ConvertDCTakeRecordStatus below.
        /// </summary>
        CtrlDCTakeLogicStatus ConvertDCTakeLogicStatus(LogicDCTakeLogicStatus _DCTakeStatus);
        LogicDCTakeLogicStatus ConvertDCTakeLogicStatus(CtrlDCTakeLogicStatus _DCTakeStatus);

        /// <summary>
        /// Pairs CtrlDCTakeStatus with LogicDCTakeStatus under the name ConvertDCTakeRecordStatus.
        /// </summary>
        CtrlDCTakeStatus ConvertDCTakeRecordStatus(LogicDCTakeStatus _DCTakeStatus);
        LogicDCTakeStatus ConvertDCTakeRecordStatus(CtrlDCTakeStatus _DCTakeStatus);

        CtrlDCCutAssociationStatus ConvertDCCutAssociationStatus(LogicDCCutAssociationStatus _DCTakeCutStatus);
        LogicDCCutAssociationStatus ConvertDCCutAssociationStatus(CtrlDCCutAssociationStatus _DCTakeCutStatus);

        CtrlDCSourceByTakeCreationStatus ConvertDCDCSourceByTakeCreationStatus(LogicDCSourceByTakeCreationStatus _DCSourceByTakeCreationStatus);
        LogicDCSourceByTakeCreationStatus ConvertDCDCSourceByTakeCreationStatus(CtrlDCSourceByTakeCreationStatus _DCSourceByTakeCreationStatus);

        CtrlDCTakeVisualStatus ConvertDCTakeVisualStatus(LogicDCTakeVisualStatus _DCTakeVisualStatus);
        LogicDCTakeVisualStatus ConvertDCTakeVisualStatus(CtrlDCTakeVisualStatus _DCTakeVisualStatus);
        
        CtrlDCGatewayStatus ConvertDCGatewayStatus(LogicDCGatewayStatus _DCProDuctionType);
        LogicDCGatewayStatus ConvertDCGatewayStatus(CtrlDCGatewayStatus _DCProDuctionType);

        CtrlDCEDLStatusType ConvertDCEDLStatusType(LogicDCEDLStatusType _DCEDLStatus);
        LogicDCEDLStatusType ConvertDCEDLStatusType(CtrlDCEDLStatusType _DCEDLStatus);
    }
}
