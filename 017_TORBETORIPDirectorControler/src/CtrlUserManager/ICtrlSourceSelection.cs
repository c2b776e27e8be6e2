/*
 * View contract that receives the sources to list and the selected source items through two setter
 * methods; nothing declared here reads them back.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlUserManager
{
    interface ICtrlSourceSelection : ICtrlLogicActionView
    {
        void SetSourcesToDisplay(IList<ICtrlDataSource> _sourcesToDisplay);
        void SetSelectedSourceItems(ObservableCollection<ICtrlDataSourceItem> _selectedSourceItems);
    }
}
