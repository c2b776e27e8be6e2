/*
 * A List<T> of cloneable items whose Clone builds a new list of element-wise copies, and which
 * answers the IData members with fixed values: IsNull is false, WasChanged is true, ValueObject is
 * null, and their setters discard the value; SetToNull and Reset both empty the list.
 */
using System;
using IpdDataObject;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    [Serializable]
    public class ClonableList<T> : List<T>, IData, IComparable, ICloneable
        where T : ICloneable
    {
        public object Clone()
        {
            ClonableList<T> retVal = null;

            try
            {
                retVal = new ClonableList<T>();

                for (int index = 0; index < Count; index++)
                {
                    // The cast is needed because ICloneable.Clone returns object; a null element
                    // or a Clone of another type throws, and the catch turns that into a null
                    // result rather than a partial copy.
                    retVal.Add((T)this[index].Clone());
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("IPStructures", ex);
                retVal = null;
            }

            return retVal;
        }

        public System.Type Type
        {
            get { return this.GetType(); }
        }

        public bool IsNull
        {
            get { return false; }
            set { }
        }

        public bool WasChanged
        {
            get { return true; }
            set { }
        }

        public object ValueObject
        {
            get { return null; }
            set { }
        }

        public void SetToNull()
        {
            this.Clear();
        }

        public void Reset()
        {
            this.Clear();
        }

        public int CompareTo(object _obj)
        {
            // Every comparison reports equality, so sorting these lists gives no meaningful order.
            return 0;
        }
    }
}
