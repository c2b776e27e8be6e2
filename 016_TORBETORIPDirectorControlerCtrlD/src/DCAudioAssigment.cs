/*
 * Controller-side record of one audio assignment, identified by a DC settings ID, an index and a
 * source ID, with a name and a video input name alongside. From and To copy the four shared fields
 * from and into the logic layer's ILogicDCAudioAssigment. Set copies from another controller
 * record, and Clone builds a new one through the internal factory. Both Equals overloads compare
 * only the three identifiers, which lets ObservableCollectionInternal recognise an existing record
 * when the logic list is refreshed. Exceptions while copying are logged and swallowed, so a failed
 * copy can leave the target partly filled.
 */
using System;
using TORBETOR.IPDirector.Logic;




using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class DCAudioAssigment : DataBase<ILogicDCAudioAssigment>, ICtrlDCAudioAssigmentInternal
    {

        #region Members

		private int m_DCSettingsID;
		private byte m_Index;
		private int m_SourceID;
        private string m_SourceName;
        private string m_Name;
        private string m_VideoInputName;
        #endregion

        #region Getter / Setter

        #region DCSettingsID
        public int DCSettingsID
        {
            get { return m_DCSettingsID; }
            set { m_DCSettingsID = value; }
        }
		#endregion

		#region Index
		public byte Index
		{
			get {return m_Index;}
			set {m_Index = value;}
		}
		#endregion
	
		#region SourceID
		public int SourceID
		{
			get {return m_SourceID;}
			set { m_SourceID = value;}
		}
		#endregion

        #region SourceName
        /// <summary>
        /// SourceName is copied by none of Set, From, To or Clone, so it keeps whatever value was
        /// assigned directly.
        /// </summary>
        public string SourceName
        {
            get { return m_SourceName; }
            set { m_SourceName = value; }
        }
        #endregion

		#region Name
		public string Name
		{
            get { return m_Name; }
			set 
			{
                m_Name = value;
                // Name is the only property that raises OnPropertyChanged, so bindings see changes
                // to it but not to the identifiers or to VideoInputName.
                OnPropertyChanged("Name");
			}
		}
                #endregion

        #region VideoInputName
        public string VideoInputName
        {
            get { return m_VideoInputName; }
            set
            {
                m_VideoInputName = value;
            }
        }
        #endregion
        #endregion 

        #region Constructors
        public DCAudioAssigment()
		{
		}
		#endregion

        #region Interface Implementation

        #region Set
        /// <summary>
        /// Copies the identifiers and Name from another controller record and resets VideoInputName
        /// to an empty string; per the inline note, that value is loaded last, after this copy.
        /// </summary>
        public void Set(ICtrlDCAudioAssigment _audio)
        {
            try
            {
                DCSettingsID = _audio.DCSettingsID;
                Index = _audio.Index;
                SourceID = _audio.SourceID;
                Name = _audio.Name;
                VideoInputName = "";//Load en dernier
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region From
        /// <summary>
        /// Leaves VideoInputName and SourceName as they were, so a refresh from the logic layer
        /// does not touch them.
        /// </summary>
        public override void From(ILogicDCAudioAssigment _audio)
        {
            try
            {
                DCSettingsID = _audio.DCSettingsID;
                Index = _audio.Index;
                SourceID = _audio.SourceID;
                Name = _audio.Name;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region To
        /// <summary>
        /// The logic object's fields are wrappers written through their Value property. The object
        /// is created outside the try block, so a factory failure propagates to the caller. A
        /// failure while filling is logged, and the partly filled object is returned.
        /// </summary>
        public override ILogicDCAudioAssigment To()
        {
            ILogicDCAudioAssigment audioAssigment = LogicFactory.Instance.CreateILogicDCAudioAssigment(m_LogType);
            try
            {
                audioAssigment.DCSettingsID.Value = DCSettingsID;
                audioAssigment.Index.Value = Index;
                audioAssigment.SourceID.Value = SourceID;
                audioAssigment.Name.Value = Name;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return audioAssigment;
        }
        #endregion

        #region IClonable

        /// <summary>
        /// Unlike Set, Clone keeps VideoInputName; SourceName is still not carried over.
        /// </summary>
        public object Clone()
        {
            ICtrlDCAudioAssigmentInternal audio = CtrlFactoryInternal.Instance.CreateICtrlDCAudioAssigmentInternal(m_LogType);
            try
            {
                audio.DCSettingsID = DCSettingsID;
                audio.Index = Index;
                audio.SourceID = SourceID;
                audio.Name = Name;
                audio.VideoInputName = VideoInputName;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return audio;
        }
        
        #endregion

        #region IEquatable<ICtrlDCAudioAssigment>
        /// <summary>
        /// Identity is DCSettingsID, SourceID and Index, so records that differ only in Name or
        /// VideoInputName count as equal. Example: DCSettingsID 1, SourceID 3, Index 0 named "A"
        /// equals the same three values named "B".
        /// </summary>
        public bool Equals(ICtrlDCAudioAssigment other)
        {
            bool equals = false;

            if ((DCSettingsID == other.DCSettingsID) && (SourceID == other.SourceID) && (Index == other.Index))
            {
                equals = true;
            }

            return equals;
        }

        #endregion

        #region IEquatable<ILogicDCAudioAssigment>
        /// <summary>
        /// RemoveOldElemsAndComputeFinalPositionOfCtrlItems uses this overload to pair the record
        /// with a logic item. Because only identifiers are compared, a renamed source still matches
        /// and is updated in place rather than recreated.
        /// </summary>
        bool IEquatable<ILogicDCAudioAssigment>.Equals(ILogicDCAudioAssigment other)
        {
            bool equals = false;

            if ((DCSettingsID == other.DCSettingsID) && (SourceID == other.SourceID) && (Index == other.Index))
            {
                equals = true;
            }

            return equals;
        }
        #endregion
        
        #endregion
    }
}
