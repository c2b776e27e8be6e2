using KeywordOperations;

namespace IpdInterfaces
{
    /// <summary>
    /// Implemented by all keyword controler 
    /// It is Used for showing keywords for which or the Log Panel
    /// </summary>
    public interface IKeywordControler
    {
        /// <summary>
        ///to reset keyword
        /// </summary>
        void ResetKeyword();
        /// <summary>
        /// To set Keywords
        /// </summary>
        void SetKeywords(string[] _Keywords);
        /// <summary>
        /// To set Keywords
        /// </summary>
        void SetKeywords(IpdDataObject.Keyword[] _Keywords);
        /// <summary>
        /// To set Keywords
        /// </summary>
        void SetKeywords(CDictionaryItem[] _Keywords);
        /// <summary>
        /// Enable to do modification on the grid
        /// ie add keyword, remove keyword ...
        /// </summary>
        void SetEditable(bool _AddPossible);
        /// <summary>
        /// disable any modification on the grid
        /// grid is Readonly
        /// </summary>
        void SetNotEditable();
    }
}
