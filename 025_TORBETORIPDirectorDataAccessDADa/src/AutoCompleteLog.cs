/*
 * Autocomplete entry for a log that adds description and tape ID strings to the inherited integer
 * ID. Both start null.
 */
using System;
using System.Data.Common;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class AutoCompleteLog : AutoCompleteItem, IDAAutoCompleteLog
	{
		#region IDAAutoCompleteLog Members

		public String Description
		{
			get;
			set;
		}

        public String TapeID
        {
            get;
            set;
        }


		#endregion

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public AutoCompleteLog()
		{
		}

		#endregion
	}
}
