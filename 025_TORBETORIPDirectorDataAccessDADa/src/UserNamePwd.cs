
/*
 * Holds a name and a password as plain strings, each property reading and writing its own field;
 * both start null.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class UserNamePwd : IDAUserNamePwd
	{
		#region private properties

		private string m_Password;

		public string Password
		{
			get { return m_Password; }
			set { m_Password = value; }
		}

		private string m_Name;

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
		#endregion

	}
}
