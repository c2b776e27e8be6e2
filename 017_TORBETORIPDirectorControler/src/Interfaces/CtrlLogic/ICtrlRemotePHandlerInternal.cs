using TORBETOR.IPDirector.Controler.CtrlData;
using System.Windows.Forms;
using System.ServiceProcess;
using TORBETOR.IPDirector.Controler.Interfaces.CtrlLogic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicBinSL;
using TORBETOR.IPDirector.Controler.CtrlLogicMetaDataSL;
using TORBETOR.IPDirector.Controler.CtrlLogicRemoteSF;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.Interfaces.CtrlLogic
{
    /// <summary>
    /// Internal counterpart of ICtrlRemotePHandler.
    /// </summary>
    class ICtrlRemotePHandlerInternal
    {
    }
}
