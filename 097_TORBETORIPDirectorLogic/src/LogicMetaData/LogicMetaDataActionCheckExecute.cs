/*
 * Declares the check and execute interfaces for metadata actions on profiles, UF definitions and
 * their combo values, CSV profiles, logsheet profiles and stored values, sorted by action name.
 * Every key is IEmpty except for the profile import, whose check is keyed by
 * ILogicMetaDataProfile.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicAddComboFieldValueCheck : ILogicActionCheckBase<ILogicAddComboFieldValueParams, IEmpty> { }
    internal interface ILogicCopyProfileCheck : ILogicActionCheckBase<ILogicCopyProfileParams, IEmpty> { }
    /// <summary>
    /// Deleting all UF of a profile, deleting UF definitions and saving a UF definition with its
    /// combo values are three separate actions, and the first two are full pairs.
    /// </summary>
    internal interface ILogicDeleteAllUFOfProfileCheck : ILogicActionCheckBase<ILogicDeleteAllUFOfProfileParams, IEmpty> { }
    internal interface ILogicDeleteAllUFOfProfileExecute : ILogicActionExecuteBase<ILogicDeleteAllUFOfProfileParams, ILogicDeleteAllUFOfProfileCheck, IEmpty> { }
    /// <summary>
    /// Deleting a CSV profile is a full pair, and saving one has its check declared further down.
    /// </summary>
    internal interface ILogicDeleteCSVProfileCheck : ILogicActionCheckBase<ILogicDeleteCSVProfileParams, IEmpty> { }
    internal interface ILogicDeleteCSVProfileExecute : ILogicActionExecuteBase<ILogicDeleteCSVProfileParams, ILogicDeleteCSVProfileCheck, IEmpty> { }
    internal interface ILogicDeleteLogsheetProfilesCheck : ILogicActionCheckBase<ILogicDeleteLogsheetProfilesParams, IEmpty> { }
    internal interface ILogicDeleteLogsheetProfilesExecute : ILogicActionExecuteBase<ILogicDeleteLogsheetProfilesParams, ILogicDeleteLogsheetProfilesCheck, IEmpty> { }
    /// <summary>
    /// Profiles have separate actions to delete, to delete permanently and to undelete, each with
    /// its own params type.
    /// </summary>
    internal interface ILogicDeletePermanentProfileCheck : ILogicActionCheckBase<ILogicDeletePermanentProfileParams, IEmpty> { }
    internal interface ILogicDeleteProfileCheck : ILogicActionCheckBase<ILogicDeleteProfileParams, IEmpty> { }
    internal interface ILogicDeleteUFDefinitionsCheck : ILogicActionCheckBase<ILogicDeleteUFDefinitionsParams, IEmpty> { }
    internal interface ILogicDeleteUFDefinitionsExecute : ILogicActionExecuteBase<ILogicDeleteUFDefinitionsParams, ILogicDeleteUFDefinitionsCheck, IEmpty> { }
    /// <summary>
    /// Logsheet profiles export in V1 and V2 forms, and profiles export in V1 and V2 forms too; the
    /// four are separate pairs with separate params types.
    /// </summary>
    internal interface ILogicExportLogSheetProfileV1Check : ILogicActionCheckBase<ILogicExportLogSheetProfileV1Params, IEmpty> { }
    internal interface ILogicExportLogSheetProfileV1Execute : ILogicActionExecuteBase<ILogicExportLogSheetProfileV1Params, ILogicExportLogSheetProfileV1Check, IEmpty> { }
    internal interface ILogicExportLogSheetProfileV2Check : ILogicActionCheckBase<ILogicExportLogSheetProfileV2Params, IEmpty> { }
    internal interface ILogicExportLogSheetProfileV2Execute : ILogicActionExecuteBase<ILogicExportLogSheetProfileV2Params, ILogicExportLogSheetProfileV2Check, IEmpty> { }
    internal interface ILogicExportV1Check : ILogicActionCheckBase<ILogicExportV1Params, IEmpty> { }
    internal interface ILogicExportV1Execute : ILogicActionExecuteBase<ILogicExportV1Params, ILogicExportV1Check, IEmpty> { }
    internal interface ILogicExportV2Check : ILogicActionCheckBase<ILogicExportV2Params, IEmpty> { }
    internal interface ILogicExportV2Execute : ILogicActionExecuteBase<ILogicExportV2Params, ILogicExportV2Check, IEmpty> { }
    /// <summary>
    /// This is the only check here whose question map is keyed by a LogicData type,
    /// ILogicMetaDataProfile, so its questions are looked up by profile object rather than by
    /// IEmpty. MetaDataStatic's two CreateImportProfileAction overloads, one from a file name and
    /// one from an XML node with a file, are declared to return this check.
    /// </summary>
    internal interface ILogicImportProfileCheck : ILogicActionCheckBase<ILogicImportProfileParams, TORBETOR.IPDirector.Logic.LogicData.ILogicMetaDataProfile> { }
    internal interface ILogicNewProfileCheck : ILogicActionCheckBase<ILogicNewProfileParams, IEmpty> { }
    internal interface ILogicSaveCSVProfileCheck : ILogicActionCheckBase<ILogicSaveCSVProfileParams, IEmpty> { }
    /// <summary>
    /// SaveCurrentProfile, SaveCurrentValues and SaveValues are full pairs, and MetaDataStatic
    /// declares a Create method that returns each of these checks and an Execute overload that
    /// takes each one.
    /// </summary>
    internal interface ILogicSaveCurrentProfileCheck : ILogicActionCheckBase<ILogicSaveCurrentProfileParams, IEmpty> { }
    internal interface ILogicSaveCurrentProfileExecute : ILogicActionExecuteBase<ILogicSaveCurrentProfileParams, ILogicSaveCurrentProfileCheck, IEmpty> { }
    internal interface ILogicSaveCurrentValuesCheck : ILogicActionCheckBase<ILogicSaveCurrentValuesParams, IEmpty> { }
    internal interface ILogicSaveCurrentValuesExecute : ILogicActionExecuteBase<ILogicSaveCurrentValuesParams, ILogicSaveCurrentValuesCheck, IEmpty> { }
    internal interface ILogicSaveDefinitionAndComboValuesForUFCheck : ILogicActionCheckBase<ILogicSaveDefinitionAndComboValuesForUFParams, IEmpty> { }
    /// <summary>
    /// MetaDataStatic's CreateSaveProfileAsCurrentProfilesAction returns this check, and its
    /// Execute overload builds this execute from that check. The classes
    /// SaveProfileAsCurrentProfilesCheck and SaveProfileAsCurrentProfilesExecute at the end of
    /// MetaDataStatic.cs implement the two.
    /// </summary>
    internal interface ILogicSaveProfileAsCurrentProfilesCheck : ILogicActionCheckBase<ILogicSaveProfileAsCurrentProfilesParams, IEmpty> { }
    internal interface ILogicSaveProfileAsCurrentProfilesExecute : ILogicActionExecuteBase<ILogicSaveProfileAsCurrentProfilesParams, ILogicSaveProfileAsCurrentProfilesCheck, IEmpty> { }
    internal interface ILogicSaveProfileCheck : ILogicActionCheckBase<ILogicSaveProfileParams, IEmpty> { }
    internal interface ILogicSaveValuesCheck : ILogicActionCheckBase<ILogicSaveValuesParams, IEmpty> { }
    internal interface ILogicSaveValuesExecute : ILogicActionExecuteBase<ILogicSaveValuesParams, ILogicSaveValuesCheck, IEmpty> { }
    internal interface ILogicUnDeleteProfileCheck : ILogicActionCheckBase<ILogicUnDeleteProfileParams, IEmpty> { }
    /// <summary>
    /// Updating a logsheet profile and updating a profile are separate actions, each with its own
    /// params type.
    /// </summary>
    internal interface ILogicUpdateLogsheetProfileCheck : ILogicActionCheckBase<ILogicUpdateLogsheetProfileParams, IEmpty> { }
    internal interface ILogicUpdateProfileCheck : ILogicActionCheckBase<ILogicUpdateProfileParams, IEmpty> { }
    internal interface ILogicUpdateProfileExecute : ILogicActionExecuteBase<ILogicUpdateProfileParams, ILogicUpdateProfileCheck, IEmpty> { }
}
