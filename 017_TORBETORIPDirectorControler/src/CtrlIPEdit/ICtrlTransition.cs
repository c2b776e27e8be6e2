/*
 * Dialog view-model contract for a transition: configuration, GpiOuts, effect parameters, selected
 * tracks, format and duration, with Apply and Cancel. One Init overload takes an effect parameter
 * object of the same type as Params.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
	internal interface ICtrlTransition : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, INotifyPropertyChanged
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

		ICtrlTleConfig Config
		{
			get;
			set;
		}

		ICtrlDataTimelineInfoGPIOuts GpiOuts
		{
			get; 
			set;
		}

		int Tracks
		{
			get;
			set;
		}

		bool HasMarks
		{
			get;
			set;
		}

		bool Add
		{
			get;
			set;
		}

		ICtrlTleTransitionEffectParam Params
		{
			get; 
			set;
		}

		/// <summary>
		/// A plain List&lt;int&gt; raises no change notice, so adding or removing tracks in place
		/// is not seen by bindings unless the property is set again.
		/// </summary>
		List<int> SelectedTracks
		{
			get;
			set;
		}

		byte Format
		{
			get;
			set;
		}
		
		/// <summary>
		/// Unsigned, so a negative duration cannot be stored.
		/// </summary>
		uint Duration
		{
			get;
			set;
		}
		#endregion

		#region Method(s)
		#region PUBLIC
		void Init();
		void Init(ICtrlTleTransitionEffectParam _Param);
		#endregion
		#endregion
		#endregion
	}
}
