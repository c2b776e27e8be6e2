/*
 * Public contract summarizing one clip; it is the element type of the linked and related clip
 * collections in ICtrlClipIPInfos. It combines name, camera, source, LSM and asset identifiers,
 * duration, primary TC type and video format.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlClipSummary
    {
        string Camera { get; set; }
        /// <summary>
        /// ClipInfo, DisplayString and DisplayAdv are read-only text, so only implementations
        /// decide their values.
        /// </summary>
        string ClipInfo { get; }
        string ClipName { get; set; }
        bool DisplayForLastClip { get; set; }
        string DisplayLsmKey { get; set; }
        TimeCode Duration { get; set; }
        int IPClipID { get; set; }
        int AssetID { get; set; }
        string LouthID { get; set; }
        short LsmID { get; set; }
        uint LsmSerialNum { get; set; }
        CIPRemoteConstants.TC_PRIMARY PrimaryTcType { get; set; }
        string SourceLouthID { get; set; }
        string SourceName { get; set; }
        string Thumbnail { get; set; }
        string VarID { get; set; }
        CIPRemoteConstants.LSM_Video VideoFormat { get; set; }
        string DisplayString { get; }
        string DisplayAdv { get; }
        Guid AssetItemGuid { get; set; }
    }
}
