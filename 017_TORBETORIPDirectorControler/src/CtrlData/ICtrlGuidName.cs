using System;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// A guid paired with a name; only the name can be changed.
    /// </summary>
    interface ICtrlGuidName
    {
        Guid Guid { get; }
        string Name { get; set; }
    }
}
