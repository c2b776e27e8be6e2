/*
 * Dialog view-model contract offering Cancel, Copy and Move commands over a set of chosen bins and
 * a storage target, with copy option flags and a copy/move choice. The view passes edits of its
 * LsmID text box through txtLsmID_TextChanged.
 */
using System.ComponentModel;
using System.Windows.Input;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlTimeline;


namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
	internal interface ICtrlSelectXT : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, INotifyPropertyChanged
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

		#region CopyCommand
		ICommand CopyCommand
		{
			get;
		}
		#endregion

		#region MoveCommand
		ICommand MoveCommand
		{
			get;
		}
		#endregion
		#endregion
		#endregion

		#region Method(s)
		#region PUBLIC
		/// <summary>
		/// Has the WPF TextChanged handler signature, so a view's text box event can be wired
		/// straight to this member.
		/// </summary>
		void txtLsmID_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e);
		void Init();
		#endregion
		#endregion

		int					SerialNumber			{get; set;}
		byte				NumUser					{get; set;}
		int					TLSerialNum				{get; set;}
		int					BinId					{get; set;}
		/// <summary>
		/// No setter here, so callers can read the copy/move choice but cannot assign it through
		/// this interface.
		/// </summary>
		CtrlTimelinecopyMoveType ChosenType			{get;}
		bool				CopyLong				{get; set;}
		bool				CopyShort				{get; set;}
		bool				EDLOnly					{get; set;}
		/// <summary>
		/// LsmIDText is a string, while LsmID is a byte and so only holds 0 to 255.
		/// </summary>
		string				LsmIDText				{get; set;}
		byte				LsmID					{get; set;}
		string				TimelineName			{get; set;}
		ICtrlObservableCollection<ICtrlBin>	SelectedBins		{get; set;}
		ICtrlStorage		SelectedXT				{get; set;}
		#endregion
	}
}
