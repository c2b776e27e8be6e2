/*
 * Exposes an ingest group as plain read-write properties rather than wrappers. From and To move it
 * to and from the data-access type, and Clone returns object, which callers must cast.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What IngestGroup offers through this interface.
    /// </summary>
    internal interface ILogicInternalIngestGroup : ILogicIngestGroup
    {
        DateTime DateFrom { get; set; }
        DateTime DateTo { get; set; }
        int Duration { get; set; }
        int Frequence { get; set; }
        string GroupGuid { get; set; }
        /// <summary>
        /// Stored in a byte, so only values 0 to 255 fit.
        /// </summary>
        byte GroupType { get; set; }
        int ID { get; set; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TCIn { get; set; }
        /// <summary>
        /// Monday through Sunday are seven separate flags, each set on its own.
        /// </summary>
        bool Monday { get; set; }
        bool Tuesday { get; set; }
        bool Wednesday { get; set; }
        bool Thursday { get; set; }
        bool Friday { get; set; }
        bool Saturday { get; set; }
        bool Sunday { get; set; }
        object Clone();
        void From(IDAIngestGroup _obj);
        IDAIngestGroup To();
    }
}
