/*
 * Holds the tab's ID, its KWGridID, a number and a name; no interface is implemented, unlike most
 * neighbouring records.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Keyword grid tab.
	/// </summary>
    internal class KwdGridTabIDNumName
	{
		public int ID{ get; set; }
		public int KWGridID{ get; set; }
		public int Number{ get; set; }
		public string Name{ get; set; }
	}


}
