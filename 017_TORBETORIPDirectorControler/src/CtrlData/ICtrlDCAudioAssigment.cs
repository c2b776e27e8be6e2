/*
 * Internal contract for one audio assignment tied to a DC settings id, with a source id, byte
 * index and names; IEquatable gives lists a typed equality check.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDCAudioAssigment : IEquatable<ICtrlDCAudioAssigment>
    {
        int SourceID { get; set; }
        int DCSettingsID { get; set; }
        byte Index { get; set; }
        string Name { get; set; }
        string SourceName { get; set; }
        string VideoInputName { get; set; }
    }
}
