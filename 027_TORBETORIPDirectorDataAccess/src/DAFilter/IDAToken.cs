/*
 * Describes a node in a tree of tokens. Each node carries a type, a value, its original text in
 * several forms, prefix and suffix options, and links to its Father and its Sons list. Nodes
 * serialize to and from XML, add and remove direct sons by value or by original text, and compare
 * through IComparable and IsEquals.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAToken: ICloneable, IComparable<IDAToken>
    {
        DADetectFormatType Type { get; set; }
        Object Value { get; set; }
        String OriginalValue { get; set; }
        String OriginalValueFilter { get; set; }
        /// <summary>
        /// Read-only, unlike OriginalValueFilter beside it.
        /// </summary>
        String OriginalValueFilterDirect { get; }
        /// <summary>
        /// Sons and Father are both settable on their own, so nothing in this contract keeps the
        /// two links in step.
        /// </summary>
        List<IDAToken>  Sons { get; set; }
        IDAToken Father { get; set; }
        DAStringOption  Prefix { get; set; }
        DAStringOption  Suffix { get; set; }
        bool            IsRoot { get; set; }
        int             Param { get; set; }

        #region Methods

        XmlElement Serialize(XmlDocument _document);
        void UnSerialize(XmlNode _node);
        void UnSerialize(XmlNode _node, bool _IsUserColumn);

        IDAToken AddSon(DADetectFormatType _Type, String _OriginalValue, object _Value);

        bool ExistDirectSon(object value);
        bool ExistDirectSonFromOriginalValue(String _OriginalValue);

        bool RemoveDirectSonFromOriginalValue(String _OriginalValue);
        bool RemoveDirectSon(object value);

        bool IsEquals(IDAToken _token);
        #endregion
    }
}
