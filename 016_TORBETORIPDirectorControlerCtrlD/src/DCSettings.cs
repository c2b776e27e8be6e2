/*
 * Holds one set of DC settings on the controller side as a bindable object, and converts it to and
 * from the logic-layer ILogicDCSettings. Setters raise change notifications. From fills the object
 * from a logic instance, To builds a new logic instance from it, and Clone chains To and From to
 * make a copy. Target and Directory are created at construction and later filled in place, while
 * Gateway gets a new object on each From. Each conversion step runs inside a try block that logs
 * exceptions and does not rethrow them.
 */
using System;

using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

using TORBETOR.IPDirector.Infrastructure;
using InfraFactoryPublic = TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// DataBase supplies OnPropertyChanged and the From/To contract for the logic type; equality
    /// against that type is keyed on ID alone.
    /// </summary>
    internal class DCSettings : DataBase<ILogicDCSettings>, ICtrlDCSettingsInternal
    {
        #region [Accessors]
        /// <summary>
        /// Stored as the public interface, but To and From cast it to ICtrlDCGatewayInternal, so
        /// any gateway assigned must implement that too.
        /// </summary>
        private ICtrlDCGateway m_Gateway;

        bool m_DoExportBadTakes;
        bool m_DoCreateAnEdit;
        string m_FileFormat;

        string m_Name;
        ICtrlTarget m_Target;



        ICtrlDirectory m_Directory;
        public int ID { get; set; }

        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                // Name, FileFormat, Target and Directory notify only when the value differs;
                // Gateway and the two flags notify on every assignment, even of the same value.
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public ICtrlDCGateway Gateway
        {
            get
            {
                return m_Gateway;
            }
            set
            {
                m_Gateway = value;
                OnPropertyChanged("Gateway");
            }
        }
        public bool DoExportBadTakes
        {
            get
            {
                return m_DoExportBadTakes;

            }
            set
            {
                m_DoExportBadTakes = value;
                OnPropertyChanged("DoExportBadTakes");

            }

        }
            
        

        public bool DoCreateAnEdit
        {
            get
            {
                return m_DoCreateAnEdit;
            }
            set
            {
                m_DoCreateAnEdit = value;
                OnPropertyChanged("DoCreateAnEdit");
            }
        }
        public string FileFormat
        {
            get
            {
                return m_FileFormat;
            }
            set
            {
                if (m_FileFormat != value)
                {
                    m_FileFormat = value;
                    OnPropertyChanged("FileFormat");
                }
            }
        }
        public ICtrlTarget Target
        {
            get
            {
                return m_Target;
            }
            set
            {
                if (m_Target != value)
                {
                    m_Target = value;
                    OnPropertyChanged("Target");
                }
            }
        }
     
        public ICtrlDirectory Directory
        {
            get
            {
                return m_Directory;
            }
            set
            {
                if (m_Directory != value)
                {
                    m_Directory = value;
                    OnPropertyChanged("Directory");
                }
            }
        }
        #endregion

        #region [constructor]
        /// <summary>
        /// Constructor
        /// </summary>
        public DCSettings()
        {
            // Create subclass object
            Target = CtrlFactory.Instance.CreateICtrlTarget(c);
            // Target and Directory must exist before From runs, because From casts them and fills
            // them in place instead of creating new ones.
            Directory = CtrlFactory.Instance.CreateICtrlDirectory(c);
        }
        #endregion

        #region [Public methods]
        /// <summary>
        /// Add a DC settings obj and replace all properties
        /// </summary>
        /// <param name="_settings">DC settings object to replace.</param>
        /// <returns>Return nothing.</returns>
        public void Set(ICtrlDCSettings _settings)
        {
            // Copies values and references as they are, so Gateway, Target and Directory end up
            // shared with _settings rather than duplicated. A null _settings or a throwing getter
            // is logged and swallowed, and the assignments already made are kept.
            try
            {
                ID = _settings.ID;
                DoCreateAnEdit = _settings.DoCreateAnEdit;
                DoExportBadTakes = _settings.DoExportBadTakes;
                FileFormat = _settings.FileFormat;
                Gateway = _settings.Gateway;
                Name = _settings.Name;
                Target = _settings.Target;
                Directory = _settings.Directory;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(c, ex);
            }
        }

        #region [implemented Methods From ICtrlDataBaseInternal]
        /// <summary>
        /// Convert of ILogicDCSettings into ICtrlDCSettingsInternal
        /// </summary>
        /// <param name="_settings">ILogicDCSettings object to convert</param>
        public override void From(ILogicDCSettings _settings)
        {
            // Reads each value through its .Value wrapper. If a step throws, the exception is
            // logged and every later step is skipped, which can leave the object half updated.
            try
            {
                // copy the properties 
                ID = _settings.ID.Value;
                DoCreateAnEdit = _settings.DoCreateAnEdit.Value;
                DoExportBadTakes = _settings.DoExportBadTakes.Value;
                FileFormat = _settings.FileFormat.Value;
                // copy the subclasses

                ICtrlDCGatewayInternal gateway = CtrlFactoryInternal.Instance.CreateICtrlDCGatewayInternal(c);
                // Gateway always gets a new internal object filled from the logic one, so a
                // gateway reference taken earlier from this object is not modified.
                gateway.From(_settings.Gateway);
                Gateway = gateway;

                // After Name, Target and Directory are filled in place through casts to their
                // internal interfaces; one that lacks the interface throws InvalidCastException
                // into the catch. If Set earlier made them shared with another settings object,
                // that object changes as well.
                Name = _settings.Name.Value;

                ((ICtrlTargetInternal)Target).From(_settings.Target);
                ((ICtrlInternalDirectory)Directory).From(_settings.Directory);
               
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(c, ex);
            }
        }


        /// <summary>
        /// Convert a ICtrlDCSettingsInternal to an ILogicDCSettings 
        /// </summary>
        /// <returns>ILogicDCSettings</returns>
        public override ILogicDCSettings To()
        {
            // Created before the try block, so a partly filled instance is still returned if a
            // later copy throws.
            ILogicDCSettings logicDCSettings = LogicFactory.Instance.CreateILogicDCSettings(c);
            try
            {
                logicDCSettings.ID.Value = this.ID;
                logicDCSettings.DoCreateAnEdit.Value = this.DoCreateAnEdit;
                logicDCSettings.DoExportBadTakes.Value = this.DoExportBadTakes;
                logicDCSettings.FileFormat.Value = this.FileFormat;
                logicDCSettings.Name.Value = this.Name;
                
                // For a null Gateway, Target or Directory the matching logic member is left as the
                // factory created it.
                if (Gateway != null)
                    logicDCSettings.Gateway = ((ICtrlDCGatewayInternal)Gateway).To();
                else
                    Gateway = null;
                
                if (Target != null)
                    logicDCSettings.Target = ((ICtrlTargetInternal)Target).To();
                else
                    Target = null;

                if (Directory != null)
                    logicDCSettings.Directory = ((ICtrlInternalDirectory)Directory).To();
                else
                    Directory = null;

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(c, ex);
            }

            return logicDCSettings;
        }
        #endregion

        #region [Methods IClonneable]
        
        public object Clone()
        {
            // Copies through a round trip, To then From, so the clone's values come from the logic
            // representation and its Gateway is a new object, unlike Set, which shares references.
            // If a step fails, the exception is logged and the clone is returned as created or
            // partly filled.
            ICtrlDCSettingsInternal ctrlSettings_internalclone = CtrlFactoryInternal.Instance.CreateICtrlDCSettingsInternal(c);

            try
            {
                ctrlSettings_internalclone.From(this.To());
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(c, ex);
            }

            return ctrlSettings_internalclone;
        }
        #endregion

        #region [Methods IEquatable]
        /// <summary>
        /// Two settings are equal when their IDs match; name, format, flags and sub-objects play no
        /// part.
        /// </summary>
        bool IEquatable<ILogicDCSettings>.Equals(ILogicDCSettings other)
        {
            return ID == other.ID;
        }
        #endregion
        #endregion    
    }
}
