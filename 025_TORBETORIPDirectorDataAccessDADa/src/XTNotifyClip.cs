using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("XTNotifyClip")]
    internal partial class XTNotifyClip : DataObjectBase<IDAXTNotifyClip, XTNotifyClip>, IDAXTNotifyClip
    {
        /// <summary>
        /// Static, so all XTNotifyClip instances share one binding map, and setting it from any
        /// instance changes it for all.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Shared across instances in the same way as the property binding.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Gets or sets the DB properties binding.
        /// </summary>
        /// <value>The DB properties binding.</value>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Starts empty and changes only through the setter; the name passed to the base
        /// constructor does not set it.
        /// </summary>
        private static String s_TableName = String.Empty;
        /// <summary>
        /// Gets or sets the name of the table.
        /// </summary>
        /// <value>The name of the table.</value>
        public override String TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        /// <summary>
        /// Gets the XT notified clip serial number value.
        /// </summary>
        [FieldDBNameAttribute(IsKey = true, DBName = "XTNotifiedClipSN", IsReadOnly = true)]
        public DataPrimitif<UInt32> XTNotifiedClipSN
        {
            // Both serial numbers are marked as keys, so a row is identified by the pair rather
            // than by either one alone.
            get { return m_XTNotifiedClipSN; }
        }

        /// <summary>
        /// Gets the XT notify clip serial number value.
        /// </summary>
        [FieldDBNameAttribute(IsKey = true, DBName = "XTNotifyClipSN", IsReadOnly = true)]
        public DataPrimitif<UInt32> XTNotifyClipSN
        {
            get { return m_XTNotifyClipSN; }
        }
        //***********************************************************
        #region Construtors
        /// <summary>
        /// The XT notified clip serial number
        /// </summary>
        protected DataPrimitif<UInt32> m_XTNotifiedClipSN = new DataPrimitif<uint>();

        /// <summary>
        /// The XT notify clip serial number
        /// </summary>
        protected DataPrimitif<UInt32> m_XTNotifyClipSN = new DataPrimitif<uint>();

        /// <summary>
        /// Initializes a new instance of the <see cref="XTNotifyClip" /> class.
        /// </summary>
        public XTNotifyClip()
            : base("XTNotifyClip", 0, 0)
        {
        }
        #endregion
        //***********************************************************
    }//Fin classe
}
