/*
 * Autocomplete entry for an edit that adds name, VarID and description strings to the inherited
 * integer ID. The empty constructor leaves all three null until they are set.
 */
using System;
using System.Data.Common;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class AutoCompleteEdit : AutoCompleteItem, IDAAutoCompleteEdit
	{
        #region IDAAutoCompleteEdit Members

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
		public AutoCompleteEdit()
		{
		}

		#endregion
	}
}
