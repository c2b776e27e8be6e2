/*
 * A serializable object holding one boolean flag that callers set and read through its property.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    internal class AbortObject : IDAAbortObject
    {
        /// <summary>
        /// Starts false until a caller sets it.
        /// </summary>
        private bool m_Interupt;

        public bool Interupt
        {
            get { return m_Interupt; }
            set { m_Interupt = value; }
        }
    }

}
