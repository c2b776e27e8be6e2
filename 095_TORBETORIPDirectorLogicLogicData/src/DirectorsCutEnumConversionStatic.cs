/*
 * Converts the director's cut enumerations between the data-access types and their logic
 * counterparts, with one overloaded pair per enumeration. The pairs cover production type, take
 * logic status, take record status, cut association status, source-by-take creation status, take
 * visual status, gateway status and EDL status. Each method matches the input against the named
 * members in a switch and returns the target member of the same name. None of the switches has a
 * default branch, so a value matching no case leaves the result at the target enum's default, the
 * value whose underlying number is zero. Nothing here logs or throws.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
  class DirectorsCutEnumConversionStatic : ILogicDirectorsCutEnumConversionStatic
  {
    #region Methods

      #region Public
      /// <summary>
      /// Maps eDCEAFULL, eDREAFULL and eUNKNOWN across; for instance, DADCProductionType.eDREAFULL
      /// returns LogicDCProductionType.eDREAFULL.
      /// </summary>
      public LogicDCProductionType ConvertDCProductionType(DADCProductionType _DCProDuctionType)
      {
        // The variable must be assigned before the switch because C# requires it to be definitely
        // assigned at the return. This is what makes an unmatched input come back as the zero
        // default.
        LogicDCProductionType returnObject = default(LogicDCProductionType);
        // A switch on an enum compares underlying values, so a value cast from an integer outside
        // the declared members matches no case and skips every branch.
        switch (_DCProDuctionType)
        {
          case DADCProductionType.eDCEAFULL:
            {
              returnObject = LogicDCProductionType.eDCEAFULL;
              break;
            }

          case DADCProductionType.eDREAFULL:
            {
              returnObject = LogicDCProductionType.eDREAFULL;
              break;
            }
          // eUNKNOWN is mapped by its own case rather than left to the fallback, because the
          // fallback is the zero value and not necessarily eUNKNOWN.
          case DADCProductionType.eUNKNOWN:
            {
              returnObject = LogicDCProductionType.eUNKNOWN;
              break;
            }
        }
        return returnObject;
      }
      /// <summary>
      /// Overload resolution on the parameter type selects this direction. For the three named
      /// members, it undoes the method above.
      /// </summary>
      public DADCProductionType ConvertDCProductionType(LogicDCProductionType _DCProDuctionType)
      {
        DADCProductionType returnObject = default(DADCProductionType);
        switch (_DCProDuctionType)
        {
          case LogicDCProductionType.eDCEAFULL:
            {
              returnObject = DADCProductionType.eDCEAFULL;
              break;
            }

          case LogicDCProductionType.eDREAFULL:
            {
              returnObject = DADCProductionType.eDREAFULL;
              break;
            }
          case LogicDCProductionType.eUNKNOWN:
            {
              returnObject = DADCProductionType.eUNKNOWN;
              break;
            }
        }
        return returnObject;
      }

      /// <summary>
      /// Converts the take logic status by name across eDELETED, eOPERATIONAL and eUNDEFINED. An
      /// eUNDEFINED input maps to the logic eUNDEFINED explicitly, while an unnamed value falls
      /// back to the zero default, which need not be eUNDEFINED.
      /// </summary>
      public LogicDCTakeLogicStatus ConvertDCTakeLogicStatus(DADCTakeLogicStatus _DCTakeStatus)
      {
        LogicDCTakeLogicStatus returnObject = default(LogicDCTakeLogicStatus);
        switch (_DCTakeStatus)
        {
          case DADCTakeLogicStatus.eDELETED:
            {
              returnObject = LogicDCTakeLogicStatus.eDELETED;
              break;
            }

          case DADCTakeLogicStatus.eOPERATIONAL:
            {
              returnObject = LogicDCTakeLogicStatus.eOPERATIONAL;
              break;
            }
          case DADCTakeLogicStatus.eUNDEFINED:
            {
              returnObject = LogicDCTakeLogicStatus.eUNDEFINED;
              break;
            }
        }
        return returnObject;
      }
      /// <summary>
      /// Reverse direction of the take logic status conversion, built the same way. A round trip
      /// from data access to logic and back returns the starting member.
      /// </summary>
      public DADCTakeLogicStatus ConvertDCTakeLogicStatus(LogicDCTakeLogicStatus _DCTakeStatus)
      {
        DADCTakeLogicStatus returnObject = default(DADCTakeLogicStatus);
        switch (_DCTakeStatus)
        {
          case LogicDCTakeLogicStatus.eDELETED:
            {
              returnObject = DADCTakeLogicStatus.eDELETED;
              break;
            }

          case LogicDCTakeLogicStatus.eOPERATIONAL:
            {
              returnObject = DADCTakeLogicStatus.eOPERATIONAL;
              break;
            }
          case LogicDCTakeLogicStatus.eUNDEFINED:
            {
              returnObject = DADCTakeLogicStatus.eUNDEFINED;
              break;
            }
        }
        return returnObject;
      }

      /// <summary>
      /// Works on DADCTakeStatus and LogicDCTakeStatus with four mapped members: ePREP, eREADY,
      /// eIN_RECORD and eCLOSED. For example, eIN_RECORD in gives eIN_RECORD out.
      /// </summary>
      public LogicDCTakeStatus ConvertDCTakeRecordStatus(DADCTakeStatus _DCTakeStatus)
      {
        // None of the four cases is an undefined member, so an unmapped input returns the zero
        // default of LogicDCTakeStatus, which may coincide with one of the four real states.
        LogicDCTakeStatus returnObject = default(LogicDCTakeStatus);
        switch (_DCTakeStatus)
        {
          case DADCTakeStatus.ePREP:
            {
              returnObject = LogicDCTakeStatus.ePREP;
              break;
            }
          case DADCTakeStatus.eREADY:
            {
              returnObject = LogicDCTakeStatus.eREADY;
              break;
            }
          case DADCTakeStatus.eIN_RECORD:
            {
              returnObject = LogicDCTakeStatus.eIN_RECORD;
              break;
            }
          case DADCTakeStatus.eCLOSED:
            {
              returnObject = LogicDCTakeStatus.eCLOSED;
              break;
            }
        }
        return returnObject;
      }

      /// <summary>
      /// Logic-to-data-access direction of the take record status, with the same four cases and the
      /// same zero fallback for anything else.
      /// </summary>
      public DADCTakeStatus ConvertDCTakeRecordStatus(LogicDCTakeStatus _DCTakeStatus)
      {
        DADCTakeStatus returnObject = default(DADCTakeStatus);
        switch (_DCTakeStatus)
        {
          case LogicDCTakeStatus.ePREP:
            {
              returnObject = DADCTakeStatus.ePREP;
              break;
            }
          case LogicDCTakeStatus.eREADY:
            {
              returnObject = DADCTakeStatus.eREADY;
              break;
            }
          case LogicDCTakeStatus.eIN_RECORD:
            {
              returnObject = DADCTakeStatus.eIN_RECORD;
              break;
            }
          case LogicDCTakeStatus.eCLOSED:
            {
              returnObject = DADCTakeStatus.eCLOSED;
              break;
            }
        }
        return returnObject;
      }


      /// <summary>
      /// Converts the cut association status; eASSOCIATED, eREGISTERED and eUNDEFINED are carried
      /// over by name.
      /// </summary>
      public LogicDCCutAssociationStatus ConvertDCCutAssociationStatus(DADCCutAssociationStatus _DCTakeCutStatus)
      {
        LogicDCCutAssociationStatus returnObject = default(LogicDCCutAssociationStatus);
        switch (_DCTakeCutStatus)
        {
          case DADCCutAssociationStatus.eASSOCIATED:
            {
              returnObject = LogicDCCutAssociationStatus.eASSOCIATED;
              break;
            }

          case DADCCutAssociationStatus.eREGISTERED:
            {
              returnObject = LogicDCCutAssociationStatus.eREGISTERED;
              break;
            }
          case DADCCutAssociationStatus.eUNDEFINED:
            {
              returnObject = LogicDCCutAssociationStatus.eUNDEFINED;
              break;
            }
        }
        return returnObject;
      }
      /// <summary>
      /// Reverse of the cut association conversion. Pairing by name keeps it correct even if the
      /// two enums order their members differently.
      /// </summary>
      public DADCCutAssociationStatus ConvertDCCutAssociationStatus(LogicDCCutAssociationStatus _DCTakeCutStatus)
      {
        DADCCutAssociationStatus returnObject = default(DADCCutAssociationStatus);
        switch (_DCTakeCutStatus)
        {
          case LogicDCCutAssociationStatus.eASSOCIATED:
            {
              returnObject = DADCCutAssociationStatus.eASSOCIATED;
              break;
            }

          case LogicDCCutAssociationStatus.eREGISTERED:
            {
              returnObject = DADCCutAssociationStatus.eREGISTERED;
              break;
            }
          case LogicDCCutAssociationStatus.eUNDEFINED:
            {
              returnObject = DADCCutAssociationStatus.eUNDEFINED;
              break;
            }
        }
        return returnObject;
      }

      /// <summary>
      /// Converts the source-by-take creation status across eSTANDALONE, eSUCCESSOR and eUNDEFINED;
      /// for instance, DADCSourceByTakeCreationStatus.eSUCCESSOR returns
      /// LogicDCSourceByTakeCreationStatus.eSUCCESSOR.
      /// </summary>
      public LogicDCSourceByTakeCreationStatus ConvertDCDCSourceByTakeCreationStatus(DADCSourceByTakeCreationStatus _DCSourceByTakeCreationStatus)
      {
        LogicDCSourceByTakeCreationStatus returnObject = default(LogicDCSourceByTakeCreationStatus);
        switch (_DCSourceByTakeCreationStatus)
        {
          case DADCSourceByTakeCreationStatus.eSTANDALONE:
            {
              returnObject = LogicDCSourceByTakeCreationStatus.eSTANDALONE;
              break;
            }

          case DADCSourceByTakeCreationStatus.eSUCCESSOR:
            {
              returnObject = LogicDCSourceByTakeCreationStatus.eSUCCESSOR;
              break;
            }
          case DADCSourceByTakeCreationStatus.eUNDEFINED:
            {
              returnObject = LogicDCSourceByTakeCreationStatus.eUNDEFINED;
              break;
            }
        }
        return returnObject;
      }
      /// <summary>
      /// Inverse overload for the creation status. Only the three named members survive a round
      /// trip unchanged; any other value comes back as the zero default.
      /// </summary>
      public DADCSourceByTakeCreationStatus ConvertDCDCSourceByTakeCreationStatus(LogicDCSourceByTakeCreationStatus _DCSourceByTakeCreationStatus)
      {
        DADCSourceByTakeCreationStatus returnObject = default(DADCSourceByTakeCreationStatus);
        switch (_DCSourceByTakeCreationStatus)
        {
          case LogicDCSourceByTakeCreationStatus.eSTANDALONE:
            {
              returnObject = DADCSourceByTakeCreationStatus.eSTANDALONE;
              break;
            }

          case LogicDCSourceByTakeCreationStatus.eSUCCESSOR:
            {
              returnObject = DADCSourceByTakeCreationStatus.eSUCCESSOR;
              break;
            }
          case LogicDCSourceByTakeCreationStatus.eUNDEFINED:
            {
              returnObject = DADCSourceByTakeCreationStatus.eUNDEFINED;
              break;
            }
        }
        return returnObject;
      }

      /// <summary>
      /// Converts the take visual status: eUNDEFINED, eREADABLECLIP and eUNREADABLECLIP each map to
      /// the member of the same name.
      /// </summary>
      public LogicDCTakeVisualStatus ConvertDCTakeVisualStatus(DADCTakeVisualStatus _DCTakeVisualStatus)
      {
        LogicDCTakeVisualStatus returnObject = default(LogicDCTakeVisualStatus);
        switch (_DCTakeVisualStatus)
        {
          case DADCTakeVisualStatus.eUNDEFINED:
            {
              returnObject = LogicDCTakeVisualStatus.eUNDEFINED;
              break;
            }

          case DADCTakeVisualStatus.eREADABLECLIP:
            {
              returnObject = LogicDCTakeVisualStatus.eREADABLECLIP;
              break;
            }
          case DADCTakeVisualStatus.eUNREADABLECLIP:
            {
              returnObject = LogicDCTakeVisualStatus.eUNREADABLECLIP;
              break;
            }
        }
        return returnObject;
      }
      /// <summary>
      /// Data-access direction of the visual status, the exact inverse of the method above for its
      /// three members.
      /// </summary>
      public DADCTakeVisualStatus ConvertDCTakeVisualStatus(LogicDCTakeVisualStatus _DCTakeVisualStatus)
      {
        DADCTakeVisualStatus returnObject = default(DADCTakeVisualStatus);
        switch (_DCTakeVisualStatus)
        {
          case LogicDCTakeVisualStatus.eUNDEFINED:
            {
              returnObject = DADCTakeVisualStatus.eUNDEFINED;
              break;
            }

          case LogicDCTakeVisualStatus.eREADABLECLIP:
            {
              returnObject = DADCTakeVisualStatus.eREADABLECLIP;
              break;
            }
          case LogicDCTakeVisualStatus.eUNREADABLECLIP:
            {
              returnObject = DADCTakeVisualStatus.eUNREADABLECLIP;
              break;
            }
        }
        return returnObject;
      }

      /// <summary>
      /// Converts the gateway status with three cases, eOK, eDISCONNECT and eUNDEFINED; for
      /// example, DADCGatewayStatus.eDISCONNECT gives LogicDCGatewayStatus.eDISCONNECT.
      /// </summary>
      public LogicDCGatewayStatus ConvertDCGatewayStatus(DADCGatewayStatus _dcGatewayStatus)
      {
        LogicDCGatewayStatus returnObject = default(LogicDCGatewayStatus);
        switch (_dcGatewayStatus)
        {
          // The braces around each case only form a block; the break ends the case, because C#
          // does not allow falling through into the next label.
          case DADCGatewayStatus.eOK:
            {
              returnObject = LogicDCGatewayStatus.eOK;
              break;
            }

          case DADCGatewayStatus.eDISCONNECT:
            {
              returnObject = LogicDCGatewayStatus.eDISCONNECT;
              break;
            }
          case DADCGatewayStatus.eUNDEFINED:
            {
              returnObject = LogicDCGatewayStatus.eUNDEFINED;
              break;
            }
        }
        return returnObject;
      }
      /// <summary>
      /// Reverse gateway conversion from LogicDCGatewayStatus to DADCGatewayStatus, mapping the
      /// same three members back.
      /// </summary>
      public DADCGatewayStatus ConvertDCGatewayStatus(LogicDCGatewayStatus _dcProductionType)
      {
        DADCGatewayStatus returnObject = default(DADCGatewayStatus);
        switch (_dcProductionType)
        {
          case LogicDCGatewayStatus.eOK:
            {
              returnObject = DADCGatewayStatus.eOK;
              break;
            }

          case LogicDCGatewayStatus.eDISCONNECT:
            {
              returnObject = DADCGatewayStatus.eDISCONNECT;
              break;
            }
          case LogicDCGatewayStatus.eUNDEFINED:
            {
              returnObject = DADCGatewayStatus.eUNDEFINED;
              break;
            }
        }
        return returnObject;
      }

      /// <summary>
      /// Converts the EDL status type across eState, eOk and eErrorEditNotFinish. This enumeration
      /// has no undefined case among its mappings, so an unmapped value ends up as the zero default
      /// of LogicDCEDLStatusType.
      /// </summary>
      public LogicDCEDLStatusType ConvertDADCEDLStatusType(DADCEDLStatusType _dcEDLStatus)
      {
        LogicDCEDLStatusType returnObject = default(LogicDCEDLStatusType);
        switch (_dcEDLStatus)
        {
          case DADCEDLStatusType.eState:
            {
              returnObject = LogicDCEDLStatusType.eState;
              break;
            }
          case DADCEDLStatusType.eOk:
            {
              returnObject = LogicDCEDLStatusType.eOk;
              break;
            }
          case DADCEDLStatusType.eErrorEditNotFinish:
            {
              returnObject = LogicDCEDLStatusType.eErrorEditNotFinish;
              break;
            }
        }
        return returnObject;
      }
      /// <summary>
      /// Inverse EDL status conversion; a logic eErrorEditNotFinish, for example, becomes
      /// DADCEDLStatusType.eErrorEditNotFinish.
      /// </summary>
      public DADCEDLStatusType ConvertDADCEDLStatusType(LogicDCEDLStatusType _dcEDLStatus)
      {
        DADCEDLStatusType returnObject = default(DADCEDLStatusType);
        switch (_dcEDLStatus)
        {
          case LogicDCEDLStatusType.eState:
            {
              returnObject = DADCEDLStatusType.eState;
              break;
            }
          case LogicDCEDLStatusType.eOk:
            {
              returnObject = DADCEDLStatusType.eOk;
              break;
            }
          case LogicDCEDLStatusType.eErrorEditNotFinish:
            {
              returnObject = DADCEDLStatusType.eErrorEditNotFinish;
              break;
            }
        }
        return returnObject;
      }
    #endregion Public
    #endregion Methods
  }

}
