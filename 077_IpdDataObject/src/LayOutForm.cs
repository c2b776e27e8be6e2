using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace IpdDataObject
{
    /// <summary>Kinds of window that save their layout, numbered as CIPRemoteConstants.LayOutFormType.</summary>
    public enum FormType { IngestScheduler = (int)RenlaNix.CIPRemoteConstants.LayOutFormType.INGEST_SCHEDULER_FORM }

    /// <summary>Tag types the ingest scheduler saves in its layout.</summary>
    public enum EnumLayOutTag { ScheduleCheckedItem = 1, ScheduleCategoryFilter, IngestZoom, IngestCheckedTrack, IngestExpandedTrack }

    /// <summary>
    /// One window of a saved layout (table LayOutForm): its kind, place and size, and the tags
    /// (LayOutTag) in which the window keeps its own state. A child window fills one in
    /// IChildForm.GetLayout and is given it back in InitLayout.
    /// </summary>
    [Serializable]
    [TableDBName("LayOutForm")]
    public class LayOutForm : DataObjectBase
    {
        /// <summary>Kinds of window, as CIPRemoteConstants.LayOutFormType numbers them.</summary>
        public enum LayOutFormType : byte { VIEW_CONTROLPANEL = (byte)RenlaNix.CIPRemoteConstants.LayOutFormType.CONTROL_PANEL }
        /// <summary>Window states, numbered as FormWindowState.</summary>
        public enum EnumWinState : int { WINDOW_NORMAL = 0, WINDOW_MINIMIZED = 1, WINDOW_MAXIMIZED = 2 }

        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = "LayOutForm";
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        internal override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        private readonly DataPrimitif<int> m_ID = new DataPrimitif<int>();
        private readonly DataPrimitif<int> m_LayOutID = new DataPrimitif<int>();
        private readonly DataPrimitif<byte> m_Type = new DataPrimitif<byte>();
        private readonly DataPrimitif<int> m_LocX = new DataPrimitif<int>();
        private readonly DataPrimitif<int> m_LocY = new DataPrimitif<int>();
        private readonly DataPrimitif<int> m_SizeH = new DataPrimitif<int>();
        private readonly DataPrimitif<int> m_SizeW = new DataPrimitif<int>();
        private readonly DataPrimitif<int> m_WindowState = new DataPrimitif<int>();
        private readonly DataPrimitif<bool> m_HasTittleBar = new DataPrimitif<bool>();
        private List<LayOutTag> m_Tag = new List<LayOutTag>();

        public LayOutForm() : base("LayOutForm", 0, 0) { }

        [FieldDBName(true, "ID", true, false, true)]
        public DataPrimitif<int> ID { get { return m_ID; } }
        [FieldDBName(true, "LayOutID", false, false)]
        public DataPrimitif<int> LayOutID { get { return m_LayOutID; } }
        [FieldDBName(true, "Type", false, false)]
        public DataPrimitif<byte> Type { get { return m_Type; } }
        [FieldDBName(true, "LocX", false, false)]
        public DataPrimitif<int> LocX { get { return m_LocX; } }
        [FieldDBName(true, "LocY", false, false)]
        public DataPrimitif<int> LocY { get { return m_LocY; } }
        [FieldDBName(true, "SizeH", false, false)]
        public DataPrimitif<int> SizeH { get { return m_SizeH; } }
        [FieldDBName(true, "SizeW", false, false)]
        public DataPrimitif<int> SizeW { get { return m_SizeW; } }
        [FieldDBName(true, "WindowState", false, true)]
        public DataPrimitif<int> WindowState { get { return m_WindowState; } }
        [FieldDBName(true, "HasTittleBar", false, true)]
        public DataPrimitif<bool> HasTittleBar { get { return m_HasTittleBar; } }

        /// <summary>The window's tags; not a column, the rows of LayOutFormTag with this FormID.</summary>
        public List<LayOutTag> Tag { get { return m_Tag; } set { m_Tag = value ?? new List<LayOutTag>(); } }

        // A layout travels through the database only, as sessions do.
        public override byte[] ToByte() { throw new Exception("The method or operation is not implemented."); }
        public override int FromByte(params byte[] _ByteData) { throw new Exception("The method or operation is not implemented."); }
        public override int FromByte(int _StartCounterSource, byte[] _ByteData) { throw new Exception("The method or operation is not implemented."); }
    }

    /// <summary>
    /// One piece of a window's saved state (table LayOutFormTag): the window (FormID), what the
    /// value is (Type, a number each window chooses) and the value as text (Object).
    /// </summary>
    [Serializable]
    [TableDBName("LayOutFormTag")]
    public class LayOutTag : DataObjectBase
    {
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = "LayOutFormTag";
        /// <summary>Tag types a recorder panel saves in its layout.</summary>
        public enum Tags { RecorderSerialNum = 1, Recorder, ChannelName, ChannelNum, TCDisplayMode, ViewMode }
        /// <summary>Tag types a video panel saves in its layout.</summary>
        public enum enumType { VideoFile = 1, VideoPanelRatio, VideoIPClip }
        /// <summary>Tag types a playlist panel saves in its layout.</summary>
        public enum TagParam { PARAM_CONFIG_TAG = 1, PARAM_FILTERS_TAG, PARAM_LIST_TAG }
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        internal override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        private readonly DataPrimitif<int> m_FormID = new DataPrimitif<int>();
        private readonly DataPrimitif<int> m_Type = new DataPrimitif<int>();
        private readonly DataPrimitif<string> m_Object = new DataPrimitif<string>();

        public LayOutTag() : base("LayOutTag", 0, 0) { }

        public LayOutTag(int _FormID, int _Type, string _Object)
            : this()
        {
            m_FormID.Value = _FormID;
            m_Type.Value = _Type;
            m_Object.Value = _Object;
        }

        [FieldDBName(true, "FormID", true, false)]
        public DataPrimitif<int> FormID { get { return m_FormID; } }
        [FieldDBName(true, "Type", true, false)]
        public DataPrimitif<int> Type { get { return m_Type; } }
        [FieldDBName(true, "Object", false, true)]
        public DataPrimitif<string> Object { get { return m_Object; } }

        public override byte[] ToByte() { throw new Exception("The method or operation is not implemented."); }
        public override int FromByte(params byte[] _ByteData) { throw new Exception("The method or operation is not implemented."); }
        public override int FromByte(int _StartCounterSource, byte[] _ByteData) { throw new Exception("The method or operation is not implemented."); }
    }
}
