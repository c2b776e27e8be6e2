/*
 * One filter choice, as listed by IDAColumn.FilterChoiceValues: Id, Param and two display strings.
 */
namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAChoiceValue
    {
        int Id { get; set; }
        string DisplayValue { get; set; }
        int Param { get; set; }
        string DisplayValueFilter { get; set; }
    }
}
