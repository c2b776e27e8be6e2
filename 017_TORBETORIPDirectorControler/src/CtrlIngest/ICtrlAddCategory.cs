/*
 * Dialog view-model contract for editing categories: CategoryList holds what is shown, and three
 * more lists hold the categories to update, create and delete, with OK and Cancel commands.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlIngest
{
	internal interface ICtrlAddCategory : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, INotifyPropertyChanged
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
		#endregion

		#region CategoryList
		ObservableCollection<ICtrlCategory> CategoryList
		{
			get;
			set;
		}
		#endregion

		#region CategoriesToUpdate
		/// <summary>
		/// CategoriesToUpdate, CategoriesToCreate and CategoriesToDelete are plain List&lt;T&gt;,
		/// which raises no change notice, so items added or removed in place reach bindings only if
		/// the property is set again.
		/// </summary>
		List<ICtrlCategory> CategoriesToUpdate
		{
			get;
			set;
		}
		#endregion

		#region CategoriesToCreate
		List<ICtrlCategory> CategoriesToCreate
		{
			get;
			set;
		}
		#endregion

		#region CategoriesToDelete
		List<ICtrlCategory> CategoriesToDelete
		{
			get;
			set;
		}
		#endregion
        #endregion

		#region -
		#region Method(s)
		#region PUBLIC
		void AddNullCategory();
		#endregion
		#endregion
		#endregion
	}
}
