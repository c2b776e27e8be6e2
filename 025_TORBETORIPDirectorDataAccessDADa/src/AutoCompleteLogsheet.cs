/*
 * Autocomplete entry for a logsheet that adds name and description strings to the inherited
 * integer ID. The empty constructor leaves both null.
 */
using System;
using System.Data.Common;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class AutoCompleteLogsheet : AutoCompleteItem, IDAAutoCompleteLogsheet 
	{
		#region IDAAutoCompleteLogsheet Members

        public String Name
        {
            get;
            set;
        }

		public String Description
		{
			get;
			set;
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public AutoCompleteLogsheet()
		{
		}

		#endregion
	}
}
