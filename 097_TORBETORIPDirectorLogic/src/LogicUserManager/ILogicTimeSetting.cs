/*
 * A cloneable, string-backed time setting that converts to Int32 for a given video-standard byte,
 * or to a TimeCode.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicTimeSetting : ICloneable
    {
        string Value { get; set; }
        Int32 ToInt(Byte standartVideo);
        TimeCode ToTimeCode();
    }
}
