using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Elémentary service IP director - Class for Clip Information
    /// </summary>
    internal interface IDAClipInfoInElemPls
    {
        /// <summary>
        /// TC IN  (EssDataAccess)
        /// </summary>
        DataObject<TimeCode> TCIn { get; set; }

        /// <summary>
        /// TC Out (EssDataAccess)
        /// </summary>
        DataObject<TimeCode> TCOut { get; set; }

        /// <summary>
        /// ClipLouthID (EssDataAccess)
        /// </summary>
        string ClipLouthID { get; set; }

        /// <summary>
        /// Data offset between TC IN  / Out (EssDataAccess)
        /// </summary>
        DataPrimitif<Int64> OffsetTC { get; set; }
    }
}
