/*
 * View contract for the logsheet wizard, split into four definition steps: characteristics,
 * keywords, relevant recorders and user fields. Each step has its own command, an Is…Defined flag,
 * an Is…Updated flag and a status string, so the view can show progress for every step.
 * eLogsheetUpdated is typed with this view and the logsheet, and the wizard also carries the
 * parent logsheet and a profile-changed flag.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
    internal interface ICtrlLogSheetWizard : ICtrlLogicActionView
    {
        event IPEvent<ICtrlLogSheetWizard, ICtrlLogsheet>.IPEventEventHandler eLogsheetUpdated;

        ICommand CancelCommand { get; }

        ICommand OKCommand { get; }

        ICommand CharacteristicsDefinitionCommand { get; }

        ICommand KeywordsDefinitionCommand { get; }

        ICommand RelevantRecordersDefinitionCommand { get; }

        ICommand UserFieldsDefinitionCommand { get; }

        /// <summary>
        /// Spelled IsCaracteristicsDefined, while the matching update flag is
        /// IsCharacteristicsUpdated; implementations must use both spellings exactly.
        /// </summary>
        bool IsCaracteristicsDefined { get; set; }

        bool IsCharacteristicsUpdated { get; set; }

        bool IsKeywordsDefined { get; set; }



        bool IsKeywordsUpdated { get; set; }

        bool IsRecordersDefined { get; set; }

        bool IsRelevantRecordersUpdated { get; set; }

        bool IsUFDefined { get; set; }

        bool IsUserFieldsUpdated { get; set; }

        bool MetaDataProfileChanged { get; set; }

        string RecordersStatus { get; set; }

        string UFStatus { get; set; }

        string KeywordsStatus { get; set; }

        string CaracteristicsStatus { get; set; }

        ICtrlLogsheet Logsheet { get; set; }

        ICtrlLogsheet ParentLogsheet { get; set; }

        /// <summary>
        /// Read-only, whereas the separate MetaDataProfileChanged flag is settable.
        /// </summary>
        ICtrlMetaDataLogsheetMetaProfile LogsheetMetaProfile { get; }
    }
}
