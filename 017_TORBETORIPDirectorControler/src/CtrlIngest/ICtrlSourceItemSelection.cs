/*
 * Dialog view-model contract that is handed the sources to show and the selected source items; it
 * has no commands or properties of its own.
 */
using System.ComponentModel;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlIngest
{
	internal interface ICtrlSourceItemSelection : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, INotifyPropertyChanged
	{
		#region Method(s)
		#region PUBLIC
        /// <summary>
        /// Takes IList, so a List&lt;ICtrlDataSource&gt; such as ICtrlNewIngest.SourceList fits.
        /// </summary>
        void SetSourcesToDisplay(IList<ICtrlDataSource> _sourcesToDisplay);
        void SetSelectedSourceItems(ObservableCollection<ICtrlDataSourceItem> _selectedSourceItems);
		#endregion
		#endregion
	}
}
