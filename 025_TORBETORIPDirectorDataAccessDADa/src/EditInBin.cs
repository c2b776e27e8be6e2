/*
 * EditInBin pairs an edit with an integer position, using settable auto-properties and no
 * validation, so any values are accepted.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class EditInBin : IDAEditInBin
    {
        #region IDAEditInBin Members

        public IDAEdit Edit
        {
            get;
            set;
        }

        public Int32 Position
        {
            get;
            set;
        }

        #endregion
    }
}
