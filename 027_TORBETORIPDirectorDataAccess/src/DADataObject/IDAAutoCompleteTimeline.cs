/*
 * Describes a timeline auto-complete item with settable Name, VarID and Description strings.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDAAutoCompleteTimeline : IDAAutoCompleteItem
   {
      string Name { get; set; }
      string VarID { get; set; }
      string Description { get; set; }
   }
}
