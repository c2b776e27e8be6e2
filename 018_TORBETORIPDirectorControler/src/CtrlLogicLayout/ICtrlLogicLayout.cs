/*
 * Layout contract inherited here by the filter, player, recorder and shuttle handlers: apply
 * layout tags synchronously before display and asynchronously after it, and get tags back as a
 * result code.
 */
using System.Collections.Generic;

using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlLogicLayout
{
    internal interface ICtrlLogicLayout
    {
        void SynchronousExecuteLayoutBeforeDisplay(List<ILogicLayoutTag> _layoutTags);

        void ASynchronousExecuteLayoutAfterDisplay(List<ILogicLayoutTag> _layoutTags);

        ReturnCodeGeneric<List<ILogicLayoutTag>> ExecuteGetLayout();
    }
}
