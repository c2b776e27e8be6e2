using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public static class XmlElementExtend
    {
        /// <summary>
        /// Matches the shape of the framework TryParse methods, e.g. int.TryParse.
        /// </summary>
        public delegate bool TryParseDelegate<T>(string value, out T result);

        #region Private properties
        private static string s_LogType = "IPStructures";
        #endregion

        #region == Metadata access methods

        ///<summary>
        /// Append a new child node to xmlDocument's parent node
        ///</summary>
        public static bool IPD_AppendChild(this XmlNode _xmlNode, XmlNode _xmlNodeToAppend)
        {
            bool returnValue = true;
            try
            {
                _xmlNode.AppendChild(_xmlNodeToAppend);
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Null or empty text makes the element self-closing, which also removes all its children;
        /// other text replaces all child content.
        /// </summary>
        public static bool IPD_SetElementValue(this XmlElement _xmlElement,string _value)
        {
            bool bRet = true;
            try
            {
                if (_xmlElement != null)
                {
                    if (string.IsNullOrEmpty(_value))
                    {
                        _xmlElement.IsEmpty = true;
                    }
	                else 
	                {
        		        _xmlElement.InnerText=_value;
    	            }
                }
                else
                {
                    bRet = false;
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
                bRet = false;
            }
            

            return bRet;
        }

        /// <summary>
        /// Strips empty default-namespace declarations by text replacement on the inner XML and
        /// re-parses it, so child nodes are rebuilt and earlier references to them go stale.
        /// </summary>
        public static XmlElement IPD_RemoveXmlEmptyNamespace(this XmlElement _xmlElement)
        {
            XmlElement elementToUse = _xmlElement;
            try
            {
                if (elementToUse != null)
                    elementToUse.InnerXml = elementToUse.InnerXml.Replace("xmlns=\"\"", string.Empty);
            }
                //<metaObject xmlns="" uid="0x1" name="Codes Structure" description="" version="0" type="Code Group">
            catch (Exception ex)
            {
                elementToUse = null;
                LogManager.Instance.AddException(ex);
            }

            return elementToUse;
        }

        /// <summary>
        /// Remove all the child nodes of the parent element
        /// </summary>
        /// <param name="_parentNode">Parent element</param>
        /// <returns></returns>
        public static bool IPD_RemoveAllChildNodes(this XmlElement _parentNode)
        {
            bool bRet = true;
            try
            {
                if (_parentNode != null)
                {
                    if (_parentNode.ChildNodes.Count > 0)
                    {
                        // Always removes FirstChild while ChildNodes.Count is above zero, because
                        // the live list shrinks on each removal.
                        while (_parentNode.ChildNodes.Count > 0)
                        {
                            _parentNode.RemoveChild(_parentNode.FirstChild);
                        }
                    }
                }
                bRet = true;
            }
            catch (Exception ex)
            {
                bRet = false;
                LogManager.Instance.AddException(ex);
            }

            return bRet;
        }

        /// <summary>
        /// Remove a child node from its parent
        /// </summary>
        /// <param name="_parentNode">Parent element</param>
        /// <param name="_xPathSearchString">Child node xpath search string</param>
        /// <returns></returns>
        public static bool IPD_RemoveChildNode(this XmlElement _parentNode, string _xPathSearchString)
        {
            bool hasBeenRemoved;
            return _parentNode.IPD_RemoveChildNode(_xPathSearchString, out hasBeenRemoved);
        }

        /// <summary>
        /// Remove a child node from its parent
        /// </summary>
        /// <param name="_parentNode">Parent element</param>
        /// <param name="_xPathSearchString">Child node xpath search string</param>
        /// <param name="_removed">Flag set when a node has been removed</param>
        /// <returns></returns>
        public static bool IPD_RemoveChildNode(this XmlElement _parentNode, string _xPathSearchString, out bool _removed)
        {
            bool bRet = false;
            XmlElement foundNode = null;
            _removed = false;
            try
            {
                // The match can be nested several levels deep, so it is removed from its own
                // parent and not from _parentNode.
                foundNode = _parentNode.IPD_SelectNode(_xPathSearchString);
                if(foundNode != null)
                {
                    foundNode.ParentNode.RemoveChild(foundNode);
                    _removed = true;
                }

                    
                bRet = true;
            }
            catch (Exception ex)
            {
                bRet = false;
                LogManager.Instance.AddException(ex);
            }

            return bRet;
        }

        /// <summary>
        /// Select a single node using an xpath search string
        /// </summary>
        /// <param name="_parentNode">Parent element to search into</param>
        /// <param name="_xPathSearchString">Xpath string delimited by '/' characters</param>
        /// <returns>XmlElement</returns>
        public static XmlElement IPD_SelectNode(this XmlElement _parentNode, string _xPathSearchString)
        {
            try
            {
                return _parentNode.IPD_SelectNode(_xPathSearchString.Split(new char[] {'/'}));
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
            }
            return null;
        }

        /// <summary>
        /// Select a single node in a document element based on a node string array
        /// </summary>
        /// <param name="_parentNode">Element to search into</param>
        /// <param name="array">An array of node name</param>
        /// <returns>XmlElement</returns>
        public static XmlElement IPD_SelectNode(this XmlElement _parentNode, string[] array)
        {
            XmlElement foundNode = null;
            string szNode = string.Empty;

            try
            {
                if (_parentNode != null)
                {
                    szNode = array[0];
                    if (!string.IsNullOrEmpty(szNode))
                    {
                        //Search this element first child
                        for (XmlNode node = _parentNode.FirstChild; node != null; node = node.NextSibling)
                        {
                            XmlElement elem = node as XmlElement;
                            if ((elem != null) && (node.LocalName.Equals(szNode, StringComparison.OrdinalIgnoreCase)))
                                foundNode = elem;

                            if (foundNode != null)
                                break;
                        }
                    }


                    // If the array has more than one element, apply the child nodes search
                    if (foundNode != null)
                    {
                        if (array.Length > 1)
                        {
                            //Reduce the array by 1
                            string[] subStrings = new string[array.Length - 1];
                            Array.Copy(array, 1, subStrings, 0, subStrings.Length);
                            foundNode = foundNode.IPD_SelectNode(subStrings); 
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                foundNode = null;
                LogManager.Instance.AddException(ex);
            }

            return foundNode;
        }

        /// <summary>
        /// Select a list of node using an xpath search string
        /// </summary>
        /// <param name="_parentNode">Parent element to search into</param>
        /// <param name="_xPathSearchString">Xpath string delimited by '/' characters</param>
        /// <returns>XmlElement</returns>
        public static List<XmlElement> IPD_SelectNodes(this XmlElement _parentNode, string _xPathSearchString)
        {
            try
            {
                return _parentNode.IPD_SelectNodes(_xPathSearchString.Split(new char[] {'/'}));
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
            }
            return null;
        }

        /// <summary>
        /// Select a list of node in a document element based on a node string array
        /// </summary>
        /// <param name="_parentNode">Element to search into</param>
        /// <param name="array">An array of node name</param>
        /// <returns>List<XmlElement></returns>
        public static List<XmlElement> IPD_SelectNodes(this XmlElement _parentNode, string[] array)
        {
            string szNode = string.Empty;
            List<XmlElement> foundNodes = null;
            List<XmlElement> searchList = null;

            try
            {
                if (_parentNode != null)
                {
                    foundNodes = new List<XmlElement>();
                    searchList = new List<XmlElement>();
                    szNode = array[0];
                    if (!string.IsNullOrEmpty(szNode))
                    {
                        //Search this element first child
                        for (XmlNode node = _parentNode.FirstChild; node != null; node = node.NextSibling)
                        {
                            XmlElement elem = node as XmlElement;
                            if ((node != null) && (node.LocalName.Equals(szNode, StringComparison.OrdinalIgnoreCase)))
                                searchList.Add(elem);
                        }
                    }

                    
                    // If the array has more than one element, apply the child nodes search
                    if (searchList != null && searchList.Count > 0)
                    {
                        if (array.Length > 1)
                        {
                            //Reduce the array by 1
                            string[] subStrings = new string[array.Length - 1];
                            Array.Copy(array, 1, subStrings, 0, subStrings.Length);

                            foreach (XmlElement found in searchList)
                                foundNodes.AddRange(found.IPD_SelectNodes(subStrings));
                        }
                        else
                        {
                            foundNodes = searchList;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                foundNodes = null;
                LogManager.Instance.AddException(ex);
            }

            return foundNodes;
        }

        public static bool IPD_HasNodeAttribute(this XmlElement _node, string _attributeName)
        {
            bool found = false;

            try
            {
                if (_node != null && _node.Attributes != null)
                {
                    foreach (XmlAttribute attribute in _node.Attributes)
                    {
                        // Compares the qualified name, prefix included, ignoring case.
                        if (attribute.Name.Equals(_attributeName,StringComparison.OrdinalIgnoreCase))
                        {
                            found = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
            }
            return found;
        }

        /// <summary>
        /// Retrieve the specified node attribute
        /// </summary>
        /// <param name="_node"></param>
        /// <param name="_attributeName">Attribute name to retrieve</param>
        /// <returns></returns>
        public static string IPD_GetAttributeValue(this XmlElement _node, string _attributeName)
        {
            string attributeValue = string.Empty;

            try
            {
                if (_node != null && _node.Attributes != null)
                {
                    foreach (XmlAttribute attribute in _node.Attributes)
                    {
                        if (attribute.Name.ToLower() == _attributeName.ToLower())
                        {
                            attributeValue = attribute.Value;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
            }
            return attributeValue;
        }

        /// <summary>
        /// Parse the XML node value to a native type, allowing the caller to avoid writing
        /// the try/catch blocks around the native Parse calls.
        /// 
        /// Long can be 'L', bool is ignored
        /// </summary>
        /// <typeparam name="T">Return type</typeparam>
        /// <param name="_node">Node to parse value from</param>
        /// <param name="result">Return value T? (Nullable for edge cases)</param>
        /// <param name="tryParse">Native [Typeparam]TryParse(string, out [Typeparam] type)</param>
        /// <returns>bool</returns>
        public static bool IPD_TryParseNullable<T>(this XmlElement _node, out T? result, TryParseDelegate<T> tryParse) where T : struct
        {           
            if (_node == null || string.IsNullOrEmpty(_node.InnerText))
            {
                // If there is no value, fill result with default value
                result = default(T);
                return false;
            }

            T parsedResult;
            bool didParse = tryParse(_node.InnerText, out parsedResult);
            result = parsedResult;
            return didParse;
        }

        #endregion
    }
}
