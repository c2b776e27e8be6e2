using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Logsheet Relevant media interface (version USI)
    /// </summary>
    interface ILogicLogsheetRelevantMedia : ICloneable, IComparable<ILogicLogsheetRelevantMedia>
    {
        #region Properties

        /// <summary>
        /// Element source
        /// </summary>
        ILogicLogsheet Logsheet
        {
            // The logsheet this media relates to.
            get;
        }

        /// <summary>
        /// Element is Preview
        /// </summary>
        DataPrimitif<bool> IsPreview
        {
            // Preview and DisplayForPreview are two separate flags; the second covers automatic
            // ingest and online media.
            get;
        }

        /// <summary>
        /// Used to track if we need display xx.da and xx.xml : automatic ingest & online
        /// </summary>
        DataPrimitif<bool> DisplayForPreview
        {
            get;
        }

        /// <summary>
        /// Media element
        /// </summary>
        ILogicMedia Media
        {
            get;
            // Media is settable, unlike the other members, so the association can be pointed at a
            // new media.
            set;
        }

        /// <summary>
        /// AssociationType
        /// </summary>
        DataEnum<CIPRemoteConstants.AssociationType, byte> AssociationType
        {
            // Kind of link between media and logsheet, stored as a byte.
            get;
        }

        /// <summary>
        /// Gets or sets the production manager coverage value.
        /// </summary>
        /// <value>
        /// The coverage.
        /// </value>
        CIPRemoteConstants.PMCoverage Coverage
        {
            get;
            // Production manager coverage for this media; the logsheet keeps its own status in
            // PMCoverageStatus.
            set;
        }

        #endregion
    }
}
