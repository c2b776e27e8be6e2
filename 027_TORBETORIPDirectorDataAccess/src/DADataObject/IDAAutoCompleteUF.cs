/*
 * Describes an auto-complete item holding a profile ItemType, a ColumnID and a string Value, all
 * plain settable properties.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDAAutoCompleteUF : IDAAutoCompleteItem
   {
      CIPRemoteConstants.ProfileType ItemType { get; set; }
      int ColumnID { get; set; }
      string Value { get; set; }
   }
}
