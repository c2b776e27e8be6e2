using System.Collections.Generic;
using System.Xml;
using RenlaNix;

namespace IpdDataObject {
    /// <summary>
    /// This encodes metadata values into XML and decodes them, in two XML format versions.
    /// </summary>
    public interface IXMLMetadataValues {
		/// <summary>
		/// XMLV1 : Retourne un Element contenant toutes metadata
		/// </summary>
		/// <param name="_doc"></param>
		/// <returns></returns>
		XmlNode EncodeDataXMLV1(IMetadataController _metadataCtrl, XmlDocument _doc);

		/// <summary>
		/// EncodeDataXMLV2: Retourne un Element contenant toutes metadata
		/// </summary>
		/// <param name="_doc"></param>
		/// <returns></returns>
		XmlNode EncodeDataXMLV2(IMetadataController _metadataCtrl, XmlDocument _doc);

		/// <summary>
		/// Decode un noeud DATAMETADATA XML (XMLV1)
		/// </summary>
		/// <param name="_Node"></param>
		bool DecodeDataXMLV1(XmlNode _Node, out List<XMLReturnCode> _errors);

		/// <summary>
		/// Decode un noeud DATAMETADATA XML (XMLV2)
		/// </summary>
		/// <param name="_Node"></param>
		bool DecodeDataXMLV2(XmlNode _Node, out List<XMLReturnCode> _errors);
		
    }
}
