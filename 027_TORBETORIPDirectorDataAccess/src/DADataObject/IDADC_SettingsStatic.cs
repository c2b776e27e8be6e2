using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Static operations on capture settings and their audio, video and target assignments.
    /// </summary>
    interface IDADC_SettingsStatic
    {
        ReturnCodeGeneric<int> InsertSettings(IDADC_Settings _newSettings);

        /// <summary>
        /// Inserts a whole list of assignments at once; each item carries its own DCSettingsID.
        /// </summary>
        ReturnCode InsertAudioAssigments(List<IDADC_AudioAssigment> _audioList);

        ReturnCode InsertVideoAssigments(List<IDADC_VideoAssigment> _videoList);

        // Recuperation de tous les settings
        ReturnCodeGeneric<List<IDADC_Settings>> GetAllSettings();

        ReturnCodeGeneric<List<IDADC_VideoAssigment>> GetVideoAssigments(int _idSettings);

        ReturnCodeGeneric<List<IDADC_VideoAssigment>> GetVideoAssigmentsFromProductionID(int _ProductionID);

        ReturnCodeGeneric<List<IDADC_AudioAssigment>> GetAudioAssigments(int _idSettings);

        ReturnCodeGeneric<List<IDADC_Target>> GetTargets(int _idSettings);

        /// <summary>
        /// Number of audio channels of a source, limited to the range of a byte.
        /// </summary>
        ReturnCodeGeneric<byte> GetNumberAudio(int _sourceID);

        // Recuperation du settings avec le production ID
        ReturnCodeGeneric<IDADC_Settings> GetSettingsOfProduction(int _productionID);

        // Recuperation d'un Gateway trouve grace au productionIdD
        ReturnCodeGeneric<IDADC_Gateway> GetGatewayOfProduction(int _productionID);
        
        // Recuperation du dernier settings 
        ReturnCodeGeneric<IDADC_Settings> GetLastSettings(Guid _stationID);

        // Recuperation de la dernier TCTrack par stationID
        ReturnCodeGeneric<TimeCode> GetDefaultTCTrack(Guid _stationID);

        // Mise a jour du nom du settings
        ReturnCode RenameSettings(int _id, string _newName);

        // Mise a jour du settings
        ReturnCode UpdateSettings(IDADC_Settings _settings);

        // Update du lastSettingsID en BDD
        ReturnCode UpdateLastStationSettings(int _settingsID, Guid _stationID);

        // Mise a jour du default TCTrack en BDD 
        ReturnCode UpdateDefaultTCTrack(TimeCode _defaultTCTrack, Guid _stationID);

        // Suppression d'un settings
        ReturnCode DeleteSettings(int _id);

        // suppression des audioParam d'un settings
        ReturnCode DeleteAudioAssigmentsForSettings(int _settingsID);

        // suppression des videoParam d'un settings
        ReturnCode DeleteVideoAssigmentsForSettings(int _settingsID);

    }
}
