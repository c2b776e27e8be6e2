/*
 * Extends ILogicDCAudioAssigment with settable source ID, settings ID, byte index and name, each
 * wrapped in DataPrimitif. From takes an IDADC_AudioAssigment and To returns one.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What DCAudioAssigment offers through this interface.
    /// </summary>
    internal interface ILogicDCAudioAssigmentInternal : ILogicDCAudioAssigment
    {
        DataPrimitif<int> SourceID { get; set; }
        DataPrimitif<int> DCSettingsID { get; set; }
        DataPrimitif<byte> Index { get; set; }
        DataPrimitif<string> Name { get; set; }
        void From(IDADC_AudioAssigment _da);
        IDADC_AudioAssigment To();
        /// <summary>
        /// Clone returns object, so a caller has to cast the copy back to the interface it needs.
        /// </summary>
        object Clone();
    }
}
