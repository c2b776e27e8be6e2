/*
 * Holds a filter as a token tree together with an SQL text and a Recursive flag, and writes them
 * to and reads them from XML. Serialize writes SQLRequest and Recursive as attributes of a
 * FilterData element whose child is the token's own serialized element; UnSerialize reads the same
 * attributes back and rebuilds the token from the child nodes. Clone goes through the private
 * factory, cloning the token and copying the other two values.
 */
using System;
using System.Xml;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    class FilterData : IDAFilterData, ICloneable
    {
        #region constructor

        private string m_LogType = "FilterData";
        public FilterData()
        {
            // Starts with a fresh empty token so FilterToken is never null after this constructor.
            FilterToken = DAFactory.Instance.CreateFilterIDAToken("FilterData");
            SQLRequest = string.Empty;
        }

        public FilterData(IDAToken _FilterToken)
        {
            // The given token is stored as is; changes made through either reference are seen by
            // both.
            FilterToken = _FilterToken;
            SQLRequest = string.Empty;
        }

        public FilterData(IDAToken _FilterToken, string _SQLRequest)
        {
            FilterToken = _FilterToken;
            SQLRequest = _SQLRequest;
        }

        /// <summary>
        /// Clear inner values
        /// </summary>
        public void Clear()
        {
            try
            {
                // A new token is created rather than the old one being emptied, so holders of the
                // previous token keep it intact.
                FilterToken = DAFactory.Instance.CreateFilterIDAToken("FilterData");
                SQLRequest = string.Empty;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region members

        /// <summary>
        /// Token representing the filter
        /// </summary>
        public IDAToken FilterToken
        {
            get;
            set;
        }

        /// <summary>
        /// SQL request (Static info)
        /// </summary>
        public string SQLRequest
        {
            get;
            set;
        }

        #region Serialization
        /// <summary>
        /// Recursive serialization
        /// </summary>
        /// <param name="_document">document target</param>
        /// <returns>root node node typed FilterData</returns>
        public XmlElement Serialize(XmlDocument _document)
        {
            XmlElement root = null;

            try
            {
                root = _document.CreateElement("FilterData");

                // Recursive is written as "True" or "False", which UnSerialize reads back with
                // Convert.ToBoolean.
                root.SetAttribute("SQLRequest", this.SQLRequest);
                root.SetAttribute("Recursive", Recursive.ToString());

                // A null FilterToken throws here; the exception is logged and root is returned
                // without a child.
                root.AppendChild(this.FilterToken.Serialize(_document));

                // XmlDocument accepts only one root element, so on a document that already has one
                // this throws, is logged, and root is returned detached.
                _document.AppendChild(root);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return root;
        }

        /// <summary>
        /// unserialization
        /// </summary>
        /// <param name="_node">node</param>
        public void UnSerialize(XmlNode _node)
        {
            UnSerialize(_node, false);
        }

        /// <summary>
        /// unserialization
        /// </summary>
        /// <param name="_node">node</param>
        /// <param name="_IsAUserColumn">column filterview ? for setting the header values</param>
        public void UnSerialize(XmlNode _node, bool _IsAUserColumn)
        {
            try
            {
                IDAToken Token;
                // traitement des attributs document 
                if (_node.Attributes != null && _node.Attributes.Count > 0)
                {
                    // Attributes other than SQLRequest and Recursive are ignored.
                    foreach (XmlAttribute attr in _node.Attributes)
                    {
                        switch (attr.Name)
                        {
                            case "SQLRequest":
                                SQLRequest = attr.Value;
                                break;
                            case "Recursive":
                                // Convert.ToBoolean accepts "True" or "False" in any case; other
                                // text throws, which skips the remaining attributes and all child
                                // nodes.
                                Recursive = Convert.ToBoolean(attr.Value);
                                break;
                        }
                    }
                }

                //Unserialization Token -  Inclus les fils récursivement
                if (_node.ChildNodes != null && _node.ChildNodes.Count > 0)
                {
                    // With no child nodes the current FilterToken is kept.
                    foreach (XmlNode n in _node.ChildNodes)
                    {
                        Token = DAFactory.Instance.CreateFilterIDAToken("FilterData");
                        Token.UnSerialize(n, _IsAUserColumn);
                        // Each child replaces the token, so only the last child node is kept.
                        this.FilterToken = Token;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #endregion

        #region IDAFilterData Membres

        public bool Recursive { get; set; }

        #endregion

        #region ICloneable Membres

        public object Clone()
        {
            IDAFilterData retour = FactoryPrivate.Instance.CreateIDAFilterData();
            // FilterToken must implement ICloneable; unlike the other methods, Clone does not
            // catch, so a failure reaches the caller.
            retour.FilterToken = (IDAToken)((ICloneable)this.FilterToken).Clone();
            retour.SQLRequest = this.SQLRequest;
            retour.Recursive = this.Recursive;
            return retour;
        }

        #endregion
    }
}
