/*
 * Ties a gang Guid to a list of clip Guids. Both properties are get-only, but the list itself can
 * still be modified.
 */
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlGangGuids
    {
        Guid Gang { get; }
        List<Guid> Clips { get; }
    }
}
