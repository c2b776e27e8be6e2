/*
 * Translates director's cut enums between the logic layer's LogicData types and the controller
 * layer's CtrlData types, one overload pair per enum, with the parameter type choosing the
 * direction. Each method seeds a local with a fallback, runs a switch that pairs each listed
 * member with its counterpart, and returns the local. An input that no case names therefore comes
 * back as the fallback rather than raising an error. The class has no fields, so calls share no
 * state and may come in any order. Both overloads of a pair list the same members, so a listed
 * value converted one way and back returns unchanged.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Implements ICtrlDirectorsCutEnumConversionStatic and holds no fields, so one instance can
    /// serve every caller and every pair of overloads.
    /// </summary>
    internal class DirectorsCutEnumConversionStatic : ICtrlDirectorsCutEnumConversionStatic
    {
        /// <summary>
        /// Converts a Logic production type to a Ctrl production type, with eCtrlDCRecord as the
        /// fallback. For example, eDCCutType_Story takes the third case and yields eCtrlDCStory. A
        /// value outside the three cases, such as an integer cast to the enum, skips every case and
        /// returns eCtrlDCRecord, the same result that eDCCutType_Record gives.
        /// </summary>
        public CtrlData.CtrlDCProductionType ConvertDCProductionType(Logic.LogicData.LogicDCProductionType _DCProDuctionType)
        {
            CtrlData.CtrlDCProductionType loc_ConvergenceMode = CtrlData.CtrlDCProductionType.eCtrlDCRecord;
            switch (_DCProDuctionType)
            {
                case Logic.LogicData.LogicDCProductionType.eDCCutType_Clip:
                    loc_ConvergenceMode = CtrlData.CtrlDCProductionType.eCtrlDCProductionClip;
                    break;
                case Logic.LogicData.LogicDCProductionType.eDCCutType_Record:
                    loc_ConvergenceMode = CtrlData.CtrlDCProductionType.eCtrlDCRecord;
                    break;
                case Logic.LogicData.LogicDCProductionType.eDCCutType_Story:
                    loc_ConvergenceMode = CtrlData.CtrlDCProductionType.eCtrlDCStory;
                    break;
            }
            return loc_ConvergenceMode;
        }

        /// <summary>
        /// The Ctrl-to-Logic direction of the same pair. C# picks the overload from the argument's
        /// static type, so passing a Ctrl value here returns a Logic value. Unmatched input falls
        /// back to eDCCutType_Record, so an unknown value sent either way lands on the Record pair.
        /// </summary>
        public Logic.LogicData.LogicDCProductionType ConvertDCProductionType(CtrlData.CtrlDCProductionType _DCProDuctionType)
        {
            Logic.LogicData.LogicDCProductionType loc_ConvergenceMode = Logic.LogicData.LogicDCProductionType.eDCCutType_Record;
            switch (_DCProDuctionType)
            {
                case CtrlData.CtrlDCProductionType.eCtrlDCProductionClip:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCProductionType.eDCCutType_Clip;
                    break;
                case CtrlData.CtrlDCProductionType.eCtrlDCRecord:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCProductionType.eDCCutType_Record;
                    break;
                case CtrlData.CtrlDCProductionType.eCtrlDCStory:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCProductionType.eDCCutType_Story;
                    break;
            }
            return loc_ConvergenceMode;
        }
        /// <summary>
        /// Converts a Logic take logic status to the Ctrl one, starting from eNotDefined. That seed
        /// is also the result of the first case, so an input with no case and an explicit
        /// eNotDefined give the same eNotDefined result and cannot be told apart afterwards.
        /// </summary>
        public CtrlData.CtrlDCTakeLogicStatus ConvertDCTakeLogicStatus(Logic.LogicData.LogicDCTakeLogicStatus _DCTakeStatus)
        {
            CtrlData.CtrlDCTakeLogicStatus loc_ConvergenceMode = CtrlData.CtrlDCTakeLogicStatus.eNotDefined;
            switch (_DCTakeStatus)
            {
                case Logic.LogicData.LogicDCTakeLogicStatus.eNotDefined:
                    loc_ConvergenceMode = CtrlData.CtrlDCTakeLogicStatus.eNotDefined;
                    break;
                case Logic.LogicData.LogicDCTakeLogicStatus.eNotsent:
                    loc_ConvergenceMode = CtrlData.CtrlDCTakeLogicStatus.eNotsent;
                    break;
                case Logic.LogicData.LogicDCTakeLogicStatus.eSent:
                    loc_ConvergenceMode = CtrlData.CtrlDCTakeLogicStatus.eSent;
                    break;
            }
            return loc_ConvergenceMode;
        }
        /// <summary>
        /// The reverse of the overload above, with the same three members and the same eNotDefined
        /// fallback. For example, Ctrl eNotsent maps to Logic eNotsent, and passing that value back
        /// to the other overload returns Ctrl eNotsent.
        /// </summary>
        public Logic.LogicData.LogicDCTakeLogicStatus ConvertDCTakeLogicStatus(CtrlData.CtrlDCTakeLogicStatus _DCTakeStatus)
        {
            Logic.LogicData.LogicDCTakeLogicStatus loc_ConvergenceMode = Logic.LogicData.LogicDCTakeLogicStatus.eNotDefined;
            switch (_DCTakeStatus)
            {
                case CtrlData.CtrlDCTakeLogicStatus.eNotDefined:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCTakeLogicStatus.eNotDefined;
                    break;
                case CtrlData.CtrlDCTakeLogicStatus.eNotsent:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCTakeLogicStatus.eNotsent;
                    break;
                case CtrlData.CtrlDCTakeLogicStatus.eSent:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCTakeLogicStatus.eSent;
                    break;
            }
            return loc_ConvergenceMode;
        }
        /// <summary>
        /// Works on the take status enums LogicDCTakeStatus and CtrlDCTakeStatus, pairing the
        /// Middle, Normal, Tail and Head members.
        /// </summary>
        public CtrlData.CtrlDCTakeStatus ConvertDCTakeRecordStatus(Logic.LogicData.LogicDCTakeStatus _DCTakeStatus)
        {
            // default(...) is the enum's zero value. An input outside the four cases returns it,
            // and it is a named member only if CtrlDCTakeStatus defines one with value 0.
            CtrlData.CtrlDCTakeStatus loc_ConvergenceMode = default(CtrlData.CtrlDCTakeStatus);
            switch (_DCTakeStatus)
            {
                case Logic.LogicData.LogicDCTakeStatus.eDCTakeMiddle:
                    loc_ConvergenceMode = CtrlData.CtrlDCTakeStatus.eCtrlDCTakeMiddle;
                    break;
                case Logic.LogicData.LogicDCTakeStatus.eDCTakeNormal:
                    loc_ConvergenceMode = CtrlData.CtrlDCTakeStatus.eCtrlDCTakeNormal;
                    break;
                case Logic.LogicData.LogicDCTakeStatus.eDCTakeTail:
                    loc_ConvergenceMode = CtrlData.CtrlDCTakeStatus.eCtrlDCTakeTail;
                    break;
                case Logic.LogicData.LogicDCTakeStatus.eDCTakeHead:
                    loc_ConvergenceMode = CtrlData.CtrlDCTakeStatus.eCtrlDCTakeHead;
                    break;
            }
            return loc_ConvergenceMode;
        }

        /// <summary>
        /// The reverse of the take status conversion. The order of the cases does not affect the
        /// result, because each case label is a distinct constant.
        /// </summary>
        public Logic.LogicData.LogicDCTakeStatus ConvertDCTakeRecordStatus(CtrlData.CtrlDCTakeStatus _DCTakeStatus)
        {
            // As above, unmatched input returns the Logic enum's zero value instead of a chosen
            // member. A member added to CtrlDCTakeStatus without a case here would therefore come
            // back as that zero value.
            Logic.LogicData.LogicDCTakeStatus loc_ConvergenceMode = default(Logic.LogicData.LogicDCTakeStatus);
            switch (_DCTakeStatus)
            {
                case CtrlData.CtrlDCTakeStatus.eCtrlDCTakeMiddle:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCTakeStatus.eDCTakeMiddle;
                    break;
                case CtrlData.CtrlDCTakeStatus.eCtrlDCTakeNormal:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCTakeStatus.eDCTakeNormal;
                    break;
                case CtrlData.CtrlDCTakeStatus.eCtrlDCTakeTail:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCTakeStatus.eDCTakeTail;
                    break;
                case CtrlData.CtrlDCTakeStatus.eCtrlDCTakeHead:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCTakeStatus.eDCTakeHead;
                    break;
            }
            return loc_ConvergenceMode;
        }

        /// <summary>
        /// Converts a Logic cut association to the Ctrl one; for example, eConnectedWithSource
        /// gives eCtrlConnectedWithSource. The fallback eCtrlNotConnected matches the result of the
        /// eNotConnected case, so a value with no case reads as not connected.
        /// </summary>
        public CtrlData.CtrlDCCutAssociationStatus ConvertDCCutAssociationStatus(Logic.LogicData.LogicDCCutAssociationStatus _DCTakeCutStatus)
        {
            CtrlData.CtrlDCCutAssociationStatus loc_ConvergenceMode = CtrlData.CtrlDCCutAssociationStatus.eCtrlNotConnected;
            switch (_DCTakeCutStatus)
            {
                case Logic.LogicData.LogicDCCutAssociationStatus.eConnectedWithDCR:
                    loc_ConvergenceMode = CtrlData.CtrlDCCutAssociationStatus.eCtrlConnectedWithDCR;
                    break;
                case Logic.LogicData.LogicDCCutAssociationStatus.eConnectedWithSource:
                    loc_ConvergenceMode = CtrlData.CtrlDCCutAssociationStatus.eCtrlConnectedWithSource;
                    break;
                case Logic.LogicData.LogicDCCutAssociationStatus.eNotConnected:
                    loc_ConvergenceMode = CtrlData.CtrlDCCutAssociationStatus.eCtrlNotConnected;
                    break;
            }
            return loc_ConvergenceMode;
        }
        /// <summary>
        /// The reverse pair. Unmatched Ctrl values also become eNotConnected, so both directions
        /// treat an unknown association as not connected.
        /// </summary>
        public Logic.LogicData.LogicDCCutAssociationStatus ConvertDCCutAssociationStatus(CtrlData.CtrlDCCutAssociationStatus _DCTakeCutStatus)
        {
            Logic.LogicData.LogicDCCutAssociationStatus loc_ConvergenceMode = Logic.LogicData.LogicDCCutAssociationStatus.eNotConnected;
            switch (_DCTakeCutStatus)
            {
                case CtrlData.CtrlDCCutAssociationStatus.eCtrlConnectedWithDCR:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCCutAssociationStatus.eConnectedWithDCR;
                    break;
                case CtrlData.CtrlDCCutAssociationStatus.eCtrlConnectedWithSource:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCCutAssociationStatus.eConnectedWithSource;
                    break;
                case CtrlData.CtrlDCCutAssociationStatus.eCtrlNotConnected:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCCutAssociationStatus.eNotConnected;
                    break;
            }
            return loc_ConvergenceMode;
        }
        /// <summary>
        /// Converts a Logic source-by-take creation status to the Ctrl one, with
        /// eCtrlSrceByTakeCreationRecord as the fallback, matching the Record case's result. The
        /// Ctrl members are spelled Srce while the Logic members are spelled Src, so each pair is
        /// written out as its own case.
        /// </summary>
        public CtrlData.CtrlDCSourceByTakeCreationStatus ConvertDCDCSourceByTakeCreationStatus(Logic.LogicData.LogicDCSourceByTakeCreationStatus _DCSourceByTakeCreationStatus)
        {
            CtrlData.CtrlDCSourceByTakeCreationStatus loc_ConvergenceMode = CtrlData.CtrlDCSourceByTakeCreationStatus.eCtrlSrceByTakeCreationRecord;
            switch (_DCSourceByTakeCreationStatus)
            {
                case Logic.LogicData.LogicDCSourceByTakeCreationStatus.eSrcByTakeCreationClip:
                    loc_ConvergenceMode = CtrlData.CtrlDCSourceByTakeCreationStatus.eCtrlSrceByTakeCreationClip;
                    break;
                case Logic.LogicData.LogicDCSourceByTakeCreationStatus.eSrcByTakeCreationStory:
                    loc_ConvergenceMode = CtrlData.CtrlDCSourceByTakeCreationStatus.eCtrlSrceByTakeCreationStory;
                    break;
                case Logic.LogicData.LogicDCSourceByTakeCreationStatus.eSrcByTakeCreationRecord:
                    loc_ConvergenceMode = CtrlData.CtrlDCSourceByTakeCreationStatus.eCtrlSrceByTakeCreationRecord;
                    break;
            }
            return loc_ConvergenceMode;
        }
        /// <summary>
        /// The reverse pair, with the same Clip, Story and Record cases. Out-of-range input comes
        /// back as eSrcByTakeCreationRecord, so unknown values in either direction meet at the
        /// Record pair.
        /// </summary>
        public Logic.LogicData.LogicDCSourceByTakeCreationStatus ConvertDCDCSourceByTakeCreationStatus(CtrlData.CtrlDCSourceByTakeCreationStatus _DCSourceByTakeCreationStatus)
        {
            Logic.LogicData.LogicDCSourceByTakeCreationStatus loc_ConvergenceMode = Logic.LogicData.LogicDCSourceByTakeCreationStatus.eSrcByTakeCreationRecord;
            switch (_DCSourceByTakeCreationStatus)
            {
                case CtrlData.CtrlDCSourceByTakeCreationStatus.eCtrlSrceByTakeCreationClip:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCSourceByTakeCreationStatus.eSrcByTakeCreationClip;
                    break;
                case CtrlData.CtrlDCSourceByTakeCreationStatus.eCtrlSrceByTakeCreationStory:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCSourceByTakeCreationStatus.eSrcByTakeCreationStory;
                    break;
                case CtrlData.CtrlDCSourceByTakeCreationStatus.eCtrlSrceByTakeCreationRecord:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCSourceByTakeCreationStatus.eSrcByTakeCreationRecord;
                    break;
            }
            return loc_ConvergenceMode;
        }
        /// <summary>
        /// Converts a Logic gateway status to the Ctrl one; the parameter holds a
        /// LogicDCGatewayStatus whatever its name says. Decode, Encoder and IPCC are paired, and
        /// anything else returns default(CtrlDCGatewayStatus), the enum's zero value.
        /// </summary>
        public CtrlData.CtrlDCGatewayStatus ConvertDCGatewayStatus(Logic.LogicData.LogicDCGatewayStatus _DCProDuctionType)
        {
            CtrlData.CtrlDCGatewayStatus loc_ConvergenceMode = default(CtrlData.CtrlDCGatewayStatus);
            switch (_DCProDuctionType)
            {
                case Logic.LogicData.LogicDCGatewayStatus.eDCGatewayDecode:
                    loc_ConvergenceMode = CtrlData.CtrlDCGatewayStatus.eCtrlDCGatewayDecode;
                    break;
                case Logic.LogicData.LogicDCGatewayStatus.eDCGatewayEncoder:
                    loc_ConvergenceMode = CtrlData.CtrlDCGatewayStatus.eCtrlDCGatewayEncoder;
                    break;
                case Logic.LogicData.LogicDCGatewayStatus.eDCGatewayIPCC:
                    loc_ConvergenceMode = CtrlData.CtrlDCGatewayStatus.eCtrlDCGatewayIPCC;
                    break;
            }
            return loc_ConvergenceMode;
        }

        /// <summary>
        /// The reverse of the gateway pair. It also falls back to the zero value of the target enum
        /// rather than to a named choice, so an unmatched input yields a named member only if
        /// LogicDCGatewayStatus has one with value 0.
        /// </summary>
        public Logic.LogicData.LogicDCGatewayStatus ConvertDCGatewayStatus(CtrlData.CtrlDCGatewayStatus _DCProDuctionType)
        {
            Logic.LogicData.LogicDCGatewayStatus loc_ConvergenceMode = default(Logic.LogicData.LogicDCGatewayStatus);
            switch (_DCProDuctionType)
            {
                case CtrlData.CtrlDCGatewayStatus.eCtrlDCGatewayDecode:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCGatewayStatus.eDCGatewayDecode;
                    break;
                case CtrlData.CtrlDCGatewayStatus.eCtrlDCGatewayEncoder:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCGatewayStatus.eDCGatewayEncoder;
                    break;
                case CtrlData.CtrlDCGatewayStatus.eCtrlDCGatewayIPCC:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCGatewayStatus.eDCGatewayIPCC;
                    break;
            }
            return loc_ConvergenceMode;
        }
        /// <summary>
        /// Converts a Logic EDL status type to the Ctrl one: Permanent, Saved and Temporary each
        /// map to their eCtrlDC counterpart, so eDCEDLSaved gives eCtrlDCEDLSaved. Unmatched input
        /// yields the Ctrl enum's zero value.
        /// </summary>
        public CtrlData.CtrlDCEDLStatusType ConvertDCEDLStatusType(Logic.LogicData.LogicDCEDLStatusType _DCEDLStatus)
        {
            CtrlData.CtrlDCEDLStatusType loc_ConvergenceMode = default(CtrlData.CtrlDCEDLStatusType);
            switch (_DCEDLStatus)
            {
                case Logic.LogicData.LogicDCEDLStatusType.eDCEDLPermanent:
                    loc_ConvergenceMode = CtrlData.CtrlDCEDLStatusType.eCtrlDCEDLPermanent;
                    break;
                case Logic.LogicData.LogicDCEDLStatusType.eDCEDLSaved:
                    loc_ConvergenceMode = CtrlData.CtrlDCEDLStatusType.eCtrlDCEDLSaved;
                    break;
                case Logic.LogicData.LogicDCEDLStatusType.eDCEDLTemporary:
                    loc_ConvergenceMode = CtrlData.CtrlDCEDLStatusType.eCtrlDCEDLTemporary;
                    break;
            }
            return loc_ConvergenceMode;
        }
        /// <summary>
        /// The reverse EDL pair, with the same three cases and a zero-value fallback. A member
        /// added to either enum needs a case in both overloads to survive a round trip.
        /// </summary>
        public Logic.LogicData.LogicDCEDLStatusType ConvertDCEDLStatusType(CtrlData.CtrlDCEDLStatusType _DCEDLStatus)
        {
            Logic.LogicData.LogicDCEDLStatusType loc_ConvergenceMode = default(Logic.LogicData.LogicDCEDLStatusType);
            switch (_DCEDLStatus)
            {
                case CtrlData.CtrlDCEDLStatusType.eCtrlDCEDLPermanent:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCEDLStatusType.eDCEDLPermanent;
                    break;
                case CtrlData.CtrlDCEDLStatusType.eCtrlDCEDLSaved:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCEDLStatusType.eDCEDLSaved;
                    break;
                case CtrlData.CtrlDCEDLStatusType.eCtrlDCEDLTemporary:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCEDLStatusType.eDCEDLTemporary;
                    break;
            }
            return loc_ConvergenceMode;
        }
        /// <summary>
        /// Converts a Logic take visual status to the Ctrl one, mapping eNoStatus, eOrange and eRed
        /// across. The fallback eCtrlDCNoStatus matches the eNoStatus result, so an unknown value
        /// reads as no status.
        /// </summary>
        public CtrlData.CtrlDCTakeVisualStatus ConvertDCTakeVisualStatus(Logic.LogicData.LogicDCTakeVisualStatus _DCTakeVisualStatus)
        {
            CtrlData.CtrlDCTakeVisualStatus loc_ConvergenceMode = CtrlData.CtrlDCTakeVisualStatus.eCtrlDCNoStatus;
            switch (_DCTakeVisualStatus)
            {
                case Logic.LogicData.LogicDCTakeVisualStatus.eNoStatus:
                    loc_ConvergenceMode = CtrlData.CtrlDCTakeVisualStatus.eCtrlDCNoStatus;
                    break;
                case Logic.LogicData.LogicDCTakeVisualStatus.eOrange:
                    loc_ConvergenceMode = CtrlData.CtrlDCTakeVisualStatus.eCtrlDCOrange;
                    break;
                case Logic.LogicData.LogicDCTakeVisualStatus.eRed:
                    loc_ConvergenceMode = CtrlData.CtrlDCTakeVisualStatus.eCtrlDCRed;
                    break;
            }
            return loc_ConvergenceMode;
        }
        /// <summary>
        /// Converts a Ctrl visual status back to Logic, falling back to eNoStatus. Unknown values
        /// in either direction therefore end up at the no-status pair.
        /// </summary>
        public Logic.LogicData.LogicDCTakeVisualStatus ConvertDCTakeVisualStatus(CtrlData.CtrlDCTakeVisualStatus _DCTakeVisualStatus)
        {
            Logic.LogicData.LogicDCTakeVisualStatus loc_ConvergenceMode = Logic.LogicData.LogicDCTakeVisualStatus.eNoStatus;
            switch (_DCTakeVisualStatus)
            {
                case CtrlData.CtrlDCTakeVisualStatus.eCtrlDCNoStatus:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCTakeVisualStatus.eNoStatus;
                    break;
                case CtrlData.CtrlDCTakeVisualStatus.eCtrlDCOrange:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCTakeVisualStatus.eOrange;
                    break;
                case CtrlData.CtrlDCTakeVisualStatus.eCtrlDCRed:
                    loc_ConvergenceMode = Logic.LogicData.LogicDCTakeVisualStatus.eRed;
                    break;
            }
            return loc_ConvergenceMode;
        }
    }
}
