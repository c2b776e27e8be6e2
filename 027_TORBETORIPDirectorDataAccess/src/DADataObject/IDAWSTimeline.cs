/*
 * Describes a timeline record as mutable properties: identity, name and description, its LSM unit
 * and number, track and audio settings, start timecode and duration as text, keywords, owner, bins
 * and profile.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAWSTimeline
    {
        Int32 ID { get; set;}
        Guid Guid { get; set;}
        String Name { get; set;}
        String VarID { get; set; }
        String Description { get; set;}
        Int32 LsmSerialNum { get; set;}
        /// <summary>
        /// LsmTimelineNum is a String here while LsmSerialNum is an Int32.
        /// </summary>
        String LsmTimelineNum { get; set;}
        Int32 NumberOfTracks { get; set;}
        byte AudioConfiguration { get; set;}
        String InitialTC { get; set;}
        String Duration { get; set;}
        DateTime CreationDate { get; set;}
        IDAWSKeyword[] KW { get; set; }
        String Owner { get; set; }
        List<IDAWSBin> InBins { get; set; }
        Int32 ProfileID { get; set; }
    }
}
