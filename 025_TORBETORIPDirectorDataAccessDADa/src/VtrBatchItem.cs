/*
 * Holds one item of a VTR batch list as a data object whose fields map to columns of the
 * VtrBatchItem table, plus three list members (keywords, groups and send-to targets) that carry no
 * column attribute. The constructor calls Reset so every field begins at a known default. GetValue
 * turns a column index from BatchListColumns into display or export text, formatting time codes
 * with the item's video format and joining list members with semicolons. The three binding and
 * table-name properties read and write static fields, so that state is shared by all instances of
 * the class.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable()]
    [TableDBName("VtrBatchItem")]
    internal class VtrBatchItem : DataObjectBase<IDAVtrBatchItem, VtrBatchItem>, IDAPrivateVtrBatchItem
    {
        /// <summary>
        /// Pairs text headers with integer column indices; GetValue switches on the indices, and
        /// only some indices have a matching header constant here.
        /// </summary>
        public struct BatchListColumns
        {
            public const string ClipNameHeader  = "CLIP_NAME";
            public const string TapeIDHeader   = "TAPE_ID";
            public const string VarIDHeader    = "VAR_ID";
            public const string UmIDHeader     = "UM_ID";
            public const string TcInHeader     = "TC_IN";
            public const string TcOutHeader    = "TC_OUT";
            public const string DurationHeader = "DURATION";
            public const string SendToHeader   = "SEND_TO";
            public const string LevelHeader    = "LEVEL";
            public const string TypeHeader     = "TYPE";
            public const string KeywordsHeader = "KEYWORDS";


            public const string PrimaryTCHeader = "PRIMARYTC";
            public const string JobHeader = "DIGITIZE_TYPE";


            /// <summary>
            /// Indices run from 0 to 16 with no gaps; the Job index 15 matches JobHeader
            /// "DIGITIZE_TYPE".
            /// </summary>
            public const int ID         = 0;
            public const int ClipName   = 1;
            public const int TapeID     = 2;
            public const int VarID      = 3;
            public const int UmID       = 4;
            public const int Status     = 5;
            public const int TcIn       = 6;
            public const int TcOut      = 7;
            public const int Duration   = 8;
            public const int SendTo     = 9;
            public const int Level      = 10;
            public const int Type       = 11;
            public const int Keywords   = 12;
            public const int Groups     = 13;
            public const int PrimayTC   = 14;
			public const int Job		= 15;

            public const int ErrorMessage = 16;
        }

        /// <summary>
        /// Reset sets this to -1, which is also the starting value after construction.
        /// </summary>
        protected DataPrimitif<int>							m_ID                          = new DataPrimitif<int>();

        [FieldDBName(true, "ID", true, false, false, false, true)]
		public DataPrimitif<int>							ID
        {
            get { return m_ID; }
        }



        /// <summary>
        /// Starts at -1 after Reset, like ID and UserID.
        /// </summary>
        protected DataPrimitif<int>							m_BatchListID                 = new DataPrimitif<int>();
        [FieldDBName(true, "BatchListID", false, false, false, false, true)]
		public DataPrimitif<int>							BatchListID
        {
            get { return m_BatchListID; }
        }

        protected DataPrimitif<int>							m_UserID                      = new DataPrimitif<int>();
        [FieldDBName(true, "UserID", false, false, false, false, false)]
		public DataPrimitif<int>							UserID
        {
            get { return m_UserID; }
        }

        protected DataPrimitif<Int16>						m_Position                    = new DataPrimitif<Int16>();
        [FieldDBName(true, "Position", false, false, false, false, false)]
		public DataPrimitif<Int16>							Position
        {
            get { return m_Position; }
        }

		/// <summary>
		/// Starts at -1 after Reset, unlike Position, which starts at 0.
		/// </summary>
		protected DataPrimitif<Int16> m_DigitizePosition = new DataPrimitif<Int16>();
        [FieldDBName(true, "DigitizePosition", false, true, false, false, false)]
		public DataPrimitif<Int16> DigitizePosition
        {
            get { return m_DigitizePosition; }
        }

        protected DataPrimitif<String>      m_ClipName                    = new DataPrimitif<String>();
        [FieldDBName(true, "ClipName", false, false, false, false, false)]
		public DataPrimitif<String>         ClipName
        {
            get { return m_ClipName; }
        }

        protected DataPrimitif<String>      m_TapeID                      = new DataPrimitif<String>();
        [FieldDBName(true, "TapeID", false, false, false, false, false)]
		public DataPrimitif<String>         TapeID
        {
            get { return m_TapeID; }
        }

        protected DataPrimitif<String>      m_VarID                       = new DataPrimitif<String>();
        [FieldDBName(true, "VarID", false, true, false, false, false)]
		public DataPrimitif<String>         VarID
        {
            get { return m_VarID; }
        }

		protected DataPrimitif<String> m_UmID = new DataPrimitif<String>();
        [FieldDBName(true, "UmID", false, true, false, false, false)]
		public DataPrimitif<String> UmID
        {
            get { return m_UmID; }
        }

        protected DataPrimitif<byte>                        m_Level                       = new DataPrimitif<byte>();
        [FieldDBName(true, "Level", false, false, false, false, false)]
		public DataPrimitif<byte>                           Level
        {
            get { return m_Level; }
        }

        protected DataEnum<CIPRemoteConstants.FillAndKeyType, byte>                    m_Type                        = new DataEnum<CIPRemoteConstants.FillAndKeyType, byte>();
        [FieldDBName(true, "Type", false, false, false, false, false)]
		public DataEnum<CIPRemoteConstants.FillAndKeyType, byte> Type
        {
            get { return m_Type; }
        }

        /// <summary>
        /// Reset puts a default TimeCode here, and GetValue applies the item's video format to it
        /// before formatting.
        /// </summary>
        protected DataObject<TimeCode>      m_TcIn                        = new DataObject<TimeCode>();
        [FieldDBName(true, "TcIn", false, false, false, false, false)]
		public DataObject<TimeCode>         TcIn
        {
            get { return m_TcIn; }
        }

        protected DataObject<TimeCode>      m_TcOut                       = new DataObject<TimeCode>();
        [FieldDBName(true, "TcOut", false, false, false, false, false)]
		public DataObject<TimeCode>         TcOut
        {
            get { return m_TcOut; }
        }

        /// <summary>
        /// Holds a frame-style count, not text; GetValue loads it into a TimeCode with SetIRQ to
        /// render it.
        /// </summary>
        protected DataPrimitif<Int32>       m_Duration                    = new DataPrimitif<Int32>();
        [FieldDBName(true, "Duration", false, false, false, false, false)]
		public DataPrimitif<Int32>          Duration
        {
            get { return m_Duration; }
        }

        protected DataEnum<CIPRemoteConstants.VtrBatchStatus, byte>                    m_Status                      = new DataEnum<CIPRemoteConstants.VtrBatchStatus, byte>();
        [FieldDBName(true, "Status", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.VtrBatchStatus, byte> Status
        {
            get { return m_Status; }
        }

        protected DataPrimitif<String> m_ErrorMessage = new DataPrimitif<String>();
        [FieldDBName(true, "ErrorMessage", false, false, false, false, false)]
        public DataPrimitif<String> ErrorMessage
        {
            get { return m_ErrorMessage; }
        }

        /// <summary>
        /// No FieldDBName attribute, so it is not one of the column-mapped fields; Reset replaces
        /// the list instead of clearing it, and the setter may put null here, which GetValue
        /// tolerates.
        /// </summary>
        protected List<IDAKeyword> m_Keywords = new List<IDAKeyword>();
		public List<IDAKeyword> Keywords
        {
            get { return m_Keywords; }
            set { m_Keywords = value; }
        }

		/// <summary>
		/// Reset sets LSM_NTSC, and GetValue uses this to format TcIn, TcOut and Duration.
		/// </summary>
		protected DataEnum<CIPRemoteConstants.LSM_Video, byte> m_VideoFormat = new DataEnum<CIPRemoteConstants.LSM_Video, byte>();
        [FieldDBName(true, "VideoFormat", false, false, false, false, false)]
		public DataEnum<CIPRemoteConstants.LSM_Video, byte> VideoFormat
        {
            get { return m_VideoFormat; }
        }

		protected DataEnum<CIPRemoteConstants.VtrJobType, byte> m_Job = new DataEnum<CIPRemoteConstants.VtrJobType, byte>();

        [FieldDBName(true, "Job", false, true, false, false, false)]
		public DataEnum<CIPRemoteConstants.VtrJobType, byte> Job { get { return m_Job; } }

		protected DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> m_PrimaryTC = new DataEnum<CIPRemoteConstants.TC_PRIMARY, byte>();

        [FieldDBName(true, "PrimaryTC", false, true, false, false, false)]
		public DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryTC { get { return m_PrimaryTC; } }

        protected DataPrimitif<String> m_ClipNameFormatString = new DataPrimitif<String>();
        [FieldDBName(true, "ClipNameFormatString", false, true, false, false, false)]
        public DataPrimitif<String> ClipNameFormatString
        {
            get { return m_ClipNameFormatString; }
        }

		protected DataPrimitif<Int16> m_Guardband = new DataPrimitif<Int16>();
		[FieldDBName(true, "Guardband", false, true, false, false, false)]
		public DataPrimitif<Int16> Guardband
        {
			get { return m_Guardband; }
        }

        protected DataPrimitif<Boolean> m_UsePostfixNameCounter = new DataPrimitif<bool>();
        [FieldDBName(true, "UsePostfixNameCounter", false, true, false, false, false)]
        public DataPrimitif<Boolean> UsePostfixNameCounter
        {
            get { return m_UsePostfixNameCounter; }
        }

        /// <summary>
        /// Like Keywords, this has no column attribute, is rebuilt by Reset and may be set to null.
        /// </summary>
        protected List<IDAUsers> m_Groups = new List<IDAUsers>();
		public List<IDAUsers> Groups
        {
            get { return m_Groups; }
            set { m_Groups = value; }
        }

        /// <summary>
        /// Each entry has a type, a value and a full path; GetValue chooses between value and full
        /// path depending on export mode.
        /// </summary>
        protected List<IDAVtrBatchItemSendTo> m_SendTo = new List<IDAVtrBatchItemSendTo>();
		public List<IDAVtrBatchItemSendTo> SendTo
        {
            get { return m_SendTo; }
            set { m_SendTo = value; }
        }

		/// <summary>
		/// Reads and writes a static field, so assigning through one instance changes the binding
		/// seen by every VtrBatchItem.
		/// </summary>
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get { return VtrBatchItem.s_PropertiesBinding; }
			set { VtrBatchItem.s_PropertiesBinding = value; }
		}

		/// <summary>
		/// Shared across instances in the same way as PropertiesBinding.
		/// </summary>
		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return VtrBatchItem.s_DBPropertiesBinding; }
			set { VtrBatchItem.s_DBPropertiesBinding = value; }
		}

		/// <summary>
		/// Also static-backed; s_TableName starts as an empty string.
		/// </summary>
		public override string TableName
		{
			get { return VtrBatchItem.s_TableName; }
			set { VtrBatchItem.s_TableName = value; }
		}

		static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		static private string s_TableName = String.Empty;

		/// <summary>
		/// Reset runs after the base constructor, so the defaults below are in place before the
		/// object is used.
		/// </summary>
		public VtrBatchItem()
			: base("VtrBatchItem", 0, 0) 
        {
            Reset();
        }

        /// <summary>
        /// ForceValue writes each default directly; the three list members get fresh lists, so
        /// lists handed out earlier no longer belong to this item.
        /// </summary>
        public void Reset()
        {
            try
            {
				m_ID                          .ForceValue = -1;
				m_BatchListID                 .ForceValue = -1;
				m_UserID                      .ForceValue = -1;
				m_Position                    .ForceValue = 0;
				m_DigitizePosition			  .ForceValue = -1;
				m_ClipName                    .ForceValue = "";
				m_TapeID                      .ForceValue = "";
				m_TcIn                        .ForceValue = new TimeCode();
				m_TcOut                       .ForceValue = new TimeCode();
				m_Duration                    .ForceValue = (int)0;
				m_Level                       .ForceValue = (byte)0;
				m_Type                        .ForceValue = CIPRemoteConstants.FillAndKeyType.VTR_NONE;
				m_Status                      .ForceValue = CIPRemoteConstants.VtrBatchStatus.VTR_NONE;
                m_Keywords = new List<IDAKeyword>();
				m_Groups = new List<IDAUsers>();
				m_SendTo = new List<IDAVtrBatchItemSendTo>();
				m_ErrorMessage		          .ForceValue = "";
                m_VideoFormat.ForceValue = CIPRemoteConstants.LSM_Video.LSM_NTSC;
				m_VarID						  .ForceValue = "";
				m_UmID						  .ForceValue = "";
				m_Job						  .ForceValue = CIPRemoteConstants.VtrJobType.VTR_AUTO_EDIT;
				m_PrimaryTC                   .ForceValue = CIPRemoteConstants.TC_PRIMARY.TC_USER;
            }
            catch (Exception _e)
            {
                // An exception is logged and swallowed, so the fields after the failing assignment
                // keep their earlier values.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Display form: an archive target with an empty value is shown as "Default Archive", and
        /// targets show their value rather than their full path.
        /// </summary>
        public String GetValue(int _id)
        {
            return GetValue(_id, false);
        }

        /// <summary>
        /// Returns text for one column index; an index with no case, for example 17, gives an empty
        /// string.
        /// </summary>
        public String GetValue(int _id, Boolean _export)
        {
            string _value = "";
            try
            {
                // This initial TimeCode is used only by the Duration case, which replaces it.
                TimeCode _time = new TimeCode();
                switch (_id)
                {
                    case (int)BatchListColumns.ID:
                        _value = ID.Value.ToString();
                        break;
                    case (int)BatchListColumns.ClipName:
                        _value = ClipName.Value.Trim();
                        break;
                    case (int)BatchListColumns.TapeID:
                        _value = TapeID.Value.Trim();
                        break;
                    case (int)BatchListColumns.VarID:
                        _value = VarID.Value.Trim();
                        break;
                    case (int)BatchListColumns.UmID:
                        _value = UmID.Value.Trim();
                        break;
                    case (int)BatchListColumns.TcIn:
						// A null time code yields an empty string; otherwise the video format is
						// set first so the text uses this item's format rather than whatever
						// format the TimeCode held.
						if(!TcIn.IsNull)
						{
							(TcIn).Value.SetVideoFormat(this.VideoFormat.Value);
							_value = TcIn.ToString(); 
						}
                        break;
                    case (int)BatchListColumns.TcOut:
						if(!TcOut.IsNull)
						{
                        (TcOut).Value.SetVideoFormat(this.VideoFormat.Value);
                        _value = TcOut.ToString(); 
						}
                        break;
                    case (int)BatchListColumns.Duration:
						if(!Duration.IsNull)
						{
							// The TimeCode is built with the item's video format before the count
							// is loaded, so the same Duration value can render differently for
							// each format.
							_time = new TimeCode(VideoFormat.Value);
							_time.SetIRQ((uint)Duration.Value);
							_value = _time.ToString(true);
						}
                        break;
                    // Keywords are joined with ";" and no separator at the start or end; for
                    // example a, b and c give "a;b;c", and an empty or null list gives "".
                    case (int)BatchListColumns.Keywords:
                        _value = "";
                        if (Keywords != null)
                        {
                            for (int _i = 0; _i < Keywords.Count; _i++)
                            {
                                if (_i > 0)
                                {
                                    _value += ";";
                                }
                                _value += Keywords[_i].Value;
                            }
                        }
                        break;
                    case (int)BatchListColumns.Groups:
                        _value = "";
                        if (Groups != null)
                        {
                            for (int _i = 0; _i < Groups.Count; _i++)
                            {
                                if (_i > 0)
                                {
                                    _value += ";";
                                }
                                // Group names are joined with ";" in the same way as keywords.
                                _value += (string)Groups[_i].Name;
                            }
                        }
                        break;
                    case (int)BatchListColumns.SendTo:
                        _value = "";
                        if (SendTo != null)
                        {
                            for (int _i = 0; _i < SendTo.Count; _i++)
                            {
                                if (_i > 0)
                                {
                                    _value += ";";
                                }
                                // Only an archive target with an empty value, and only in display
                                // mode, gets the "Default Archive" label; in export mode the full
                                // path is written even for that target.
                                if (SendTo[_i].SendItemType == CIPRemoteConstants.VtrBatchItemSentToType.VTR_CHAN_ARCHIVE &&
                                    SendTo[_i].SendItemValue == String.Empty &&
                                    _export == false)
                                {
                                    _value += "Default Archive";
                                }
                                else
                                {
                                    _value += (string)(_export ? SendTo[_i].SendItemFullPath : SendTo[_i].SendItemValue);
                                }
                            }
                        }
                        break;
                    case (int)BatchListColumns.Status:
                        // Stays empty when the status is VTR_NONE; any other status uses its
                        // ToString text.
                        if (Status != CIPRemoteConstants.VtrBatchStatus.VTR_NONE)
                        {
                            _value = Status.ToString();
                        }
                        break;
                    case (int)BatchListColumns.PrimayTC:
                        {
                            // LTC and USER map to short labels; any other value falls back to the
                            // ToString of PrimaryTC.
                            switch (this.PrimaryTC.Value)
                            {
                                case CIPRemoteConstants.TC_PRIMARY.TC_LTC: _value = "LTC"; break;
                                case CIPRemoteConstants.TC_PRIMARY.TC_USER: _value = "USER"; break;
								default: _value = PrimaryTC.ToString(); break;
                            }
                        }
                        break;
					case (int)BatchListColumns.Job:
						{
							// Only the two job types listed get text; any other job type gives an
							// empty string.
							switch (this.Job.Value)
							{
								case CIPRemoteConstants.VtrJobType.VTR_AUTO_EDIT: _value = "AUTO_EDIT"; break;
								case CIPRemoteConstants.VtrJobType.VTR_COMPLETE_TAPE: _value = "COMPLETE_TAPE"; break;
								default: _value = ""; break;
							}
						}
						break;
					case (int)BatchListColumns.ErrorMessage:
						_value = ErrorMessage.Value.Trim();
						break;

                    case (int)BatchListColumns.Level:
						{
							// Levels 1 to 3 become that many stars, so 2 gives "**"; 0, which
							// Reset sets, and anything above 3 give "".
							switch (this.Level.Value)
							{
								case 1: _value = "*"; break;
								case 2: _value = "**"; break;
								case 3: _value = "***"; break;
								default: _value = "";break;
							}

						}
                        break;

					case (int)BatchListColumns.Type:
                        {
                            // VTR_NONE and any value not listed leave the text empty; only FILL
                            // and KEY produce words.
                            switch (Type.Value)
                            {
                                case CIPRemoteConstants.FillAndKeyType.VTR_NONE:
                                    _value = "";
                                    break;
                                case CIPRemoteConstants.FillAndKeyType.VTR_FILL:
                                    _value = "FILL";
                                    break;
                                case CIPRemoteConstants.FillAndKeyType.VTR_KEY:
                                    _value = "KEY";
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                }
            }
            catch (Exception _e)
            {
                // The exception is logged and whatever _value held at that point is returned,
                // which can be empty or a partly joined list.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return _value;
        }
    }
}
