/*
 * Carries the text and title for an error message box; both are null until set.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class ShowErrorMessageBoxParams : ILogicShowErrorMessageBoxParams
    {
        #region Configurable Methods
        public string Message { get; set; }
        public string Title { get; set; }
        #endregion
    }
}
