/*
 * An XmlDocument that builds every element as a PlaylistItemElement and counts them as it goes.
 */
using System.Xml;

namespace PlaylistControler
{

	internal class PlaylistDocument :  XmlDocument
	{
		private int elementCount;

		internal PlaylistDocument() {elementCount =0;}

		public override XmlElement CreateElement(string prefix, string localname, string nsURI)
		{
			PlaylistItemElement element =  new PlaylistItemElement(prefix,localname, nsURI, this);
			// The element constructor has already increased the count, so the first element gets
			// line number 1, the second gets 2, and so on.
			element.SetLineInfo(elementCount,0);  
			return element;
		}

		public void IncrementElementCount()
		{
			elementCount ++;
		}

		public int GetCount()
		{
			return elementCount;
		}
	}
}
