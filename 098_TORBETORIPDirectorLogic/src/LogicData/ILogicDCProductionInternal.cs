/*
 * Extends ILogicDCProduction with settable fields for one production record, mostly wrapped in
 * DataPrimitif, DataEnum or DataObject. It also adds mapping to and from IDADC_Production,
 * cloning, and a typed equality check. Every property has a setter, so a caller can swap a whole
 * wrapper and not just its content.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What DCProduction offers through this interface.
    /// </summary>
    internal interface ILogicDCProductionInternal : ILogicDCProduction
    {
        DataPrimitif<int> ID { get; set; }
        DataPrimitif<string> Name { get; set; }
        DataPrimitif<DateTime> CreationDate { get; set; }
        DataPrimitif<UInt16> CurrentScene { get; set; }
        DataPrimitif<int> BinID { get; set; }
        DataEnum<LogicDCProductionType, byte> Type { get; set; }
        DataPrimitif<int> Left { get; set; }
        DataPrimitif<int> Right { get; set; }
        DataPrimitif<byte> Level { get; set; }
        DataPrimitif<int> DCSettingsID { get; set; }
        DataObject<TimeCode> TCTrack { get; set; }
        /// <summary>
        /// Profile holds a logic interface, not a wrapper or an ID, unlike the neighbouring fields.
        /// </summary>
        ILogicMetaDataProfile Profile { get; set; }
        DataPrimitif<int> ParentID { get; set; }
        DataPrimitif<Guid> Guid { get; set; }
        DataPrimitif<string> Owner { get; set; }
        /// <summary>
        /// InBin and EDLStatus are a plain string and a plain enum with no wrapper, unlike the
        /// properties above them.
        /// </summary>
        string InBin { get; set; }
        LogicDCEDLStatusType EDLStatus { get; set; }
        void From(IDADC_Production _da);
        IDADC_Production To();
        object Clone();
        /// <summary>
        /// A typed overload that takes ILogicDCProduction, next to the object-based Equals that
        /// every type inherits.
        /// </summary>
        bool Equals(ILogicDCProduction other);
    }
}
