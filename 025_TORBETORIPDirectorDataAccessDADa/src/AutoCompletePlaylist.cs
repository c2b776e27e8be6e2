/*
 * Autocomplete entry for a playlist that adds name, VarID and tape ID strings to the integer ID
 * inherited from AutoCompleteItem. The empty constructor leaves all three null until they are set.
 */
using System;
using System.Data.Common;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class AutoCompletePlaylist : AutoCompleteItem, IDAAutoCompletePlaylist
	{
		#region IDAAutoCompletePlaylist Members

        public String Name
        {
            get;
            set;
        }

        public String VarID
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
		public AutoCompletePlaylist()
		{
		}

		#endregion
	}
}
