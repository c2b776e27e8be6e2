/*
 * Public contract for one log entry that can be cloned and raises property-change notifications.
 * It carries a timecode, interest level, highlight colour, tape ID, description, metadata profile,
 * get-only keyword and preload collections, and the eUFUpdatedByUser event.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using System.ComponentModel;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlLog : ICloneable, INotifyPropertyChanged
    {
        event IPEvent<ICtrlLog, Boolean>.IPEventEventHandler eUFUpdatedByUser;
        int ID { get; }
        TimeCodeGlobalInfo TC { get; set; }
        /// <summary>
        /// InterestLevel and HighlightColor are nullable, so either can be left without a value as
        /// null.
        /// </summary>
        int? InterestLevel { get; set; }
        String TapeID { get; set; }
        CIPRemoteConstants.LogColor? HighlightColor { get; set; }
        String Description { get; set; }
        ICtrlMetaDataProfile Profile { get; set; }
        ObservableCollection<ICtrlAssetItem> ItemsToPreload { get; }
        ICtrlObservableCollection<ICtrlKeyword> Keywords { get;}
    }
}
