namespace IpdDataObject.Interfaces {
	/// <summary>
	/// _DontClose est à true lorsqu'on ferme tout !
	/// </summary>
	public interface IDontCloseForm {
		/// <summary>
		/// This returns true while everything is being closed at once.
		/// </summary>
		bool DontClose();
	}
}
