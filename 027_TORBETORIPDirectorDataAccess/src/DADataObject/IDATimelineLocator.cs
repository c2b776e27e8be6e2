using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Interface d'accès aux informations pour localiser le timeline element
    /// </summary>
    internal interface IDATimelineLocator
    {
        /// <summary>
        /// Identifier of the element within the timeline given by TimeLineID.
        /// </summary>
        int TimeLineElemID { get; set; }
        /// <summary>
        /// Timecode position of the element.
        /// </summary>
        TimeCode TC { get; set; }
        /// <summary>
        /// Timeline holding the element.
        /// </summary>
        int TimeLineID { get; set; }
        /// <summary>
        /// Position index of the element.
        /// </summary>
        int Index { get; set; }
        /// <summary>
        /// Free text label.
        /// </summary>
        string Description { get; set; }
    }
}
