/*
 * Dialog view-model contract with OK and Cancel commands and a settable collection of chosen bins,
 * the same collection type ICtrlSelectXT uses.
 */
using System.ComponentModel;
using System.Windows.Input;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
	internal interface ICtrlSendToBin : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, INotifyPropertyChanged
	{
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

		/// <summary>
		/// Settable as a whole, so a caller may swap in a new collection instead of editing the
		/// current one.
		/// </summary>
		ICtrlObservableCollection<ICtrlBin> SelectedBins
		{
			get;
			set;
		}
		#endregion
		#endregion
	}
}
