/*
 * Dialog view-model contract with three answer flags, CopyThis, CopyAll and Cancel, and a
 * CloseForm call that takes its own cancel flag.
 */
using System.ComponentModel;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlIngest
{
	internal interface ICtrlCopyNotificationIngest : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, INotifyPropertyChanged
	{
		#region Property(ies)
		#region PUBLIC

		#region CopyThis	
		bool CopyThis
		{
			get;
			set;
		}
		#endregion

		#region CopyAll	
		bool CopyAll
		{
			get;
			set;
		}
		#endregion

		#region Cancel	
		bool Cancel
		{
			get;
			set;
		}
		#endregion

		#endregion
		#endregion

		#region Method(s)
		#region PUBLIC
		/// <summary>
		/// The _cancel argument is separate from the Cancel property; the interface does not tie
		/// the two together.
		/// </summary>
		void CloseForm(bool _cancel);
		#endregion
		#endregion
	}
}
