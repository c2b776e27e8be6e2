/*
 * Pairs a filter string with the origin it came from. Clone builds a new instance through the
 * factory with the same origin and string; if the factory throws, the exception is logged and null
 * is returned instead of a copy.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    class FilterString : IDAFilterString, ICloneable
    {
        #region constructor

        private string m_LogType = "DAFilter";

        public FilterString(DAFiltersOrigin _origin, string _string)
        {
            Origin = _origin;
            String = _string;
        }

        #endregion constructor

        #region IDAFilterString Members

        public DAFiltersOrigin Origin { get; set; }
        public string String { get; set; }

        #endregion IDAFilterString Members

        #region ICloneable Members

        public virtual object Clone()
        {
            IDAFilterString clone = null;

            try
            {
                // Origin and string are copied into the new instance, so changing the clone's
                // properties leaves this one untouched.
                clone = DAFactory.Instance.CreateFilterIDAFilterString("FilterString", this.Origin, this.String);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return clone;
        }

        #endregion ICloneable Members
    }
}
