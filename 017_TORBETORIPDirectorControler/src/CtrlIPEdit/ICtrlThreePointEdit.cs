/*
 * Dialog view-model contract carrying a title, a message and a do-not-show-again flag, answered
 * through the In, Out or Cancel command.
 */
using System.ComponentModel;
using System.Windows.Input;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
	internal interface ICtrlThreePointEdit : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, INotifyPropertyChanged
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

		#region InCommand
		/// <summary>
		/// In and Out are separate commands, so the view offers two answers besides Cancel.
		/// </summary>
		ICommand InCommand
		{
			get;
		}
		#endregion

		#region OutCommand
		ICommand OutCommand
		{
			get;
		}
		#endregion

		string	Message			{get; set;}
		string	Title			{get; set;}
		bool	DoNotShowAgain	{get; set;}
		#endregion


		#endregion
		#endregion
	}
}
