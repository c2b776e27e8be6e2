/*
 * Declares the contract for a view model that defines a single field: its name, description,
 * FieldType and PredefinedValue, plus a UseSpecificFieldValues flag beside an ordered list of
 * combo values that DragDropComboValue reorders by destination index. Add, cancel and save are
 * exposed as get-only commands.
 */
using System;
using System.Windows.Input;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlMetaData
{
    internal interface ICtrlNewUF : ICtrlLogicActionView, IGfxViewModelSL
    {
        string PredefinedValue { get; set; }
        ICommand AddCommand { get; }
        ICommand CancelCommand { get; }
        ICommand SaveCommand { get; }

        String FieldName { get; set; }
        
        String Description { get; set; }

        CIPRemoteConstants.UFType FieldType { get; set; }
        bool UseSpecificFieldValues { get; set; }
        
        ObservableCollection<ICtrlMetaDataUFComboFieldValue>  UFComboFieldValueList { get; set; }

        void DragDropComboValue(ICtrlMetaDataUFComboFieldValue _source, int _destIndex);
    }
}
