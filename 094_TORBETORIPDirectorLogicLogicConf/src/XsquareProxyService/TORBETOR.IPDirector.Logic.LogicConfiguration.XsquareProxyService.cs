namespace TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService {
    
    
    /// <summary>
    /// This library provides a set of classes that can be used as e.g. the DataContract of operations used to
    ///     call XSquare Services.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torbetor.example/XMLSchema/Xsquare/Configuration/")]
    public class TargetDto : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Guid idField;
        
        private string nameField;
        
        private System.Guid templateIdField;
        
        private string ownerField;
        
        private JobProfileDto profileField;
        
        private byte[] versionField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("ID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.Guid TemplateId {
            get {
                return this.templateIdField;
            }
            set {
                this.templateIdField = value;
                this.RaisePropertyChanged("TemplateId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
                this.RaisePropertyChanged("Owner");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public JobProfileDto Profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
                this.RaisePropertyChanged("Profile");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=5)]
        public byte[] Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
                this.RaisePropertyChanged("Version");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, value2, propertyChangedEventHandler2);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, value2, propertyChangedEventHandler2);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// This library provides a set of classes that can be used as e.g. the DataContract of operations used to
    ///     call XSquare Services.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torbetor.example/XMLSchema/Xsquare/Configuration/")]
    public class JobProfileDto : object, System.ComponentModel.INotifyPropertyChanged {
        
        private JobProfile profileXmlField;
        
        private string pureXmlField;
        
        private DestinationResourceDto[] destinationResourcesField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public JobProfile ProfileXml {
            get {
                return this.profileXmlField;
            }
            set {
                this.profileXmlField = value;
                this.RaisePropertyChanged("ProfileXml");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PureXml {
            get {
                return this.pureXmlField;
            }
            set {
                this.pureXmlField = value;
                this.RaisePropertyChanged("PureXml");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public DestinationResourceDto[] DestinationResources {
            get {
                return this.destinationResourcesField;
            }
            set {
                this.destinationResourcesField = value;
                this.RaisePropertyChanged("DestinationResources");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, value2, propertyChangedEventHandler2);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, value2, propertyChangedEventHandler2);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// This library provides a set of classes that can be used as e.g. the DataContract of operations used to
    ///     call XSquare Services.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TransferProfile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GrabProfile))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torbetor.example/XMLSchema/AdvISE/JobProfiles/")]
    public abstract class JobProfile : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string desciptiveNameField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string DesciptiveName {
            get {
                return this.desciptiveNameField;
            }
            set {
                this.desciptiveNameField = value;
                this.RaisePropertyChanged("DesciptiveName");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, value2, propertyChangedEventHandler2);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, value2, propertyChangedEventHandler2);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// This library provides a set of classes that can be used as e.g. the DataContract of operations used to
    ///     call XSquare Services.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torbetor.example/XMLSchema/AdvISE/JobProfiles/")]
    public class TransferProfile : JobProfile {
        
        private ProfileCategory categoryField;
        
        private TransferProfileSources sourcesField;
        
        private Dests destsField;
        
        private AutoGrab autoGrabField;
        
        private Options optionsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ProfileCategory Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
                this.RaisePropertyChanged("Category");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public TransferProfileSources Sources {
            get {
                return this.sourcesField;
            }
            set {
                this.sourcesField = value;
                this.RaisePropertyChanged("Sources");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public Dests Dests {
            get {
                return this.destsField;
            }
            set {
                this.destsField = value;
                this.RaisePropertyChanged("Dests");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public AutoGrab AutoGrab {
            get {
                return this.autoGrabField;
            }
            set {
                this.autoGrabField = value;
                this.RaisePropertyChanged("AutoGrab");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public Options Options {
            get {
                return this.optionsField;
            }
            set {
                this.optionsField = value;
                this.RaisePropertyChanged("Options");
            }
        }
    }
    
    /// <summary>
    /// This library provides a set of classes that can be used as e.g. the DataContract of operations used to
    ///     call XSquare Services.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.torbetor.example/XMLSchema/AdvISE/JobProfiles/")]
    public class TransferProfileSources : object, System.ComponentModel.INotifyPropertyChanged {
        
        private SourceMediaFile sourceMediaFileField;
        
        private SourceMediaClip sourceMediaClipField;
        
        private SourceEDL sourceEDLField;
        
        private SourceGraphicalSequence sourceGraphicalSequenceField;
        
        private SourceAudio sourceAudioField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public SourceMediaFile SourceMediaFile {
            get {
                return this.sourceMediaFileField;
            }
            set {
                this.sourceMediaFileField = value;
                this.RaisePropertyChanged("SourceMediaFile");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public SourceMediaClip SourceMediaClip {
            get {
                return this.sourceMediaClipField;
            }
            set {
                this.sourceMediaClipField = value;
                this.RaisePropertyChanged("SourceMediaClip");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public SourceEDL SourceEDL {
            get {
                return this.sourceEDLField;
            }
            set {
                this.sourceEDLField = value;
                this.RaisePropertyChanged("SourceEDL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public SourceGraphicalSequence SourceGraphicalSequence {
            get {
                return this.sourceGraphicalSequenceField;
            }
            set {
                this.sourceGraphicalSequenceField = value;
                this.RaisePropertyChanged("SourceGraphicalSequence");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public SourceAudio SourceAudio {
            get {
                return this.sourceAudioField;
            }
            set {
                this.sourceAudioField = value;
                this.RaisePropertyChanged("SourceAudio");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, value2, propertyChangedEventHandler2);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, value2, propertyChangedEventHandler2);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// This library provides a set of classes that can be used as e.g. the DataContract of operations used to
    ///     call XSquare Services.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torbetor.example/XMLSchema/Entities/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SourceMediaFile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SourceMediaClip))]
    public abstract class SourceMediaAbstract : object, System.ComponentModel.INotifyPropertyChanged {
        
        private MetadataAbstract metadataField;
        
        private SourceMediaAbstractAssetItemMode assetItemModeField;

        private bool assetItemModeFieldSpecified;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public MetadataAbstract Metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
                this.RaisePropertyChanged("Metadata");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SourceMediaAbstractAssetItemMode assetItemMode {
            get {
                return this.assetItemModeField;
            }
            set {
                this.assetItemModeField = value;
                this.RaisePropertyChanged("assetItemMode");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool assetItemModeSpecified {
            get {
                return this.assetItemModeFieldSpecified;
            }
            set {
                this.assetItemModeFieldSpecified = value;
                this.RaisePropertyChanged("assetItemModeSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, value2, propertyChangedEventHandler2);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, value2, propertyChangedEventHandler2);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// This library provides a set of classes that can be used as e.g. the DataContract of operations used to
    ///     call XSquare Services.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torbetor.example/XMLSchema/Entities/")]
    public class SourceMediaFile : SourceMediaAbstract {
        
        private string locationField;
        
        private bool isGrowingField;

        private bool isGrowingFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                this.RaisePropertyChanged("location");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isGrowing {
            get {
                return this.isGrowingField;
            }
            set {
                this.isGrowingField = value;
                this.RaisePropertyChanged("isGrowing");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isGrowingSpecified {
            get {
                return this.isGrowingFieldSpecified;
            }
            set {
                this.isGrowingFieldSpecified = value;
                this.RaisePropertyChanged("isGrowingSpecified");
            }
        }
    }
    
    /// <summary>
    /// This library provides a set of classes that can be used as e.g. the DataContract of operations used to
    ///     call XSquare Services.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torbetor.example/XMLSchema/Entities/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataSource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataSourcePartial))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataSourcePath))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataNone))]
    public abstract class MetadataAbstract : object, System.ComponentModel.INotifyPropertyChanged {

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, value2, propertyChangedEventHandler2);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, value2, propertyChangedEventHandler2);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// This library provides a set of classes that can be used as e.g. the DataContract of operations used to
    ///     call XSquare Services.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torbetor.example/XMLSchema/Entities/")]
    public class MetadataSource : MetadataAbstract {
        
        private TORBETOR_MetadatasType torbeTor_MetadatasField;
        
        private string umIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public TORBETOR_MetadatasType TORBETOR_Metadatas {
            get {
                return this.torbeTor_MetadatasField;
            }
            set {
                this.torbeTor_MetadatasField = value;
                this.RaisePropertyChanged("TORBETOR_Metadatas");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string umId {
            get {
                return this.umIdField;
            }
            set {
                this.umIdField = value;
                this.RaisePropertyChanged("umId");
            }
        }
    }
    
    /// <summary>
    /// This library provides a set of classes that can be used as e.g. the DataContract of operations used to
    ///     call XSquare Services.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torbetor.example/XMLSchema/Metadatas/")]
    public class TORBETOR_MetadatasType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private General_InfosType general_InfosField;
        
        private ClipType[] clips_InfosField;
        
        private string versionField;
        
        private string revisionField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public General_InfosType General_Infos {
            get {
                return this.general_InfosField;
            }
            set {
                this.general_InfosField = value;
                this.RaisePropertyChanged("General_Infos");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Clip", IsNullable=false)]
        public ClipType[] Clips_Infos {
            get {
                return this.clips_InfosField;
            }
            set {
                this.clips_InfosField = value;
                this.RaisePropertyChanged("Clips_Infos");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
                this.RaisePropertyChanged("Version");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
                this.RaisePropertyChanged("Revision");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, value2, propertyChangedEventHandler2);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, value2, propertyChangedEventHandler2);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// This library provides a set of classes that can be used as e.g. the DataContract of operations used to
    ///     call XSquare Services.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torbetor.example/XMLSchema/Metadatas/")]
    public class General_InfosType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private FileGrowing file_GrowingField;

        private bool file_GrowingFieldSpecified;
        
        private FileFormat file_Format_HiResField;
        
        private string file_Format_HiRes_strField;
        
        private string file_Path_HiResField;
        
        private XFile_File_InfosType xFile_File_InfosField;
        
        private XFile_Session_InfosType xFile_Session_InfosField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FileGrowing File_Growing {
            get {
                return this.file_GrowingField;
            }
            set {
                this.file_GrowingField = value;
                this.RaisePropertyChanged("File_Growing");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool File_GrowingSpecified {
            get {
                return this.file_GrowingFieldSpecified;
            }
            set {
                this.file_GrowingFieldSpecified = value;
                this.RaisePropertyChanged("File_GrowingSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FileFormat File_Format_HiRes {
            get {
                return this.file_Format_HiResField;
            }
            set {
                this.file_Format_HiResField = value;
                this.RaisePropertyChanged("File_Format_HiRes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string File_Format_HiRes_str {
            get {
                return this.file_Format_HiRes_strField;
            }
            set {
                this.file_Format_HiRes_strField = value;
                this.RaisePropertyChanged("File_Format_HiRes_str");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string File_Path_HiRes {
            get {
                return this.file_Path_HiResField;
            }
            set {
                this.file_Path_HiResField = value;
                this.RaisePropertyChanged("File_Path_HiRes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public XFile_File_InfosType XFile_File_Infos {
            get {
                return this.xFile_File_InfosField;
            }
            set {
                this.xFile_File_InfosField = value;
                this.RaisePropertyChanged("XFile_File_Infos");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public XFile_Session_InfosType XFile_Session_Infos {
            get {
                return this.xFile_Session_InfosField;
            }
            set {
                this.xFile_Session_InfosField = value;
                this.RaisePropertyChanged("XFile_Session_Infos");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, value2, propertyChangedEventHandler2);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, value2, propertyChangedEventHandler2);
                } while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
