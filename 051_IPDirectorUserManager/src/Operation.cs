namespace IP_Director_User_Manager
{
	/// <summary>
	/// Summary description for Operation.
	/// </summary>
	public enum Operation
	{
		ViewUser,
		EditUser,
		NewUser,
		EditProfile,
		NewProfile,
		CreateProfile = NewProfile,
	}
}
