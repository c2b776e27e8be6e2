/*
 * View contract for a licence status display that the user dismisses through its single OK
 * command.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlLicenceManagement
{
	internal interface ICtrlDisplayStatus : ICtrlLogicActionView
	{
		System.Windows.Input.ICommand OKCommand { get; }
	}
}
