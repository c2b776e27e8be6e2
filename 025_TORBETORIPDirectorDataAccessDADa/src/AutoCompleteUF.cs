/*
 * Extends AutoCompleteItem with a profile item type, a column ID and a string value, all plain
 * settable properties.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class AutoCompleteUF : AutoCompleteItem, IDAAutoCompleteUF
    {

        #region IDAAutoCompleteUF Members

        public CIPRemoteConstants.ProfileType ItemType {get;set;}
        public int ColumnID { get; set; }
        public string Value { get; set; }
        #endregion

    }
}
