namespace TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torbetor.tv/XMLSchema/Metadatas/")]
    public partial class XFile_Clip_InfosType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string xT_UmIDField;
        
        private string xT_VarIDField;
        
        private string xT_NameField;
        
        private string xT_UserNbField;
        
        private string xT_SerialNumberField;
        
        private string xT_IP_Address1Field;
        
        private string xT_IP_Address2Field;
        
        private int xT_NumClipField;
        
        private bool xT_NumClipFieldSpecified;
        
        private string xT_CameraField;
        
        private int xT_Camera_PrefField;
        
        private bool xT_Camera_PrefFieldSpecified;
        
        private string xT_Camera_LabelField;
        
        private string xT_RatingField;
        
        private TC_System xT_TC_SystemField;
        
        private bool xT_TC_SystemFieldSpecified;
        
        private string xT_TC_System_strField;
        
        private string xT_Offset_TCField;
        
        private string xT_Limit_INField;
        
        private string xT_Limit_OUTField;
        
        private string xT_Clip_Material_IDField;
        
        private string xT_Short_INField;
        
        private string xT_Short_IN_TC_strField;
        
        private string xT_Short_REFField;
        
        private string xT_Short_REF_TC_strField;
        
        private string xT_Short_OUTField;
        
        private string xT_Short_OUT_TC_strField;
        
        private string xT_Clip_DurationField;
        
        private string xT_Clip_Duration_strField;
        
        private string xT_ClipNameField;
        
        private string xT_Keyword_1Field;
        
        private string xT_Keyword_2Field;
        
        private string xT_Keyword_3Field;
        
        private string xT_Keyword_4Field;
        
        private string xT_Keyword_5Field;
        
        private string xT_ClipIdSrcField;
        
        private FillAndKeyType xT_FillAndKey_TypeField;
        
        private bool xT_FillAndKey_TypeFieldSpecified;
        
        private string xT_FillAndKeyField;
        
        private string xT_Short_IN_TC_versionField;
        
        private PrimaryTC xT_Short_IN_Primary_TCField;
        
        private bool xT_Short_IN_Primary_TCFieldSpecified;
        
        private string xT_Short_IN_LTCField;
        
        private string xT_Short_IN_LTC_str_TORBETORField;
        
        private string xT_Short_IN_UserTCField;
        
        private string xT_Short_IN_UserTC_str_TORBETORField;
        
        private UserTC xT_Short_IN_UserTC_TypeField;
        
        private bool xT_Short_IN_UserTC_TypeFieldSpecified;
        
        private string xT_Short_IN_UserTC_Type_strField;
        
        private string xT_Short_IN_TC_version_OriginalField;
        
        private PrimaryTC xT_Short_IN_Primary_TC_OriginalField;
        
        private bool xT_Short_IN_Primary_TC_OriginalFieldSpecified;
        
        private string xT_Short_IN_LTC_OriginalField;
        
        private string xT_Short_IN_LTC_Original_str_TORBETORField;
        
        private string xT_Short_IN_UserTC_OriginalField;
        
        private string xT_Short_IN_UserTC_Original_str_TORBETORField;
        
        private UserTC xT_Short_IN_UserTC_Type_OriginalField;
        
        private bool xT_Short_IN_UserTC_Type_OriginalFieldSpecified;
        
        private string xT_Short_IN_UserTC_Type_Original_strField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string XT_UmID {
            get {
                return this.xT_UmIDField;
            }
            set {
                this.xT_UmIDField = value;
                this.RaisePropertyChanged("XT_UmID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string XT_VarID {
            get {
                return this.xT_VarIDField;
            }
            set {
                this.xT_VarIDField = value;
                this.RaisePropertyChanged("XT_VarID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string XT_Name {
            get {
                return this.xT_NameField;
            }
            set {
                this.xT_NameField = value;
                this.RaisePropertyChanged("XT_Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=3)]
        public string XT_UserNb {
            get {
                return this.xT_UserNbField;
            }
            set {
                this.xT_UserNbField = value;
                this.RaisePropertyChanged("XT_UserNb");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=4)]
        public string XT_SerialNumber {
            get {
                return this.xT_SerialNumberField;
            }
            set {
                this.xT_SerialNumberField = value;
                this.RaisePropertyChanged("XT_SerialNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string XT_IP_Address1 {
            get {
                return this.xT_IP_Address1Field;
            }
            set {
                this.xT_IP_Address1Field = value;
                this.RaisePropertyChanged("XT_IP_Address1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string XT_IP_Address2 {
            get {
                return this.xT_IP_Address2Field;
            }
            set {
                this.xT_IP_Address2Field = value;
                this.RaisePropertyChanged("XT_IP_Address2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int XT_NumClip {
            get {
                return this.xT_NumClipField;
            }
            set {
                this.xT_NumClipField = value;
                this.RaisePropertyChanged("XT_NumClip");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool XT_NumClipSpecified {
            get {
                return this.xT_NumClipFieldSpecified;
            }
            set {
                this.xT_NumClipFieldSpecified = value;
                this.RaisePropertyChanged("XT_NumClipSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string XT_Camera {
            get {
                return this.xT_CameraField;
            }
            set {
                this.xT_CameraField = value;
                this.RaisePropertyChanged("XT_Camera");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int XT_Camera_Pref {
            get {
                return this.xT_Camera_PrefField;
            }
            set {
                this.xT_Camera_PrefField = value;
                this.RaisePropertyChanged("XT_Camera_Pref");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool XT_Camera_PrefSpecified {
            get {
                return this.xT_Camera_PrefFieldSpecified;
            }
            set {
                this.xT_Camera_PrefFieldSpecified = value;
                this.RaisePropertyChanged("XT_Camera_PrefSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string XT_Camera_Label {
            get {
                return this.xT_Camera_LabelField;
            }
            set {
                this.xT_Camera_LabelField = value;
                this.RaisePropertyChanged("XT_Camera_Label");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=11)]
        public string XT_Rating {
            get {
                return this.xT_RatingField;
            }
            set {
                this.xT_RatingField = value;
                this.RaisePropertyChanged("XT_Rating");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public TC_System XT_TC_System {
            get {
                return this.xT_TC_SystemField;
            }
            set {
                this.xT_TC_SystemField = value;
                this.RaisePropertyChanged("XT_TC_System");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool XT_TC_SystemSpecified {
            get {
                return this.xT_TC_SystemFieldSpecified;
            }
            set {
                this.xT_TC_SystemFieldSpecified = value;
                this.RaisePropertyChanged("XT_TC_SystemSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string XT_TC_System_str {
            get {
                return this.xT_TC_System_strField;
            }
            set {
                this.xT_TC_System_strField = value;
                this.RaisePropertyChanged("XT_TC_System_str");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=14)]
        public string XT_Offset_TC {
            get {
                return this.xT_Offset_TCField;
            }
            set {
                this.xT_Offset_TCField = value;
                this.RaisePropertyChanged("XT_Offset_TC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=15)]
        public string XT_Limit_IN {
            get {
                return this.xT_Limit_INField;
            }
            set {
                this.xT_Limit_INField = value;
                this.RaisePropertyChanged("XT_Limit_IN");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=16)]
        public string XT_Limit_OUT {
            get {
                return this.xT_Limit_OUTField;
            }
            set {
                this.xT_Limit_OUTField = value;
                this.RaisePropertyChanged("XT_Limit_OUT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string XT_Clip_Material_ID {
            get {
                return this.xT_Clip_Material_IDField;
            }
            set {
                this.xT_Clip_Material_IDField = value;
                this.RaisePropertyChanged("XT_Clip_Material_ID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=18)]
        public string XT_Short_IN {
            get {
                return this.xT_Short_INField;
            }
            set {
                this.xT_Short_INField = value;
                this.RaisePropertyChanged("XT_Short_IN");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string XT_Short_IN_TC_str {
            get {
                return this.xT_Short_IN_TC_strField;
            }
            set {
                this.xT_Short_IN_TC_strField = value;
                this.RaisePropertyChanged("XT_Short_IN_TC_str");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=20)]
        public string XT_Short_REF {
            get {
                return this.xT_Short_REFField;
            }
            set {
                this.xT_Short_REFField = value;
                this.RaisePropertyChanged("XT_Short_REF");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string XT_Short_REF_TC_str {
            get {
                return this.xT_Short_REF_TC_strField;
            }
            set {
                this.xT_Short_REF_TC_strField = value;
                this.RaisePropertyChanged("XT_Short_REF_TC_str");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=22)]
        public string XT_Short_OUT {
            get {
                return this.xT_Short_OUTField;
            }
            set {
                this.xT_Short_OUTField = value;
                this.RaisePropertyChanged("XT_Short_OUT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string XT_Short_OUT_TC_str {
            get {
                return this.xT_Short_OUT_TC_strField;
            }
            set {
                this.xT_Short_OUT_TC_strField = value;
                this.RaisePropertyChanged("XT_Short_OUT_TC_str");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=24)]
        public string XT_Clip_Duration {
            get {
                return this.xT_Clip_DurationField;
            }
            set {
                this.xT_Clip_DurationField = value;
                this.RaisePropertyChanged("XT_Clip_Duration");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string XT_Clip_Duration_str {
            get {
                return this.xT_Clip_Duration_strField;
            }
            set {
                this.xT_Clip_Duration_strField = value;
                this.RaisePropertyChanged("XT_Clip_Duration_str");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string XT_ClipName {
            get {
                return this.xT_ClipNameField;
            }
            set {
                this.xT_ClipNameField = value;
                this.RaisePropertyChanged("XT_ClipName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string XT_Keyword_1 {
            get {
                return this.xT_Keyword_1Field;
            }
            set {
                this.xT_Keyword_1Field = value;
                this.RaisePropertyChanged("XT_Keyword_1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string XT_Keyword_2 {
            get {
                return this.xT_Keyword_2Field;
            }
            set {
                this.xT_Keyword_2Field = value;
                this.RaisePropertyChanged("XT_Keyword_2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string XT_Keyword_3 {
            get {
                return this.xT_Keyword_3Field;
            }
            set {
                this.xT_Keyword_3Field = value;
                this.RaisePropertyChanged("XT_Keyword_3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string XT_Keyword_4 {
            get {
                return this.xT_Keyword_4Field;
            }
            set {
                this.xT_Keyword_4Field = value;
                this.RaisePropertyChanged("XT_Keyword_4");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string XT_Keyword_5 {
            get {
                return this.xT_Keyword_5Field;
            }
            set {
                this.xT_Keyword_5Field = value;
                this.RaisePropertyChanged("XT_Keyword_5");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string XT_ClipIdSrc {
            get {
                return this.xT_ClipIdSrcField;
            }
            set {
                this.xT_ClipIdSrcField = value;
                this.RaisePropertyChanged("XT_ClipIdSrc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public FillAndKeyType XT_FillAndKey_Type {
            get {
                return this.xT_FillAndKey_TypeField;
            }
            set {
                this.xT_FillAndKey_TypeField = value;
                this.RaisePropertyChanged("XT_FillAndKey_Type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool XT_FillAndKey_TypeSpecified {
            get {
                return this.xT_FillAndKey_TypeFieldSpecified;
            }
            set {
                this.xT_FillAndKey_TypeFieldSpecified = value;
                this.RaisePropertyChanged("XT_FillAndKey_TypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string XT_FillAndKey {
            get {
                return this.xT_FillAndKeyField;
            }
            set {
                this.xT_FillAndKeyField = value;
                this.RaisePropertyChanged("XT_FillAndKey");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=35)]
        public string XT_Short_IN_TC_version {
            get {
                return this.xT_Short_IN_TC_versionField;
            }
            set {
                this.xT_Short_IN_TC_versionField = value;
                this.RaisePropertyChanged("XT_Short_IN_TC_version");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public PrimaryTC XT_Short_IN_Primary_TC {
            get {
                return this.xT_Short_IN_Primary_TCField;
            }
            set {
                this.xT_Short_IN_Primary_TCField = value;
                this.RaisePropertyChanged("XT_Short_IN_Primary_TC");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool XT_Short_IN_Primary_TCSpecified {
            get {
                return this.xT_Short_IN_Primary_TCFieldSpecified;
            }
            set {
                this.xT_Short_IN_Primary_TCFieldSpecified = value;
                this.RaisePropertyChanged("XT_Short_IN_Primary_TCSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string XT_Short_IN_LTC {
            get {
                return this.xT_Short_IN_LTCField;
            }
            set {
                this.xT_Short_IN_LTCField = value;
                this.RaisePropertyChanged("XT_Short_IN_LTC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string XT_Short_IN_LTC_str_TORBETOR {
            get {
                return this.xT_Short_IN_LTC_str_TORBETORField;
            }
            set {
                this.xT_Short_IN_LTC_str_TORBETORField = value;
                this.RaisePropertyChanged("XT_Short_IN_LTC_str_TORBETOR");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string XT_Short_IN_UserTC {
            get {
                return this.xT_Short_IN_UserTCField;
            }
            set {
                this.xT_Short_IN_UserTCField = value;
                this.RaisePropertyChanged("XT_Short_IN_UserTC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string XT_Short_IN_UserTC_str_TORBETOR {
            get {
                return this.xT_Short_IN_UserTC_str_TORBETORField;
            }
            set {
                this.xT_Short_IN_UserTC_str_TORBETORField = value;
                this.RaisePropertyChanged("XT_Short_IN_UserTC_str_TORBETOR");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public UserTC XT_Short_IN_UserTC_Type {
            get {
                return this.xT_Short_IN_UserTC_TypeField;
            }
            set {
                this.xT_Short_IN_UserTC_TypeField = value;
                this.RaisePropertyChanged("XT_Short_IN_UserTC_Type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool XT_Short_IN_UserTC_TypeSpecified {
            get {
                return this.xT_Short_IN_UserTC_TypeFieldSpecified;
            }
            set {
                this.xT_Short_IN_UserTC_TypeFieldSpecified = value;
                this.RaisePropertyChanged("XT_Short_IN_UserTC_TypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public string XT_Short_IN_UserTC_Type_str {
            get {
                return this.xT_Short_IN_UserTC_Type_strField;
            }
            set {
                this.xT_Short_IN_UserTC_Type_strField = value;
                this.RaisePropertyChanged("XT_Short_IN_UserTC_Type_str");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=43)]
        public string XT_Short_IN_TC_version_Original {
            get {
                return this.xT_Short_IN_TC_version_OriginalField;
            }
            set {
                this.xT_Short_IN_TC_version_OriginalField = value;
                this.RaisePropertyChanged("XT_Short_IN_TC_version_Original");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public PrimaryTC XT_Short_IN_Primary_TC_Original {
            get {
                return this.xT_Short_IN_Primary_TC_OriginalField;
            }
            set {
                this.xT_Short_IN_Primary_TC_OriginalField = value;
                this.RaisePropertyChanged("XT_Short_IN_Primary_TC_Original");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool XT_Short_IN_Primary_TC_OriginalSpecified {
            get {
                return this.xT_Short_IN_Primary_TC_OriginalFieldSpecified;
            }
            set {
                this.xT_Short_IN_Primary_TC_OriginalFieldSpecified = value;
                this.RaisePropertyChanged("XT_Short_IN_Primary_TC_OriginalSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public string XT_Short_IN_LTC_Original {
            get {
                return this.xT_Short_IN_LTC_OriginalField;
            }
            set {
                this.xT_Short_IN_LTC_OriginalField = value;
                this.RaisePropertyChanged("XT_Short_IN_LTC_Original");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string XT_Short_IN_LTC_Original_str_TORBETOR {
            get {
                return this.xT_Short_IN_LTC_Original_str_TORBETORField;
            }
            set {
                this.xT_Short_IN_LTC_Original_str_TORBETORField = value;
                this.RaisePropertyChanged("XT_Short_IN_LTC_Original_str_TORBETOR");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public string XT_Short_IN_UserTC_Original {
            get {
                return this.xT_Short_IN_UserTC_OriginalField;
            }
            set {
                this.xT_Short_IN_UserTC_OriginalField = value;
                this.RaisePropertyChanged("XT_Short_IN_UserTC_Original");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public string XT_Short_IN_UserTC_Original_str_TORBETOR {
            get {
                return this.xT_Short_IN_UserTC_Original_str_TORBETORField;
            }
            set {
                this.xT_Short_IN_UserTC_Original_str_TORBETORField = value;
                this.RaisePropertyChanged("XT_Short_IN_UserTC_Original_str_TORBETOR");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public UserTC XT_Short_IN_UserTC_Type_Original {
            get {
                return this.xT_Short_IN_UserTC_Type_OriginalField;
            }
            set {
                this.xT_Short_IN_UserTC_Type_OriginalField = value;
                this.RaisePropertyChanged("XT_Short_IN_UserTC_Type_Original");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool XT_Short_IN_UserTC_Type_OriginalSpecified {
            get {
                return this.xT_Short_IN_UserTC_Type_OriginalFieldSpecified;
            }
            set {
                this.xT_Short_IN_UserTC_Type_OriginalFieldSpecified = value;
                this.RaisePropertyChanged("XT_Short_IN_UserTC_Type_OriginalSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public string XT_Short_IN_UserTC_Type_Original_str {
            get {
                return this.xT_Short_IN_UserTC_Type_Original_strField;
            }
            set {
                this.xT_Short_IN_UserTC_Type_Original_strField = value;
                this.RaisePropertyChanged("XT_Short_IN_UserTC_Type_Original_str");
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.torbetor.tv/XMLSchema/Metadatas/")]
    public partial class Other_Clip_InfosType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Xml.XmlElement[] anyField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
