/*
 * Schedule data for an ingest group: a DateFrom to DateTo range, a start TCIn, a Duration, a
 * Frequence and one bool per weekday.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicIngestGroup
    {
        DateTime DateFrom { get; set; }
        DateTime DateTo { get; set; }
        int Duration { get; set; }
        int Frequence { get; set; }
        bool Friday { get; set; }
        /// <summary>
        /// GroupGuid is a string, so comparing it with Guid values needs parsing or formatting.
        /// </summary>
        string GroupGuid { get; set; }
        byte GroupType { get; set; }
        int ID { get; set; }
        bool Monday { get; set; }
        bool Saturday { get; set; }
        bool Sunday { get; set; }
        TimeCode TCIn { get; set; }
        bool Thursday { get; set; }
        bool Tuesday { get; set; }
        bool Wednesday { get; set; }
    }
}
