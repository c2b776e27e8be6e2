/*
 * A column's filter state: a token tree, an SQL request string and a recursion flag, with XML
 * serialization. One UnSerialize overload also takes a user-column flag.
 */
#region "Using..."
using System;
using System.Xml;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAFilterData:ICloneable
    {
        IDAToken FilterToken { get; set; }
        string SQLRequest { get; set; }
        Boolean Recursive { get; set; }
        void Clear();
        void UnSerialize(XmlNode _node);
        XmlElement Serialize(XmlDocument _document);
        void UnSerialize(XmlNode _node,bool _IsAUserColumn);
    }
}
