/*
 * A setting held as a string Value that can be copied through ICloneable, whose Clone returns
 * object and so needs a cast.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlTimeSetting: ICloneable
    {
        string Value { get; set; }
    }
}
