using RenlaNix;

namespace IpdInterfaces
{
    /// <summary>
    /// Implemented by all KeywordForm 
    /// KeywordForm have differnt type ie Standard, Style, Programme
    /// </summary>
    public interface IKeywordList
    {
        /// <summary>
        /// This method is Used to Change the KeywordList displayed by the form
        /// </summary>
        void UpdateKeywordList(CIPRemoteConstants.KeywordListType _KeywordListType, int _ID);
    }
}
