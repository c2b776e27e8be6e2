using System;
using JallaDex;

namespace JallaDex
{
	/// <summary>
	/// Definition of all the string IDs.
	/// </summary>
	[Serializable]
	public class ErrorMsg
		: JallaDexDefinition
	{
		private ErrorMsg(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }
		/// <summary>
		/// This key carries an ERRORMSG_ prefix, unlike the field name.
		/// </summary>
		public static ErrorMsg CANNOTCONNECTTODB = new ErrorMsg("ERRORMSG_CANNOTCONNECTTODB", "Cannot open the database.");
	}
}
