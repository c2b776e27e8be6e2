using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Collections;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlTargetManager
{
	/// <summary>
	/// View-model contract for the dialog that deletes transfer targets. It takes a list of
	/// existing targets and a selection from that list.
	/// </summary>
	internal interface ICtrlRemoveTarget : 
          ICtrlLogicActionView
		, IGfxViewModelView
	{
		#region Properties
		/// <summary>
		/// Destinations list.
		/// </summary>
		ICtrlObservableCollection<ICtrlTarget> TargetList
		{
			get;
			set;
		}

		/// <summary>
		/// Selected Targets list.
		/// </summary>
		IList SelectedTargetList
		{
			// Non-generic IList so a multi-select list control can bind its selected items
			// directly. Entries are expected to come from TargetList.
			get;
			set;
		}
		#endregion Properties

		#region Commands

		/// <summary>
		/// Command corresponding to the Remove Button.
		/// </summary>
		ICommand RemoveCommand
		{
			// Acts on SelectedTargetList. An empty selection gives it nothing to remove.
			get;
		}

		/// <summary>
		/// Command corresponding to the Exit Button.
		/// </summary>
		ICommand ExitCommand
		{
			get;
		}
		#endregion 

	}
}
