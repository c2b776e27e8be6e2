using System.Xml.Serialization;

namespace Evnetro
{
    /// <summary>
    /// Clean-edit EDL file ("EVSEDL" root) that the scheduler job reads with XML_SERIAL.DeSerialize
    /// and hands to CeTimeline: one PlstFile entry describing the timeline.
    /// </summary>
    [XmlRoot("EVSEDL")]
    public class EVSEDL
    {
        [XmlElement("PlstFile")]
        public EVSEDLPlstFile[] PlstFile;
    }

    public class EVSEDLPlstFile
    {
        [XmlAttribute] public string Name;
        [XmlAttribute] public string Description;
        [XmlAttribute] public string Class;
        [XmlAttribute] public string VideoFormat;
        [XmlAttribute] public string Duration;
        [XmlAttribute] public string CreationDate;
        [XmlText] public string Value;
    }
}
