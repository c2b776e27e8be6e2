
/*
 * ThumbnailPath is implemented explicitly, so it can be reached only through an IDAThumbnailPath
 * reference, while XmlUnit stays public.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class ThumbnailPath : IDAThumbnailPath
	{
		#region IDAThumbnailPath Members

		string IDAThumbnailPath.ThumbnailPath
		{
			get;
			set;
		}

		#endregion

		public IDAXMLUnit XmlUnit { get; set; }
	}
}
