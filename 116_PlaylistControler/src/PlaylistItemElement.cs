/*
 * An XmlElement that reports a stored line number and position through IXmlLineInfo and always
 * claims to have line info.
 */
using System.Xml;

namespace PlaylistControler
{

	internal class PlaylistItemElement :  XmlElement,  IXmlLineInfo
	{
		private int lineNumber;
		private int linePosition;
		/// <summary>
		/// Casts the owner document to PlaylistDocument to increase its count, so creating one with
		/// any other XmlDocument throws InvalidCastException.
		/// </summary>
		internal PlaylistItemElement(string prefix, string localname, string nsURI, XmlDocument doc): base(prefix,localname,nsURI,doc)
		{
			((PlaylistDocument)doc).IncrementElementCount();
		}

		public void SetLineInfo(int linenum, int linepos)
		{
			lineNumber = linenum;
			linePosition = linepos;
		}

		public int LineNumber
		{
			get{return lineNumber;}  
		}
		public int LinePosition
		{
			get{ return linePosition;}  
		}

		public bool HasLineInfo()
		{
			return true;
		}
	}
}
