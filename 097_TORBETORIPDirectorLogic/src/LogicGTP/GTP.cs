/*
 * Plain data types for a gateway protocol client. Cut ties a switcher number and a timecode to a
 * list of Source entries, Switcher records whether a numbered switcher is present, and GTPState
 * lists the connection phases.
 */
using System;
using System.Collections.Generic;


namespace TORBETOR.IPDirector.Logic.LogicGTP
{
    struct Cut
    {
        public ushort SwitcherNum;
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TimeCodeCut;
        public List<Source> Sources;
    }

    struct Source
    {
        public int Num;
        public String Name;
    }

    public struct Switcher
    {
        public ushort Num;
        public bool IsPresent;
    }

    enum GTPState
    {
        Init = 0,
        Connecting,
        Connected,
        Running,
        Disconnect,
        Disconnecting,
        Disconnected
    }

    /// <summary>
    /// Request codes count up from ReqHeartBeat = 0, so ReqTable is 1, ReqSoftVer 2 and ReqProtoVer
    /// 3; reordering the members changes the codes.
    /// </summary>
    enum Cmd
    { 
    /// <summary>
    /// Heartbeat
    /// </summary>
    ReqHeartBeat = 0x00,

    ReqTable,
    /// <summary>
    /// Soft Version
    /// </summary>
    ReqSoftVer,

    /// <summary>
    /// Protocol Version
    /// </summary>
    ReqProtoVer
    }

}
