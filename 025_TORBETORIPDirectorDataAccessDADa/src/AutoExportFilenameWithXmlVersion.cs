/*
 * Mutable holder that pairs an auto-export path with an XML version byte and an offset timecode,
 * which is kept as an unparsed string.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using TORBETOR.IPDirector.DataAccess;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    internal class AutoExportFilenameWithXmlVersion:IDAAutoExportFilenameWithXmlVersion
    {
        public string                        Path { get; set; }
        public byte                          XmlVersion { get; set; }
        public string                        OffsetTC { get; set; }
    }
}
