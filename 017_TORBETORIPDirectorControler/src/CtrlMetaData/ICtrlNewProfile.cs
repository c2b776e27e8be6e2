/*
 * Declares the contract for a view model that builds a profile. It has get-only commands for add,
 * add field, delete, remove, cancel and save, and editable name, description, filter and AddMode
 * values. It also holds a pool of available entries and a replaceable ordered list that
 * DragDropProfileUF reorders.
 */
using System;
using System.Windows.Input;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlMetaData
{
    internal interface ICtrlNewProfile : ICtrlLogicActionView, IGfxViewModelSL
    {
        ICommand AddCommand { get; }
        ICommand AddUserFieldCommand { get; }
        ICommand DeleteCommand { get; }
        ICommand RemoveCommand { get; }
        ICommand CancelCommand { get; }
        ICommand SaveCommand { get; }

        String Filter { get; set; }
        Boolean AddMode { get; set; }
        /// <summary>
        /// Get-only, so a view cannot replace this collection, unlike ProfileUFs, which has a
        /// setter.
        /// </summary>
        ObservableCollection<ICtrlMetaDataUFProfileDefinition> AvailableUserFields { get; }
        String Name { get; set; }
        String Description { get; set; }
        
        ICtrlObservableCollection<ICtrlMetaDataProfileUFs> ProfileUFs { get; set; }

        void DragDropProfileUF(ICtrlMetaDataProfileUFs _source, int _destIndex);
    }
}
