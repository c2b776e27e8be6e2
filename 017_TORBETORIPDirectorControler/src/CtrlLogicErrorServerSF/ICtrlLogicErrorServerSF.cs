/*
 * Declares the contract for an ICtrlLogicActionSF component that exposes two observable
 * collections of ICtrlErrorMsg, the latest messages and those for the task bar, along with
 * AckErrorCommand as an ICommand.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlLogicErrorServerSF
{
	/// <summary>
	/// Interface ICtrlLogicErrorServerSF
	/// </summary>
	internal interface ICtrlLogicErrorServerSF : ICtrlLogicActionSF
	{
		ICtrlObservableCollection<ICtrlErrorMsg> LatestMessages { get; }
		ICtrlObservableCollection<ICtrlErrorMsg> LatestTaskBarMessages { get; }
		ICommand AckErrorCommand { get; }
	}
}
