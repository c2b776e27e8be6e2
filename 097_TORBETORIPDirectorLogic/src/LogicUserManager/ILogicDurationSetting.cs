/*
 * A cloneable, string-backed duration setting that converts either to a short, given a byte
 * argument, or to a TimeCode.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicDurationSetting : ICloneable
    {
        string Value { get; set; }
        short ToShort(byte _lsm_video);
        TimeCode ToTimeCode();
    }
}
