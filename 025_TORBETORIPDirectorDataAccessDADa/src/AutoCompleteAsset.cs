/*
 * Autocomplete entry for an asset that adds name, source name, VarID, tape ID and storage strings
 * to the integer ID inherited from AutoCompleteItem. The empty constructor assigns nothing, so
 * every string stays null until a caller sets it.
 */
using System;
using System.Data.Common;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class AutoCompleteAsset : AutoCompleteItem, IDAAutoCompleteAsset
	{
		#region IDAAutoCompleteAsset Members

        public String Name
        {
            get;
            set;
        }

        public String SourceName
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

        public String Storage
        {
            get;
            set;
        }

        #endregion

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public AutoCompleteAsset()
		{
		}

		#endregion
	}
}
