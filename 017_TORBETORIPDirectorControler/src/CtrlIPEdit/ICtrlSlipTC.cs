/*
 * Dialog view-model contract for a timecode in/out pair: TcIn and TcOut are settable, TcDuration
 * is read-only, and commands apply, cancel, or go to either end.
 */
using System.ComponentModel;
using System.Windows.Input;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
	internal interface ICtrlSlipTC : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, INotifyPropertyChanged
	{
		#region Property(ies)
		#region PUBLIC
		#region ApplyCommand
		ICommand ApplyCommand
		{
			get;
		}
		#endregion

		#region CancelCommand
		ICommand CancelCommand
		{
			get;
		}
		#endregion

		#region GotoInCommand
		ICommand GotoInCommand
		{
			get;
		}
		#endregion

		#region GotoOutCommand
		ICommand GotoOutCommand
		{
			get;
		}
		#endregion

		TimeCodeGlobalInfo	TcIn		{get; set;}
		TimeCodeGlobalInfo	TcOut		{get; set;}
		/// <summary>
		/// Get-only, so callers change TcIn and TcOut and only read TcDuration back.
		/// </summary>
		TimeCodeGlobalInfo	TcDuration	{get;}


		#endregion
		#endregion

	}
}
