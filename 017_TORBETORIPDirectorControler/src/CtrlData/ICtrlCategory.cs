/*
 * A category given by name and ID, cloneable and equatable with other categories.
 */
using System;
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlCategory : ICloneable, IEquatable<ICtrlCategory>
    {
        string Name { get; set; }
        int ID { get; set; }
    }
}
