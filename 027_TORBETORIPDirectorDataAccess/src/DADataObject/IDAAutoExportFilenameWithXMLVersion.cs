/*
 * Groups a Path, a byte XmlVersion and an OffsetTC string as settable properties.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDAAutoExportFilenameWithXmlVersion
   {
      string Path { get; set; }
      byte XmlVersion { get; set; }

      string OffsetTC { get; set; }
   }
}
