/*
 * Dialog view-model contract for choosing a target: directory and target IDs as ints, five flags
 * for visible, checked, enabled, default and force-all states, OK and Cancel commands, and Init.
 */
using System.ComponentModel;
using System.Windows.Input;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlIngest
{
	internal interface ICtrlSetStreamTarget : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, INotifyPropertyChanged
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

		#region DirectoryID
		int DirectoryID
		{
			get;
			set;
		}
		#endregion

		#region TargetID
		int TargetID
		{
			get;
			set;
		}
		#endregion

		#region IsSetToAllVisible
		/// <summary>
		/// IsSetToAllVisible, IsChecked, IsEnable, DefaultTarget and ForceAll are independent
		/// settable flags; the interface does not link them.
		/// </summary>
		bool IsSetToAllVisible
		{
			get;
			set;
		}
		#endregion

		#region IsChecked
		bool IsChecked
		{
			get;
			set;
		}
		#endregion

		#region IsEnable
		bool IsEnable
		{
			get;
			set;
		}
		#endregion

		#region DefaultTarget
		bool DefaultTarget
		{
			get;
			set;
		}
		#endregion

		#region ForceAll
		bool ForceAll
		{
			get;
			set;
		}
		#endregion
		#endregion
		#endregion

		#region Method(s)
		#region PUBLIC
		void Init();
		#endregion
		#endregion
	}
}
