/*
 * Declares the two-way mapping between the controller's waiting-form operation status and type
 * enums and the logic layer's matching enums, with one method for each direction and enum.
 */
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Logic.LogicWaitingForm;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlWaitingFormEnumConversionInternalStatic
    {
        CtrlOperationStatus ConvertLogicOperationStatus(LogicOperationStatus _status);

        CtrlOperationType ConvertLogicOperationType(LogicOperationType _type);

        LogicOperationStatus ConvertCtrlOperationStatus(CtrlOperationStatus _status);

        LogicOperationType ConvertCtrlOperationType(CtrlOperationType _type);
        
    }
}
