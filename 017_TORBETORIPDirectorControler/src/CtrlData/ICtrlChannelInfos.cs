/*
 * Declares the public view-model contract for one channel: index, mask, number and names, control
 * and selection flags, fill-key and MS list placement, mode, PGM/PRV type, LSM serial number,
 * routing machine number and live-train player details. It extends IGfxViewModelBase,
 * INotifyPropertyChanged and IDisposable, so consumers can bind to change notifications and should
 * dispose an instance they own.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.ComponentModel;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlChannelInfos: IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        bool CanIControl { get; set; }
        /// <summary>
        /// ChannelIndex and ChannelMask have no setter, so code holding only this interface cannot
        /// change them, unlike ChannelNum.
        /// </summary>
        int ChannelIndex { get; }
        int ChannelMask { get; }
        string ChannelName { get; set; }
        int ChannelNum { get; set; }
        ICtrlClipInfoForGC ClipForGC { get; set; }
        string DefaultName { get; set; }
        int FillKeyID { get; set; }
        byte FillKeyPos { get; set; }
        byte FillKeyType { get; set; }
        uint LsmSerialNumber { get; set; }
        CIPRemoteConstants.Mode Mode { get; set; }
        int MSListID { get; set; }
        byte MSListPos { get; set; }
        byte MSListType { get; set; }
        byte MSUnsync { get; set; }
        int NumUser { get; set; }
        CIPRemoteConstants.PgmPrvType PgmPrvType { get; set; }
        bool IsMixOnOneChannel { get; set; }
        string PlayerLiveTrainCamera { get; set; }
        uint PlayerLiveTrainLsmSN { get; set; }
        bool PrvWithPgmCLCued { get; set; }
        uint RoutageMachineNum { get; set; }
        CIPRemoteConstants.LsmChannelType Type { get; set; }
        bool IsSelected { get; set; }

    }

}
