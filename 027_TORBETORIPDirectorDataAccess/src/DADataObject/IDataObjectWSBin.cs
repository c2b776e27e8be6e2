#region using

using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// One bin, placed in its hierarchy by both an integer ID and a Guid, with matching parent
    /// keys.
    /// </summary>
    interface IDAWSBin
    {
        #region Properties

        int ID { get; set; }
        Guid Guid { get; set; }
        Guid ParentGuid { get; set; }
        int ParentID { get; set; }
        string Name { get; set; }
        CIPRemoteConstants.BinType Type { get; set; }
        DateTime Date { get; set; }

        #endregion
    }

    /// <summary>
    /// Bin lookups made on behalf of elements that live in bins.
    /// </summary>
    interface IDAWSBinStatic
    {
        #region Functions

        /// <summary>
        /// Get all information for all bin which an element belongs to
        /// </summary>
        /// <param name="_ElementID">ID of the element owning bin</param>
        /// <param name="_ElementType">Type of element</param>
        /// <returns>List of full information of all bins</returns>
        ReturnCodeGeneric<List<IDAWSBin>> GetFullBinForElement(CIPRemoteConstants.BinElemType _ElementType, int _ElementID);

        #endregion
    }
}
