/*
 * Declares notifications about target history jobs, each returning a ReturnCode. Created and
 * Updated are overloaded to take either one IDATargetHistoryJob or a List of them, in both
 * targeted and Broadcast forms. C# picks the overload from the argument's static type.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicIpClientTargetHistoryJobNotify
    {
        ReturnCode Created(uint _MachineID, LogicSocketStaticType _ApplicationID, IDATargetHistoryJob _TargetHistoryJob);

        ReturnCode BroadcastCreated(IDATargetHistoryJob _TargetHistoryJob);

        /// <summary>
        /// A bare null literal as the third argument is ambiguous between this overload and the
        /// single-job one and will not compile. A typed null selects one of them.
        /// </summary>
        ReturnCode Created(uint _MachineID, LogicSocketStaticType _ApplicationID, List<IDATargetHistoryJob> _TargetHistoryJobs);

        ReturnCode BroadcastCreated(List<IDATargetHistoryJob> _TargetHistoryJobs);

        ReturnCode Updated(uint _MachineID, LogicSocketStaticType _ApplicationID, IDATargetHistoryJob _TargetHistoryJob);

        ReturnCode BroadcastUpdated(IDATargetHistoryJob _TargetHistoryJob);

        ReturnCode Updated(uint _MachineID, LogicSocketStaticType _ApplicationID, List<IDATargetHistoryJob> _TargetHistoryJobs);

        ReturnCode BroadcastUpdated(List<IDATargetHistoryJob> _TargetHistoryJobs);

        /// <summary>
        /// The XML unit warning events carry no payload. BroadcastTargetListUpdated has no targeted
        /// form.
        /// </summary>
        ReturnCode XMLUnitWarningChanged(uint _MachineID, LogicSocketStaticType _ApplicationID);

        ReturnCode BroadcastXMLUnitWarningChanged();

        ReturnCode BroadcastTargetListUpdated();
    }
}
