/*
 * Holds an ingest group as plain fields: a date range, duration, frequence, group GUID, group
 * type, ID, an in timecode and one flag per weekday. Data comes in from a data-access group,
 * either in the constructor or in From, by reading the Value of each wrapped field. It goes out
 * through To, which writes those values into a new data-access object. Clone copies every property
 * into a fresh instance made by the logic factory.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class IngestGroup : ILogicInternalIngestGroup
    {

        //***
        //*** Private data member
        //***
        private DateTime m_DateFrom;
        private DateTime m_DateTo;
        private int m_Duration;
        private int m_Frequence;
        private string m_GroupGuid;
        private byte m_GroupType;
        private int m_ID;
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode m_TCIn;
        /// <summary>
        /// The seven weekday flags are stored and copied independently. Nothing here requires any
        /// of them to be set or relates them to DateFrom and DateTo.
        /// </summary>
        private bool m_Monday;
        private bool m_Tuesday;
        private bool m_Wednesday;
        private bool m_Thursday;
        private bool m_Friday;
        private bool m_Saturday;
        private bool m_Sunday;

        //***
        //*** Public data member
        //***
        public DateTime DateFrom { get { return m_DateFrom; } set { m_DateFrom = value; } }
        public DateTime DateTo { get { return m_DateTo; } set { m_DateTo = value; } }
        public int Duration { get { return m_Duration; } set { m_Duration = value; } }
        public int Frequence { get { return m_Frequence; } set { m_Frequence = value; } }
        public string GroupGuid { get { return m_GroupGuid; } set { m_GroupGuid = value; } }
        public byte GroupType { get { return m_GroupType; } set { m_GroupType = value; } }
        public int ID { get { return m_ID; } set { m_ID = value; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TCIn { get { return m_TCIn; } set { m_TCIn = value; } }
        public bool Monday { get { return m_Monday; } set { m_Monday = value; } }
        public bool Tuesday { get { return m_Tuesday; } set { m_Tuesday = value; } }
        public bool Wednesday { get { return m_Wednesday; } set { m_Wednesday = value; } }
        public bool Thursday { get { return m_Thursday; } set { m_Thursday = value; } }
        public bool Friday { get { return m_Friday; } set { m_Friday = value; } }
        public bool Saturday { get { return m_Saturday; } set { m_Saturday = value; } }
        public bool Sunday { get { return m_Sunday; } set { m_Sunday = value; } }

        /// <summary>
        /// Category passed to the logger for exceptions caught in Clone, From and To.
        /// </summary>
        private string m_LogType = "LogicData";

    	#region constructor
        /// <summary>
        /// Sets nothing, so until the object is filled the dates hold DateTime.MinValue, numbers
        /// are zero, flags are false, GroupGuid is null and TCIn holds its type's default.
        /// </summary>
        public IngestGroup()
        {
        }

        /// <summary>
        /// Copies the same fields as From but has no try block, so an exception while reading the
        /// source reaches the caller instead of being logged. A null source leaves the defaults.
        /// </summary>
        public IngestGroup( IDAIngestGroup _obj ) : this()
        {
            if (_obj != null)
            {
                m_DateFrom = _obj.DateFrom.Value;
                m_DateTo = _obj.DateTo.Value;
                m_Duration = _obj.Duration.Value;
                m_Frequence = _obj.Frequence.Value;
                m_Friday = _obj.Friday.Value;
                m_GroupGuid = _obj.GroupGuid.Value;
                m_GroupType = _obj.GroupType.Value;
                m_ID = _obj.ID.Value;
                m_Monday = _obj.Monday.Value;
                m_Saturday = _obj.Saturday.Value;
                m_Sunday = _obj.Sunday.Value;
                m_TCIn = _obj.TCIn.Value;
                m_Thursday = _obj.Thursday.Value;
                m_Tuesday = _obj.Tuesday.Value;
                m_Wednesday = _obj.Wednesday.Value;
            }

        }

    	#endregion constructor

    	#region ICloneable
        public object Clone()
        {
            // The as cast yields null when the factory's object does not implement the internal
            // interface. The first assignment then throws, the catch logs it, and null is
            // returned.
            ILogicInternalIngestGroup _clone = LogicFactory.Instance.CreateILogicIngestGroup("IngestGroup - Clone") as ILogicInternalIngestGroup;
            try
            {
                _clone.DateFrom = DateFrom;
                _clone.DateTo = DateTo;
                _clone.Duration = Duration;
                _clone.Frequence = Frequence;
                _clone.Friday = Friday;
                _clone.GroupGuid = GroupGuid;
                _clone.GroupType = GroupType;
                _clone.ID = ID;
                _clone.Monday = Monday;
                _clone.Saturday  =Saturday;
                _clone.Sunday  =Sunday;
                _clone.TCIn  =TCIn;
                _clone.Thursday  =Thursday;
                _clone.Tuesday =Tuesday;
                _clone.Wednesday =Wednesday;}
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); ; }
            return _clone;
        }
    	#endregion ICloneable

        #region convert
        public void From(IDAIngestGroup _obj)
        {
            // A failure partway is logged and leaves the fields copied before it updated while the
            // rest keep their old values, so the object can mix old and new data.
            try
            {
                // A null source is ignored and the current values are kept.
                if (_obj != null)
                {
                    m_DateFrom = _obj.DateFrom.Value;
                    m_DateTo = _obj.DateTo.Value;
                    m_Duration = _obj.Duration.Value;
                    m_Frequence = _obj.Frequence.Value;
                    m_Friday = _obj.Friday.Value;
                    m_GroupGuid = _obj.GroupGuid.Value;
                    m_GroupType = _obj.GroupType.Value;
                    m_ID = _obj.ID.Value;
                    m_Monday = _obj.Monday.Value;
                    m_Saturday = _obj.Saturday.Value;
                    m_Sunday = _obj.Sunday.Value;
                    m_TCIn = _obj.TCIn.Value;
                    m_Thursday = _obj.Thursday.Value;
                    m_Tuesday = _obj.Tuesday.Value;
                    m_Wednesday = _obj.Wednesday.Value;
                }
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); ; }
        }

        public IDAIngestGroup To()
        {
		    // A new data-access object is created on every call. It is returned even when a write
		    // fails, holding only the values set before the failure.
		    IDAIngestGroup _ret = DAFactory.Instance.CreateIDAIngestGroup("To");
            try
            {
                // Each value is written through the Value setter of the data-access field, the
                // reverse of how From reads them.
                _ret.DateFrom.Value = DateFrom;
                _ret.DateTo.Value = DateTo;
                _ret.Duration.Value  =Duration;
                _ret.Frequence.Value  =Frequence;
                _ret.Friday.Value  =Friday;
                _ret.GroupGuid.Value  =GroupGuid;
                _ret.GroupType.Value  =GroupType;
                _ret.ID.Value  =ID;
                _ret.Monday.Value  =Monday;
                _ret.Saturday.Value  =Saturday;
                _ret.Sunday.Value  =Sunday;
                _ret.TCIn.Value  =TCIn;
                _ret.Thursday.Value  =Thursday;
                _ret.Tuesday.Value  =Tuesday;
                _ret.Wednesday.Value= Wednesday ;
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); ; }
            return _ret;
        }
 
        #endregion convert
    
    }
}
