/*
 * Extends ILogicDCTarget with a read-only settings ID and byte index, settable Target and
 * Directory links, mapping to and from IDADC_Target, and cloning.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What DCTarget offers through this interface.
    /// </summary>
    internal interface ILogicDCTargetInternal : ILogicDCTarget
    {
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> DCSettingsID { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> Index { get; }
        /// <summary>
        /// Target and Directory are the only members that can be replaced through this interface.
        /// Both hold logic interfaces, not IDs.
        /// </summary>
        ILogicTarget Target { get; set; }
        ILogicDirectory Directory { get; set; }
        void From(IDADC_Target _da);
        IDADC_Target To();
        object Clone();
    }
}
