/*
 * Declares notifications for production and settings changes, all in Broadcast form with no
 * machine or application ID. Creation and update pass the whole IDADC_Production object. Deletion
 * passes the removed production's id, Guid, name, creation date and parent ID as separate values.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicIpClientProductionNotify
    {
        ReturnCode BroadcastProductionCreated(IDADC_Production _Production);

        ReturnCode BroadcastProductionUpdated(IDADC_Production _Production);

        ReturnCode BroadcastProductionMoved(IDADC_Production _Production, int _PositionID);

        ReturnCode BroadcastProductionDeleted(int _id, Guid _guid, string _name, DateTime _creationDate, int _parentID);

        ReturnCode BroadcastSettingsCreated(IDADC_Settings _settings);

        ReturnCode BroadcastSettingsUpdated(IDADC_Settings _settings);

        ReturnCode BroadcastSettingsDeleted(IDADC_Settings _settings);
    }
}
