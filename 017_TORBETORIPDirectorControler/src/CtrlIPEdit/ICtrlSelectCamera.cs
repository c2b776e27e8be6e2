/*
 * Dialog view-model contract whose own members are only the OK and Cancel commands; the rest comes
 * from the logic-action, view, SF and SL interfaces and INotifyPropertyChanged.
 */
using System.ComponentModel;
using System.Windows.Input;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
	internal interface ICtrlSelectCamera : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, INotifyPropertyChanged
	{
		#region -
		#region Property(ies)
		#region PUBLIC
		#region CancelCommand
		ICommand CancelCommand
		{
			get;
		}
		#endregion

		#region OKCommand
		ICommand OKCommand
		{
			get;
		}
		#endregion
		#endregion
		#endregion
		#endregion
	}
}
