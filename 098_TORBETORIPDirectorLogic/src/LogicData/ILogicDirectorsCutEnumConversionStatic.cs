/*
 * Converts each director's cut enum between its logic form and its data-access form, with one pair
 * of methods per enum. Both methods of a pair share one name, so overload resolution on the
 * argument type picks the direction. A method name does not always match its enum:
 * ConvertDCTakeRecordStatus converts between DADCTakeStatus and LogicDCTakeStatus, while
 * ConvertDCTakeLogicStatus handles the TakeLogicStatus pair.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicBin;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicDirectorsCutEnumConversionStatic
    {
       LogicDCProductionType ConvertDCProductionType(DADCProductionType _DCProDuctionType);
       DADCProductionType ConvertDCProductionType(LogicDCProductionType _DCProDuctionType);

       LogicDCTakeLogicStatus ConvertDCTakeLogicStatus(DADCTakeLogicStatus _DCTakeStatus);
       DADCTakeLogicStatus ConvertDCTakeLogicStatus(LogicDCTakeLogicStatus _DCTakeStatus);

       LogicDCTakeStatus ConvertDCTakeRecordStatus(DADCTakeStatus _DCTakeStatus);
       DADCTakeStatus ConvertDCTakeRecordStatus(LogicDCTakeStatus _DCTakeStatus);

       LogicDCCutAssociationStatus ConvertDCCutAssociationStatus(DADCCutAssociationStatus _DCTakeCutStatus);
       DADCCutAssociationStatus ConvertDCCutAssociationStatus(LogicDCCutAssociationStatus _DCTakeCutStatus);

       LogicDCSourceByTakeCreationStatus ConvertDCDCSourceByTakeCreationStatus(DADCSourceByTakeCreationStatus _DCSourceByTakeCreationStatus);
       DADCSourceByTakeCreationStatus ConvertDCDCSourceByTakeCreationStatus(LogicDCSourceByTakeCreationStatus _DCSourceByTakeCreationStatus);

       LogicDCGatewayStatus ConvertDCGatewayStatus(DADCGatewayStatus _DCGatewayStatus);
       DADCGatewayStatus ConvertDCGatewayStatus(LogicDCGatewayStatus _DCGatewayStatus);

       /// <summary>
       /// ConvertDADCEDLStatusType keeps the DA prefix in both directions; only the argument type
       /// decides which way it converts.
       /// </summary>
       LogicDCEDLStatusType ConvertDADCEDLStatusType(DADCEDLStatusType _DCEDLStatus);
       DADCEDLStatusType ConvertDADCEDLStatusType(LogicDCEDLStatusType _DCEDLStatus);

       LogicDCTakeVisualStatus ConvertDCTakeVisualStatus(DADCTakeVisualStatus _DCTakeVisualStatus);
       DADCTakeVisualStatus ConvertDCTakeVisualStatus(LogicDCTakeVisualStatus _DCTakeVisualStatus);
   }
}
