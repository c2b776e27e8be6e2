/*
 * Holds the plain, settable properties of an edit. These cover its identity (Guid, CEDBID, VarID),
 * name, owner, description and dates, and its duration, initial timecode and track count. They
 * also include video standard, aspect ratio, audio output and conversion types, tape id and
 * interest level. Bins, keywords, published groups and the metadata profile are held as well.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlEdit
    {
        CtrlAspectRatio AspectRatio { get; set; }
        CIPRemoteConstants.AudioOutputType AudioOutputType { get; set; }
        List<int> BinIDs { get; set; }
        int CEDBID { get; set; }
        CIPRemoteConstants.ConversionType ConversionType { get; set; }
        DateTime CreationDate { get; set; }
        string Description { get; set; }
        int Duration { get; set; }

        Guid Guid { get; set; }
        TimeCodeGlobalInfo InitialTC { get; set; }
        byte InterestLevel { get; set; }
        bool IsKeywordChange { get; set; }
        List<ICtrlKeyword> Keywords { get; set; }
        ICtrlMetaDataProfile MetadataProfile { get; set; }
        string Name { get; set; }
        int NumberOfTracks { get; set; }
        string Owner { get; set; }
        int ProfileID { get; set; }
        /// <summary>
        /// Groups are given by name here, not as int ids as in ICtrlDataTimeline.PublishedGroupIds.
        /// </summary>
        List<string> PublishedGroups { get; set; }
        string TapeID { get; set; }
        string VarID { get; set; }
        CIPRemoteConstants.VideoStandard VideoStandard { get; set; }
    }
}
