/*
 * Describes an auto-complete search that is both a data object and an auto-complete item. Every
 * field is a read-only wrapper except LastUsed, which is a plain settable int.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDAAutoCompleteSearch : IDADataObjectBase<IDAAutoCompleteSearch>, IDAAutoCompleteItem
   {
      DataPrimitif<int> DataPrimitifID { get; }
      DataPrimitif<string> Search { get; }
      DataEnum<DASearchContext, int> SearchContext { get; }
      DataPrimitif<int> Popularity { get; }
      int LastUsed { get; set; }
   }
}
