/*
 * Internal tag attached to a layout form, holding an Object string, an integer type and the owning
 * form's ID.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlLayoutTag
    {
        string Object { get; set; }
        int Type  { get; set; }
        int FormID  { get; set; }
    }
}
