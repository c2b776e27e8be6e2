/*
 * Describes a keyword dictionary by name, display name, description, date and the int id of
 * whoever locked it.
 */
using System;
// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlDictionary
    {
        string Name { get; set; }
        string Description { get; set; }
        int LockedBy { get; set; }
        DateTime Date { get; set; }
        string DisplayedName { get; set; }

        /// <summary>
        /// Compares against an int id; this overload sits beside object.Equals and does not
        /// override it.
        /// </summary>
        bool Equals(int _Id);
    }
}
