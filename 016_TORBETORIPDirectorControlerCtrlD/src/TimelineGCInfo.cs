/*
 * Groups four values, a string, two bytes and a TimeCode, each held in a DataPrimitif or
 * DataObject wrapper created once with the instance. The properties have no setters, so code
 * outside this class and its subclasses, which can reach the protected fields, always gets the
 * same wrapper instances.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class TimelineGCInfo : ICtrlTimelineGCInfo
    {
        public DataPrimitif<string> LouthID
        {
            get { return m_LouthID; }
        }
        public DataPrimitif<byte> Percent
        {
            get { return m_Percent; }
        }
        public DataPrimitif<byte> TCTypeTransmitted
        {
            get { return m_TCTypeTransmitted; }
        }
        public DataObject<TimeCode> TCOut
        {
            get { return m_TCOut; }
        }


        protected DataPrimitif<string> m_LouthID = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_Percent = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_TCTypeTransmitted = new DataPrimitif<byte>();
        protected DataObject<TimeCode> m_TCOut = new DataObject<TimeCode>();
    }
}
