using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace RenlaNix
{
    /// <summary>
    /// Helpers of the XML exports and imports (logsheets, profiles, clips, EDL): elements are
    /// found by their local name, so a prefixed document reads like a plain one, and an export can
    /// merge its values into the elements that an earlier one wrote.
    /// </summary>
    public static class XmlTools
    {
        /// <summary>
        /// A child element of _parent named _name: with _createNew false, the first existing one is
        /// used; otherwise, or when there is none, a new one is appended.
        /// </summary>
        public static XmlElement CreateOrUseExistingNode(XmlDocument _doc, XmlElement _parent, string _name, bool _createNew)
        {
            return CreateOrUseExistingNode(_doc, _parent, "", _name, "", _createNew);
        }

        public static XmlElement CreateOrUseExistingNode(XmlDocument _doc, XmlElement _parent, string _prefix, string _name, string _namespaceUri, bool _createNew)
        {
            bool existing;
            return CreateOrUseExistingNode(_doc, _parent, _prefix, _name, _namespaceUri, _createNew, out existing);
        }

        /// <summary>
        /// Same, and _existing tells whether an element already there was used.
        /// </summary>
        public static XmlElement CreateOrUseExistingNode(XmlDocument _doc, XmlElement _parent, string _prefix, string _name, string _namespaceUri, bool _createNew, out bool _existing)
        {
            XmlElement element = _createNew ? null : SelectNode(_parent, _name);
            _existing = element != null;
            if (element == null)
            {
                element = _doc.CreateElement(_prefix ?? "", _name, _namespaceUri ?? "");
                _parent.AppendChild(element);
            }
            return element;
        }

        public static void SetElementValue(XmlElement _element, string _value)
        {
            _element.InnerText = _value;
        }

        /// <summary>
        /// First element at the path ("A/B/C", local names) under _parent; null when there is none.
        /// </summary>
        public static XmlElement SelectNode(XmlNode _parent, string _path)
        {
            List<XmlElement> found = SelectNodes(_parent, _path);
            return found.Count > 0 ? found[0] : null;
        }

        /// <summary>
        /// All elements at the path ("A/B/C", local names) under _parent, in document order.
        /// </summary>
        public static List<XmlElement> SelectNodes(XmlNode _parent, string _path)
        {
            List<XmlElement> current = new List<XmlElement>();
            if (_parent == null)
                return current;
            List<XmlNode> level = new List<XmlNode>() { _parent };
            foreach (string name in _path.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                current = new List<XmlElement>();
                foreach (XmlNode node in level)
                {
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        if (child is XmlElement && child.LocalName == name)
                            current.Add((XmlElement)child);
                    }
                }
                level = current.Cast<XmlNode>().ToList();
            }
            return current;
        }

        /// <summary>
        /// Removes the child elements of _parent at the path.
        /// </summary>
        public static void RemoveNode(XmlElement _parent, string _path)
        {
            foreach (XmlElement element in SelectNodes(_parent, _path))
                element.ParentNode.RemoveChild(element);
        }

        /// <summary>
        /// Removes the content of the element and keeps its attributes.
        /// </summary>
        public static void RemoveAllChildNodes(XmlElement _element)
        {
            while (_element.HasChildNodes)
                _element.RemoveChild(_element.FirstChild);
        }

        /// <summary>
        /// Elements created without a namespace under an element that has a default namespace are
        /// written with xmlns=""; this moves them (and their content) into their parent's
        /// namespace.
        /// </summary>
        public static void RemoveXmlEmptyNamespace(XmlElement _element)
        {
            foreach (XmlNode child in _element.ChildNodes.Cast<XmlNode>().ToList())
            {
                XmlElement childElement = child as XmlElement;
                if (childElement == null)
                    continue;
                if (childElement.NamespaceURI.Length == 0 && _element.NamespaceURI.Length > 0)
                {
                    XmlElement moved = _element.OwnerDocument.CreateElement(_element.Prefix, childElement.LocalName, _element.NamespaceURI);
                    foreach (XmlAttribute attribute in childElement.Attributes.Cast<XmlAttribute>())
                    {
                        if (attribute.Name != "xmlns")
                            moved.Attributes.Append((XmlAttribute)attribute.CloneNode(true));
                    }
                    while (childElement.HasChildNodes)
                        moved.AppendChild(childElement.FirstChild);
                    _element.ReplaceChild(moved, childElement);
                    childElement = moved;
                }
                RemoveXmlEmptyNamespace(childElement);
            }
        }

        /// <summary>
        /// The file the document was loaded from; "" for a document built in memory.
        /// </summary>
        public static string GetFilename(XmlDocument _doc)
        {
            return String.IsNullOrEmpty(_doc.BaseURI) ? "" : new Uri(_doc.BaseURI).LocalPath;
        }
    }
}
