/*
 * Declares two-way conversions for the drag-drop enums: exchange object type and drag-drop
 * component, each overloaded once per direction between the Logic and Ctrl forms.
 * CtrlStaticInternal.DragDropManagementSLEnumConversion returns the instance resolved for this
 * interface.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineSF;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL;

using TORBETOR.IPDirector.Logic.LogicDragDropManagement;
#pragma warning disable 109
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDragDropManagementSLConversionInternalStatic
    {
        /// <summary>
        /// A Logic value picks the overload returning CtrlExchangeObjectType; a Ctrl value picks
        /// the reverse.
        /// </summary>
        CtrlExchangeObjectType ConvertLogicExchangeObjectType(Logic.LogicDragDropManagement.LogicExchangeObjectType _enum);
        Logic.LogicDragDropManagement.LogicExchangeObjectType ConvertLogicExchangeObjectType(CtrlExchangeObjectType _enum);

        CtrlDragDropComponent ConvertLogicDragDropComponent(Logic.LogicDragDropManagement.LogicDragDropComponent _enum);
        Logic.LogicDragDropManagement.LogicDragDropComponent ConvertLogicDragDropComponent(CtrlDragDropComponent _enum);

    }
}
#pragma warning restore
