/*
 * Describes a server configuration dialog controller with a close command and an editable URL
 * value, whose changes are announced through URLValueChanged with the new string.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlChannelExplorer
{
    internal interface ICtrlConfigureServer
        : ICtrlLogicActionView
    {
        ICommand CloseCommand { get; }

        IPEvent<ICtrlConfigureServer, string> URLValueChanged { get; }

        string URLValue { get; set; }
    }
}
