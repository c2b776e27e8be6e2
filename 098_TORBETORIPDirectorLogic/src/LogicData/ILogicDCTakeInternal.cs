/*
 * Extends ILogicDCTake with settable fields for one take: ID, index, production ID, scene number,
 * in and out time codes, a bad flag, a name, two running counters and six status enums. It also
 * adds mapping to and from IDADC_Take, cloning, and typed equality.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What DCTake offers through this interface.
    /// </summary>
    internal interface ILogicDCTakeInternal : ILogicDCTake
    {
        DataPrimitif<int> ID { get; set; }
        DataPrimitif<ushort> Index { get; set; }
        DataPrimitif<int> ProductionID { get; set; }
        DataPrimitif<ushort> SceneNumber { get; set; }
        /// <summary>
        /// TCIn and TCOut wrap TimeCode in DataObject, while the numeric fields use DataPrimitif.
        /// </summary>
        DataObject<TimeCode> TCIn { get; set; }
        DataObject<TimeCode> TCOut { get; set; }
        DataPrimitif<bool> IsBad { get; set; }
        DataPrimitif<string> Name { get; set; }
        DataPrimitif<int> NbRunningStream { get; set; }
        DataPrimitif<int> NbRunningXT { get; set; }
        /// <summary>
        /// Six separate DataEnum fields, each with byte as the second type argument, hold
        /// independent statuses. XTStatus and StreamStatus share the LogicDCTakeStatus enum, and
        /// the other four each use their own enum.
        /// </summary>
        DataEnum<LogicDCTakeStatus, byte> XTStatus { get; set; }
        DataEnum<LogicDCTakeStatus, byte> StreamStatus { get; set; }
        DataEnum<LogicDCTakeLogicStatus, byte> LogicStatus { get; set; }
        DataEnum<LogicDCCutAssociationStatus, byte> CutAssociationStatus { get; set; }
        DataEnum<LogicDCSourceByTakeCreationStatus, byte> SourceByTakeCreationStatus { get; set; }
        DataEnum<LogicDCTakeVisualStatus, byte> VisualStatus { get; set; }
        void From(IDADC_Take _da);
        IDADC_Take To();
        object Clone();
        /// <summary>
        /// A typed overload that takes ILogicDCTake, next to the inherited object-based Equals.
        /// </summary>
        bool Equals(ILogicDCTake other);
    }
}
