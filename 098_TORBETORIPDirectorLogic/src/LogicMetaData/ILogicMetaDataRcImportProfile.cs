using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    /// <summary>
    /// Result of importing one profile. NewProfileID has no setter, so it is expected to follow
    /// NewProfile.
    /// </summary>
    internal interface ILogicMetaDataRcImportProfile
    {
        /// <summary>
        /// get the profile created by Import
        /// </summary>
        IDAProfile NewProfile
        {
            get;
            set;
        }

        /// <summary>
        /// get the if of the profile created by import
        /// </summary>
        int NewProfileID
        {
            get;
        }

        /// <summary>
        /// get the boolean result of import (true if it worded otherwise false)
        /// </summary>
        bool Rc
        {
            // False means the import failed; ErrorFinalList then holds the details.
            get;
            set;
        }

        /// <summary>
        /// map the error created during the process
        /// </summary>
        List<XMLReturnCode> ErrorFinalList
        {
            get;
            set;
        }

    }
}
