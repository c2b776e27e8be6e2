/*
 * Dialog view-model contract with two flags, Copy and Move, and a CloseForm call taking a cancel
 * flag.
 */
using System.ComponentModel;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlIngest
{
	internal interface ICtrlCopyMoveIngest : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, INotifyPropertyChanged
	{
		#region Property(ies)
		#region PUBLIC

		#region Copy	
		/// <summary>
		/// Nothing here keeps Copy and Move exclusive; both can be set at once through this
		/// interface.
		/// </summary>
		bool Copy
		{
			get;
			set;
		}
		#endregion

		#region Move
		bool Move
		{
			get;
			set;
		}
		#endregion
		#endregion
		#endregion

		#region Method(s)
		#region PUBLIC
		void CloseForm(bool _cancel);
		#endregion
		#endregion
	}
}
