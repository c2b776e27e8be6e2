/*
 * Internal contract for a clip's editable data with change notification. It covers TC in, out and
 * duration, limit in and out, an ICtrlIDLSMEx identifier, name and id strings, fill-and-key type,
 * interest level, keywords, a metadata profile, protection status and owner. Every member has a
 * setter.
 */
using System.ComponentModel;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlClip : INotifyPropertyChanged
    {
        TimeCodeGlobalInfo TCIn { get; set; }
        TimeCodeGlobalInfo TCOut { get; set; }
        TimeCodeGlobalInfo TCDuration { get; set; }
        ICtrlIDLSMEx IDLsmEx { get; set; }
        string IPClipName { get; set; }
        CIPRemoteConstants.FillAndKeyType FillAndKeyType { get; set; }
        byte InterestLevel { get; set; }
        /// <summary>
        /// Keywords is an array, and arrays raise no change notification of their own, so element
        /// writes are not reported through INotifyPropertyChanged.
        /// </summary>
        ICtrlKeyword[] Keywords { get; set; }
        ICtrlMetaDataProfile MetaDataProfile { get; set; }
        bool MetadataWasChanged { get; set; }
        TimeCodeGlobalInfo LimitIn { get; set; }
        TimeCodeGlobalInfo LimitOut { get; set; }
        string VarID { get; set; }
        string ClipLouthID { get; set; }
        string ClipMaterialID { get; set; }
        string TapeID { get; set; }
        CIPRemoteConstants.LsmClipProtectedStatus ProtectedStatus { get; set; }
        string Owner { get; set; }

    }

}
