/*
 * Internal contract for one database check entry: only Value has a setter, while name, type,
 * version, description and IsOne are read-only.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlCheckDBData
    {
        string Description { get; }
        bool IsOne { get; }
        string Name { get; }
        CtrlCheckDB.CtrlCheckName NameType { get; }
        CtrlCheckDB.CtrlCheckType Type { get; }
        string Value { get; set; }
        string Version { get; }
    }
}
