/*
 * Describes an asset's data contract. It holds the name and LsmID, four TimeCodeGlobalInfo bounds
 * (LimitIn/LimitOut and TCIn/TCOut), fill-and-key settings, a keyword collection, and a set of
 * Virtual-prefixed display values. Every member except KWs can be both read and written, so an
 * implementation is a mutable record that callers fill in field by field.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlAsset
    {
        string Name { get; set; }
        /// <summary>
        /// LsmID is a short, while VirtualLsmID is a separate short, so the two are kept apart and
        /// not derived from each other here.
        /// </summary>
        short LsmID { get; set; }
        TimeCodeGlobalInfo LimitIn { get; set; }
        TimeCodeGlobalInfo LimitOut { get; set; }
        TimeCodeGlobalInfo TCIn { get; set; }
        TimeCodeGlobalInfo TCOut { get; set; }
        uint VirtualLsmSerialNum { get; set; }
        DateTime CreationDate { get; set; }
        CIPRemoteConstants.FillAndKeyType FillAndKeyType { get; set; }
        Guid FillKeyGuid { get; set; }
        int FillKeyID { get; set; }
        Byte FillKeyPos { get; set; }
        Byte InterestLevel { get; set; }
        /// <summary>
        /// KWs has only a getter, so callers change the collection's contents instead of replacing
        /// the whole collection.
        /// </summary>
        ICtrlObservableCollection<ICtrlKeyword> KWs { get; }
        int LimitDuration { get; set; }
        CIPRemoteConstants.TC_PRIMARY PrimaryType { get; set; }
        string ThumbnailTCRefPath { get; set; }
        /// <summary>
        /// Field is not used anymore. Remains here for backward compatibility
        /// </summary>
        char VirtualCamera { get; set; }
        string VirtualDisplayLsmKey { get; set; }
        string VirtualKeywords { get; set; }
        short VirtualLsmID { get; set; }
        byte VirtualLsmNum { get; set; }
        string VirtualUmid { get; set; }
        string VirtualVarID { get; set; }
        string Owner { get; set; }
        byte VideoFormat { get; set; }
        int Category { get; set; }
        string TapeID { get; set; }
        byte FromChannelExplorer { get; set; }
    }
}
