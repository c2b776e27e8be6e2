using System.Collections.Generic;
using System.Xml;
using RenlaNix;


namespace IpdDataObject
{
    /// <summary>
    /// This exports and imports a profile as XML, in format versions 1 and 2.
    /// </summary>
    public interface IXMLProfile
    {
        /// <summary>
        /// XMLV1: Export d'un profile dans un elément XML sous un format XMLV1 
        /// </summary>
        /// <param name="_metadataCtrl"></param>
        /// <param name="_doc"></param>
        /// <returns></returns>
        XmlNode EncodeXMLV1(IMetadataController _metadataCtrl, XmlDocument _doc);

        /// <summary>
        /// XMLV2: Export de metadata
        /// </summary>
        /// <returns></returns>
        XmlNode EncodeXMLV2(IMetadataController _metadataCtrl, XmlDocument _doc);


		/// <summary>
		/// XMLV1: Import de profile
		/// </summary>
		/// <param name="_errors"></param>
		/// <param name="_Node"></param>
		bool DecodeXMLV1(XmlNode _Node, out List<XMLReturnCode> _errors);

		/// <summary>
		/// Decode Profile XMLV1
		/// </summary>
		/// <param name="_errors"></param>
		/// <param name="_ProfileElement"></param>
		/// <param name="_decodeHeader">permet de savoir si le <HEADER> doit être décodé aussi (peut être déjà fait)</param>
		/// <returns></returns>
		bool DecodeXMLV1(XmlNode _ProfileElement,out List<XMLReturnCode> _errors, bool _decodeHeader);

        /// <summary>
        /// XMLV2: Import de profil
        /// </summary>
        /// <param name="_errors"></param>
        /// <param name="_Node"></param>
        bool DecodeXMLV2(XmlNode _Node, out List<XMLReturnCode> _errors);
    }
}
