using System;
using System.Xml;

namespace LanlaVo
{
	/// <summary>
	/// Filter of one column: the token tree typed by the user and the SQL request built from it.
	/// </summary>
	public class FilterData : ICloneable
	{
		public Token FilterToken { get; set; }
		public string SQLRequest { get; set; }
		public bool Recursive { get; set; }
		/// <summary>Width of the grid column, set before a filter control opens; the control is at least that wide.</summary>
		public int ColumnSize { get; set; }

		public FilterData() : this(new Token(), string.Empty) { }

		public FilterData(Token _FilterToken) : this(_FilterToken, string.Empty) { }

		public FilterData(Token _FilterToken, string _SQLRequest)
		{
			FilterToken = _FilterToken;
			SQLRequest = _SQLRequest;
		}

		/// <summary>The original texts of the tokens, separated by spaces.</summary>
		public string FilterDisplayString
		{
			get
			{
				string display = string.Empty;
				foreach (Token son in FilterToken.Sons)
					display += son.OriginalValue + " ";
				return display.TrimEnd(' ');
			}
		}

		public string FilterDisplayStringFilter
		{
			get
			{
				string display = string.Empty;
				foreach (Token son in FilterToken.Sons)
					display += son.OriginalValueFilter + " ";
				return display.TrimEnd(' ');
			}
		}

		public void Clear()
		{
			FilterToken = new Token();
			SQLRequest = string.Empty;
		}

		public XmlElement Serialize(XmlDocument _document)
		{
			XmlElement root = _document.CreateElement("FilterData");
			root.SetAttribute("SQLRequest", SQLRequest);
			root.SetAttribute("Recursive", Recursive.ToString());
			root.AppendChild(FilterToken.Serialize(_document));
			return root;
		}

		public void UnSerialize(XmlNode _node)
		{
			UnSerialize(_node, false);
		}

		public void UnSerialize(XmlNode _node, bool _IsAUserColumn)
		{
			if (_node.Attributes != null)
			{
				XmlAttribute sql = _node.Attributes["SQLRequest"];
				if (sql != null) SQLRequest = sql.Value;
				XmlAttribute recursive = _node.Attributes["Recursive"];
				if (recursive != null) Recursive = Convert.ToBoolean(recursive.Value);
			}
			foreach (XmlNode n in _node.ChildNodes)
			{
				Token token = new Token();
				token.UnSerialize(n, _IsAUserColumn);
				FilterToken = token;
			}
		}

		public object Clone()
		{
			return new FilterData((Token)FilterToken.Clone(), SQLRequest) { Recursive = Recursive, ColumnSize = ColumnSize };
		}
	}
}
