using System;
using System.Linq;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Logsheet relevant media
    /// </summary>
    internal partial class LogsheetRelevantMedia : ILogicInternalLogsheetRelevantMedia, ILogicLogsheetRelevantMedia, ICloneable, IComparable<ILogicLogsheetRelevantMedia>
    {
        /// <summary>
        /// Log category used for every exception this object records.
        /// </summary>
        protected string m_LogType = "LogicLogsheetRelevantMedia";

        #region Constructor

        /// <summary>
        /// Create and initialize new instance of the LogsheetRelevantMedia class.
        /// </summary>
        public LogsheetRelevantMedia()
        {
            // Exceptions are logged, not thrown, so a failed factory call can leave some
            // properties null after construction.
            try
            {
                this.ID = new DataPrimitif<int>();
                // Logsheet and media start as empty factory instances rather than null.
                this.Logsheet = LogicFactory.Instance.CreateILogicLogsheet("LogicLogsheetRelevantMedia");
                this.IsPreview = new DataPrimitif<bool>();
                this.DisplayForPreview = new DataPrimitif<bool>();
                this.Media = LogicFactory.Instance.CreateILogicMedia("LogicLogsheetRelevantMedia");
                this.AssociationType = new DataEnum<CIPRemoteConstants.AssociationType, byte>();
                // Coverage is a plain enum and starts at its default value. Neither constructor
                // fills it from data.
                this.Coverage = default(CIPRemoteConstants.PMCoverage);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Create and initialize new instance of the LogsheetRelevantMedia class from a data access object.
        /// </summary>
        /// <param name="_daObject">The data access object to copy.</param>
        public LogsheetRelevantMedia(IDALogsheetRelevantMedia _daObject)
            : this()
        {
            try
            {
                // With a null data access object, the defaults set by this() are kept.
                if (_daObject != null)
                {
                    this.ID.CopyFrom(_daObject.ID);
                    // A fresh empty logsheet replaces the default one. Nothing about the logsheet
                    // is copied from the data access object.
                    this.Logsheet = LogicFactory.Instance.CreateILogicLogsheet("LogicLogsheetRelevantMedia");
                    this.IsPreview.CopyFrom(_daObject.IsPreview);
                    this.DisplayForPreview.CopyFrom(_daObject.DisplayForPreview);
                    // If the data access object has no media, this throws. It is logged, and
                    // AssociationType is then left at its default.
                    this.Media = LogicFactoryInternal.Instance.CreateILogicMedia("LogicLogsheetRelevantMedia", _daObject.Media.Value);
                    this.AssociationType.CopyFrom(_daObject.AssociationType);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
        }

        #endregion

        #region ILogicInternalLogsheetRelevantMedia Members

        /// <summary>
        /// Id of this logsheet relevant media.
        /// </summary>
        public DataPrimitif<int> ID { get; private set; }

        /// <summary>
        /// Property to access the logsheet.
        /// </summary>
        public ILogicLogsheet Logsheet { get; private set; }

        /// <summary>
        /// Property to access the is preview value.
        /// </summary>
        public DataPrimitif<bool> IsPreview { get; private set; }

        /// <summary>
        /// Property to access the display for preview.
        /// </summary>
        public DataPrimitif<bool> DisplayForPreview { get; private set; }

        /// <summary>
        /// Property to access the media.
        /// </summary>
        public ILogicMedia Media { get; set; }

        /// <summary>
        /// Property to access the association type.
        /// </summary>
        public DataEnum<CIPRemoteConstants.AssociationType, byte> AssociationType { get; private set; }

        /// <summary>
        /// Represents the coverage level of the related PM.
        /// </summary>
        public CIPRemoteConstants.PMCoverage Coverage { get; set; }

        #endregion
    }
}
