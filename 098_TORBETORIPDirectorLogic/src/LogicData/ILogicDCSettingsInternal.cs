/*
 * Extends ILogicDCSettings with read-only ID, name, two export flags and file format in
 * DataPrimitif wrappers. It also adds settable links to gateway, directory and target logic
 * objects, and From and To for IDADC_Settings.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What DCSettings offers through this interface.
    /// </summary>
    internal interface ILogicDCSettingsInternal : ILogicDCSettings
    {
        DataPrimitif<int> ID { get; }
        DataPrimitif<string> Name { get; }
        /// <summary>
        /// Gateway, Directory and Target hold logic interfaces rather than IDs. They are the only
        /// members that can be replaced here.
        /// </summary>
        ILogicDCGateway Gateway { get; set; }
        DataPrimitif<bool> DoExportBadTakes { get; }
        DataPrimitif<bool> DoCreateAnEdit { get; }
        DataPrimitif<string> FileFormat { get; }
        ILogicDirectory Directory { get; set; }
        ILogicTarget Target { get; set; }
        void From(IDADC_Settings _da);
        IDADC_Settings To();
        object Clone();
    }
}
