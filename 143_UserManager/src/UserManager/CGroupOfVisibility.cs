namespace UserManager
{
	/// <summary>
	/// Summary description for CGroupOfVisibility.
	/// </summary>
	public class CGroupOfVisibility
	{
		/// <summary>
		/// Public fields, set once by the constructor and never checked.
		/// </summary>
		public int ID;
		public string Name;

		public CGroupOfVisibility(int _ID, string _Name)
		{
			ID = _ID;
			Name = _Name;
 		}
	}
}
