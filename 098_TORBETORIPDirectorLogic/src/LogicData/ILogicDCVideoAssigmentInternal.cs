/*
 * Extends ILogicDCVideoAssigment with a read-only settings ID, ushort index, input type and
 * audio-export flag, a settable data source, mapping to and from IDADC_VideoAssigment, and
 * cloning.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What DCVideoAssigment offers through this interface.
    /// </summary>
    internal interface ILogicDCVideoAssigmentInternal : ILogicDCVideoAssigment
    {
        DataPrimitif<int> DCSettingsID { get; }
        /// <summary>
        /// The index is a ushort here, while the audio assignment uses a byte index.
        /// </summary>
        DataPrimitif<ushort> Index { get; }
        /// <summary>
        /// Source is the only settable member, and it links a whole ILogicDataSource rather than an
        /// ID.
        /// </summary>
        ILogicDataSource Source { get; set; }
        DataPrimitif<byte> InputType { get; }
        DataPrimitif<bool> DoExportAudio { get; }
        void From(IDADC_VideoAssigment _da);
        IDADC_VideoAssigment To();
        object Clone();
    }
}
