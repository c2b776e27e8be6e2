/*
 * Declares the settings and state of one VTR controller: its ID, routing machine and VTR numbers,
 * name, description, locking user, online status and the recorder it is tied to. Reset, IsTheSame,
 * GetName and Clone sit beside the settable properties.
 */
using System;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What VTRControllerInfos offers through this interface.
    /// </summary>
    internal interface ILogicVTRControllerInfos
    {
        void Reset();
        int ID { get; set; }
        uint VtrRoutageMachineNum { get; set; }
        byte VtrNum { get; set; }
        String Name { get; set; }
        String Description { get; set; }
        int LockUserID { get; set; }
        CIPRemoteConstants.OnlineStatus Online { get; set; }
        uint RecorderMachineID { get; set; }
        int RecorderSerialNumber { get; set; }
        byte RecorderIndex { get; set; }
        byte RecorderNum { get; set; }
        Boolean IsLinkedToREC { get; set; }
        Boolean IsRecConnected { get; set; }
        /// <summary>
        /// DefaultRecorderSerialNumber and DefaultRecorderNum form a second pair, kept apart from
        /// RecorderSerialNumber and RecorderNum.
        /// </summary>
        Int32 DefaultRecorderSerialNumber { get; set; }
        byte DefaultRecorderNum { get; set; }
        /// <summary>
        /// IsTheSame compares against another ILogicVTRControllerInfos rather than taking an
        /// object.
        /// </summary>
        bool IsTheSame(ILogicVTRControllerInfos _source);
        String GetName();
        Object Clone();
    }
}
