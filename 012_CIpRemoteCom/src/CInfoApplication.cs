/*
 * Mutable record for one remote application. It holds the machine id and static socket id that
 * identify it, internal dynamic socket ids, versions, an integer status drawn from the Status
 * constants, step timestamps, a deletion flag, identity strings and ping bookkeeping. The first
 * constructor keys the record by machine and static socket and fills in every field, including the
 * ping fields. The second constructor keys it by dynamic source socket and leaves the machine and
 * static ids at 0. It also leaves the ping fields and Counter at their type defaults.
 * CInfoApplicationList stores these records, and CompareApplicationInfoByIdSocketStatic orders
 * them by IdMachine then IdSocketStatic.
 */
using System;

using IpdDataObject;


namespace CIpRemoteCom
{
    /// <summary>
    /// Summary description for CInfoApplication.
    /// </summary>
    [Serializable()]
    public class CInfoApplication
    {
        /// <summary>
        /// Status values run from 1 to 8. IntStatus is a plain int, so nothing limits it to these
        /// values.
        /// </summary>
        [Serializable()]
        public class Status
        {
            public const int Requested = 1;
            public const int Asked     = 2;
            public const int Opened    = 3;
            public const int Closed    = 4;
            public const int Never     = 5;
            public const int Lost      = 6;
            public const int Available = 7;

            public const int Loop      = 8;

            /// <summary>The names CAVSP (008) gives these states (its monitor shows the names above).</summary>
            public static class ApplicationStatus
            {
                /// <summary>
                /// Alternative names with the same values, so for example Is_Listening, Opened and
                /// 3 are interchangeable.
                /// </summary>
                public const int Listening_Requested = Requested, Listening_Asked = Asked, Is_Listening = Opened, Is_Closed = Closed,
                    Is_availabe_never_checked = Never, NoMore_Available = Lost, Is_Available_willbechecked = Available, Is_availabe_checked = Loop;
            }
        }
        /// <summary>
        /// Together with m_IdSocketStatic, forms the sort key used by
        /// CompareApplicationInfoByIdSocketStatic.
        /// </summary>
        uint m_IdMachine;
        byte m_IdSocketStatic;
        byte m_IdSocketDynamicSource;
        byte m_IdSocketDynamicDestination;
        /// <summary>
        /// Public fields. Both constructors set them to version 0.0.0.
        /// </summary>
        public IpdDataObject.Version VersionAVSP;
        public IpdDataObject.Version VersionApplication;
        /// <summary>
        /// Both constructors start it at Status.Closed (4).
        /// </summary>
        int m_IntStatus;

        bool m_ToBeNotified;
        DateTime m_TimeStampLastStep;
        DateTime m_TimeStampNextStep;
        /// <summary>
        /// Set in bulk by the SetMustBeDelete helpers of CInfoApplicationList and cleared by
        /// SetDontBeDelete.
        /// </summary>
        bool m_MustBeDelete;
        bool m_InitializeByMe;
        string m_Name;
        string m_SerialNum;
        byte m_NumUser;
        byte m_PingTicket;
        DateTime m_PingTimeSend;
        DateTime m_PingTimeReceive;
        bool m_PingWasReceived;
        /// <summary>
        /// -1 after the first constructor and 0 after the second, which never assigns it. The same
        /// holds for m_PingTimeMax and m_Counter.
        /// </summary>
        int m_PingTime;
        int m_PingTimeMax;

        int m_Counter;


        #region PROPERTIES

        public uint IdMachine
        {
            get { return m_IdMachine; }
            set { m_IdMachine = value; }
        }
        public byte IdSocketStatic
        {
            get { return m_IdSocketStatic; }
            set { m_IdSocketStatic = value; }
        }
        internal byte IdSocketDynamicSource
        {
            get { return m_IdSocketDynamicSource; }
            set { m_IdSocketDynamicSource = value; }
        }
        internal byte IdSocketDynamicDestination
        {
            get { return m_IdSocketDynamicDestination; }
            set { m_IdSocketDynamicDestination = value; }
        }
        public int IntStatus
        {
            get { return m_IntStatus; }
            set { m_IntStatus = value; }
        }
        public bool ToBeNotified
        {
            get { return m_ToBeNotified; }
            set { m_ToBeNotified = value; }
        }
        public bool MustBeDelete
        {
            get { return m_MustBeDelete; }
            set { m_MustBeDelete = value; }
        }
        public bool InitializeByMe
        {
            get { return m_InitializeByMe; }
            set { m_InitializeByMe = value; }
        }
        public DateTime TimeStampLastStep
        {
            get { return m_TimeStampLastStep; }
            set { m_TimeStampLastStep = value; }
        }
        public DateTime TimeStampNextStep
        {
            get { return m_TimeStampNextStep; }
            set { m_TimeStampNextStep = value; }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public string SerialNum
        {
            get { return m_SerialNum; }
            set { m_SerialNum = value; }
        }
        public byte NumUser
        {
            get { return m_NumUser; }
            set { m_NumUser = value; }
        }
        public byte PingTicket
        {
            get { return m_PingTicket; }
            set { m_PingTicket = value; }
        }
        public DateTime PingTimeSend
        {
            get { return m_PingTimeSend; }
            set { m_PingTimeSend = value; }
        }
        public DateTime PingTimeReceive
        {
            get { return m_PingTimeReceive; }
            set { m_PingTimeReceive = value; }
        }
        public bool PingWasReceived
        {
            get { return m_PingWasReceived; }
            set { m_PingWasReceived = value; }
        }
        public int PingTime
        {
            get { return m_PingTime; }
            set { m_PingTime = value; }
        }
        public int PingTimeMax
        {
            get { return m_PingTimeMax; }
            set { m_PingTimeMax = value; }
        }
        public int Counter
        {
            get { return m_Counter; }
            set { m_Counter = value; }
        }
        #endregion


        /// <summary>
        /// Entry keyed by machine and static socket. Dynamic socket ids start at 0.
        /// </summary>
        public CInfoApplication(uint IdMachine, byte IdSocketStatic)
		{
            m_IdMachine = IdMachine;
            m_IdSocketStatic = IdSocketStatic;
            m_IdSocketDynamicSource = 0;
            m_IdSocketDynamicDestination = 0;
            m_Counter = -1;

            m_IntStatus = Status.Closed;
            m_ToBeNotified = false;
            // Each DateTime.Now call is separate, so the two step timestamps can differ by a few
            // ticks.
            m_TimeStampLastStep = System.DateTime.Now;
            m_TimeStampNextStep = System.DateTime.Now;
            m_MustBeDelete = false;
            m_InitializeByMe = false;

            VersionAVSP = new IpdDataObject.Version(0, 0, 0);
            VersionApplication = new IpdDataObject.Version(0, 0, 0);
            m_Name = "";
            m_SerialNum = "";
            m_NumUser = (byte)0;

            // Definition for the Ping communication 
            m_PingTicket = (byte)0;
            m_PingTimeSend = System.DateTime.Now;
            m_PingTimeReceive = System.DateTime.Now;
            // Starts true here. The second constructor leaves it false.
            m_PingWasReceived = true;
            m_PingTime = -1;
            m_PingTimeMax = -1;
        }
        /// <summary>
        /// Entry keyed only by dynamic source socket. The ping times keep DateTime.MinValue,
        /// PingWasReceived is false, and PingTime, PingTimeMax and Counter are 0.
        /// </summary>
        public CInfoApplication(byte IdSocketDynamicSource)
		{
            m_IdMachine = 0;
            m_IdSocketStatic = 0;
            m_IdSocketDynamicSource = IdSocketDynamicSource;
            m_IdSocketDynamicDestination = 0;

            m_IntStatus = Status.Closed;
            m_ToBeNotified = false;
            m_TimeStampLastStep = System.DateTime.Now;
            m_TimeStampNextStep = System.DateTime.Now;
            m_MustBeDelete = false;
            m_InitializeByMe = false;

            VersionAVSP = new IpdDataObject.Version(0, 0, 0);
            VersionApplication = new IpdDataObject.Version(0, 0, 0);
            m_Name = "";
            m_SerialNum = "";
            m_NumUser = (byte)0;
        }
    }
}
