/*
 * Pairs an element type with a numeric ID and a parent of the same kind, so entries can chain
 * upward. The setters are protected, so only this class and subclasses can change the values after
 * construction.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlFilter;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class TypeAndID : ICtrlTypeAndID
    {
        public CtrlElementType Type
        {
            get;
            protected set;
        }

        public int ID
        {
            get;
            protected set;
        }

        public ICtrlTypeAndID Parent
        {
            get;
            protected set;
        }

        public TypeAndID(CtrlElementType _type, int _id, ICtrlTypeAndID _parent)
        {
            Type = _type;
            ID = _id;
            Parent = _parent;
        }
    }
}
